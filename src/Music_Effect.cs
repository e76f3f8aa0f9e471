using UnityEngine;

public class Music_Effect : MonoBehaviour {
	private int musicFlag;					// Music On-OFF Flag
	
	void Awake () {
		musicFlag = PlayerPrefs.GetInt("music");
		if(musicFlag == 0) {
			audio.Play ();
		}
	}
	
	void Update () {
		musicFlag = PlayerPrefs.GetInt("music");
		if(musicFlag == 0 && audio.isPlaying == false) {
			audio.Play ();
		}
		
		if(musicFlag == 1) audio.Stop ();
	}
}
