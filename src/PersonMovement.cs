/*
 * Walks the person through four scene points in the order q, r, s, u, turning and moving it toward
 * the current one each frame. Four boolean flags mark the current leg. Update follows the first
 * true flag, then checks arrival at each point and moves the flags on. Arriving at u clears all
 * flags, which stops movement, and destroys persontrigger.Instance.Personcube.
 */
using UnityEngine;

public class PersonMovement : MonoBehaviour
{
	
	
	/// <summary>
	/// Set in Awake, so if several objects carry this script, the last one to wake is the one
	/// Instance returns.
	/// </summary>
	private static PersonMovement instance;
	public static PersonMovement Instance {
		get {
			return instance;
		}
	}
	// Use this for initialization
	void Awake ()
	{
		instance = this;
		
		
	}

	public bool movement;
	public GameObject pointq;
	public GameObject pointr;
	public GameObject points;
	public GameObject pointu;
	Animator anim;
	Vector3 target;
	Quaternion targetrotation;
	public float speed;
	/// <summary>
	/// Leg flags are read in q, r, s, u order: only the first true one is followed, and each
	/// arrival check rewrites all four.
	/// </summary>
	public bool Pq;
	public bool Pr;
	public bool Ps;
	public bool Pu;
	// Use this for initialization
	void Start ()
	{
		Pq = true;
		anim = gameObject.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY) {
			
		}
		if (Pq) {
			target = pointq.transform.position;
			targetrotation = Quaternion.LookRotation (target - transform.position, Vector3.up);
			
			
			// The factor is a fraction of the remaining turn per frame; at 60 frames per second it
			// is 0.05, so the turn eases in rather than snapping.
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation, Time.deltaTime * 3f);
			transform.position = Vector3.MoveTowards (transform.position, pointq.transform.position, Time.deltaTime * speed);

		} else if (Pr) {
			target = pointr.transform.position;
			targetrotation = Quaternion.LookRotation (target - transform.position, Vector3.up);
			
			
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation, Time.deltaTime * 3f);
			transform.position = Vector3.MoveTowards (transform.position, pointr.transform.position, Time.deltaTime * speed);
		} else if (Ps) {
			target = points.transform.position;
			targetrotation = Quaternion.LookRotation (target - transform.position, Vector3.up);
			
			
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation, Time.deltaTime * 3f);
			transform.position = Vector3.MoveTowards (transform.position, points.transform.position, Time.deltaTime * speed);
		} else if (Pu) {
			target = pointu.transform.position;
			targetrotation = Quaternion.LookRotation (target - transform.position, Vector3.up);
			
			
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation, Time.deltaTime * 3f);
			transform.position = Vector3.MoveTowards (transform.position, pointu.transform.position, Time.deltaTime * speed);
		}

		// Arrival means being within 1 unit on both x and z, with height ignored; for example,
		// point q at (10, 5) and the person at (10.8, 4.3) counts. The checks run in order, so if
		// two points are both in range, the later one decides.
		if (transform.position.x <= pointq.transform.position.x + 1f && transform.position.x >= pointq.transform.position.x - 1f) {
			if (transform.position.z <= pointq.transform.position.z + 1f && transform.position.z >= pointq.transform.position.z - 1f) {
				Pq = false;
				Pr = true;
				Ps = false;
				Pu = false;
			}
		}

		if (transform.position.x <= pointr.transform.position.x + 1f && transform.position.x >= pointr.transform.position.x - 1f) {
			if (transform.position.z <= pointr.transform.position.z + 1f && transform.position.z >= pointr.transform.position.z - 1f) {
				Pq = false;
				Pr = false;
				Ps = true;
				Pu = false;
			}
		}

		if (transform.position.x <= points.transform.position.x + 1f && transform.position.x >= points.transform.position.x - 1f) {
			if (transform.position.z <= points.transform.position.z + 1f && transform.position.z >= points.transform.position.z - 1f) {
				Pq = false;
				Pr = false;
				Ps = false;
				Pu = true;
			}
		}

		// All flags clear here, but this check keeps running, so the log and Destroy repeat every
		// frame the person stays near u.
		if (transform.position.x <= pointu.transform.position.x + 1f && transform.position.x >= pointu.transform.position.x - 1f) {
			if (transform.position.z <= pointu.transform.position.z + 1f && transform.position.z >= pointu.transform.position.z - 1f) {
				Pq = false;
				Pr = false;
				Ps = false;
				Pu = false;
				Debug.Log ("person is enter point 4");
				Destroy (persontrigger.Instance.Personcube);
			}
		}
	}
}
