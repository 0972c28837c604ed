/*
 * Drives the game's scripts through the engine's frame loop and checks what they leave behind:
 * level buttons filling HUD fields and loading a scene, the HUD countdown, the failing trigger,
 * the camera orbit, the pedestrian's walk and the canvas that outlives loads. Each test wires
 * objects by hand, plays frames with chosen delta times and reads fields, console output or the
 * loaded level. The scene list and engine statics are shared, so tests run one at a time and
 * Dispose clears the scene after each.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's scene and statics are shared: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds the objects a scene would hold and wires them as the Inspector would.
public class JobTests : IDisposable
{
	// Loading a level takes every object of the test out of the scene.
	public void Dispose ()
	{
		// Kept objects survive this load, which is why the canvas test destroys its surviving copy
		// by hand.
		Application.LoadLevel (0);
		Engine.PlayFrame (0);
	}

	static GameObject Inactive (string name)
	{
		var gameObject = new GameObject (name);
		gameObject.SetActive (false);
		return gameObject;
	}

	static Collider Tagged (string tag)
	{
		return new GameObject (tag) { tag = tag }.AddComponent<Collider> ();
	}

	/// <summary>
	/// The finally puts the previous writer back even if the action throws, so later output still
	/// reaches the console.
	/// </summary>
	static string Output (Action action)
	{
		var was = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (was);
		}
		return output.ToString ();
	}

	static GUIManager Hud ()
	{
		var canvas = new GameObject ("canvas");
		var hud = canvas.AddComponent<GUIManager> ();
		hud.targetcargotext = canvas.AddComponent<Text> ();
		hud.timermaintext = canvas.AddComponent<Text> ();
		hud.totalscoretext = canvas.AddComponent<Text> ();
		hud.lightsone = canvas.AddComponent<Light> ();
		hud.lightstwo = canvas.AddComponent<Light> ();
		hud.Fuelcurrenthealth = canvas.AddComponent<Slider> ();
		hud.playercurrenthealth = canvas.AddComponent<Slider> ();
		// Slider clamps each value to maxValue, which defaults to 1, so the expected full fuel and
		// health of 100 need this maximum.
		hud.Fuelcurrenthealth.maxValue = hud.playercurrenthealth.maxValue = 100;
		hud.loadingScreenObj = Inactive ("loading");
		hud.levelfailScreenObj = Inactive ("level failed");
		// The LevelOne test reads GameManager.Instance and expects "ad requested" in the log, so
		// both components sit on the canvas.
		canvas.AddComponent<GameManager> ();
		canvas.AddComponent<AdsManager> ();
		return hud;
	}

	[Fact]
	public void LevelOneSetsUpTheLevelAndLoadsItAtTheEndOfTheFrame ()
	{
		var hud = Hud ();
		var levels = hud.gameObject.AddComponent<Levelmanager> ();
		// This frame runs every Start before the button is pressed; volume is then zeroed so the
		// test can see LevelOne turn it back to 1.
		Engine.PlayFrame (0);
		AudioListener.volume = 0;

		string log = Output (levels.LevelOne);

		Assert.True (hud.loadingScreenObj.activeSelf);
		Assert.Equal ((1, 1500, 15, 310f), (hud.levelno, hud.totalscore, hud.targetcargo, hud.timermain));
		Assert.Equal (GameManager.MainStates.GAME, GameManager.Instance.mainstate);
		Assert.Equal ((100f, 100f), (hud.Fuelcurrenthealth.value, hud.playercurrenthealth.value));
		Assert.Equal (1f, AudioListener.volume);
		Assert.Contains ("ad requested", log);
		// LoadLevel only records the index; the scene changes at the end of the next PlayFrame, so
		// build index 2 appears only after the frame below.
		Assert.NotEqual (2, Application.loadedLevel);
		Engine.PlayFrame (0);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void LevelTwoZeroesScoreAndCargoWhileLevelThreeKeepsThem ()
	{
		var hud = Hud ();
		var levels = hud.gameObject.AddComponent<Levelmanager> ();
		hud.totalscore = 900;
		hud.targetcargo = 9;

		levels.Leveltwo ();
		Assert.Equal ((2, 0, 0, 220f), (hud.levelno, hud.totalscore, hud.targetcargo, hud.timermain));

		hud.totalscore = 900;
		hud.targetcargo = 9;
		levels.Levelthree ();
		Assert.Equal ((3, 900, 9, 320f), (hud.levelno, hud.totalscore, hud.targetcargo, hud.timermain));
	}

	[Fact]
	public void HudStartsOnceThenCountsDownAndShowsCargoTimerAndScore ()
	{
		var hud = Hud ();

		// The expected texts fit a timer that loses deltaTime each Update: 149.5 after the first
		// 0.5 s frame, shown as 149 after the second.
		Engine.PlayFrame (0.5f);
		Assert.False (hud.lightsone.enabled || hud.lightstwo.enabled);
		Assert.Equal (("4", "149.5", "4000"), (hud.targetcargotext.text, hud.timermaintext.text, hud.totalscoretext.text));

		Engine.PlayFrame (0.5f);
		Assert.Equal ("149", hud.timermaintext.text);
	}

	[Fact]
	public void HudSwitchesTheCameraFlagAndLogsTheLoadboxTrigger ()
	{
		var hud = Hud ();

		hud.OnCamrachangeon ();
		Assert.True (hud.camrabool);
		hud.OnCamrachangeoff ();
		Assert.False (hud.camrabool);

		// SendMessage calls OnTriggerEnter on every component of the canvas; a loadbox-tagged
		// collider must log, a road-tagged one must print nothing.
		Assert.Contains ("load is cross trigger", Output (() => hud.gameObject.SendMessage ("OnTriggerEnter", Tagged ("loadbox"))));
		Assert.Equal ("", Output (() => hud.gameObject.SendMessage ("OnTriggerEnter", Tagged ("road"))));
	}

	[Fact]
	public void OnlyTheBaseTriggerFailsTheLevelAndMutesTheAudio ()
	{
		var hud = Hud ();
		var car = new GameObject ("car");
		car.AddComponent<basetriggernw> ();
		// The volume is a shared static that an earlier test may have left at 0.
		AudioListener.volume = 1;

		car.SendMessage ("OnTriggerEnter", Tagged ("road"));
		Assert.False (hud.levelfailScreenObj.activeSelf);
		Assert.Equal (1f, AudioListener.volume);

		car.SendMessage ("OnTriggerEnter", Tagged ("basetrigger"));
		Assert.True (hud.levelfailScreenObj.activeSelf);
		Assert.Equal (0f, AudioListener.volume);
	}

	[Fact]
	public void LevelElevenAfterAFailedLevelTurnsTheAudioBackOn ()
	{
		var hud = Hud ();
		var levels = hud.gameObject.AddComponent<Levelmanager> ();
		var car = new GameObject ("car");
		car.AddComponent<basetriggernw> ();
		// The base trigger mutes the audio first, so a volume of 1 afterwards shows that
		// Leveleleven restores it.
		car.SendMessage ("OnTriggerEnter", Tagged ("basetrigger"));

		levels.Leveleleven ();
		Assert.Equal (1f, AudioListener.volume);
	}

	[Fact]
	public void CameraOrbitsItsTargetKeepingItsDistanceAtOneSpeedAtAnyFrameRate ()
	{
		var target = new GameObject ("target").transform;
		var camera = new GameObject ("camera").AddComponent<camramoves> ();
		camera.target = target;
		// The asserts fit 180 degrees per second: 0.5 s is a quarter turn from (10, 0, 0) to z -10
		// at the same distance 10, whether played as two frames or one.
		camera.rotationangle = 180;
		camera.transform.position = new Vector3 (10, 0, 0);

		Engine.PlayFrame (0.25f);
		Engine.PlayFrame (0.25f);
		var twoFrames = camera.transform.position;
		Assert.Equal (10, Vector3.Distance (twoFrames, target.position), 3);
		Assert.Equal (-10, twoFrames.z, 3);

		camera.transform.position = new Vector3 (10, 0, 0);
		Engine.PlayFrame (0.5f);
		Assert.Equal (0, Vector3.Distance (twoFrames, camera.transform.position), 3);
	}

	[Fact]
	public void TheFirstCanvasOutlivesTheLoadAndALaterOneDestroysItself ()
	{
		// The prefab stays inactive, so FindObjectOfType, which skips inactive objects, can only
		// find the copy that menu's insitaitecanvas makes.
		var prefab = Inactive ("canvas");
		prefab.AddComponent<DontDestroyOnLoad> ();
		var menu = Inactive ("menu");
		menu.AddComponent<insitaitecanvas> ().canvas = prefab;
		menu.SetActive (true);
		var canvas = UnityEngine.Object.FindObjectOfType<DontDestroyOnLoad> ();
		Assert.NotSame (prefab, canvas.gameObject);

		Application.LoadLevel (2);
		Engine.PlayFrame (0);
		// The load destroys menu, which is not kept, while the copy, kept by its own
		// DontDestroyOnLoad, survives.
		Assert.False (menu);
		Assert.True (canvas);

		var play = Inactive ("play");
		play.AddComponent<insitaitecanvas> ().canvas = prefab;
		play.SetActive (true);
		// With a canvas already present, the second insitaitecanvas is expected to destroy its own
		// object.
		Assert.False (play);
		UnityEngine.Object.Destroy (canvas.gameObject);
		Assert.Null (UnityEngine.Object.FindObjectOfType<DontDestroyOnLoad> ());
	}

	static GameObject Point (float x, float z)
	{
		var point = new GameObject ("point");
		point.transform.position = new Vector3 (x, 0, z);
		return point;
	}

	[Fact]
	public void PedestrianWalksQRSUThenStandsAndDestroysThePersonCube ()
	{
		new GameObject ("game").AddComponent<GameManager> ();
		var cube = new GameObject ("person cube");
		new GameObject ("trigger").AddComponent<persontrigger> ().Personcube = cube;
		var person = new GameObject ("person").AddComponent<PersonMovement> ();
		person.speed = 2;
		person.pointq = Point (0, 4);
		person.pointr = Point (4, 4);
		person.points = Point (4, 0);
		person.pointu = Point (8, 0);

		string legs = "";
		// Thirty 0.5 s frames give 15 s, well over the 8 s that the 16-unit route from the origin
		// through q, r, s and u takes at speed 2.
		for (int frame = 0; frame < 30; frame++) {
			Engine.PlayFrame (0.5f);
			// Only the first flag set counts, and a letter is appended only when it differs from
			// the last, so repeats collapse; "-" means no flag is set.
			string leg = person.Pq ? "q" : person.Pr ? "r" : person.Ps ? "s" : person.Pu ? "u" : "-";
			if (!legs.EndsWith (leg))
				legs += leg;
		}

		Assert.Equal ("qrsu-", legs);
		Assert.NotEqual (Quaternion.identity, person.transform.rotation);
		Assert.False (cube);
		var end = person.transform.position;
		Engine.PlayFrame (0.5f);
		Assert.Equal (end, person.transform.position);
	}

	[Fact]
	public void UnlockedLevelsAreReadAtStartAndAreOneWhenNothingIsSaved ()
	{
		// The first LevelManager starts before Unlocked is saved, so it reads the default; the key
		// is deleted afterwards so other tests see nothing saved.
		var none = new GameObject ("levels").AddComponent<LevelManager> ();
		Engine.PlayFrame (0);
		PlayerPrefs.SetInt ("Unlocked", 4);
		var saved = new GameObject ("levels").AddComponent<LevelManager> ();
		Engine.PlayFrame (0);
		PlayerPrefs.DeleteKey ("Unlocked");

		Assert.Equal (1, none.unlockedlevels);
		Assert.Equal (4, saved.unlockedlevels);
	}
}
