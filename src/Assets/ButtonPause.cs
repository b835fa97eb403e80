/*
 * Freezes and resumes play from the pause menu. PauseGame sets the time scale to zero, shows the
 * overlay and the pause-menu buttons, greys out and disables the exit and pause buttons, and
 * switches off the player's movement components, the on-screen joystick and the navigation of all
 * four enemies. UnpauseGame reverses this, but it turns back on only the player controls that
 * match the control mode held on the "GM" object. A joystick setting therefore never leaves the
 * point-to-move agent running, and the point setting never leaves the joystick running.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonPause : MonoBehaviour {

	public Transform enemy1;
	public Transform enemy2;
	public Transform enemy3;
	public Transform enemy4;

	public Transform player;

	public Transform joystick;

	public Transform buttonExit;
	public Transform buttonPause;

	public Transform buttonRestart;
	public Transform buttonResume;
	public Transform buttonExitPause;

	public Transform blackScreen;

	public void PauseGame () {

		// Update methods still run at time scale zero, which is why the movement scripts are also
		// disabled below.
		Time.timeScale = 0;

		blackScreen.gameObject.SetActive(true);

		buttonRestart.gameObject.SetActive(true);
		buttonResume.gameObject.SetActive(true);
		buttonExitPause.gameObject.SetActive(true);

		// Disabling only the Button component keeps the button visible but unclickable, and alpha
		// 0.6 marks it as inactive.
		buttonExit.gameObject.GetComponent<Button>().enabled = false;
		buttonExit.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.6f);

		buttonPause.gameObject.GetComponent<Button>().enabled = false;
		buttonPause.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.6f);

		// All three player movement components go off whatever the control mode is, and
		// UnpauseGame decides which of them come back.
		player.gameObject.GetComponent<Joystick2DScript>().enabled = false;
		player.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
		player.gameObject.GetComponent<NavAgentPlayerScript>().enabled = false;

		joystick.gameObject.SetActive(false);

		enemy1.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
		enemy1.gameObject.GetComponent<NavAgentScript>().enabled = false;

		enemy2.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
		enemy2.gameObject.GetComponent<NavAgentScript>().enabled = false;

		enemy3.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
		enemy3.gameObject.GetComponent<NavAgentScript>().enabled = false;

		enemy4.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
		enemy4.gameObject.GetComponent<NavAgentScript>().enabled = false;
		
		}
		
	public void UnpauseGame () {

		blackScreen.gameObject.SetActive(false);
		
		buttonRestart.gameObject.SetActive(false);
		buttonExitPause.gameObject.SetActive(false);

		buttonExit.gameObject.GetComponent<Button>().enabled = true;
		buttonExit.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);

		buttonPause.gameObject.GetComponent<Button>().enabled = true;
		buttonPause.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);

		enemy1.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
		enemy1.gameObject.GetComponent<NavAgentScript>().enabled = true;

		enemy2.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
		enemy2.gameObject.GetComponent<NavAgentScript>().enabled = true;

		enemy3.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
		enemy3.gameObject.GetComponent<NavAgentScript>().enabled = true;

		enemy4.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
		enemy4.gameObject.GetComponent<NavAgentScript>().enabled = true;

		// Only the joystick pairing (touchJoystick 1, pointTouch 0) restores Joystick2DScript and
		// the on-screen stick, and the player's NavMeshAgent stays off in that mode.
		if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick == 1 && GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch == 0){

			player.GetComponent<Joystick2DScript>().enabled = true;
			joystick.gameObject.SetActive(true);
		}

		// Point mode restores the agent and its driving script. If neither pairing holds, the
		// player is left with no movement control.
		if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch == 1 && GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick == 0){

			player.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
			player.GetComponent<NavAgentPlayerScript>().enabled = true;
		}
		

		Time.timeScale = 1;

		buttonResume.gameObject.SetActive(false);
	}

	

}
