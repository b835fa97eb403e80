/*
 * Stops the audio on "GM", waits 6.5 seconds of scaled time, then loads TitleScreen.
 */
using UnityEngine;
using System.Collections;

public class EndGameScript : MonoBehaviour {


	private void Start() {

		StartCoroutine(EndToTitle());

	}

	private IEnumerator EndToTitle() {


		GameObject.FindGameObjectWithTag("GM").GetComponent<AudioSource>().Stop();

		yield  return new WaitForSeconds(6.5f);
		Application.LoadLevel("TitleScreen");
		}



}
