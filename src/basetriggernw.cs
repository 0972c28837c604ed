/*
 * When this object's trigger meets a collider tagged basetrigger, it fails the level and mutes all
 * audio.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class basetriggernw : MonoBehaviour
{
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "basetrigger") {
			GUIManager.Instance.levelfail ();
			AudioListener.volume = 0;
		}
	}

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
