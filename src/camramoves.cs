using UnityEngine;

public class camramoves : MonoBehaviour
{
	// Use this for initialization
	public Transform target;
	public float rotationangle;
	public float degrees;
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// rotationangle is in degrees per second, so the orbit does not depend on the frame rate.
		transform.RotateAround (target.position, Vector3.up, rotationangle * Time.deltaTime);
	
	}
}
