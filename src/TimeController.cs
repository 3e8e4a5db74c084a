using UnityEngine;

/// <summary>
/// The level's clock. It runs on scaled time, so pause and the frozen end screen stop it.
/// GameManager.NoteTime stores timer when the level is complete.
/// </summary>
public class TimeController : MonoBehaviour {

	public float timer;

	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
	}
}
