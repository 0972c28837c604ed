// Stand-in for the game's ad service (Unity Ads and AdMob): no ad is shown, a request is only logged.
using UnityEngine;

public class AdsManager : MonoBehaviour {
	private static AdsManager instance;

	public static AdsManager Instance {
		get {
			return instance;
		}
	}

	private void Awake() {
		instance = this;
	}

	public void ShowUnityAddAndAdmob() {
		Debug.Log ("ad requested");
	}
}
