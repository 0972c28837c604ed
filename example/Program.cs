using System;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: builds the objects that the scenes would hold, wires the fields that the
// Inspector would, presses the level buttons that a player would and plays frames of 20 ms.

PlayerPrefs.SetInt ("Unlocked", 3);

// The menu scene. The canvas is a prefab held out of the scene; what its fields point at outlives
// level loads with it, as a canvas's children do.
var prefab = Inactive ("canvas");
prefab.AddComponent<DontDestroyOnLoad> ();
var hud = prefab.AddComponent<GUIManager> ();
hud.targetcargotext = Child ("cargo").AddComponent<Text> ();
hud.timermaintext = Child ("timer").AddComponent<Text> ();
hud.totalscoretext = Child ("score").AddComponent<Text> ();
hud.Fuelcurrenthealth = Child ("fuel").AddComponent<Slider> ();
hud.playercurrenthealth = Child ("health").AddComponent<Slider> ();
hud.Fuelcurrenthealth.maxValue = hud.playercurrenthealth.maxValue = 100;
hud.lightsone = Child ("light one").AddComponent<Light> ();
hud.lightstwo = Child ("light two").AddComponent<Light> ();
hud.camraone = Child ("camera one").AddComponent<Camera> ();
hud.camratwo = Child ("camera two").AddComponent<Camera> ();
hud.camrathree = Child ("camera three").AddComponent<Camera> ();
hud.loadingScreenObj = Child ("loading screen");
hud.loadingScreenObj.SetActive (false);
hud.levelfailScreenObj = Child ("level failed screen");
hud.levelfailScreenObj.SetActive (false);
prefab.AddComponent<GameManager> ();
prefab.AddComponent<AdsManager> ();
var menu = Inactive ("menu");
menu.AddComponent<insitaitecanvas> ().canvas = prefab;
menu.SetActive (true);
// From here on the HUD is the canvas's copy that insitaitecanvas made.
hud = GUIManager.Instance;
var levels = new GameObject ("levels");
levels.AddComponent<LevelManager> ();
var buttons = levels.AddComponent<Levelmanager> ();

Engine.PlayFrame (0.02f);
Console.WriteLine ($"unlocked levels: {LevelManager.Instance.unlockedlevels}; HUD after its start: lights on {hud.lightsone.enabled || hud.lightstwo.enabled}"
	+ $", cargo {hud.targetcargotext.text}, timer {hud.timermaintext.text}, score {hud.totalscoretext.text}");
buttons.LevelOne ();
Load ();

// The play scene.
var play = Inactive ("play");
play.AddComponent<insitaitecanvas> ().canvas = prefab;
play.SetActive (true);
Console.WriteLine ($"second insitaitecanvas still there: {(bool) play}");
var target = new GameObject ("camera target").transform;
var camera = new GameObject ("camera").AddComponent<camramoves> ();
camera.target = target;
camera.rotationangle = 30;
camera.transform.position = new Vector3 (0, 5, -20);
var cube = new GameObject ("person cube");
new GameObject ("person trigger").AddComponent<persontrigger> ().Personcube = cube;
var person = new GameObject ("person").AddComponent<PersonMovement> ();
person.speed = 2;
person.pointq = Point (0, 4);
person.pointr = Point (4, 4);
person.points = Point (4, 0);
person.pointu = Point (8, 0);
var car = new GameObject ("car");
car.AddComponent<basetriggernw> ();
hud.OnCamrachangeon ();
Console.WriteLine ($"camrabool {hud.camrabool}");
hud.OnCamrachangeoff ();
Console.WriteLine ($"camrabool {hud.camrabool}");
hud.gameObject.SendMessage ("OnTriggerEnter", Tagged ("loadbox"));

// Each second and once the person cube is gone, which ends the walk.
for (int frame = 1; frame <= 1000 && cube; frame++) {
	Engine.PlayFrame (0.02f);
	if (frame % 50 == 0 || !cube) {
		Console.WriteLine ($"{frame * 0.02f:F2} s: cargo {hud.targetcargotext.text}, timer {hud.timermaintext.text}, score {hud.totalscoretext.text}"
			+ $"; person at {person.transform.position}, person cube there: {(bool) cube}"
			+ $"; camera at {camera.transform.position}, {Vector3.Distance (camera.transform.position, target.position):F2} from its target");
	}
}

car.SendMessage ("OnTriggerEnter", Tagged ("road"));
Console.WriteLine ($"hit the road: level failed screen shown: {hud.levelfailScreenObj.activeSelf}, volume {AudioListener.volume}");
car.SendMessage ("OnTriggerEnter", Tagged ("basetrigger"));
Console.WriteLine ($"hit the base: level failed screen shown: {hud.levelfailScreenObj.activeSelf}, volume {AudioListener.volume}");
new GameObject ("level buttons").AddComponent<Levelmanager> ().Leveleleven ();
Load ();

void Load ()
{
	// The level loads at the end of the frame in which its button was pressed.
	Engine.PlayFrame (0.02f);
	Console.WriteLine ($"build scene {Application.loadedLevel} loaded for level {hud.levelno}: loading screen shown {hud.loadingScreenObj.activeSelf}, timer {hud.timermain}"
		+ $", score {hud.totalscore}, cargo {hud.targetcargo}, state {GameManager.Instance.mainstate}"
		+ $", fuel {hud.Fuelcurrenthealth.value}, health {hud.playercurrenthealth.value}, volume {AudioListener.volume}");
}

static GameObject Inactive (string name)
{
	var gameObject = new GameObject (name);
	gameObject.SetActive (false);
	return gameObject;
}

static GameObject Child (string name)
{
	var gameObject = new GameObject (name);
	UnityEngine.Object.DontDestroyOnLoad (gameObject);
	return gameObject;
}

static GameObject Point (float x, float z)
{
	var point = new GameObject ("point");
	point.transform.position = new Vector3 (x, 0, z);
	return point;
}

static Collider Tagged (string tag)
{
	return new GameObject (tag) { tag = tag }.AddComponent<Collider> ();
}
