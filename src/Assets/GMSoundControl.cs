/*
 * Clears the audio pause and restores the time scale at start. The first AudioSource's music is
 * stopped on build index 1 and played on index 2 unless audio is paused. Other indices leave it as
 * it is.
 */
using UnityEngine;



	public class GMSoundControl : MonoBehaviour {

		private AudioSource backMusic1;

		public float mutedGM;



		private void Start() {

			AudioListener.pause = false;
			Time.timeScale = 1;

			AudioSource[] soundTrack = GetComponents<AudioSource>();

			backMusic1 = soundTrack[0];
		
		}

		private void OnLevelWasLoaded(int level){

			if(level == 1 && backMusic1.isPlaying){
				backMusic1.Stop();
			}

			if(level == 2 && !backMusic1.isPlaying && !AudioListener.pause){
				backMusic1.Play ();
			}

			}




		}
