/*
 * Stores the lives count as an ObscuredFloat and resets it to 3 whenever build index 1 to 6 loads.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class GMLifesScript : MonoBehaviour {

	public ObscuredFloat lifes = 3;


  void OnLevelWasLoaded(int level){
		if (level == 1 || level == 2 || level == 3 || level == 4 || level == 5 || level == 6){
			lifes = 3;
		}
	}

}
