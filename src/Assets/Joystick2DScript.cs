/*
 * Moves the player each frame from the CNJoystick axes. The axis vector becomes the Rigidbody
 * velocity, isMoving follows whether that velocity is zero and drives the animator, and the sprite
 * mirrors when horizontal input opposes the current facing.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


	public class Joystick2DScript : MonoBehaviour {
	
	public ObscuredFloat movementSpeed;

	public CNJoystick MovementJoystick;
	
	private Rigidbody myBody;

	public bool isMoving;
	
	private Animator anim;

	private bool facingLeft = true;
	
	
	
	private void Start(){
		
		myBody = GetComponent<Rigidbody>();
	
		anim = GetComponentInChildren<Animator>();
		
		}



	private void Update(){

		Vector3 axis = new Vector3(MovementJoystick.GetAxis("Horizontal"), 0f, MovementJoystick.GetAxis("Vertical"));

		CommonMovementMethod(axis);

		if(myBody.velocity == new Vector3(0, 0, 0)){
			isMoving = false;
		}else{
			isMoving = true;
		}

		anim.SetBool("isMoving", isMoving);

		if(MovementJoystick.GetAxis("Horizontal") > 0f && facingLeft){
			
			Flip();
			
		}

		if(MovementJoystick.GetAxis("Horizontal") < 0f && !facingLeft){
			
			Flip();
			
		}

		}


		private void CommonMovementMethod(Vector3 movement){

			// Normalizing gives every nonzero tilt full speed: axes (0.2, 0.2) move at
			// movementSpeed, not 0.28 of it. Zero input yields a zero vector and stops the body.
			myBody.velocity = movement.normalized * movementSpeed;

		}



		/// <summary>
		/// Negating localScale.x mirrors the sprite, and facingLeft tracks it so each direction
		/// change flips only once.
		/// </summary>
		private void Flip(){

		facingLeft = !facingLeft;

		Vector3 myScale = transform.localScale;

		myScale.x = myScale.x * -1;

		transform.localScale = myScale;
	}

}
