/*
 * Drives a timed cargo HUD. Awake publishes the component as a shared instance. Start switches two
 * lights off and seeds a cargo target of 4, a score of 4000 and a 150-second timer. Update counts
 * the timer down each frame and writes all three values to their Text fields.
 */
using UnityEngine;
using UnityEngine.UI;



public class GUIManager : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so Instance is null until this component has awoken; a later GUIManager
	/// replaces it.
	/// </summary>
	private static GUIManager instance;


	public static GUIManager Instance {
		get {
			return instance;
		}
	}

	private void Awake() {
		instance = this;
	}



	public Camera camraone;
	public Camera camratwo;
	public Camera camrathree;

	public bool brakeon;
	public bool brakeoff;

	public bool raceon;
	public bool raceoff;

	public bool handbrakeon;
	public bool handbrakeoff;

	public bool camrabool;
	public float timerone;

	public Light lightsone;
	public Light lightstwo;

	public GameObject ParticlesPrefab;

	public int targetcargo;
	public Text targetcargotext;

	public int totalscore;
	public Text totalscoretext;

	public float timermain;
	public Text timermaintext;

	public int levelno;
	public GameObject loadingScreenObj;
	public GameObject levelfailScreenObj;
	public Slider Fuelcurrenthealth;
	public Slider playercurrenthealth;

	public void levelfail() {
		levelfailScreenObj.SetActive (true);
	}


	public void OnCamrachangeon() {
		camrabool = true;
		Debug.Log ("Oncamra change GUI MOVE");
	}
	public void OnCamrachangeoff() {
		camrabool = false;
		Debug.Log ("camrachange falsee");
	}


	/// <summary>
	/// Only logs a message when a collider tagged loadbox enters.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "loadbox") {
			Debug.Log ("load is cross trigger");
		}
	}
	void Start () {
		lightsone.enabled = false;
		lightstwo.enabled = false;

		targetcargo = 4;

		totalscore = 4000;

		timermain = 150;
	}
	
	void Update () {
		// Not clamped, so after 150 seconds the timer keeps falling below zero.
		timermain -= Time.deltaTime;

		targetcargotext.text = targetcargo.ToString();
		// The float is shown with its fractional digits rather than rounded to whole seconds.
		timermaintext.text = timermain.ToString();
		totalscoretext.text = totalscore.ToString();


	}
}
