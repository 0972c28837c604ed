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

		// The angle is applied per frame, not per second, so orbit speed grows with frame rate.
		transform.RotateAround (target.position, Vector3.up, rotationangle);
	
	}
}
