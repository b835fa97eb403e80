// Stand-in for CN Controls' CNJoystick (an on-screen joystick bought from the Asset Store): the axis is the
// drag of the held touch from where it went down, over dragRadius, clamped to length 1.
using UnityEngine;

public class CNJoystick : MonoBehaviour {

	public float dragRadius;

	Vector2 origin;

	void Update(){
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) origin = Input.GetTouch(0).position;
	}

	public float GetAxis(string axis){
		if (!enabled || !gameObject.activeInHierarchy || Input.touchCount == 0 || Input.GetTouch(0).phase == TouchPhase.Began) return 0;
		Vector2 held = Input.GetTouch(0).position;
		Vector3 drag = new Vector3(held.x - origin.x, held.y - origin.y, 0) * (1 / dragRadius);
		if (drag.magnitude > 1) drag = drag.normalized;
		return axis == "Horizontal" ? drag.x : drag.y;
	}
}
