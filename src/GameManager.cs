/*
 * Holds a main state value; Instance returns whichever copy woke last, or null before any.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	private static GameManager instance;

	public static GameManager Instance {
		get {
			return instance;
		}
	}

	private void Awake() {
		instance = this;
	}

	public MainStates mainstate;

	public enum MainStates {
		HOWTOPLAY,
		GAME
	}
}
