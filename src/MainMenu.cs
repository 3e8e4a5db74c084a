/*
 * Runs the main menu scene. On Start it signs in to the platform's game service, restores saved
 * settings (vibration and steering mode) and applies the volume slider's value. It then reads
 * PlayerPrefs level flags and times to fill the three ten-level tier panels, their locks and the
 * achievement locks. Button handlers switch panels, write setting changes back to PlayerPrefs and
 * RCC_Settings, and run the car colour screen. That screen shares two fields: i picks the car
 * ChangingColor paints and ChangingCars cycles it, while SelectedMode tells Lvls which level list
 * to open next, so a tier must be entered through BeginnerLvl, Interlvl or ExpertLvl before Lvls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class MainMenu : MonoBehaviour {

	public GameObject Modes;
	/// <summary>
	/// Level-list panels in tier order: element 0 holds levels 1-10, element 1 holds 11-20 and
	/// element 2 holds 21-30. Start, Lvls and the BackFromLvl methods all index it this way.
	/// </summary>
	public GameObject[] ModeLvls;
	public GameObject MainMenuUI;
	public GameObject Achievement;
	public GameObject SettingOptions;
	/// <summary>
	/// Four locks, hidden in Start when levels 3, 6, 16 and 30 are cleared, in that order.
	/// </summary>
	public GameObject[] AchievementLocks;
	/// <summary>
	/// Per-level overlays for each tier; element k belongs to level k+1 of that tier and is hidden
	/// once that level's flag is 1.
	/// </summary>
	public GameObject[] FirstMode, SecondMode, ThirdMode;
	/// <summary>
	/// Element 0 is hidden after level 6 and element 1 after level 16, the same flags that Interlvl
	/// and ExpertLvl check before opening a tier.
	/// </summary>
	public GameObject[] ModeLocks;
	/// <summary>
	/// Text fields for the saved level times; element k shows the time of level k+1 in the first
	/// tier.
	/// </summary>
	public GameObject[] TimeForMode1;
	public GameObject[] TimeForMode2;
	public GameObject[] TimeForMode3;
	/// <summary>
	/// Index 0 is the sprite for the active control scheme and index 1 for the inactive one; Start,
	/// ArrowControlls and TiltControls swap them in pairs.
	/// </summary>
	public Sprite[] Arrows,Tilt;
	public GameObject[] ControlBtns;
	public GameObject VibrationBtn;
	/// <summary>
	/// Element 0 is shown while the Vibration pref is 1 and element 1 while it is 0 or unset.
	/// </summary>
	public Sprite[] VibrationImg;
	public Scrollbar Slide;
	/// <summary>
	/// Set and cleared by the press and release handlers; while either is true, Update moves the
	/// volume by one step every frame.
	/// </summary>
	bool RightArrowPressed=false, LeftArrowPressed;
	public Image MusicOn;
	public GameObject LoadingScreen;
	public GameObject ExitPanel;
	public GameObject Money;
	/// <summary>
	/// Three materials, one per car; ChangingColor writes their color directly, so every renderer
	/// sharing a material changes with it.
	/// </summary>
	public Material[] Cars;
	public Color[] CarColors;
	public GameObject[] SelectingCars;
	/// <summary>
	/// Index of the car being coloured: 0, 1 or 2. It picks the material in ChangingColor, and
	/// wraps back to 0 after 2 in ChangingCars.
	/// </summary>
	int i;
	/// <summary>
	/// Index of the tier whose colour screen is open: 0, 1 or 2. It picks the level panel in Lvls,
	/// and ChangingCars leaves it as it is.
	/// </summary>
	int SelectedMode;
	/// <summary>
	/// Static, so it outlives reloads of this scene: once sign-in succeeds, later Start calls skip
	/// the Android sign-in request. A failed attempt leaves it false, so the next Start tries
	/// again.
	/// </summary>
	public static bool LoginBool = false;
	public GameObject ColorPanel;
	public GameObject ColorCamera;
	public GameObject Plane;
	public GameObject PlaneCamera;
	/// <summary>
	/// One camera target per tier car, in the same order as SelectingCars.
	/// </summary>
	public GameObject[] ColorCameraTargets;
	public GameObject Enviorment;
	/// <summary>
	/// Leaderboard id passed to LeaderboardManager on iPhone, both when reporting and when the
	/// score is sent from HidingLoadingBar.
	/// </summary>
	private string leaderBoardID = "YOUR_LEADERBOARD_ID";//ios
	/// <summary>
	/// Leaderboard id used with Social.ReportScore on Android.
	/// </summary>
	public string leaderboardAndro ="YOUR_LEADERBOARD_ID";//Android
	// Use this for initialization
	void Start ()
	{
		// Platform sign-in: iPhone goes through LeaderboardManager, Android activates the Play
		// Games platform so that the Social calls below and in HidingLoadingBar go to it; other
		// platforms skip sign-in.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			LeaderboardManager.AuthenticateToGameCenter ();
		} else if (Application.platform == RuntimePlatform.Android) {
			PlayGamesPlatform.DebugLogEnabled = true;
			PlayGamesPlatform.Activate();
			if (LoginBool == false) {
				// The callback may run later; until it does, LoginBool stays false and
				// HidingLoadingBar checks Social.localUser.authenticated instead.
				Social.localUser.Authenticate ((bool success) => {
					if (success) {
						LoginBool = true;
						Debug.Log ("Login Sucess");
					} else {
						Debug.Log ("Login failed");
					}
				});
			}
		}
		// Written on every Start; nothing in this class reads it back.
		PlayerPrefs.SetInt ("LoadAdCallDB", 1);
		Money.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Money").ToString ();

		// Coming back from a level with NextBtnBool set opens the level list of the tier holding
		// the saved Level, for example Level 14 opens ModeLvls[1]. A Level outside 1-30 opens no
		// panel here.
		if (GameManager.NextBtnBool == false) {//back to mainMenu
			MainMenuUI.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Level") >= 1 && PlayerPrefs.GetInt ("Level") <= 10) {//Beginner
			ModeLvls [0].SetActive (true);
		} else if (PlayerPrefs.GetInt ("Level") >= 11 && PlayerPrefs.GetInt ("Level") <= 20) {//Intermediate
			ModeLvls [1].SetActive (true);
		} else if (PlayerPrefs.GetInt ("Level") >= 21 && PlayerPrefs.GetInt ("Level") <= 30) {//Pro
			ModeLvls [2].SetActive (true);
		}
		// Applies the slider's current value so the listener volume and the fill image agree
		// before any volume button is used.
		AudioListener.volume = Slide.value;
		MusicOn.fillAmount = Slide.value;
		// An unset Vibration key reads as 0, so a first run shows VibrationImg[1].
		if(PlayerPrefs.GetInt("Vibration")==0)
		{
			VibrationBtn.GetComponent<Image>().sprite=VibrationImg[1];
		}
		else
		{
			VibrationBtn.GetComponent<Image>().sprite=VibrationImg[0];
		}
		// An unset Tilt key reads as 0, so arrow steering is the default, with both wheel and
		// accelerometer steering switched off in RCC_Settings.
		if (PlayerPrefs.GetInt ("Tilt") == 0)
		{//ArrowControll
			ControlBtns[0].GetComponent<Image>().sprite =Arrows[0];
			ControlBtns[1].GetComponent<Image>().sprite =Tilt[1];
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
		}
		else
		{//Tiltcontroll
			ControlBtns[0].GetComponent<Image>().sprite =Arrows[1];
			ControlBtns[1].GetComponent<Image>().sprite =Tilt[0];
			RCC_Settings.Instance.useAccelerometerForSteering = true;
		}
		// The loading screen stays up for 4 seconds, then HidingLoadingBar reports the score and
		// hides it.
		Invoke ("HidingLoadingBar", 4f);
		if(PlayerPrefs.GetInt("Lev3")==1)
		{
			AchievementLocks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev6")==1)
		{
			AchievementLocks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev16")==1)
		{
			AchievementLocks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev30")==1)
		{
			AchievementLocks[3].SetActive(false);
		}
/*=========================== ADDING TIME IN LEVELS  =================*/

		//------------------1 to 10--------------------

		if(PlayerPrefs.GetInt("Lev1")==1)
		{
			// Times are stored as float seconds under "Time" plus the level number. The int cast
			// binds before the division, so minutes and seconds use integer maths, and the third
			// field is hundredths. For example 75.5 gives 75 / 60 = 1, 75 % 60 = 15 and 7550 % 100
			// = 50, shown as 01:15:50.
			float t1=PlayerPrefs.GetFloat("Time"+1);
			int minutes1 = (int)t1 / 60;
			int seconds1 = (int)t1 % 60;
			int fraction1 = (int)(t1*100) % 100;
			TimeForMode1[0].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes1, seconds1,fraction1);
			// Hides this level's overlay once the level is cleared.
			FirstMode[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev2")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+2);
			int minutes2 = (int)t1 / 60;
			int seconds2 = (int)t1 % 60;
			int fraction2 = (int)(t1*100) % 100;
			TimeForMode1[1].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes2, seconds2,fraction2);
			FirstMode[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev3")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+3);
			int minutes3 = (int)t1 / 60;
			int seconds3 = (int)t1 % 60;
			int fraction3 = (int)(t1*100) % 100;
			TimeForMode1[2].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes3, seconds3,fraction3);
			FirstMode[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev4")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+4);
			int minutes4 = (int)t1 / 60;
			int seconds4 = (int)t1 % 60;
			int fraction4 = (int)(t1*100) % 100;
			TimeForMode1[3].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes4, seconds4,fraction4);
			FirstMode[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev5")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+5);
			int minutes5 = (int)t1 / 60;
			int seconds5 = (int)t1 % 60;
			int fraction5 = (int)(t1*100) % 100;
			TimeForMode1[4].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes5, seconds5,fraction5);
			FirstMode[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev6")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+6);
			int minutes6 = (int)t1 / 60;
			int seconds6 = (int)t1 % 60;
			int fraction6 = (int)(t1*100) % 100;
			TimeForMode1[5].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes6, seconds6,fraction6);
			FirstMode[5].SetActive(false);
			// Clearing level 6 also removes the second tier's lock, the same flag Interlvl checks.
			ModeLocks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev7")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+7);
			int minutes7 = (int)t1 / 60;
			int seconds7 = (int)t1 % 60;
			int fraction7 = (int)(t1*100) % 100;
			TimeForMode1[6].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes7, seconds7,fraction7);
			FirstMode[6].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev8")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+8);
			int minutes8 = (int)t1 / 60;
			int seconds8 = (int)t1 % 60;
			int fraction8 = (int)(t1*100) % 100;
			TimeForMode1[7].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes8, seconds8,fraction8);
			FirstMode[7].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev9")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+9);
			int minutes9 = (int)t1 / 60;
			int seconds9 = (int)t1 % 60;
			int fraction9 = (int)(t1*100) % 100;
			TimeForMode1[8].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes9, seconds9,fraction9);
			FirstMode[8].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev10")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+10);
			int minutes10 = (int)t1 / 60;
			int seconds10 = (int)t1 % 60;
			int fraction10 = (int)(t1*100) % 100;
			TimeForMode1[9].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes10, seconds10,fraction10);
		}

		//------------------11 to 20--------------------
		if(PlayerPrefs.GetInt("Lev11")==1)
		{
			// Second tier: the element index is the level number minus 11, with the same time
			// format as the first tier.
			float t1=PlayerPrefs.GetFloat("Time"+11);
			int minutes11 = (int)t1 / 60;
			int seconds11 = (int)t1 % 60;
			int fraction11 = (int)(t1*100) % 100;
			TimeForMode2[0].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes11, seconds11,fraction11);
			SecondMode[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev12")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+12);
			int minutes12 = (int)t1 / 60;
			int seconds12 = (int)t1 % 60;
			int fraction12 = (int)(t1*100) % 100;
			TimeForMode2[1].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes12, seconds12,fraction12);
			SecondMode[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev13")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+13);
			int minutes13 = (int)t1 / 60;
			int seconds13 = (int)t1 % 60;
			int fraction13 = (int)(t1*100) % 100;
			TimeForMode2[2].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes13, seconds13,fraction13);
			SecondMode[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev14")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+14);
			int minutes14 = (int)t1 / 60;
			int seconds14 = (int)t1 % 60;
			int fraction14 = (int)(t1*100) % 100;
			TimeForMode2[3].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes14, seconds14,fraction14);
			SecondMode[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev15")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+15);
			int minutes15 = (int)t1 / 60;
			int seconds15 = (int)t1 % 60;
			int fraction15 = (int)(t1*100) % 100;
			TimeForMode2[4].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes15, seconds15,fraction15);
			SecondMode[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev16")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+16);
			int minutes16 = (int)t1 / 60;
			int seconds16 = (int)t1 % 60;
			int fraction16 = (int)(t1*100) % 100;
			TimeForMode2[5].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes16, seconds16,fraction16);
			SecondMode[5].SetActive(false);
			// Clearing level 16 also removes the third tier's lock, the same flag ExpertLvl
			// checks.
			ModeLocks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev17")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+17);
			int minutes17 = (int)t1 / 60;
			int seconds17 = (int)t1 % 60;
			int fraction17 = (int)(t1*100) % 100;
			TimeForMode2[6].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes17, seconds17,fraction17);
			SecondMode[6].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev18")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+18);
			int minutes18 = (int)t1 / 60;
			int seconds18 = (int)t1 % 60;
			int fraction18 = (int)(t1*100) % 100;
			TimeForMode2[7].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes18, seconds18,fraction18);
			SecondMode[7].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev19")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+19);
			int minutes19 = (int)t1 / 60;
			int seconds19 = (int)t1 % 60;
			int fraction19 = (int)(t1*100) % 100;
			TimeForMode2[8].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes19, seconds19,fraction19);
			SecondMode[8].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev20")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+20);
			int minutes20 = (int)t1 / 60;
			int seconds20 = (int)t1 % 60;
			int fraction20 = (int)(t1*100) % 100;
			TimeForMode2[9].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes20, seconds20,fraction20);
		}

