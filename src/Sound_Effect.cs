/*
 * Keeps this object's audio playing while the stored "sound" setting is 0 and stops it at 1. The
 * setting is reread every frame.
 */
using UnityEngine;

public class Sound_Effect : MonoBehaviour {
	int  soundFlag;
	void Awake () {
	
		soundFlag = PlayerPrefs.GetInt("sound");
		
		if(soundFlag == 0){
			audio.Play();
		}
	}
	
	void Update () {
		
		soundFlag = PlayerPrefs.GetInt("sound");
		
		if(soundFlag == 0 && !audio.isPlaying){
			audio.Play();
		}
		if(soundFlag == 1){
			audio.Stop();
		}
	}
}
