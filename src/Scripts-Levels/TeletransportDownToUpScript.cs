/*
 * Sends an entering player or enemy to TeleportUp's x, height 0, and its z minus 0.7.
 */
using UnityEngine;

public class TeletransportDownToUpScript : MonoBehaviour {

	public GameObject TeleportUp;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "Enemy")
		{
			col.transform.position = new Vector3(TeleportUp.transform.position.x, 0.0f, TeleportUp.transform.position.z - 0.7f);
		}
	}
}
