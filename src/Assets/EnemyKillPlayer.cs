/*
 * Handles an enemy touching the player. While the enemy's animator is not flashing, the player
 * loses a life. The player is hidden and frozen, then after 1.5 seconds respawns with the controls
 * of the current mode, while this enemy and the three others return to one spawn point and restart
 * at staggered times. With no lives left the game goes to TitleScreen instead.
 * StartSpecialFunction turns flashing on for 3.5 seconds and reverses NavAgentScript's direction.
 * A contact during that time makes the enemy itself vanish and respawn.
 */
using UnityEngine;
using System.Collections;

public class EnemyKillPlayer : MonoBehaviour {

	public Transform player;

	public Transform life1;
	public Transform life2;
	public Transform life3;

	public Transform otherEnemy1;
	public Transform otherEnemy2;
	public Transform otherEnemy3;

	private AudioSource killPlayer;
	private AudioSource endGame;
	private AudioSource deadEnemy;

	private Animator anim;


	private void Start() {
		
		// Expects at least three AudioSource components on this object, in the order kill, game
		// over, enemy death. Fewer makes Start throw.
		AudioSource[] audios = GetComponents<AudioSource>();

		killPlayer = audios[0];
		endGame = audios[1];
		deadEnemy = audios[2];
		 
		anim = GetComponentInChildren<Animator>();

	}




	private void OnTriggerEnter(Collider col) {

		// Both checks read the same isFlashing flag, so each player contact starts exactly one of
		// the two coroutines.
		if (col.gameObject.tag == "Player" && !anim.GetBool("isFlashing")) {

			StartCoroutine(KillPlayerCoroutine());
			
			}


		if (col.gameObject.tag == "Player" && anim.GetBool("isFlashing")) {

			StartCoroutine(KillEnemy());
			
			}

		}


	private IEnumerator KillPlayerCoroutine() {

		// The check comes before the decrement, so 3 lives allow three respawns (3→2→1→0), and the
		// fourth hit, at 0, ends the game.
		if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMLifesScript>().lifes > 0){
		

			// The collider, sprite and all movement components go off so the dead player cannot be
			// hit again or move during the 1.5-second wait.
			player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			player.GetComponent<SphereCollider>().enabled = false;
			player.GetComponentInChildren<SpriteRenderer>().enabled = false;

			player.GetComponent<Joystick2DScript>().enabled = false;
			player.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
			player.GetComponent<NavAgentPlayerScript>().enabled = false;

			player.GetComponent<ParticleSystem>().Play();

			GameObject.FindGameObjectWithTag("GM").GetComponent<GMLifesScript>().lifes -= 1;

			killPlayer.Play();

			yield return new WaitForSeconds(1.5f);

			player.transform.position = new Vector3(0f, 0, -1.25f);
			player.GetComponent<SphereCollider>().enabled = true;
			player.GetComponentInChildren<SpriteRenderer>().enabled = true;

			// Control is restored with the same mode pairing that ButtonPause.UnpauseGame uses.
			if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick == 1 && GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch == 0){
				
				player.GetComponent<Joystick2DScript>().enabled = true;
			}
			
			if(GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().pointTouch == 1 && GameObject.FindGameObjectWithTag("GM").GetComponent<GMControlModeSelect>().touchJoystick == 0){
				
				player.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
				player.GetComponent<NavAgentPlayerScript>().enabled = true;
			}

			// All four enemies move to one spawn point with their agents off, then restart one
			// second apart: this enemy after 1 s and the others at 2, 3 and 4 s.
			transform.position = new Vector3(-0.1f, 0, 0);

			otherEnemy1.transform.position = new Vector3(-0.1f, 0, 0);

			otherEnemy2.transform.position = new Vector3(-0.1f, 0, 0);

			otherEnemy3.transform.position = new Vector3(-0.1f, 0, 0);



			GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
			otherEnemy1.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
			otherEnemy2.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
			otherEnemy3.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;


