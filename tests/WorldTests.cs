using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
	static readonly string[] circuit = { "track", "left_curve", "left_curve", "left_curve", "left_curve", "left_curve", "left_curve", "left_curve", "track" };

	static void Near(Vector3 expected, Vector3 actual, float within = 0.01f) => Assert.True(Vector3.Distance(expected, actual) < within, $"{actual} is not near {expected}");

	[Fact]
	public void PiecesJoinTheLastOneAndUndoOrTheBoundaryRemovesThem()
	{
		Game.ToWorld();
		Game.Do("track");
		Assert.Contains("straight", GUI.buttons);
		Game.Do("track");
		Assert.DoesNotContain("straight", GUI.buttons);
		Game.Do("track", "straight", "left_curve");
		Near(new Vector3(1.78f, 0.019f, 0.127f), Game.Find("train_track2").position);
		Near(new Vector3(3.28f, 0.019f, 0.335f), Game.Find("train_track3").position);
		Near(Quaternion.Euler(0, -31, 0) * Vector3.right, Game.Find("train_track3").right);
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("pathPoint").Length);
		Game.Do("undo");
		Assert.Null(Game.Find("train_track3"));
		Assert.Null(Game.Find("TrackPoint3"));
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("pathPoint").Length);
		Game.Do("straight", "straight", "straight");
		Assert.Equal(5.32f, Game.Find("train_track5").position.x, 2);
		Game.Do("straight");
		Assert.Equal(6.5f, Game.Find("train_track6").position.x, 2);
		Assert.DoesNotContain("straight", GUI.buttons);
		Game.Do("TRACK OUT OF BOUNDARY");
		Assert.Null(Game.Find("train_track6"));
		Assert.DoesNotContain("TRACK OUT OF BOUNDARY", GUI.buttons);
		Game.Do("back");
		Assert.Equal("select_train", Application.loadedLevelName);
	}

	[Fact]
	public void TrainGoesRoundAClosedCircuitCollectingEachStarOnceUntilReset()
	{
		Game.ToWorld();
		Transform engine = Game.Find("engine");
		Vector3 start = engine.position;
		Game.Do(circuit);
		Game.Do("play");
		Assert.Null(GameObject.Find("TrackMenu"));
		Assert.NotNull(GameObject.Find("Train Camera"));
		Assert.Equal(1, Game.Count("[sound] ride_music"));
		Game.Do("wait 50");
		Assert.Equal("3", GUI.labels.Single());
		Assert.Equal(3, Game.Count("[sound] star_sound"));
		Assert.All(GameObject.FindGameObjectsWithTag("star"), star => Assert.Equal(-2.2f, star.transform.position.y));
		Vector3 place = engine.position;
		Game.Do("wait 1");
		Assert.True(Vector3.Distance(place, engine.position) > 0.4f);
		Assert.True(Vector3.Distance(new Vector3(1.2f, 0, 2.4f), engine.position) < 3);
		Game.Do("reset");
		Near(start, engine.position);
		Near(new Vector3(-0.745f, 0.0125f, 0.127f), Game.Find("bogy1").position);
		Assert.All(GameObject.FindGameObjectsWithTag("star"), star => Assert.Equal(0.54f, star.transform.position.y));
		Assert.Equal(0, PlayerPrefs.GetInt("star_point"));
		Assert.NotNull(GameObject.Find("TrackMenu"));
		Assert.Null(GameObject.Find("Train Camera"));
	}

	[Fact]
	public void TrainStopsWithItsMusicAtTheEndOfAnOpenTrack()
	{
		Game.ToWorld();
		Game.Do("track", "straight", "straight", "track", "play", "wait 10");
		Transform engine = Game.Find("engine");
		Vector3 end = engine.position;
		Near(Game.Find("TrackPoint3").position, end, 0.2f);
		Game.Do("wait 2");
		Assert.Equal(end, engine.position);
		Assert.False(engine.gameObject.audio.isPlaying);
	}

	[Fact]
	public void CameraButtonCyclesThreeViewsAndTheHornDoesNotOverlap()
	{
		Game.ToWorld();
		Game.Do("track", "straight", "straight", "track", "play", "horn", "horn");
		Assert.Equal(1, Game.Count("[sound] horn"));
		Game.Do("wait 1", "horn");
		Assert.Equal(2, Game.Count("[sound] horn"));
		Transform view = Game.Find("Train Camera");
		Vector3 first = view.position;
		Vector3[] views = Enumerable.Range(0, 3).Select(i =>
		{
			GUI.click = "camera";
			Engine.Frame();
			return view.position;
		}).ToArray();
		Near(first, views[2], 0.05f);
		Assert.Equal(1.5f, Vector3.Distance(first, views[0]), 1);
		Assert.Equal(3f, Vector3.Distance(views[0], views[1]), 1);
	}

	[Fact]
	public void SavedTrackIsRebuiltExactlyByLoading()
	{
		Game.ToWorld();
		Game.Do("track", "left_curve", "right_curve", "straight", "left_curve", "undo", "track");
		string[] laid = Game.Track();
		Game.Do("play", "save");
		Assert.Equal(Enumerable.Repeat("-EMPTY SLOT-", 5), GUI.buttons.Skip(6));
		Game.Do("8");
		Assert.Matches(@"^City World \d\d-\d\d-\d\d \d\d:\d\d$", GUI.buttons[7]);
		string slot = GUI.buttons[7];
		Game.Do("reset", "back", "back", "back", "SAVE/LOAD", slot);
		Assert.Equal("city", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("game_mode"));
		Assert.Equal(laid, Game.Track());
		Game.Do("play");
		Assert.Null(GameObject.Find("TrackMenu"));
	}

	[Fact]
	public void LevelSoundPlaysEvery300FramesNearTheTrainUnlessSoundIsOff()
	{
		Game.ToWorld();
		Assert.True(Game.Find("Ambient").gameObject.audio.isPlaying);
		Game.Do("wait 4");
		Assert.Equal(0, Game.Count("[sound] city_sound"));
		Game.Do("wait 0");
		Assert.Equal(1, Game.Count("[sound] city_sound"));
		Game.Do("wait 6.5");
		Assert.Equal(2, Game.Count("[sound] city_sound"));
		Game.Start();
		Game.Do("wait 10", "OPTION", "SOUND : ON", "BACK", "PLAY", "next", "play", "wait 20");
		Assert.Equal(0, Game.Count("[sound] city_sound"));
		Assert.False(Game.Find("Ambient").gameObject.audio.isPlaying);
	}

	[Fact]
	public void FingersAndMouseMoveTheCamerasWithinTheirLimits()
	{
		Game.ToWorld();
		Transform main = Game.Find("Main Camera");
		Vector3 place = main.position;
		Game.Do("drag 10 -5");
		Near(place + new Vector3(-0.15f, 0.15f, 0), main.position);
		Game.Do("pinch 20");
		Assert.Equal(40, main.gameObject.camera.fieldOfView);
		Game.Do("pinch -100");
		Assert.Equal(100, main.gameObject.camera.fieldOfView);
		Game.Do("pinch 100");
		Assert.Equal(10, main.gameObject.camera.fieldOfView);
		Game.Do("mouse 2 3");
		Near(new Vector3(315, 30, 0), main.localEulerAngles, 0.1f);
		Game.Do("mouse 0 3");
		Near(new Vector3(300, 30, 0), main.localEulerAngles, 0.1f);
		Game.Do("track", "straight", "straight", "track", "play", "wait 3");
		Transform view = Game.Find("Train Camera");
		Assert.True(Vector3.Dot(view.forward, (Game.Find("engine").position - view.position).normalized) > 0.9f);
	}
}
