using UnityEngine;

public class Options_Menu : MonoBehaviour
{
	private int scx, scy;
	public string[] menuText;
	
	public AudioClip hoverSound;
	
	public GUITexture menuBox;
	public GUITexture toyTrain;
	public GUITexture options;
	
	private int musicFlag, soundFlag, shareFlag;
	private int ipv = 1;
	
	public GUISkin menuSkin;				// Reference to normal skin
	public GUISkin menuSkin2;				// Reference to IPhone skin
	
	void Awake()
	{	
		
		musicFlag = PlayerPrefs.GetInt("music");				// Get music flag from option menu
		soundFlag = PlayerPrefs.GetInt("sound");				// Get sound flag from option menu
		shareFlag = PlayerPrefs.GetInt("share");				// Get share flag from option menu
		
	}

	void Start () {
		scx = Screen.width/2;
		scy = Screen.height/2;
		
		if(scx>470) ipv = 2;									// IPhone View
		
		menuBox.pixelInset = new Rect(-scx*0.5f, -scy*0.77f, scx, scy*1.13f);
		toyTrain.pixelInset = new Rect(-(scy*0.7f*1.85f)/2, scy*0.3f, (scy*0.7f*1.85f), scy*0.7f);
		options.pixelInset = new Rect(-(scy*0.25f*4)/2, scy*0.09f, (scy*0.25f*4), scy*0.25f);
	}
	
	void OnGUI () {
		
		if(scx>470) GUI.skin = menuSkin2;
		else GUI.skin = menuSkin;
		
		audio.clip = hoverSound;
		
		// Music Check Box
		if (GUI.Button (new Rect (scx-(scx*0.9f)/2,scy*0.93f,scx*0.9f,scy*0.25f), "MUSIC : " + menuText[musicFlag])) {
			if(soundFlag==0) audio.Play();
			
			if(musicFlag == 1) musicFlag = 0;
			else musicFlag = 1;
			
			PlayerPrefs.SetInt("music",musicFlag);
		}
		
		// Sound Check Box
		if (GUI.Button (new Rect (scx-(scx*0.9f)/2,scy*1.196f,scx*0.9f,scy*0.25f), "SOUND : " + menuText[soundFlag])) {
			if(soundFlag==0) audio.Play();
			
			if(soundFlag == 1) soundFlag = 0;
			else soundFlag = 1;
			
			PlayerPrefs.SetInt("sound",soundFlag);
		}
		
		// Share Check Box
		if (GUI.Button (new Rect (scx-(scx*0.9f)/2,scy*1.46f,scx*0.9f,scy*0.25f), "SHARE : " + menuText[shareFlag])) {
			if(soundFlag==0) audio.Play();
			
			if(shareFlag == 1) shareFlag = 0;
			else shareFlag = 1;
			
			PlayerPrefs.SetInt("share",shareFlag);
		}
		
		// Back Button
		if (GUI.Button (new Rect (scx*0.05f,scy*0.05f,scx*0.5f,scy*0.23f), "BACK")) {
			if(soundFlag==0) audio.Play();
			Application.LoadLevel ("intro");
		}
	}
}