			GetComponent<NavAgentScript>().enabled = false;
			otherEnemy1.GetComponent<NavAgentScript>().enabled = false;
			otherEnemy2.GetComponent<NavAgentScript>().enabled = false;
			otherEnemy3.GetComponent<NavAgentScript>().enabled = false;	

			StartCoroutine(LifesIconCheck());

			yield return new WaitForSeconds(1f);

			GetComponent<UnityEngine.NavMeshAgent>().enabled = true;			
			GetComponent<NavAgentScript>().enabled = true;

			yield return new WaitForSeconds(1f);

			otherEnemy1.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
			otherEnemy1.GetComponent<NavAgentScript>().enabled = true;

			yield return new WaitForSeconds(1f);

			otherEnemy2.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
			otherEnemy2.GetComponent<NavAgentScript>().enabled = true;

			yield return new WaitForSeconds(1f);

			otherEnemy3.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
			otherEnemy3.GetComponent<NavAgentScript>().enabled = true;

		}else{


			// Same freeze and hide as the life-loss branch, but with the game-over sound and no
			// respawn. Lives are reset to 3 before TitleScreen loads.
			player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			player.GetComponent<SphereCollider>().enabled = false;
			player.GetComponentInChildren<SpriteRenderer>().enabled = false;

			player.GetComponent<Joystick2DScript>().enabled = false;
			player.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
			player.GetComponent<NavAgentPlayerScript>().enabled = false;

			player.GetComponent<ParticleSystem>().Play();
			endGame.Play();

			yield return new WaitForSeconds(1.5f);

			GameObject.FindGameObjectWithTag("GM").GetComponent<GMLifesScript>().lifes = 3;

			Application.LoadLevel("TitleScreen");

			yield return  null;

		}



	
	}


	/// <summary>
	/// The enemy's collider and sprite go off at once. After 1.5 s it moves to the spawn point, and
	/// after 2 more seconds it is visible, collidable and navigating again.
	/// </summary>
	private IEnumerator KillEnemy(){

		GetComponent<SphereCollider>().enabled = false;

		GetComponent<ParticleSystem>().Play();

		deadEnemy.Play();

		GetComponentInChildren<SpriteRenderer>().enabled = false;

		GetComponent<UnityEngine.NavMeshAgent>().enabled = false;

		GetComponent<NavAgentScript>().enabled = false;

		yield return new  WaitForSeconds(1.5f);
		
		transform.position = new Vector3(-0.1f, 0, 0);

		yield return new WaitForSeconds(2f);

		GetComponentInChildren<SpriteRenderer>().enabled = true;
		GetComponent<SphereCollider>().enabled = true;
		GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
		GetComponent<NavAgentScript>().enabled = true;

		yield return  null;

		}



	/// <summary>
	/// Each call starts its own coroutine. Overlapping calls each set direction back to 1 and clear
	/// the flag when their own 3.5 seconds end.
	/// </summary>
	public void StartSpecialFunction() {

		StartCoroutine(StartSpecial());
		
		}

	IEnumerator StartSpecial() {

		GetComponent<NavAgentScript>().direction = -1;

		anim.SetBool("isFlashing", true);

		yield return new  WaitForSeconds(3.5f); 

		GetComponent<NavAgentScript>().direction = 1;

		anim.SetBool("isFlashing", false);

		yield  return null;
		}


	/// <summary>
	/// Hides the first still-visible icon in the order life1, life2, life3. If all are hidden, or
	/// the icons show any other pattern, nothing changes.
	/// </summary>
	private IEnumerator LifesIconCheck(){
		
		if(life1.gameObject.activeSelf && life2.gameObject.activeSelf && life3.gameObject.activeSelf){

			life1.gameObject.SetActive(false);

			yield break;
		}

		if(!life1.gameObject.activeSelf && life2.gameObject.activeSelf && life3.gameObject.activeSelf){
			
			life2.gameObject.SetActive(false);
			
			yield break;
		}
		
		if(!life1.gameObject.activeSelf && !life2.gameObject.activeSelf && life3.gameObject.activeSelf){
			
			life3.gameObject.SetActive(false);
			
			yield break;
		}
	}


 

}
