/*
 * Starts a chosen level from the level-select screen. Each LevelN handler records N under the
 * "Level" PlayerPrefs key and loads the one scene "Lvl1.0", so the level number reaches that scene
 * only through PlayerPrefs. Levels unlock in a chain: LevelN proceeds only if "LevN-1" holds 1.
 * Level1, Level11 and Level21 are the exceptions and load without any check. Before each load, the
 * Load coroutine starts the device activity indicator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelector : MonoBehaviour {

	/// <summary>
	/// StartCoroutine runs this body up to the first yield immediately, so the indicator has
	/// already started when the caller reaches SceneManager.LoadScene on its next line.
	/// </summary>
	IEnumerator Load () {

		// The large Android style is set first so that StartActivityIndicator shows that style.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);

		Handheld.StartActivityIndicator ();

		// A zero-second wait just ends the coroutine after one yield; it adds no real delay before
		// the scene loads.
		yield return new WaitForSeconds (0.0f);

	}

    public void Level1()
    {
		// Level1 has no unlock check, so it can always be started.
		PlayerPrefs.SetInt ("Level", 1);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");

    }

	void DelayLoadLevel () {

	}

    public void Level2()
    {
		// GetInt returns 0 for an unsaved key, so Level2 stays locked until "Lev1" has been set to
		// 1. Tapping a locked level does nothing and shows no message.
		if (PlayerPrefs.GetInt ("Lev1") == 1) {
			
			PlayerPrefs.SetInt ("Level", 2);

			StartCoroutine (Load ());
			// Every level shares the scene "Lvl1.0", and only the "Level" value written just
			// before tells them apart. SetInt must therefore come before LoadScene.
			SceneManager.LoadScene ("Lvl1.0");

		}

    }

    public void Level3()
    {
		if (PlayerPrefs.GetInt ("Lev2") == 1) {

			PlayerPrefs.SetInt ("Level", 3);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}


    }

    public void Level4()
    {
		if (PlayerPrefs.GetInt ("Lev3") == 1) {

			PlayerPrefs.SetInt ("Level", 4);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

    }

    public void Level5()
    {
		if (PlayerPrefs.GetInt ("Lev4") == 1) {

			PlayerPrefs.SetInt ("Level", 5);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

    }

    public void Level6()
    {
		if (PlayerPrefs.GetInt ("Lev5") == 1) {

			PlayerPrefs.SetInt ("Level", 6);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

    }

    public void Level7()
    {
		if (PlayerPrefs.GetInt ("Lev6") == 1) {

			PlayerPrefs.SetInt ("Level", 7);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

    }

    public void Level8()
    {
		if (PlayerPrefs.GetInt ("Lev7") == 1) {

			PlayerPrefs.SetInt ("Level", 8);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

    }

    public void Level9()
    {
		if (PlayerPrefs.GetInt ("Lev8") == 1) {

			PlayerPrefs.SetInt ("Level", 9);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}
	}

    public void Level10()
    {
		if (PlayerPrefs.GetInt ("Lev9") == 1) {

			PlayerPrefs.SetInt ("Level", 10);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}
	}

	/// <summary>
	/// Like Level1, this handler skips the unlock check, so level 11 opens whatever "Lev10" holds.
	/// </summary>
	public void Level11()
	{
		
			PlayerPrefs.SetInt ("Level", 11);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		
	}

	public void Level12()
	{
		if (PlayerPrefs.GetInt ("Lev11") == 1) {

			PlayerPrefs.SetInt ("Level", 12);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level13()
	{
		if (PlayerPrefs.GetInt ("Lev12") == 1) {

			PlayerPrefs.SetInt ("Level", 13);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level14()
	{
		if (PlayerPrefs.GetInt ("Lev13") == 1) {

			PlayerPrefs.SetInt ("Level", 14);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level15()
	{
		if (PlayerPrefs.GetInt ("Lev14") == 1) {

			PlayerPrefs.SetInt ("Level", 15);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level16()
	{
		if (PlayerPrefs.GetInt ("Lev15") == 1) {

			PlayerPrefs.SetInt ("Level", 16);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level17()
	{
		if (PlayerPrefs.GetInt ("Lev16") == 1) {

			PlayerPrefs.SetInt ("Level", 17);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level18()
	{
		if (PlayerPrefs.GetInt ("Lev17") == 1) {

			PlayerPrefs.SetInt ("Level", 18);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level19()
	{
		if (PlayerPrefs.GetInt ("Lev18") == 1) {

			PlayerPrefs.SetInt ("Level", 19);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level20()
	{
		if (PlayerPrefs.GetInt ("Lev19") == 1) {

			PlayerPrefs.SetInt ("Level", 20);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}
	}

	/// <summary>
	/// Also unchecked: level 21 loads no matter what "Lev20" holds.
	/// </summary>
	public void Level21()
	{

			PlayerPrefs.SetInt ("Level", 21);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		
	}

	public void Level22()
	{
		if (PlayerPrefs.GetInt ("Lev21") == 1) {

			PlayerPrefs.SetInt ("Level", 22);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level23()
	{
		if (PlayerPrefs.GetInt ("Lev22") == 1) {

			PlayerPrefs.SetInt ("Level", 23);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level24()
	{
		if (PlayerPrefs.GetInt ("Lev23") == 1) {

			PlayerPrefs.SetInt ("Level", 24);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level25()
	{
		if (PlayerPrefs.GetInt ("Lev24") == 1) {

			PlayerPrefs.SetInt ("Level", 25);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level26()
	{
		if (PlayerPrefs.GetInt ("Lev25") == 1) {

			PlayerPrefs.SetInt ("Level", 26);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level27()
	{
		if (PlayerPrefs.GetInt ("Lev26") == 1) {

			PlayerPrefs.SetInt ("Level", 27);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level28()
	{
		if (PlayerPrefs.GetInt ("Lev27") == 1) {

			PlayerPrefs.SetInt ("Level", 28);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level29()
	{
		if (PlayerPrefs.GetInt ("Lev28") == 1) {

			PlayerPrefs.SetInt ("Level", 29);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}

	}

	public void Level30()
	{
		// Level30 is the last handler, and like the other gated levels it needs "Lev29" to equal
		// 1.
		if (PlayerPrefs.GetInt ("Lev29") == 1) {

			PlayerPrefs.SetInt ("Level", 30);

			StartCoroutine (Load ());
			SceneManager.LoadScene ("Lvl1.0");
		}
	}


}
