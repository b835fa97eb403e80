/*
 * Hides or shows its own game object on request; nothing is destroyed.
 */
using UnityEngine;


	public class DestroyObjectScript : MonoBehaviour {


	public void UnactiveObject(){

		gameObject.SetActive(false);

		}


	public void ActiveObject(){

		gameObject.SetActive(true);

	}


	}
