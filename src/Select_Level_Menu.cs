/*
 * Shows a level picker with one image per level. Start hides every entry of levelImages except the
 * saved "level" index. Update slides the visible image horizontally toward a centred spot. OnGUI
 * draws previous and next arrows, a back button and a right-hand button. The arrows wrap the
 * index, restart the slide from the side they came from and save the choice under "level" for the
 * train menu. Only index 0 gets a button that continues to "select_train"; every other index gets
 * a button that opens a web address.
 */
using UnityEngine;

public class Select_Level_Menu : MonoBehaviour {
	public Texture[] menuImages;
	public GUITexture[] levelImages;
	public GUITexture  selectLevel;
	public AudioClip hoverSound;
	public GUISkin menuSkin;
	public GUISkin menuSkin2;
	int    scx,scy;
	int	   li,xi;
	int	   musicFlag;
	int	   soundFlag;
	int	   ipv=1;
	
	void Awake(){
		musicFlag = PlayerPrefs.GetInt("music");
		soundFlag = PlayerPrefs.GetInt("sound");
		// This value indexes levelImages directly in Start, Update and OnGUI, so it must lie
		// between 0 and levelImages.Length-1. An unset key reads as 0.
		li=PlayerPrefs.GetInt("level");
	}
	
	void Start () {
		
		scx = Screen.width/2;
		scy = Screen.height/2;
		
		if(scx > 470){
			ipv=2;
		}
		
		// The slide starts slightly left of its target, so the first frames already animate before
		// Update settles it.
		xi=(int)(-(scy*1.7f)/2);
		selectLevel.pixelInset=new Rect(- scx + (scx/5), scy - ((scx*1.55f)/5)*((float)1/2), (scx/5)*8, scx*1.55f/5*((float)1/2));
		
		for(int i=0;i<levelImages.Length;i++)
		{
			levelImages[i].enabled=false;
		}  
		
		levelImages[li].enabled=true;
		
		GameObject.Find ("Screen").transform.renderer.material.color = Color.gray;
	}
	
	void Update(){
		
		// The inset is applied before xi moves, so each frame draws last frame's position.
		levelImages[li].pixelInset=new Rect(xi, -(scy*1.2f)/2, scy*1.6f, scy*1.2f);
		
		// xi moves 20 pixels per frame toward the target -(scy*1.6)/2. The target is half the
		// image width, which centres the image.
		if(xi < -((scy*1.6f)/2)){
			xi +=20;
		}
		if(xi > -((scy*1.6f)/2)){
			xi -=20;
		}	
		
		// Any xi strictly between target-40 and target+30 snaps to the target, so 20-pixel steps
		// cannot hop back and forth past it. With scy=300 the target is -240 and the window runs
		// from -280 to -210. A slide from -400 goes -380, …, -280, -260 and then snaps to -240.
		float l=-((scy*1.6f/2)+40f);
		float f=-((scy*1.6f/2)-30f);
		if(xi > l && xi < f){
			xi=(int)(-(scy*1.6f))/2;
		}
	}
	
	void OnGUI () {
	
		if(scx > 470){
			GUI.skin = menuSkin2;
		}else{
			GUI.skin = menuSkin;
		}
		
		audio.clip = hoverSound;
		
		if(GUI.Button(new Rect(	scx-((scy*1.6f/2)+(scy/2)+10f),
						(scy)-((scy)/6),
						(scy)/2,
						(scy)/3			),menuImages[0])
					){
						
						// A stored "sound" of 0 means sound is on; any other value stays silent.
						if(soundFlag == 0){
							audio.Play();
						}
				
						levelImages[li].enabled=false;
						
						// Stepping back from index 0 wraps to the last image. Setting xi to -scx
						// then restarts the slide from the left edge.
						if(li > 0){
							li--;
						}else{
							li=levelImages.Length-1;
						}
						
						levelImages[li].enabled=true;
						xi=-scx;
						
						PlayerPrefs.SetInt("level", li);
		
		}
		
		if(GUI.Button(new Rect(	scx +((scy*1.6f/2)+10f),
						(scy)-((scy)/6),
						(scy)/2,
						(scy)/3			),menuImages[1])
					){
						
						if(soundFlag == 0){
							audio.Play();
						}
				
						levelImages[li].enabled=false;
						
						// Stepping forward past the last image wraps to 0. Setting xi to scx
						// restarts the slide from the right edge.
						if(li < levelImages.Length-1){
							li++;
						}else{
							li=0;
						}
						
						levelImages[li].enabled=true;
						xi=scx;
						
						PlayerPrefs.SetInt("level", li);
		}
		
			if(GUI.Button(new Rect(	scx-((scx)/2 +10),
							(scy+scy/1.5f),
							(scx)/2,
							(scy)/4			),menuImages[2])
						){
						if(soundFlag == 0){
							audio.Play();
						}
			
				
						Application.LoadLevel("intro");
				
			}
					
		// Only level 0 can move on. Other levels show menuImages[4] in the same slot, and pressing
		// it opens a web page instead of loading a scene.
		if(li == 0){
			if(GUI.Button(new Rect(	scx+10,
							(scy+scy/1.5f),
							(scx)/2,
							(scy)/4			),menuImages[3])
						){
						if(soundFlag == 0){
							audio.Play();
						}
		
						Application.LoadLevel("select_train");
				
			}
		}else{
			if(GUI.Button(new Rect(	scx+10,
							(scy+scy/1.5f),
							(scx)/2,
							(scy)/4			),menuImages[4])
						){
						if(soundFlag == 0){
							audio.Play();
						}
		
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.quatenix.trainworldfull");  
				
			}
		}
	}
}
