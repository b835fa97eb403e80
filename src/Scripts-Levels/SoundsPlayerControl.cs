using UnityEngine;
using System.Collections;

public class SoundsPlayerControl : MonoBehaviour {

	AudioSource leafPickup;
	AudioSource specialPickup;
	
	void Start () 
	{
		AudioSource[] sound = GetComponents<AudioSource>();
		
		leafPickup = sound[0];
		specialPickup = sound[1];
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Leaf")
		{
			leafPickup.Play();
		}
		
		if (col.gameObject.tag == "Special")
		{
			StartCoroutine(SpecialBonus());
		}
	}
	
	IEnumerator SpecialBonus()
	{
		specialPickup.Play();
		yield return new WaitForSeconds(3.5f);
		specialPickup.Stop();
	}
}
