/*
 * Picks the next environment piece and its spawn point, passes level-complete and level-fail
 * requests on to the GameManager, and places forward traffic on the right-hand waypoints.
 * RandomlyGeneratingEnviornment returns nothing; callers read the chosen piece from Enviornment
 * and SpawnPoint afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {

	public int EnviornmetToGenerateInScene;

	int GeneratedEnviornmentCounter;

	public List <GameObject> TotalEnviornment = new List <GameObject>();

	public GameObject Enviornment;
	public GameObject SpawnPoint;

	public GameManager GM;

	public GameObject FinalEnviornment;

	public GameObject[] TrafficForward;

	public GameObject WayPointsRight,WayPointsLeft;

	public GameObject[] Car;
	public GameObject[] Car2;

	public int hits;

	public int i;

	// Use this for initialization
	void Start () {

		GeneratedEnviornmentCounter = 0;

	}
	
	// Update is called once per frame
	void Update () {

	}


	public void RandomlyGeneratingEnviornment(){

		// Draws random pieces until the counter reaches EnviornmetToGenerateInScene, then gives
		// FinalEnviornment on every later call. For example, with a target of 3, calls one to
		// three are random and the fourth onward are final.
		if (EnviornmetToGenerateInScene > GeneratedEnviornmentCounter) {

		// The integer Random.Range excludes its upper bound, so i falls in 0..Count-1. An empty
		// list yields 0, and the indexing then throws.
		i = Random.Range (0, TotalEnviornment.Count);

		Enviornment = TotalEnviornment [i];

		// Each piece needs at least two children, because child 1 is taken as the spawn point.
		SpawnPoint = Enviornment.transform.GetChild (1).gameObject;

		GeneratedEnviornmentCounter++;


		

		} else {

		Enviornment = FinalEnviornment;

			SpawnPoint = FinalEnviornment.transform.GetChild (1).gameObject;
		}

	}

	public void ShowLevelComplete(){

		GM.ShowLevelComplete ();

	}

	public void ShowLevelFail () {
	
		GM.ShowLevelFail ();

	}

	public void GeneratingTraffic () {
		// This loop variable hides the public field i. Car and the right waypoint list must be at
		// least as long as TrafficForward; car i starts at waypoint i and is told to head for that
		// waypoint.
		for (int i=0; i<TrafficForward.Length; i++) {
			Car[i] = Instantiate (TrafficForward[i], WayPointsRight.GetComponent<RCC_AIWaypointsContainer> ().waypoints [i].position,WayPointsRight.GetComponent<RCC_AIWaypointsContainer> ().waypoints [i].rotation);
			Car[i].GetComponent<RCC_AICarController> ().waypointsContainer = WayPointsRight.GetComponent<RCC_AIWaypointsContainer> ();

			Car[i].GetComponent<RCC_AICarController> ().currentWaypoint = i;
		}
	}

}
