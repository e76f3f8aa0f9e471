// The scenes that the scripts load by name, built as the engine loads them from its scene files:
// each script on its object with the fields that it reads. Skins, textures and clips are blank
// placeholders named for what they show or play.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	static readonly AudioClip click = new AudioClip { name = "click", length = 0.2f };

	public static void Register()
	{
		Engine.AddScene("intro_renrinex", () =>
		{
			Gui("renrinex_logo").gameObject.AddComponent<intro_renrinex>();
			Obj("Admob").AddComponent<Admob>();
		});
		Engine.AddScene("intro_gadget", () => Gui("gadget_logo").gameObject.AddComponent<intro_gadget>());
		Engine.AddScene("intro", () =>
		{
			Intro_Menu menu = Menu<Intro_Menu>();
			menu.hoverSound = click;
			(menu.menuBox, menu.toyTrain) = (Gui("menu_box"), Gui("toy_train"));
			(menu.menuSkin, menu.menuSkin2) = (new GUISkin(), new GUISkin());
		});
		Engine.AddScene("options", () =>
		{
			Options_Menu menu = Menu<Options_Menu>();
			menu.menuText = new[] { "ON", "OFF" };
			menu.hoverSound = click;
			(menu.menuBox, menu.toyTrain, menu.options) = (Gui("menu_box"), Gui("toy_train"), Gui("options_title"));
			(menu.menuSkin, menu.menuSkin2) = (new GUISkin(), new GUISkin());
		});
		Engine.AddScene("select_level", () =>
		{
			Select_Level_Menu menu = Menu<Select_Level_Menu>();
			menu.menuImages = Textures("left", "right", "back", "next", "buy");
			menu.levelImages = new[] { "city_world", "zoo_world", "farm_world", "paper_world" }.Select(Gui).ToArray();
			menu.selectLevel = Gui("select_level_title");
			menu.hoverSound = click;
			(menu.menuSkin, menu.menuSkin2) = (new GUISkin(), new GUISkin());
			Obj("Screen").AddComponent<Renderer>();
		});
		Engine.AddScene("select_train", () =>
		{
			Select_Train_Menu menu = Menu<Select_Train_Menu>();
			menu.menuImages = Textures("left", "right", "back", "play", "buy");
			menu.levelImages = new[] { "steam_train", "bullet_train", "cargo_train" }.Select(Gui).ToArray();
			menu.selectTrain = Gui("select_train_title");
			menu.loading = Obj("loading").AddComponent<GUIText>();
			menu.hoverSound = click;
			(menu.menuSkin, menu.menuSkin2) = (new GUISkin(), new GUISkin());
			Obj("Screen").AddComponent<Renderer>();
		});
		Engine.AddScene("save_load", () =>
		{
			Load_Game_Menu menu = Menu<Load_Game_Menu>();
			(menu.menuBox, menu.toyTrain) = (Gui("menu_box"), Gui("toy_train"));
			menu.loading = Obj("loading").AddComponent<GUIText>();
			(menu.menuSkin, menu.menuSkin2, menu.menuSkin3) = (new GUISkin(), new GUISkin(), new GUISkin());
		});
		foreach (string world in new[] { "city", "zoo", "farm", "cardboard" })
		{
			Engine.AddScene(world, Level);
		}
	}

	/// <summary>A world: the track menu with its first piece and the pieces to copy, the train, the cameras, the stars and the sounds.</summary>
	static void Level()
	{
		string world = Application.loadedLevelName;
		const float y = 0.01891765f, z = 0.1266162f;
		Quaternion east = new Quaternion(0, 90, 0, 90);

		GameObject trackMenu = Obj("TrackMenu");
		Sound(trackMenu, click);
		Menu_track_script tracks = trackMenu.AddComponent<Menu_track_script>();
		tracks.toolbarImages = Textures("track", "straight", "left_curve", "right_curve");
		tracks.menuImage = Textures("undo", "back");
		(tracks.menuSkin, tracks.menuSkin2) = (new GUISkin(), new GUISkin());
		tracks.lastTrack = Piece("train_track1", new Vector3());
		tracks.lastTrack.transform.position = new Vector3(0.6f, y, z);
		tracks.lastTrack.transform.GetChild(0).name = "TrackPoint1";
		// Child points stand where the train passes, in the piece's own axes: X ahead, Y to the right.
		tracks.track1 = Prefab(Piece("track1", new Vector3()));
		tracks.track2 = Prefab(Piece("track2", new Vector3(), new Vector3(0.942f, -0.047f, 0)));
		tracks.track3 = Prefab(Piece("track3", new Vector3(), new Vector3(0.926f, 0.324f, 0)));
		Obj("wall_r", new Vector3(6.5f, 0, 0));
		Obj("wall_l", new Vector3(-4, 0, 0));
		Obj("wall_t", new Vector3(0, 0, 6.5f));
		Obj("wall_b", new Vector3(0, 0, -4));

		GameObject engine = Obj("engine", new Vector3(0.08318578f, y, z));
		engine.transform.rotation = east;
		Sound(engine, new AudioClip { name = "ride_music", length = 30 });
		trainPath train = engine.AddComponent<trainPath>();
		train.bogy1 = Obj("bogy1", new Vector3(-0.7452228f, 0.01254296f, z));
		train.bogy2 = Obj("bogy2", new Vector3(-1.398751f, 0.01534823f, z));
		train.bogy1.transform.rotation = train.bogy2.transform.rotation = east;
		train.menuImage = Textures("play", "camera", "horn", "save", "share", "reset");
		train.starTexture = Textures("star")[0];
		(train.menuSkin, train.menuSkin2) = (new GUISkin(), new GUISkin());
		train.trackMenu = trackMenu;
		GameObject mainCamera = Obj("Main Camera", new Vector3(1, 8, -4));
		train.mainCam = mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<camera_controller>();
		mainCamera.AddComponent<MouseLook>();
		GameObject trainCamera = Obj("Train Camera", new Vector3(-2.5f, 1, z));
		trainCamera.transform.rotation = east;
		train.trainCam = trainCamera.AddComponent<Camera>();
		trainCamera.AddComponent<FollowEngeen>().target = engine.transform;
		foreach (string model in new[] { "atrain0", "atrain1", "atrain2", "Plane_rg", "Plane_lf" })
		{
			Obj(model).transform.parent = engine.transform;
		}
		Sound(Obj("Camera_f"), new AudioClip { name = "horn", length = 1.5f });
		foreach (Vector3 place in new[] { new Vector3(1.8f, 0.54f, 0.6f), new Vector3(3.2f, 0.54f, 2.6f), new Vector3(0.4f, 0.54f, 4.4f) })
		{
			GameObject star = Obj("star", place);
			star.tag = "star";
			Sound(star, new AudioClip { name = "star_sound", length = 0.5f });
		}

		GameObject ambient = Obj("Ambient");
		Sound(ambient, new AudioClip { name = world + "_ambient", length = 20 });
		ambient.AddComponent<Sound_Effect>();
		GameObject bell = Obj("Level_Sound", new Vector3(2, y, 2));
		Sound(bell, new AudioClip { name = world + "_sound", length = 2 });
		bell.AddComponent<Level_Sound>().trainPos = engine;
	}

	/// <summary>A track piece lying flat, its Z axis up, with a child point tagged "pathPoint" at each place.</summary>
	static GameObject Piece(string name, params Vector3[] points)
	{
		GameObject piece = Obj(name);
		piece.transform.rotation = Quaternion.Euler(-90, 0, 0);
		foreach (Vector3 point in points)
		{
			GameObject child = Obj("point");
			child.tag = "pathPoint";
			child.transform.parent = piece.transform;
			child.transform.localPosition = point;
		}
		return piece;
	}

	static GameObject Prefab(GameObject piece)
	{
		Engine.KeepAsAsset(piece);
		return piece;
	}

	/// <summary>A menu script with its click sound, and the menu music.</summary>
	static T Menu<T>() where T : MonoBehaviour, new()
	{
		GameObject music = Obj("Music");
		Sound(music, new AudioClip { name = "menu_music", length = 60 });
		music.AddComponent<Music_Effect>();
		GameObject menu = Obj("Menu");
		Sound(menu, click);
		return menu.AddComponent<T>();
	}

	static GameObject Obj(string name, Vector3 position = default)
	{
		GameObject g = new GameObject(name);
		g.transform.position = position;
		return g;
	}

	static GUITexture Gui(string name) => Obj(name).AddComponent<GUITexture>();

	static Texture[] Textures(params string[] names) => names.Select(n => new Texture { name = n }).ToArray();

	static void Sound(GameObject g, AudioClip clip) => g.AddComponent<AudioSource>().clip = clip;
}
