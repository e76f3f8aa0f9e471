/*
 * Draws the main menu and sizes the box and train artwork from half the screen size. Wide screens
 * get the larger skin. An interstitial is requested from the persistent Admob object, if one
 * exists, and Update polls it until it can be shown. Play, save/load and options load their scenes
 * and exit quits, each first playing the hover clip unless the stored sound setting is nonzero.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class Intro_Menu : MonoBehaviour
{
	public AudioClip hoverSound;

	public GUITexture menuBox;

	public GUITexture toyTrain;

	public GUISkin menuSkin;

	public GUISkin menuSkin2;

	private int scx;

	private int scy;

	private int ipv = 1;

	private Admob ad;

	private InterstitialAd intAd;

	private bool adShown;

	private int musicFlag;

	private int soundFlag;

	private void Awake()
	{
		musicFlag = PlayerPrefs.GetInt("music");
		soundFlag = PlayerPrefs.GetInt("sound");
	}

	private void Start()
	{
		// Every rect scales from these half-sizes; for example, an 800x480 screen gives scx=400
		// and scy=240.
		scx = Screen.width / 2;
		scy = Screen.height / 2;
		if (scx > 470)
		{
			ipv = 2;
		}
		menuBox.pixelInset = new Rect(-scx / 2, -scy, scx, scy * 1.35f);
		// Keeps a 1.85:1 image ratio: with scy=240 it is 168 tall and 310.8 wide, and the negative
		// half-width offset centres it.
		toyTrain.pixelInset = new Rect(-(scy * 0.7f * 1.85f) / 2f, scy * 0.3f, scy * 0.7f * 1.85f, scy * 0.7f);
		adShown = false;
		if (GameObject.Find("Admob") != null)
		{
			ad = GameObject.Find("Admob").GetComponent("Admob") as Admob;
			intAd = ad.LoadInterstitial();
		}
	}

	private void Update()
	{
		// adShown ensures Show runs once per visit to this scene, even though IsLoaded stays true
		// afterwards.
		if (!adShown && intAd != null && intAd.IsLoaded())
		{
			intAd.Show();
			adShown = true;
		}
	}

	private void OnGUI()
	{
		if (scx > 470)
		{
			GUI.skin = menuSkin2;
		}
		else
		{
			GUI.skin = menuSkin;
		}
		audio.clip = hoverSound;
		// Buttons are centred: with scx=400 the left edge is 400-180=220 and the width is 360, so
		// they span 220 to 580.
		if (GUI.Button(new Rect(scx - scx * 0.45f, scy * 0.74f, scx * 0.9f, scy * 0.3f), "PLAY"))
		{
			// PlayerPrefs returns 0 for an unset key, so sound plays until the setting is stored
			// as nonzero.
			if (soundFlag == 0)
			{
				audio.Play();
			}
			Application.LoadLevel("select_level");
		}
		if (GUI.Button(new Rect(scx - scx * 0.45f, scy * 1.08f, scx * 0.9f, scy * 0.26f), "SAVE/LOAD"))
		{
			if (soundFlag == 0)
			{
				audio.Play();
			}
			Application.LoadLevel("save_load");
		}
		if (GUI.Button(new Rect(scx - scx * 0.45f, scy * 1.37f, scx * 0.9f, scy * 0.26f), "OPTION"))
		{
			if (soundFlag == 0)
			{
				audio.Play();
			}
			Application.LoadLevel("options");
		}
		if (GUI.Button(new Rect(scx - scx * 0.45f, scy * 1.66f, scx * 0.9f, scy * 0.26f), "EXIT"))
		{
			if (soundFlag == 0)
			{
				audio.Play();
			}
			Application.Quit();
		}
	}
}
