using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading bar on the loading screen. While enabled it fills the Image on its object a little more
/// each frame, up to full; MainMenu and GameManager disable it when they hide the screen.
/// </summary>
public class levelLoadingMenuStart : MonoBehaviour {

	Image bar;

	// Use this for initialization
	void Start () {
		bar = GetComponent<Image> ();
		bar.fillAmount = 0;
	}

	// Update is called once per frame
	void Update () {
		bar.fillAmount += 0.25f * Time.deltaTime;
	}
}
