/*
 * Exposes the most recently awakened LevelManager through Instance, which is null before any
 * Awake, and loads the unlocked-level count from PlayerPrefs in Start.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
    static LevelManager instance;
    public int unlockedlevels;
    public int TargetKills;
    public bool Mission;
    public static LevelManager Instance {
        get {
            return instance;
        }
    }
    private void Awake() {
        instance = this;
    }
    void Start() {
        // Reads 1 when no "Unlocked" key has been saved yet.
        unlockedlevels = PlayerPrefs.GetInt("Unlocked", 1);
    }

    // Update is called once per frame
    void Update() {
    }

}
