/*
 * Selects point-to-move control from a menu button. At start the button's sprite reflects the
 * pointTouch flag on "GM". Selecting it lights this button, turns the joystick button's sprite off
 * through that button's public swap image, flips both mode flags and saves them to PlayerPrefs,
 * where GMControlModeSelect reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSelectPoint : MonoBehaviour {

	public Sprite joystickOff;
	public Sprite pointOn;
	public Sprite pointOff;
	public Image swap;

	private void Start(){

		// swap is replaced with this object's own Image, so the joystick button can reach it once
		// this Start has run.
		swap = GetComponent<Image>();

		if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch == 1){
			swap.sprite = pointOn;
		}

		if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch == 0){
			swap.sprite = pointOff;
		}
	}


	public void SelectPoint(){

		swap.sprite = pointOn;

		GameObject.FindGameObjectWithTag("JoystickButton").GetComponent<ButtonSelectTouchJoystick>().swap.sprite = joystickOff;

		GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick = 0f;
		GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch = 1f;

		PlayerPrefs.SetFloat("ControlModeJoystick", 0f);
		PlayerPrefs.SetFloat("ControlModePoint", 1f);

	}

}
