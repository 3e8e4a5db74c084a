using UnityEngine;

public class MovingPlaneCar : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(0,0,speed*Time.deltaTime);
	}
	void OnTriggerEnter(Collider col)
	{
		// Stops for good on the first stopper. Nothing here restarts the movement.
		if(col.gameObject.tag=="PlaneStopper")
		{
			speed = 0;
		}
	}
}
