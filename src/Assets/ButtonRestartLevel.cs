/*
 * Reloads the current scene with 3 lives, first restoring the time scale that pausing set to zero.
 */
using UnityEngine;


	public class ButtonRestartLevel : MonoBehaviour {


	public void RestartLevel(){

		GameObject.FindGameObjectWithTag("GM").GetComponent<GMLifesScript>().lifes = 3;

		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);

		}

	}
