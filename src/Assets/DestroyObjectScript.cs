using UnityEngine;


	public class DestroyObjectScript : MonoBehaviour {


	public DestroyObjectScript(){}
 
	public void UnactiveObject(){

		gameObject.SetActive(false);

		}


	public void ActiveObject(){

		gameObject.SetActive(true);

	}


	}
