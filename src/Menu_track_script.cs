using UnityEngine;

public class Menu_track_script : MonoBehaviour {
	public static int trackIndx = 1;								// Keeps track of the last track index number
	public static int[] trackArray = new int[500];					// Stores track sequence number (used by the train)
	public static int[] trackArrayLoad;								// Stores the value when reloading the track state
	private int scx, scy;
	public Camera cam;
	public GameObject train;										// Reference to train
	public static int outOfWorld = 0;								// Flag to check if track out of world space
	
	public Texture[] toolbarImages;
	public GameObject lastTrack;									// Reference to last track
	public GameObject track1, track2, track3;						// Reference to Track models
	
	private int tn = 1;												// Track sequence number
	private int trackPointIndx = 1;									// Track point index number (name)

	public static int[] trackSeq;									// Keeps track of tn
	
	private int musicFlag, soundFlag, gameMode;						// Music-Sound Flag and Game Mode
	private int ipv = 1;
	
	void Awake() {
		musicFlag = PlayerPrefs.GetInt("music");					// Get music flag from option menu
		soundFlag = PlayerPrefs.GetInt("sound");					// Get sound flag from option menu
		gameMode = PlayerPrefs.GetInt("game_mode");					// Get game mode from select train menu
	}
	
	void Start () {
		scx = Screen.width;
		scy = Screen.height;
		
		if(scx>950) ipv = 2;										// IPhone View
		
		trackSeq = new int[500];
		trackSeq [trackIndx] = 1;
		
		if(gameMode == 0) {											// Track set 1 - by Default
			trackArray[0] = 1;
		} else if(gameMode == 1) {									// Track set 2 - Rebuild the saved track
			trackArray[0] = 1;
			
			for(int i=1; i<trackArrayLoad.Length; i++) {
				
				if(trackArrayLoad[i] == 0) {
				} else if(trackArrayLoad[i] == 1) {					// Straight (Normal) Track
					
					GameObject newTrack = Instantiate (track1, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
					
					if(tn == 2) {
						newTrack.transform.Translate (new Vector3(1.545f, -0.1527f, 0.0f));
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, -12.9f));
					} else if (tn == 3) {
						newTrack.transform.Translate (new Vector3(1.387f, 0.637f, 0.0f));
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 32.4f));
					} else {
						newTrack.transform.Translate (new Vector3(1.18f, 0.0f, 0.0f));
					}
					
					trackArray[trackIndx] = 1;
					trackIndx++;
					trackPointIndx++;
					newTrack.name = "train_track" + trackIndx;
					newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
					newTrack.transform.GetChild(0).tag = "pathPoint";
					lastTrack = newTrack;
					tn = 1;
					trackSeq[trackIndx] = tn;
					
				} else if(trackArrayLoad[i] == 2) {						// Type 2 Track
					trackArray[trackIndx] = 2;
					
					if (tn == 1) {
						GameObject newTrack = Instantiate (track2, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, -31.0f));
						newTrack.transform.Translate (new Vector3(1.393f, 0.594f, 0.0f));
						trackIndx++;
						newTrack.name = "train_track" + trackIndx;
						trackPointIndx++;
						newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(0).tag = "pathPoint";
						trackPointIndx++;
						newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(1).tag = "pathPoint";
						lastTrack = newTrack;
						tn = 2;
						trackSeq[trackIndx] = tn;
					} else if (tn == 2) {
						GameObject newTrack = Instantiate (track2, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, -46.1f));
						newTrack.transform.Translate (new Vector3(1.572f, 0.973f, 0.0f));
						trackIndx++;
						newTrack.name = "train_track" + trackIndx;
						trackPointIndx++;
						newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(0).tag = "pathPoint";
						trackPointIndx++;
						newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(1).tag = "pathPoint";
						lastTrack = newTrack;
						tn = 2;
						trackSeq[trackIndx] = tn;
					} else if (tn == 3) {
						GameObject newTrack = Instantiate (track2, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 1.1f));
						newTrack.transform.Translate (new Vector3(1.785f, 0.593f, 0.0f));
						trackIndx++;
						newTrack.name = "train_track" + trackIndx;
						trackPointIndx++;
						newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(0).tag = "pathPoint";
						trackPointIndx++;
						newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(1).tag = "pathPoint";
						lastTrack = newTrack;
						tn = 2;
						trackSeq[trackIndx] = tn;
					}
				} else if(trackArrayLoad[i] == 3) {						// Type 3 Track
					trackArray[trackIndx] = 3;
					
					if (tn == 1) {
						GameObject newTrack = Instantiate (track3, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 13.5f));
						newTrack.transform.Translate (new Vector3(1.582f, -0.212f, 0.0f));
						trackIndx++;
						newTrack.name = "train_track" + trackIndx;
						trackPointIndx++;
						newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(0).tag = "pathPoint";
						trackPointIndx++;
						newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(1).tag = "pathPoint";
						lastTrack = newTrack;
						tn = 3;
						trackSeq[trackIndx] = tn;
					} else if (tn == 2) {
						GameObject newTrack = Instantiate (track3, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 0.5f));
						newTrack.transform.Translate (new Vector3(1.978f, -0.104f, 0.0f));
						trackIndx++;
						newTrack.name = "train_track" + trackIndx;
						trackPointIndx++;
						newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(0).tag = "pathPoint";
						trackPointIndx++;
						newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(1).tag = "pathPoint";
						lastTrack = newTrack;
						tn = 3;
						trackSeq[trackIndx] = tn;
					} else if (tn == 3) {
						GameObject newTrack = Instantiate (track3, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
						newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 44.1f));
						newTrack.transform.Translate (new Vector3(1.869f, -0.46f, 0.0f));
						trackIndx++;
						newTrack.name = "train_track" + trackIndx;
						trackPointIndx++;
						newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(0).tag = "pathPoint";
						trackPointIndx++;
						newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
						newTrack.transform.GetChild(1).tag = "pathPoint";
						lastTrack = newTrack;
						tn = 3;
						trackSeq[trackIndx] = tn;
					}
				}
				
			}
		}
	}
	
	void Update () {
		float dcx = GameObject.Find ("wall_r").transform.position.x - lastTrack.transform.position.x;
		float dcy = GameObject.Find ("wall_l").transform.position.x - lastTrack.transform.position.x;
		float dcz = GameObject.Find ("wall_t").transform.position.z - lastTrack.transform.position.z;
		float dcl = GameObject.Find ("wall_b").transform.position.z - lastTrack.transform.position.z;
		
		if(dcx < 0.5 || dcy > -0.5 || dcz < 0.5 || dcl > -0.5) {
			outOfWorld = 1;
		} else {
			outOfWorld = 0;
		}
	}
	
	private bool doWindow0 = false;
	
	void DoWindow0 (int windowID) {						// Screen for choosing track type
		
		if (GUI.Button (new Rect (scx*0.01f,scy*0.16f,scx*0.28f,scy*0.13f), toolbarImages[1])) {
			if(soundFlag==0) audio.Play();
			
			GameObject newTrack = Instantiate (track1, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
			
			if(tn == 2) {
				newTrack.transform.Translate (new Vector3(1.545f, -0.1527f, 0.0f));
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, -12.9f));
			} else if (tn == 3) {
				newTrack.transform.Translate (new Vector3(1.387f, 0.637f, 0.0f));
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 32.4f));
			} else {
				newTrack.transform.Translate (new Vector3(1.18f, 0.0f, 0.0f));
			}
			
			trackArray[trackIndx] = 1;
			trackIndx++;
			trackPointIndx++;
			newTrack.name = "train_track" + trackIndx;
			newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
			newTrack.transform.GetChild(0).tag = "pathPoint";
			lastTrack = newTrack;
			tn = 1;
			trackSeq[trackIndx] = tn;
			
		}
		if (GUI.Button (new Rect (scx*0.01f,scy*0.305f,scx*0.28f,scy*0.13f), toolbarImages[2])) {
			if(soundFlag==0) audio.Play();
			trackArray[trackIndx] = 2;
			
			if (tn == 1) {
				GameObject newTrack = Instantiate (track2, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, -31.0f));
				newTrack.transform.Translate (new Vector3(1.393f, 0.594f, 0.0f));
				trackIndx++;
				newTrack.name = "train_track" + trackIndx;
				trackPointIndx++;
				newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(0).tag = "pathPoint";
				trackPointIndx++;
				newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(1).tag = "pathPoint";
				lastTrack = newTrack;
				tn = 2;
				trackSeq[trackIndx] = tn;
			} else if (tn == 2) {
				GameObject newTrack = Instantiate (track2, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, -46.1f));
				newTrack.transform.Translate (new Vector3(1.572f, 0.973f, 0.0f));
				trackIndx++;
				newTrack.name = "train_track" + trackIndx;
				trackPointIndx++;
				newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(0).tag = "pathPoint";
				trackPointIndx++;
				newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(1).tag = "pathPoint";
				lastTrack = newTrack;
				tn = 2;
				trackSeq[trackIndx] = tn;
			} else if (tn == 3) {
				GameObject newTrack = Instantiate (track2, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 1.1f));
				newTrack.transform.Translate (new Vector3(1.785f, 0.593f, 0.0f));
				trackIndx++;
				newTrack.name = "train_track" + trackIndx;
				trackPointIndx++;
				newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(0).tag = "pathPoint";
				trackPointIndx++;
				newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(1).tag = "pathPoint";
				lastTrack = newTrack;
				tn = 2;
				trackSeq[trackIndx] = tn;
			}
		}
		if (GUI.Button (new Rect (scx*0.01f,scy*0.45f,scx*0.28f,scy*0.13f), toolbarImages[3])) {
			if(soundFlag==0) audio.Play();
			trackArray[trackIndx] = 3;
			
			if (tn == 1) {
				GameObject newTrack = Instantiate (track3, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 13.5f));
				newTrack.transform.Translate (new Vector3(1.582f, -0.212f, 0.0f));
				trackIndx++;
				newTrack.name = "train_track" + trackIndx;
				trackPointIndx++;
				newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(0).tag = "pathPoint";
				trackPointIndx++;
				newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(1).tag = "pathPoint";
				lastTrack = newTrack;
				tn = 3;
				trackSeq[trackIndx] = tn;
			} else if (tn == 2) {
				GameObject newTrack = Instantiate (track3, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 0.5f));
				newTrack.transform.Translate (new Vector3(1.978f, -0.104f, 0.0f));
				trackIndx++;
				newTrack.name = "train_track" + trackIndx;
				trackPointIndx++;
				newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(0).tag = "pathPoint";
				trackPointIndx++;
				newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(1).tag = "pathPoint";
				lastTrack = newTrack;
				tn = 3;
				trackSeq[trackIndx] = tn;
			} else if (tn == 3) {
				GameObject newTrack = Instantiate (track3, lastTrack.transform.position, lastTrack.transform.rotation) as GameObject;
				newTrack.transform.Rotate (new Vector3(0.0f, 0.0f, 44.1f));
				newTrack.transform.Translate (new Vector3(1.869f, -0.46f, 0.0f));
				trackIndx++;
				newTrack.name = "train_track" + trackIndx;
				trackPointIndx++;
				newTrack.transform.GetChild(0).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(0).tag = "pathPoint";
				trackPointIndx++;
				newTrack.transform.GetChild(1).name = "TrackPoint" + trackPointIndx;
				newTrack.transform.GetChild(1).tag = "pathPoint";
				lastTrack = newTrack;
				tn = 3;
				trackSeq[trackIndx] = tn;
			}
		}
	}
	
	public Texture[] menuImage;
	public GUISkin menuSkin;												// Reference to normal skin
	public GUISkin menuSkin2;												// Reference to iPhone skin
	
	void OnGUI () {
		
		if(scx>950) GUI.skin = menuSkin2;
		else GUI.skin = menuSkin;
		
		if(outOfWorld == 1) {
			doWindow0 = false;
		}
		
		if (GUI.Button (new Rect (0.0f,0.0f,scx*0.3f,scy*0.15f), toolbarImages[0])) {
			if(soundFlag==0) audio.Play();
			if(doWindow0 == false) {
				doWindow0 = true;
			} else {
				doWindow0 = false;
			}
		}
		
		if(doWindow0) {
			GUI.Window(0,new Rect(0.0f,0.0f,scx*0.3f,scy*0.6f), DoWindow0, string.Empty);
		}
		
		if(trackIndx > 1) {
			if (GUI.Button (new Rect (scx*0.31f,0.00f,scx*0.18f,scy*0.15f), menuImage[0])) {
				
				if(soundFlag==0) audio.Play();
				Destroy (GameObject.Find ("train_track" + trackIndx));

				if(trackSeq[trackIndx] == 2 || trackSeq[trackIndx] == 3 || trackSeq[trackIndx] == 4) {
					trackPointIndx = trackPointIndx - 2;
				} else {
					trackPointIndx--;
				}
				
				trackIndx--;
				lastTrack = GameObject.Find ("train_track" + trackIndx);
				tn = trackSeq[trackIndx];
			}
		}

		if (GUI.Button (new Rect (scx*0.80f,0.00f,scx*0.20f,scy*0.15f), menuImage[1])) {
			if(soundFlag==0) audio.Play();
			Application.LoadLevel ("select_train");
		}

		if(outOfWorld == 1) {
			if (GUI.Button (new Rect (scx*0.1f,scy*0.5f,scx*0.8f,scy*0.25f), "TRACK OUT OF BOUNDARY")) {
				if(soundFlag==0) audio.Play();
				Destroy (GameObject.Find ("train_track" + trackIndx));
				
				if(trackSeq[trackIndx] == 2 || trackSeq[trackIndx] == 3 || trackSeq[trackIndx] == 4) {
					trackPointIndx = trackPointIndx - 2;
				} else {
					trackPointIndx--;
				}
				
				trackIndx--;
				lastTrack = GameObject.Find ("train_track" + trackIndx);
				tn = trackSeq[trackIndx];
			}
		}
	}
}
