/*
 * Loads the scene named Level1 when StartGame is called.
 */
using UnityEngine;


	public class ButtonStartGame : MonoBehaviour {


	public void StartGame(){

		Application.LoadLevel("Level1");

		}

	}
