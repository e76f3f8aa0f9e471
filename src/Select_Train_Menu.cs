/*
 * Shows a train picker that works like the level picker, driven by the saved "train" index ti. It
 * also reads the saved "level" index li, which chooses the scene to load. Arrow presses wrap ti,
 * restart the slide and save it under "train". When ti is 0, the play button shows a loading text,
 * stores game_mode 0 and loads the scene for li. Other trains get a button that opens a web
 * address instead.
 */
using UnityEngine;

public class Select_Train_Menu : MonoBehaviour {
	public Texture[] menuImages;
	public GUITexture[] levelImages;
	public GUITexture  selectTrain;
	public GUIText 	loading;
	public AudioClip hoverSound;
	public GUISkin menuSkin;
	public GUISkin menuSkin2;
	int		scx,scy;
	int	    li,ti,xi;
	int	   musicFlag;
	int	   soundFlag;
	int	   ipv=1;
	
	void Awake(){
		musicFlag = PlayerPrefs.GetInt("music");
		soundFlag = PlayerPrefs.GetInt("sound");
		li=PlayerPrefs.GetInt("level");
		ti=PlayerPrefs.GetInt("train");
		// Resets the static Menu_track_script.trackIndx to 1. The play button in trainPath only
		// appears once trackIndx is above 2.
		Menu_track_script.trackIndx=1;
	}
	
	void Start () {
		
		scx = Screen.width/2;
		scy = Screen.height/2;
		
		if(scx > 470){
			ipv=2;
		}
		
		xi=(int)(-(scy*1.7f)/2f);
		selectTrain.pixelInset=new Rect(- scx + (scx/5), scy - ((scx*1.55f)/5)*((float)1/2), (scx/5)*8, scx*1.55f/5*((float)1/2));
		
		for(int i=0;i<levelImages.Length;i++)
		{
			levelImages[i].enabled=false;
		}  
		
		// ti indexes levelImages in Start, Update and OnGUI, so it must be below
		// levelImages.Length. An unset "train" key gives 0.
		levelImages[ti].enabled=true;
		
		GameObject.Find ("Screen").transform.renderer.material.color = Color.gray;
		
		// The loading text is offset 160 pixels, doubled to 320 when half the screen width is
		// above 470. It stays hidden until play is pressed.
		loading.pixelOffset=new Vector2(0f,(160*ipv));
		loading.enabled=false;
	}
	
	void Update(){
		
		// This is the same slide as the level picker: xi steps 20 pixels toward -(scy*1.6)/2 and
		// snaps to that target once it lies within 40 pixels below it or 30 pixels above it.
		levelImages[ti].pixelInset=new Rect(xi, -(scy*1.2f)/2, scy*1.6f, scy*1.2f);
		
		if(xi < -((scy*1.6f)/2)){
			xi +=20;
		}
		if(xi > -((scy*1.6f)/2)){
			xi -=20;
		}	
		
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
						
						if(soundFlag == 0){
							audio.Play();
						}
				
						levelImages[ti].enabled=false;
						
						// Stepping back from train 0 wraps to the last image and restarts the
						// slide from the left edge.
						if(ti > 0){
							ti--;
						}else{
							ti=levelImages.Length-1;
						}
						
						levelImages[ti].enabled=true;
						xi=-scx;
						
						PlayerPrefs.SetInt("train", ti);
		
		}
		
		if(GUI.Button(new Rect(	scx +((scy*1.6f/2)+10f),
						(scy)-((scy)/6),
						(scy)/2,
						(scy)/3			),menuImages[1])
					){
						
						if(soundFlag == 0){
							audio.Play();
						}
				
						levelImages[ti].enabled=false;
						
						// Stepping forward past the last train wraps to 0 and restarts the slide
						// from the right edge.
						if(ti < levelImages.Length-1){
							ti++;
						}else{
							ti=0;
						}
						
						levelImages[ti].enabled=true;
						xi=scx;
						
						PlayerPrefs.SetInt("train", ti);
		}
		
			if(GUI.Button(new Rect(	scx-((scx/2)	+10),
							(scy+scy/1.5f),
							(scx)/2,
							(scy)/4			),menuImages[2])
						){
						if(soundFlag == 0){
							audio.Play();
						}
			
				
						// The back button returns to the level picker rather than the intro.
						Application.LoadLevel("select_level");
				
			}
					
		// Only train 0 can start a ride; other trains show menuImages[4], which opens a web page.
		if(ti == 0){
			if(GUI.Button(new Rect(	scx+10,
							(scy+scy/1.5f),
							(scx)/2,
							(scy)/4			),menuImages[3])
						){
						if(soundFlag == 0){
							audio.Play();
						}
		
						loading.enabled=true;
						PlayerPrefs.SetInt("game_mode", 0);
						
						// li picks the scene: 0 is city, 1 is zoo, 2 is farm and 3 is cardboard.
						// Any other value loads nothing, and the loading text stays on.
						if(li == 0){
							Application.LoadLevel("city");
						}
						
						if(li == 1){
							Application.LoadLevel("zoo");
						}
						
						if(li == 2){
							Application.LoadLevel("farm");
						}
						
						if(li == 3){
							Application.LoadLevel("cardboard");
						}
				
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
