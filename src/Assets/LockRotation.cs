/*
 * Overrides this object's rotation every frame to rotationX degrees about X, with zero on the
 * other axes.
 */
using UnityEngine;


	public class LockRotation : MonoBehaviour {

		public float rotationX = 90;

		private void Update() {

			transform.rotation = Quaternion.Euler(rotationX, 0, 0);
		}
}
