/*
 * Drives a ride along a track built in the scene. The play button appears only while
 * Menu_track_script reports trackIndx above 2 and outOfWorld 0. Pressing it gathers the points
 * TrackPoint1..N into pathArray, and from then on Update steers this object, bogy1 and bogy2 each
 * toward its own next point and collects "star"-tagged objects near this object. During play,
 * OnGUI offers reset, camera cycling, Camera_f's sound, a star count read back from PlayerPrefs
 * "star_point", an optional screenshot upload and a five-slot save window.
 */
using UnityEngine;
using System.Collections;

public class trainPath : MonoBehaviour {
	public float	moveSpeed=0.5f;
	public float	rotationSpeed=0.6f;
	Transform 		trainPosition;
	Transform[] 	pathArray;
	/// <summary>
	/// There are three separate path indices, one for this object, one for bogy1 and one for bogy2.
	/// Each advances on its own when its object comes within 0.2 units of its point.
	/// </summary>
	int 			pathIndx=0;
	int 			pathIndx1=0;
	int 			pathIndx2=0;
	int				pathLength=0;
	int				playflag=0;
	int 			scx,scy;
	public AudioClip starSound;
	public Camera 	mainCam, trainCam;
	public GameObject trackMenu;
	public GameObject bogy1,bogy2;
	int 			musicFlag;
	int 			soundFlag;
	int 			shareFlag;
	int 			ti;
	float			dstns;
	float			dstns1;
	float			dstns2;
	int 			starPoint=0;
	bool 			saveWindow=false;
	public GUISkin 	menuSkin;
	public GUISkin 	menuSkin2;
	public Texture 	starTexture;
	public Texture[]menuImage;
	float			cycle=0;
	int				camerapoint=0;
	WWW 			w;
	int				ipv=1;
	
	void Awake(){
		musicFlag = PlayerPrefs.GetInt("music");
		soundFlag = PlayerPrefs.GetInt("sound");
		shareFlag = PlayerPrefs.GetInt("share");
		// Zeroing "star_point" on load keeps the counter label from showing a previous ride's
		// total.
		PlayerPrefs.SetInt("star_point", starPoint);
		trainCam.gameObject.active=false;
	}
	
	
	void Start () {
		scx = Screen.width;
		scy = Screen.height;
		ti = PlayerPrefs.GetInt("train");
		
		Debug.Log(ti);
		
		if(scx > 950){
			ipv=2;
		}
		
		// Plane_rg and Plane_lf are kept only for train 1. Both must be found here, because the
		// result is dereferenced without a check.
		if(ti != 1){
			GameObject pl=GameObject.Find("Plane_rg");
			pl.active=false;
			
			GameObject pl1=GameObject.Find("Plane_lf");
			pl1.active=false;
			
		}
		
		// Leaves only atrain{ti} among atrain0 to atrain2 active. A ti outside 0–2 deactivates all
		// three, and every one of these objects must be found.
		for(int i=0;i<3;i++){
			
			if(i != ti){
			GameObject at=GameObject.Find("atrain"+i);
			at.active=false;
			}
			
		}
	}
	
