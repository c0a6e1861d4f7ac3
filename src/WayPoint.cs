/*
 * Moves a Rigidbody toward each Waypooints entry in turn at Speed while facing it, and advances
 * once within 1 unit. After the last point it loops back if doPatrol is true, and otherwise it
 * stops.
 */
using UnityEngine;

public class WayPoint : MonoBehaviour {

	public Transform[] Waypooints;
	public float Speed;
    
	public int curwayPoint;
	public Vector3 Target;
	public Vector3 MoveDirection;
	public Vector3 Velocity;
	public bool doPatrol = true;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {

		print ("script running");

		if(curwayPoint < Waypooints.Length )
		{
			print ("lion's running");
			Target = Waypooints[curwayPoint].position;
			MoveDirection = Target - transform.position;  
			// Velocity starts as the body's current velocity, so on the frame the index advances
			// the body keeps moving unchanged.
			Velocity = GetComponent<Rigidbody>().velocity;

			if(MoveDirection.magnitude <1)
			{
				curwayPoint++;
			}
			else
			{
				Velocity = MoveDirection.normalized * Speed;
			}
		}

		else if(doPatrol) 
		{
			curwayPoint = 0;
		}
		else
		{
			Velocity = Vector3.zero;
		}

		GetComponent<Rigidbody>().velocity = Velocity;
		transform.LookAt (Target);
	}
}
