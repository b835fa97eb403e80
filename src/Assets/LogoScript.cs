/*
 * Shows the logo scene for 3 seconds of scaled time, then loads TitleScreen.
 */
using UnityEngine;
using System.Collections;

public class LogoScript : MonoBehaviour {

	private void Start() {
		
		StartCoroutine(LogoToTitle());
		
	}
	
	private IEnumerator LogoToTitle() {
		
		yield  return new WaitForSeconds(3f);
		Application.LoadLevel("TitleScreen");
	}

}