	void Update () {
		// Update does nothing until the play button fills pathArray. Reset sets it back to null,
		// which stops all motion at once.
		if (pathArray !=null){
			if(pathIndx < pathLength){
				dstns = Vector3.Distance(pathArray[pathIndx].position, transform.position);
				dstns1 = Vector3.Distance(pathArray[pathIndx1].position,bogy1.transform.position);
				dstns2 = Vector3.Distance(pathArray[pathIndx2].position,bogy2.transform.position);
				// cycle is the gap between the first and last track points. Below 2 units the
				// track counts as a closed loop and indices wrap to 0. Otherwise the ride ends
				// when this object passes the last point. Example: a 1.5-unit gap loops, and a
				// 3-unit gap stops.
				cycle = Vector3.Distance(pathArray[0].position, pathArray[pathLength-1].position);
				// Each object turns only a fraction, rotationSpeed*deltaTime, toward its point and
				// then moves along its own forward axis. This makes it follow curves gradually
				// instead of snapping onto them.
				trainPosition.rotation = 
					Quaternion.Slerp(trainPosition.rotation,
					Quaternion.LookRotation(pathArray[pathIndx].position - trainPosition.position),
					rotationSpeed*Time.deltaTime);
				
				transform.position += transform.forward * moveSpeed * Time.deltaTime;
				bogy1.transform.position += bogy1.transform.forward * moveSpeed * Time.deltaTime;
				bogy1.transform.rotation = 
					Quaternion.Slerp(bogy1.transform.rotation,
					Quaternion.LookRotation(pathArray[pathIndx1].position - bogy1.transform.position),
					rotationSpeed*Time.deltaTime);

				bogy1.transform.right+=bogy1.transform.right * 2f;
				// The height is pinned after each move, so forward motion on a tilted heading
				// cannot lift or sink the object.
				bogy1.transform.position=new Vector3(bogy1.transform.position.x,0.01891765f,bogy1.transform.position.z);
				
				bogy2.transform.position += bogy2.transform.forward * moveSpeed * Time.deltaTime;
				bogy2.transform.rotation = 
					Quaternion.Slerp(bogy2.transform.rotation,
					Quaternion.LookRotation(pathArray[pathIndx2].position - bogy2.transform.position),
					rotationSpeed*Time.deltaTime);
				
				bogy2.transform.right+=bogy2.transform.right * 5f;
				// bogy2 gets the same pinned height as bogy1.
				bogy2.transform.position=new Vector3(bogy2.transform.position.x,0.01891765f,bogy2.transform.position.z);	
				
				GameObject[] stars= GameObject.FindGameObjectsWithTag("star");
				
				foreach(GameObject star in stars)
				{
					float starDist = Vector3.Distance(star.transform.position,transform.position);
					// A star counts once: it scores only while its sound is not already playing.
					// It is then dropped to y=-2.2, and reset raises it back to 0.54.
					if(starDist < 1.5f){	
						if(!star.audio.isPlaying){
							star.audio.Play();
							starPoint+=1;
						}
						star.transform.position=new Vector3(star.transform.position.x,-2.2f,star.transform.position.z);	
						PlayerPrefs.SetInt("star_point", starPoint);								
					}
				}
				
				if(dstns<0.2f ){
					pathIndx++;
				}
				if(dstns1<0.2f ){
					pathIndx1++;
				}
				
				if(dstns2<0.2f ){
					pathIndx2++;
				}
				
			}
			
			// When this object passes the end of an open track, the outer check fails from then
			// on. This also freezes bogy1 and bogy2 wherever they are.
			if(pathIndx >= pathLength ){
				if(cycle < 2){
					pathIndx=0;	
				}else{
					audio.Stop();
				}
			}
			
			// On a looping track each object's index wraps on its own, so the three can be on
			// different laps of the point list.
			if(pathIndx1 >= pathLength && cycle <2){
					pathIndx1=0;	
			}
			
			if(pathIndx2 >= pathLength && cycle <2){
					pathIndx2=0;	
			}
		}
		
	}
	