//------------------21 to 30--------------------
		if(PlayerPrefs.GetInt("Lev21")==1)
		{
			// Third tier: the element index is the level number minus 21.
			float t1=PlayerPrefs.GetFloat("Time"+21);
			int minutes21 = (int)t1 / 60;
			int seconds21 = (int)t1 % 60;
			int fraction21 = (int)(t1*100) % 100;
			TimeForMode3[0].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes21, seconds21,fraction21);
			ThirdMode[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev22")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+22);
			int minutes22 = (int)t1 / 60;
			int seconds22 = (int)t1 % 60;
			int fraction22 = (int)(t1*100) % 100;
			TimeForMode3[1].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes22, seconds22,fraction22);
			ThirdMode[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev23")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+23);
			int minutes23 = (int)t1 / 60;
			int seconds23 = (int)t1 % 60;
			int fraction23 = (int)(t1*100) % 100;
			TimeForMode3[2].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes23, seconds23,fraction23);
			ThirdMode[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev24")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+24);
			int minutes24 = (int)t1 / 60;
			int seconds24 = (int)t1 % 60;
			int fraction24 = (int)(t1*100) % 100;	
			TimeForMode3[3].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes24, seconds24,fraction24);
			ThirdMode[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev25")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+25);
			int minutes25 = (int)t1 / 60;
			int seconds25 = (int)t1 % 60;
			int fraction25 = (int)(t1*100) % 100;
			TimeForMode3[4].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes25, seconds25,fraction25);
			ThirdMode[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev26")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+26);
			int minutes26 = (int)t1 / 60;
			int seconds26 = (int)t1 % 60;
			int fraction26 = (int)(t1*100) % 100;	
			TimeForMode3[5].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes26, seconds26,fraction26);
			ThirdMode[5].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev27")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+27);
			int minutes27 = (int)t1 / 60;
			int seconds27 = (int)t1 % 60;
			int fraction27 = (int)(t1*100) % 100;
			TimeForMode3[6].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes27, seconds27,fraction27);
			ThirdMode[6].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev28")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+28);
			int minutes28 = (int)t1 / 60;
			int seconds28 = (int)t1 % 60;
			int fraction28 = (int)(t1*100) % 100;
			TimeForMode3[7].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes28, seconds28,fraction28);
			ThirdMode[7].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev29")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+29);
			int minutes29 = (int)t1 / 60;
			int seconds29 = (int)t1 % 60;
			int fraction29 = (int)(t1*100) % 100;
			TimeForMode3[8].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes29, seconds29,fraction29);
			ThirdMode[8].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lev30")==1)
		{
			float t1=PlayerPrefs.GetFloat("Time"+30);
			int minutes30 = (int)t1 / 60;
			int seconds30 = (int)t1 % 60;
			int fraction30 = (int)(t1*100) % 100;
			TimeForMode3[9].GetComponent<Text>().text=string.Format("{0:00}:{1:00}:{2:00}", minutes30, seconds30,fraction30);
		}
		// Resets the car index, so colour changes go to the first car until a tier is chosen.
		i=0;	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Both flags can be true at once; the two steps then cancel out within the frame.
		if (RightArrowPressed)
		{
			IncreaingVolume ();
		}
		if (LeftArrowPressed)
		{
			DecreasingVolume ();
		}
		// GetKey stays true while the key is held, so this only re-shows the exit panel each
		// frame. On Android the back button reports as Escape.
		if(Input.GetKey(KeyCode.Escape))
		{
			EXit();
		}

	}
	void EXit()
	{
		ExitPanel.SetActive (true);
	}
	public void YesExit()
	{
		Application.Quit ();
	}
	public void NoExit()
	{
		ExitPanel.SetActive (false);
	}

	/// <summary>
	/// Runs once, through the Invoke in Start. It reports the saved Money as the leaderboard score
	/// (on Android only if signed in), then hides the loading screen and stops its script and the
	/// activity indicator.
	/// </summary>
	void HidingLoadingBar()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			LeaderboardManager.ReportScore(PlayerPrefs.GetInt("Money"),leaderBoardID);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			if (Social.localUser.authenticated) {
				// The result callback is empty, so a failed report is ignored.
				Social.ReportScore (PlayerPrefs.GetInt ("Money"), leaderboardAndro, (bool success) => {
				});
			}
		}
		LoadingScreen.SetActive (false);

		LoadingScreen.GetComponent<levelLoadingMenuStart> ().enabled = false;
		Handheld.StopActivityIndicator();
	}
	public void OpenModes()
	{
		MainMenuUI.SetActive (false);
		Modes.SetActive (true);
	}
	public void BackFromModes()
	{
		MainMenuUI.SetActive (true);
		Modes.SetActive (false);
	}
	/// <summary>
	/// Leaves the colour screen for the current tier's level list. The SelectedMode branches must
	/// match the ModeLvls order.
	/// </summary>
	public void Lvls()
	{
		// ColorCamera is turned off only inside these branches; SelectedMode is only ever set to
		// 0, 1 or 2, so one branch always runs.
		if(SelectedMode==0)
		{
			ColorCamera.SetActive(false);
			ModeLvls[0].SetActive(true);
		}
		else if(SelectedMode==1)
		{ColorCamera.SetActive(false);
			ModeLvls[1].SetActive(true);
		}
		else if(SelectedMode==2)
		{ColorCamera.SetActive(false);
			ModeLvls[2].SetActive(true);
		}
		// Brings back the plane scene used behind the menus and hides the colour screen's
		// environment, reversing what the tier methods turned on.
		Plane.SetActive(true);
		PlaneCamera.SetActive(true);
		Enviorment.SetActive(false);
		ColorPanel.SetActive(false);
	}
	/// <summary>
	/// The first tier has no lock. It opens the colour screen with car 0 shown and the camera
	/// following it, and sets both i and SelectedMode to 0 so colour changes and the later Lvls
	/// call target this tier.
	/// </summary>
	public void BeginnerLvl()
	{
		Modes.SetActive (false);
		ColorPanel.SetActive(true);
		ColorCamera.SetActive(true);
		i =SelectedMode =0;
		SelectingCars[0].SetActive(true);
		Plane.SetActive(false);
		PlaneCamera.SetActive(false);
		Enviorment.SetActive(true);
		ColorCamera.GetComponent<SmoothFollow>().target=ColorCameraTargets[0].transform;
	}
	/// <summary>
	/// Does nothing until level 6 is cleared. Otherwise it works like BeginnerLvl with index 1.
	/// </summary>
	public void Interlvl()
	{
		if (PlayerPrefs.GetInt ("Lev6") == 1)
		{
			Plane.SetActive(false);
			PlaneCamera.SetActive(false);
			Modes.SetActive (false);
			ColorPanel.SetActive(true);
			ColorCamera.SetActive(true);
			i =SelectedMode =1;
			SelectingCars[1].SetActive(true);
			Enviorment.SetActive(true);
			ColorCamera.GetComponent<SmoothFollow>().target=ColorCameraTargets[1].transform;
		}
	}
	/// <summary>
	/// Does nothing until level 16 is cleared. Otherwise it works like BeginnerLvl with index 2.
	/// </summary>
	public void ExpertLvl()
	{
		if (PlayerPrefs.GetInt ("Lev16") == 1)
		{
			Modes.SetActive (false);
			ColorPanel.SetActive(true);
			ColorCamera.SetActive(true);
			i=SelectedMode=2;
			SelectingCars[2].SetActive(true);
			Plane.SetActive(false);
			PlaneCamera.SetActive(false);
			Enviorment.SetActive(true);
			ColorCamera.GetComponent<SmoothFollow>().target=ColorCameraTargets[2].transform;
		}
	}
	public void Awards()
	{
		Achievement.SetActive (true);
		MainMenuUI.SetActive (false);
	}
	/// <summary>
	/// Every selectable car is switched off here because the tier methods only switch their own car
	/// on. Without this, a car from an earlier visit would stay visible beside the next tier's car.
	/// </summary>
	public void BackFromColorMode()
	{
		ColorPanel.SetActive(false);
		Modes.SetActive (true);
		ColorCamera.SetActive(false);
		PlaneCamera.SetActive(true);
		Plane.SetActive(true);
		for (int j = 0; j < SelectingCars.Length; j++) {
			SelectingCars [j].SetActive (false);
		}
		Enviorment.SetActive(false);
	}
	/// <summary>
	/// The three BackFromLvl methods differ only in which ModeLvls entry they hide.
	/// </summary>
	public void BackFromLvl1()
	{
		Modes.SetActive (true);
		ModeLvls [0].SetActive (false);
	}
	public void BackFromLvl2()
	{
		Modes.SetActive (true);
		ModeLvls [1].SetActive (false);
	}
	public void BackFromLvl3()
	{
		Modes.SetActive (true);
		ModeLvls [2].SetActive (false);
	}
	public void BackFromAchievement()
	{
		Achievement.SetActive (false);
		MainMenuUI.SetActive (true);
	}
	public void Option()
	{
		SettingOptions.SetActive (true);
		MainMenuUI.SetActive (false);
	}
	/// <summary>
	/// Stores the choice as a pair of prefs, although Start reads only Tilt, and updates the button
	/// sprites and RCC_Settings to match.
	/// </summary>
	public void ArrowControlls()
	{
		PlayerPrefs.SetInt ("Arrows",1);
		PlayerPrefs.SetInt ("Tilt",0);
		ControlBtns[0].GetComponent<Image>().sprite =Arrows[0];
		ControlBtns[1].GetComponent<Image>().sprite =Tilt[1];
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
		RCC_Settings.Instance.useAccelerometerForSteering = false;
	}
	public void TiltControls()
	{
		PlayerPrefs.SetInt ("Arrows",0);
		PlayerPrefs.SetInt ("Tilt",1);
		ControlBtns[0].GetComponent<Image>().sprite =Arrows[1];
		ControlBtns[1].GetComponent<Image>().sprite =Tilt[0];
		// Only accelerometer steering is turned on here; useSteeringWheelForSteering is left as it
		// was.
		RCC_Settings.Instance.useAccelerometerForSteering = true;
	}
	/// <summary>
	/// Slider callback: applies the dragged value to the global listener volume and the fill image.
	/// </summary>
	public void MusicControll()
	{
		AudioListener.volume = Slide.value;
		MusicOn.fillAmount = Slide.value;
	}
	public void IncreasingVolumePressed()
	{
		RightArrowPressed = true;
	}
	public void IncreasingVolumeNotPressed()
	{
		RightArrowPressed = false;
	}
	public void IncreaingVolume()
	{
		// A step of 0.01 per frame; the Scrollbar keeps its value between 0 and 1, so going from 0
		// to full takes 100 frames, about 1.7 seconds at 60 fps.
		Slide.value += 0.01f;
		AudioListener.volume = Slide.value;
		MusicOn.fillAmount = Slide.value;
	}
	public void decreasingVolumePressed()
	{
		LeftArrowPressed = true;
	}
	public void decreasingVolumeNotPressed()
	{
		LeftArrowPressed = false;
	}
	public void DecreasingVolume()
	{
		// Mirror of IncreaingVolume; holding the button stops at 0.
		Slide.value -= 0.01f;
		AudioListener.volume = Slide.value;
		MusicOn.fillAmount = Slide.value;
	}
	public void OptionBack()
	{
		SettingOptions.SetActive (false);
		MainMenuUI.SetActive (true);
	}
	public void TurningVibrationONOFF()
	{
		// Flips the stored flag and shows the matching sprite, following the same mapping Start
		// uses.
		if (PlayerPrefs.GetInt ("Vibration") == 0)
		{
			PlayerPrefs.SetInt ("Vibration",1);
			VibrationBtn.GetComponent<Image>().sprite=VibrationImg[0];
		}
		else
		{
			PlayerPrefs.SetInt ("Vibration",0);
			VibrationBtn.GetComponent<Image>().sprite=VibrationImg[1];
		}
	}
	/// <summary>
	/// Opens a share page with the store link for the running platform; on any other platform
	/// nothing happens. The next two handlers follow the same pattern.
	/// </summary>
	public void FBBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
			Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.drivinggame");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://itunes.apple.com/us/app/example-driving-game/id0000000000?ls=1&mt=8");
        }
    }
    public void g_plusBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
			Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.example.drivinggame");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			Application.OpenURL("https://plus.google.com/share?url=https://itunes.apple.com/us/app/example-driving-game/id0000000000?ls=1&mt=8");
        }
    }
    public void TwitterBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
			Application.OpenURL("http://twitter.com/share?text=Stunt car simulator game 2018: 3D airplane jump&url=https://play.google.com/store/apps/details?id=com.example.drivinggame");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			Application.OpenURL("http://twitter.com/share?text=Stunt car simulator game 2018&url=https://itunes.apple.com/us/app/example-driving-game/id0000000000?ls=1&mt=8");
        }
    }
	/// <summary>
	/// Shows the native leaderboard; on any other platform the call does nothing.
	/// </summary>
	public void ShowLeaderBoardBtn_Click()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            LeaderboardManager.ShowLeaderboard();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Social.ShowLeaderboardUI();
        }
    }
    /// <summary>
    /// No is an index into CarColors, passed by a colour button. Any i other than 0 or 1 falls into
    /// the last branch and paints car 2.
    /// </summary>
    public void ChangingColor(int No)
	{
		if (i == 0) {
			Cars [0].color = CarColors [No];
		} else if (i == 1) {
			Cars [1].color = CarColors [No];
		} else {
			Cars [2].color = CarColors [No];
		}
	}
	/// <summary>
	/// Moves to the next car and wraps from 2 back to 0: with i at 2 it becomes 3, is reset to 0 on
	/// the first pass through the loop, and only SelectingCars[0] stays active. SelectedMode is
	/// left alone, so Lvls still opens the tier that was entered.
	/// </summary>
	public void ChangingCars()
	{
		i++;
		for (int j = 0; j < SelectingCars.Length; j++) {
			if (i > 2) {
				i = 0;
			}
			if (j == i) {
				SelectingCars [j].SetActive (true);
			} else {
				SelectingCars [j].SetActive (false);
			}
		}
	}

}
