/*
 * Selects joystick control from a menu button and mirrors ButtonSelectPoint. At start the sprite
 * follows the touchJoystick flag on "GM". Selecting it lights this button, turns the point
 * button's sprite off through that button's swap image, sets the flags to 1 and 0 and stores them
 * in PlayerPrefs so the choice persists.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSelectTouchJoystick : MonoBehaviour {

	public Sprite joystickOn;
	public Sprite joystickOff;
	public Sprite pointOff;
	public Image swap;

	private void Start(){

		swap = GetComponent<Image>();

		if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick == 1){
			swap.sprite = joystickOn;
		}

		if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick == 0){
			swap.sprite = joystickOff;
		}

	}


	public void SelectJoystick(){

		swap.sprite = joystickOn;

		GameObject.FindGameObjectWithTag("PointButton").GetComponent<ButtonSelectPoint>().swap.sprite = pointOff;

		GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick = 1f;
		GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch = 0f;

		PlayerPrefs.SetFloat("ControlModeJoystick", 1f);
		PlayerPrefs.SetFloat("ControlModePoint", 0f);

	}



}
