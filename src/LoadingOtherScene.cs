/*
 * Shows the activity indicator as soon as the object is enabled, then loads the "RealMainMenu"
 * scene two seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingOtherScene : MonoBehaviour {

	// Use this for initialization

	void OnEnable () {

		StartCoroutine (Load ());
	}

	void Start () {

		// Invoke finds the method by this name string, so renaming LoadingOtherSceneMethod without
		// updating the literal stops the scene change.
		Invoke ("LoadingOtherSceneMethod", 2.0f);

	}

	IEnumerator Load () {

		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);

		Handheld.StartActivityIndicator ();

		yield return new WaitForSeconds (0.0f);

	}

	// Update is called once per frame
	void Update () {
		
	}

	void LoadingOtherSceneMethod () {

		SceneManager.LoadScene ("RealMainMenu");

	}
}
