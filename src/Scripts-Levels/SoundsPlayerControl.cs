/*
 * Plays pickup sounds when this object's collider enters tagged triggers: leaves lower the level's
 * remaining weed count, and specials play a timed sound and switch every enemy into its special
 * mode.
 */
using UnityEngine;
using System.Collections;

public class SoundsPlayerControl : MonoBehaviour {

	AudioSource leafPickup;
	AudioSource specialPickup;
	
	void Start () 
	{
		AudioSource[] sound = GetComponents<AudioSource>();
		
		// Needs at least two AudioSource components; their order decides which sound goes with
		// which pickup.
		leafPickup = sound[0];
		specialPickup = sound[1];
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Leaf")
		{
			leafPickup.Play();
			FindObjectOfType<WeedCountControl>().weedLeft -= 1;
			col.gameObject.GetComponent<DestroyObjectScript>().UnactiveObject();
		}
		
		if (col.gameObject.tag == "Special")
		{
			StartCoroutine(SpecialBonus());
			foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
			{
				enemy.GetComponent<EnemyKillPlayer>().StartSpecialFunction();
			}
			col.gameObject.GetComponent<DestroyObjectScript>().UnactiveObject();
		}
	}
	
	IEnumerator SpecialBonus()
	{
		specialPickup.Play();
		yield return new WaitForSeconds(3.5f);
		specialPickup.Stop();
	}
}
