/*
 * Holds the control mode as two float flags that PlayerPrefs restores at start. On each load of
 * build indices 2 to 6 it enables either the joystick camera, CNJoystick and Joystick2DScript, or
 * the player's NavMeshAgent and NavAgentPlayerScript, and turns the other set off. The menu
 * buttons write the flags and PlayerPrefs together. Only the pairings 1/0 and 0/1 switch anything.
 */
using UnityEngine;

public class GMControlModeSelect : MonoBehaviour {

	public float pointTouch;
	public float touchJoystick = 1;

	/// <summary>
	/// Missing keys fall back to joystick mode (1, 0), so a first run has exactly one mode set.
	/// </summary>
	private void Start(){
		    
		if (PlayerPrefs.HasKey("ControlModeJoystick")){

			touchJoystick = PlayerPrefs.GetFloat("ControlModeJoystick");
		} else {
			touchJoystick = 1;
		}

		if (PlayerPrefs.HasKey("ControlModePoint")){
			
			pointTouch = PlayerPrefs.GetFloat("ControlModePoint");
		} else {
			pointTouch = 0;
		}

	}

	private void OnLevelWasLoaded(int level){


		if(touchJoystick == 1 && pointTouch == 0){

			if(level == 2 || level == 3 || level == 4 || level == 5 || level == 6){

				GameObject.FindGameObjectWithTag("CNControl").GetComponent<Camera>().enabled = true;
				GameObject.FindGameObjectWithTag("CNControl").GetComponentInChildren<CNJoystick>().enabled = true;
				
				GameObject.FindGameObjectWithTag("Player").GetComponent<Joystick2DScript>().enabled = true;	
				GameObject.FindGameObjectWithTag("Player").GetComponent<NavAgentPlayerScript>().enabled = false;
				GameObject.FindGameObjectWithTag("Player").GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
			}

		}

		if(touchJoystick == 0 && pointTouch == 1){
			
			if(level == 2 || level == 3 || level == 4 || level == 5 || level == 6){

				GameObject.FindGameObjectWithTag("Player").GetComponent<NavAgentPlayerScript>().enabled = true;
				GameObject.FindGameObjectWithTag("Player").GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
				GameObject.FindGameObjectWithTag("Player").GetComponent<Joystick2DScript>().enabled = false;

				GameObject.FindGameObjectWithTag("CNControl").GetComponentInChildren<CNJoystick>().enabled = false;
				GameObject.FindGameObjectWithTag("CNControl").GetComponent<Camera>().enabled = false;
			}

		}

		}




	}
