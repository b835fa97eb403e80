using UnityEngine;


	public class DontDestroy : MonoBehaviour {

		public DontDestroy(){}


		private void Start() {

		DontDestroyOnLoad(gameObject);

		}
}