	void OnGUI () {
	
		if(scx > 950){
			GUI.skin = menuSkin2;
		}else{
			GUI.skin = menuSkin;
		}
	
		// OnGUI draws the play button only before a ride, and only when the track state on
		// Menu_track_script allows it.
		if(playflag == 0 && Menu_track_script.trackIndx>2 && Menu_track_script.outOfWorld==0){
			if(GUI.Button(new Rect( scx*0.50f, 0f,scx*0.18f,scy*0.15f ),menuImage[0])){
				trainPosition=transform;
				// pathLength counts the "pathPoint"-tagged objects, but the points are looked up
				// by name. Every name from TrackPoint1 to TrackPoint{pathLength} must exist, and
				// the number gives the order.
				GameObject[] path1= GameObject.FindGameObjectsWithTag("pathPoint");
				pathLength=path1.Length;
				int i=0;
				pathArray=new Transform[pathLength];
				
				for(i = 0; i<pathLength; i++)
				{
					pathArray[i]=GameObject.Find("TrackPoint"+(i+1)).transform;
				}
				trainCam.gameObject.active=true;
				trackMenu.active=false;
				playflag=1;
				if(musicFlag == 0){
					audio.Play();
				}
			}
			
		}
		
		if(playflag ==1){
			/* reset */
			if(GUI.Button(new Rect( 0f, 0f,scx*0.16f,scy*0.15f ),menuImage[5])){
				// Reset clears the path first so Update stops. It then puts this object and both
				// bogies back at fixed starting positions, raises every star, restores the menu
				// and zeroes the saved star count.
				pathArray=null;
				pathIndx=0;
				
				pathIndx1=0;
				
				pathIndx2=0;
				
				pathLength=0;
				
				
				trainPosition.position=new Vector3(0.08318578f,0.01891765f,0.1266162f);
				trainPosition.rotation=new Quaternion(0,90,0,90);
				
				bogy1.transform.position=new Vector3(-0.7452228f,0.01254296f,0.1266162f);
				bogy1.transform.rotation=new Quaternion(0,90,0,90);
				
				bogy2.transform.position=new Vector3(-1.398751f,0.01534823f,0.1266162f);
				bogy2.transform.rotation=new Quaternion(0,90,0,90);
				
				GameObject[] stars= GameObject.FindGameObjectsWithTag("star");
				
				foreach(GameObject star in stars)
				{
					star.transform.position=new Vector3(star.transform.position.x,0.54f,star.transform.position.z);							
				}
				
				trainCam.gameObject.active=false;
				trackMenu.active=true;
				playflag=0;
				audio.Stop();
				
				starPoint=0;
				PlayerPrefs.SetInt("star_point", starPoint);
			}
			// The camera steps through three states. The rotations (-90, +180, -90) and local
			// moves (-1.5, -3, +1.5) cancel over three presses, so the camera returns to its
			// starting pose.
			if(GUI.Button(new Rect( scx*0.17f, 0f,scx*0.16f,scy*0.15f ),menuImage[1])){
				if(camerapoint == 0){
					trainCam.transform.Rotate(new Vector3(0,-90,0));
					trainCam.transform.Translate(new Vector3(0,0,-1.5f));
					camerapoint =1;
				}
				else if(camerapoint == 1){
					trainCam.transform.Rotate(new Vector3(0,180,0));
					trainCam.transform.Translate(new Vector3(0,0,-3f));
					camerapoint=2;
				}
				else if(camerapoint == 2){
					trainCam.transform.Translate(new Vector3(0,0,1.5f));
					trainCam.transform.Rotate(new Vector3(0,-90,0));
					camerapoint=0;
				}
			}	
			
			if(GUI.Button(new Rect(	scx*0.34f,
					0f,
					scx*0.16f,
					scy*0.15f),menuImage[2])){
				// Camera_f must exist and carry an AudioSource. Pressing again while it plays does
				// not restart it.
				GameObject hor=GameObject.Find("Camera_f");
				if(!hor.audio.isPlaying){
					hor.audio.Play();
				}
		}
		
		// The star icon is drawn as a button only for display; its result is ignored.
		GUI.Button(new Rect( scx*0.55f, 0f,scx*0.15f,scy*0.15f ),starTexture,string.Empty);
		GUI.Label(new Rect( scx*0.515f, scy*0.02f,scx*0.15f,scy*0.13f ),PlayerPrefs.GetInt("star_point").ToString());
			
			// A stored "share" value of 0 shows the screenshot upload button.
			if(shareFlag == 0){
				if(GUI.Button(new Rect( scx*0.67f, 0f,scx*0.16f,scy*0.15f ),menuImage[4])){
					StartCoroutine(UploadPNG());
				}
			}
			// This button toggles the save window open or closed.
			if(GUI.Button(new Rect( scx*0.84f, 0f,scx*0.16f,scy*0.15f ),menuImage[3])){
				if(!saveWindow){
					saveWindow = true;
				}else{
					saveWindow = false;
				}
			}
			if(saveWindow){
				GUI.Window(0, new Rect(scx*0.05f,scy*0.17f,scx*0.9f,scy*0.82f), SaveWindow, "CLICK SLOT TO SAVE/OVERWRITE");
			}
		}
	}
	
