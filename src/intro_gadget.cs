/*
 * A splash screen that loads the "intro" scene once more than 5 seconds of frame time have passed.
 */
using UnityEngine;

public class intro_gadget : MonoBehaviour {
	private	float waitTime=0;

	void Update () {
		waitTime += Time.deltaTime;
	
		if(waitTime>5f){
			Application.LoadLevel("intro");
		}
	}
}
