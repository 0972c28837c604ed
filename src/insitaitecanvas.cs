/*
 * Creates the canvas prefab only if no DontDestroyOnLoad component exists; otherwise it removes
 * itself.
 */
using UnityEngine;
public class insitaitecanvas : MonoBehaviour
{

	public GameObject canvas;

	void Awake ()
	{
	
		if (FindObjectOfType<DontDestroyOnLoad> ()) {
			Destroy (gameObject);
		
		} else {
			Instantiate (canvas);
			
		}
	}
	
}
