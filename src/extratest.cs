using UnityEngine;
public class extratest : MonoBehaviour
{

	public GameObject Cubeone;
	// Use this for initialization
	void Start ()
	{

	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
