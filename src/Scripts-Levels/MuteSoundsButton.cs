/*
 * Keeps the mute setting as a 0/1 float saved under the "Muted" player preference, and mirrors it
 * into the button sprite, the global audio pause and the mutedGM field on the object tagged "GM".
 * Start restores the saved state; MuteSounds flips it and saves the new value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteSoundsButton : MonoBehaviour {

	public Sprite On;
	public Sprite Off;
	Image swap;

	public float muted;

	// Use this for initialization
	void Start () 
	{
		swap = GetComponent<Image> ();

		if (PlayerPrefs.HasKey ("Muted"))
		{
			muted = PlayerPrefs.GetFloat ("Muted");

		} else {

			// A missing key counts as not muted.
			muted = 0;
		}

		if (muted == 0) {

			swap.sprite = On;
			AudioListener.pause = false;
			GameObject.FindGameObjectWithTag ("GM").GetComponent<GMSoundControl> ().mutedGM = 0;

		} else {

			swap.sprite = Off;
			AudioListener.pause = true;
			GameObject.FindGameObjectWithTag ("GM").GetComponent<GMSoundControl> ().mutedGM = 1;
		}
	}

	public void MuteSounds()
	{
		swap = GetComponent<Image> ();
		
		if (muted == 0) {

			swap.sprite = Off;
			muted = 1;
			AudioListener.pause = true;
			GameObject.FindGameObjectWithTag ("GM").GetComponent<GMSoundControl> ().mutedGM = 1;
			PlayerPrefs.SetFloat("Muted", 1); 
			
		} else {
			
			swap.sprite = On;
			muted = 0;
			AudioListener.pause = false;
			GameObject.FindGameObjectWithTag ("GM").GetComponent<GMSoundControl> ().mutedGM = 0;
			PlayerPrefs.SetFloat("Muted", 0); 
		}
	}
}
