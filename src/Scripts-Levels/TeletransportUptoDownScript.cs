/*
 * Sends an entering player or enemy to TeleportDown's x, height 0, and its z plus 0.5.
 */
using UnityEngine;

public class TeletransportUptoDownScript : MonoBehaviour {

	public GameObject TeleportDown;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "Enemy")
		{
			col.transform.position = new Vector3(TeleportDown.transform.position.x, 0.0f, TeleportDown.transform.position.z + 0.5f);
		}
	}
}
