/*
 * A splash screen that loads "intro_gadget" after more than 5 seconds, which chains into the next
 * splash.
 */
using UnityEngine;

public class intro_renrinex : MonoBehaviour {
	private	float waitTime=0;

	void Update () {
		waitTime += Time.deltaTime;
	
		if(waitTime>5f){
			Application.LoadLevel("intro_gadget");
		}
	}
}
