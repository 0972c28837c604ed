/*
 * Holds the person cube object; Instance returns the copy that woke last.
 */
using UnityEngine;

public class persontrigger : MonoBehaviour {
	private static persontrigger instance;

	public static persontrigger Instance {
		get {
			return instance;
		}
	}

	private void Awake() {
		instance = this;
	}

	public GameObject Personcube;
}
