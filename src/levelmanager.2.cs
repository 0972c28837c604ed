/*
 * Holds the level-select actions. Each public method loads scene index 2 and writes that level's
 * settings into the shared GUIManager and GameManager singletons. Every method sets levelno, a
 * per-level timermain, the GAME state, the fuel and player health sliders to 100, and audio volume
 * to 1. Each also shows the loading screen and requests an ad through AdsManager. Only levels one
 * and two also write totalscore and targetcargo.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelmanager : MonoBehaviour
{
	// Use this for initialization

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Level one alone turns the loading screen on before the scene load, and it sets totalscore to
	/// 1500 and targetcargo to 15.
	/// </summary>
	public void LevelOne ()
	{
		print ("its working");
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		
		// The load call does not end this method, so the settings below are still written in this
		// same call.
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 1;
		GUIManager.Instance.totalscore = 1500;
		GUIManager.Instance.targetcargo = 15;
		GUIManager.Instance.timermain = 310;
		// mainstate is set to GAME in every level method, so each level starts in that state
		// whatever state the menu left.
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		// Fuel and health are reset here so values from a previous run do not carry into the new
		// level.
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		// Every level method ends by asking AdsManager to show an ad, so an ad is requested on
		// each level start.
		AdsManager.Instance.ShowUnityAddAndAdmob ();	
		
	}

	/// <summary>
	/// Level two sets totalscore and targetcargo to 0 rather than leaving them as an earlier level
	/// set them.
	/// </summary>
	public void Leveltwo ()
	{
		Application.LoadLevel (2);
		
		GUIManager.Instance.levelno = 2;
		GUIManager.Instance.totalscore = 0;
		GUIManager.Instance.targetcargo = 0;
		GUIManager.Instance.timermain = 220;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		// Unlike level one, the loading screen is turned on after the load call; both orders run
		// within the same method call.
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	/// <summary>
	/// From level three on, totalscore and targetcargo are not written, so they keep whatever an
	/// earlier level left in GUIManager; for example, after LevelOne they stay 1500 and 15.
	/// </summary>
	public void Levelthree ()
	{
		Application.LoadLevel (2);
		GUIManager.Instance.levelno = 3;
		
		
		GUIManager.Instance.timermain = 320;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
		
	}

	public void Levelfour ()
	{
		Application.LoadLevel (2);
		GUIManager.Instance.levelno = 4;
		
		
		GUIManager.Instance.timermain = 480;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	/// <summary>
	/// Levels five, six and eight share the same timermain value, 360.
	/// </summary>
	public void Levelfive ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 5;
		
		
		GUIManager.Instance.timermain = 360;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Levelsix ()
	{
		Application.LoadLevel (2);
		
		GUIManager.Instance.levelno = 6;
		
		
		GUIManager.Instance.timermain = 360;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Levelseven ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 7;
		
		
		// Level seven has the largest timermain of all fifteen levels, 660.
		GUIManager.Instance.timermain = 660;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Leveleight ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 8;
		
		
		GUIManager.Instance.timermain = 360;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Levelnine ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 9;
		
		
		GUIManager.Instance.timermain = 520;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Levelten ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 10;
		
		
		GUIManager.Instance.timermain = 380;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Leveleleven ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 11;
		
		
		GUIManager.Instance.timermain = 460;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Leveltweleve ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 12;
		
		
		GUIManager.Instance.timermain = 560;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Levelthirteen ()
	{
		Application.LoadLevel (2);
		
		
		GUIManager.Instance.levelno = 13;
		
		
		GUIManager.Instance.timermain = 520;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

	public void Levelfourteen ()
	{
		Application.LoadLevel (2);
		GUIManager.Instance.levelno = 14;
		// Levels fourteen and fifteen set the volume right after levelno; this order does not
		// change the result, since none of these assignments reads another.
		AudioListener.volume = 1;
		
		GUIManager.Instance.timermain = 330;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
		
	}

	/// <summary>
	/// This is the last of the fifteen level actions; another level would need its own method like
	/// this one, with its own levelno and timermain.
	/// </summary>
	public void Levelfifteen ()
	{
		Application.LoadLevel (2);
		GUIManager.Instance.levelno = 15;
		AudioListener.volume = 1;
		
		GUIManager.Instance.timermain = 420;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		GUIManager.Instance.loadingScreenObj.SetActive (true);
		GUIManager.Instance.Fuelcurrenthealth.value = 100;
		GUIManager.Instance.playercurrenthealth.value = 100;
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}
}