	/// <summary>
	/// Lists slots 1 to 5 by their saved "ss_txt_" label. A slot with no stored label shows a
	/// placeholder instead.
	/// </summary>
	void SaveWindow (int windowID) {
		for(int i=1; i<=5;i++)
		{
			string txt = PlayerPrefs.GetString("ss_txt_"+i);
			if(txt == string.Empty){
				txt="-EMPTY SLOT-";
			}
			// Slot i is drawn at a height of scy*0.135*i inside the window. Pressing it writes
			// that slot at once, overwriting anything there.
			if (GUI.Button (new Rect (scx*0.025f, scy*0.135f*(float)i, scx*0.85f, scy*0.13f),
				txt)) {
				SaveGame(i);
			}
		}
	}/* end save window */
	
	/* start save logic */
	void SaveGame(int slotID){
			// The label prefix comes from the saved "level". A value outside 0–3 leaves the prefix
			// empty.
			string worldName=string.Empty;
			if(PlayerPrefs.GetInt("level") == 0){
				worldName="City World ";
			}else if(PlayerPrefs.GetInt("level") == 1){
				worldName="Zoo World ";
			}else if(PlayerPrefs.GetInt("level") == 2){
				worldName="Farm World ";
			}else if(PlayerPrefs.GetInt("level") == 3){
				worldName="Paper World ";
			}
				
			// arr[0] is always written, then each nonzero entry from 1 to trackIndx-1,
			// comma-separated. Example: arr starts {2,0,5} with trackIndx 3, which gives "2,5".
			int[]arr=Menu_track_script.trackArray;
			string trackSequence= arr[0].ToString();
			for(int i=1;i<Menu_track_script.trackIndx;i++){
				if(arr[i]!=0){
					trackSequence+=","+arr[i].ToString();
				}
			}
			
			// Each slot uses four keys with the same suffix: the track sequence, a label made of
			// the world name and a "yy-MM-dd HH:mm" timestamp, the level and the train.
			PlayerPrefs.SetString("ss_tseq_"+slotID,trackSequence);
			PlayerPrefs.SetString("ss_txt_"+slotID,worldName+System.DateTime.Now.ToString("yy-MM-dd HH:mm"));
			PlayerPrefs.SetInt("ss_lvl_"+slotID,PlayerPrefs.GetInt("level"));
			PlayerPrefs.SetInt("ss_trn_"+slotID,PlayerPrefs.GetInt("train"));
	}
	
	/* share to facebook */
	IEnumerator UploadPNG() {
		// We should only read the screen buffer after rendering is complete
		yield return new WaitForEndOfFrame();
	
		// Create a texture the size of the screen, RGB24 format
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
	
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
	
		// Encode texture into PNG
		byte[] bytes = tex.EncodeToPNG();
		// The texture is destroyed once its PNG bytes are produced; only the byte array is needed
		// after this.
		Destroy(tex);
		
		// Create a Web Form
		WWWForm form = new WWWForm();
		form.AddField("frameCount", Time.frameCount.ToString());
		// The random six-digit name is reused after the upload to build the share link, so both
		// must match.
		string filename = "screenShot_" + Random.Range(111111,999999) + ".png";
		form.AddBinaryData("file", bytes, filename, "image/png");
	
		string url = "http://www.renrinex.example/screenshot/upload_screnshot.php";
		// Upload to a cgi script
		w = new WWW(url, form);
		
		w.threadPriority = ThreadPriority.AboveNormal;
	
		yield return w;
		// The share page opens only when the upload reports no error.
		if(string.IsNullOrEmpty(w.error)){
			Application.OpenURL("http://www.facebook.com/sharer.php?u=http%3A%2F%2Fwww.renrinex.example%2Fscreenshot%2F"+filename);
		}
	}
}
