/*
 * Lists five save slots and restores the chosen one. It copies the slot's level and train into the
 * live "level" and "train" keys and parses its comma-separated track sequence into
 * Menu_track_script.trackArrayLoad. It then sets game_mode to 1 and loads that level's scene.
 * Empty slots show a placeholder and do nothing when clicked, and BACK returns to the intro scene.
 */
using System;
using UnityEngine;

public class Load_Game_Menu : MonoBehaviour
{
	public GUITexture menuBox;

	public GUITexture toyTrain;

	public GUIText loading;

	public GUISkin menuSkin;

	public GUISkin menuSkin2;

	public GUISkin menuSkin3;

	private int scx;

	private int scy;

	private int ti;

	private int ipv = 1;

	/// <summary>
	/// Stays 99 until a slot is restored, and LoadGame loads a scene only for 0 to 3.
	/// </summary>
	private int li = 99;

	private int musicFlag;

	private int soundFlag;

	private void Awake()
	{
		musicFlag = PlayerPrefs.GetInt("music");
		soundFlag = PlayerPrefs.GetInt("sound");
	}

	private void Start()
	{
		scx = Screen.width / 2;
		scy = Screen.height / 2;
		if (scx > 470)
		{
			ipv = 2;
		}
		menuBox.pixelInset = new Rect(-scx * 0.95f, -scy * 0.8f, scx * 1.9f, scy * 1.15f);
		toyTrain.pixelInset = new Rect(-(scy * 0.7f * 1.85f) / 2f, scy * 0.3f, scy * 0.7f * 1.85f, scy * 0.7f);
		// Places the loading text 80 pixels down on small screens and 160 on wide ones, where ipv
		// is 2.
		loading.pixelOffset = new Vector2(0f, -80 * ipv);
		if (scx > 470)
		{
			loading.fontSize = 25;
		}
		loading.enabled = false;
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
		for (int i = 1; i <= 5; i++)
		{
			string label = PlayerPrefs.GetString("ss_txt_" + i);
			if (label == string.Empty)
			{
				label = "-EMPTY SLOT-";
			}
			// Slot i's top is 0.5scy + 0.21scy*i and each slot is 0.2scy tall, leaving 0.01scy
			// gaps; with scy=240, slot 1 starts at 170.4 and slot 2 at 220.8.
			if (GUI.Button(new Rect(scx * 0.15f, scy * 0.5f + scy * 0.21f * i, scx * 1.7f, scy * 0.2f), label))
			{
				if (soundFlag == 0)
				{
					audio.Play();
				}
				if (PlayerPrefs.GetString("ss_txt_" + i) != string.Empty)
				{
					li = PlayerPrefs.GetInt("ss_lvl_" + i);
					PlayerPrefs.SetInt("level", li);
					PlayerPrefs.SetInt("train", PlayerPrefs.GetInt("ss_trn_" + i));
					string[] entries = PlayerPrefs.GetString("ss_tseq_" + i).Split(',');
					int[] tracks = new int[entries.Length];
					for (int j = 0; j < entries.Length; j++)
					{
						// Entries that fail to parse, such as the blank between two commas, become
						// 0, so "3,,5" gives [3,0,5].
						int.TryParse(entries[j], out tracks[j]);
					}
					Menu_track_script.trackArrayLoad = tracks;
					LoadGame();
				}
			}
		}
		if (GUI.Button(new Rect(scx * 0.05f, scy * 0.05f, scx * 0.5f, scy * 0.2f), "BACK"))
		{
			if (soundFlag == 0)
			{
				audio.Play();
			}
			Application.LoadLevel("intro");
		}
	}

	private void LoadGame()
	{
		if (soundFlag == 0)
		{
			audio.Play();
		}
		loading.enabled = true;
		PlayerPrefs.SetInt("game_mode", 1);
		// Maps levels 0 to 3 to city, zoo, farm and cardboard; for any other value the loading
		// text appears but no scene loads.
		if (li == 0)
		{
			Application.LoadLevel("city");
		}
		if (li == 1)
		{
			Application.LoadLevel("zoo");
		}
		if (li == 2)
		{
			Application.LoadLevel("farm");
		}
		if (li == 3)
		{
			Application.LoadLevel("cardboard");
		}
	}
}
