/*
 * Switches the gameplay UI labels between two pre-built variants when the scene starts, based on
 * the integer stored under the "Chineese" PlayerPrefs key. Each public array holds a pair of
 * GameObjects for one label. A stored value of 0 activates element 1 and hides element 0, and any
 * other value does the reverse. The "wrong way" label is the exception: its Text component's text
 * is rewritten instead of toggling objects. The choice is made once in Start, so a new stored
 * value only shows after the scene loads again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LanguageSelectorGamePlay : MonoBehaviour {

	/// <summary>
	/// Each label array in this class must hold at least two elements, or Start throws an
	/// IndexOutOfRangeException partway through and the remaining labels are left unswitched.
	/// </summary>
	public GameObject[] NextBtnText;
	public GameObject[] MainMenuBtnText;
	public GameObject[] MainMenuBtnText2;
	public GameObject[] MainMenuBtnText3;
	public GameObject[] ResumeBtnText;
	public GameObject[] RestartBtnText;
	public GameObject[] RestartBtnText2;
	public GameObject[] RestartBtnText3;
	public GameObject[] SkipBtnText;
	public GameObject[] FirstAchievementText;
	public GameObject[] SecondAchievementText;
	public GameObject[] ThirdAchievementText;
	public GameObject[] FourthAchiementText;

	public GameObject[] IntermediateText;
	public GameObject[] ExpertText;

	public GameObject[] LevelCompleteText;
	public GameObject[] LevelFailText;

	public GameObject[] PauseText;

	/// <summary>
	/// A single object rather than a pair, and it needs a Text component, because Start writes its
	/// text directly instead of toggling it.
	/// </summary>
	public GameObject WrongWayText;

	public GameObject[] LoadingInfoText;


	// Use this for initialization
	void Start () {

		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install takes
		// this branch and shows the element-1 variants.
		if (PlayerPrefs.GetInt ("Chineese") == 0) {
			NextBtnText [0].SetActive (false);
			NextBtnText [1].SetActive (true);

			MainMenuBtnText [0].SetActive (false);
			MainMenuBtnText [1].SetActive (true);

			MainMenuBtnText2 [0].SetActive (false);
			MainMenuBtnText2 [1].SetActive (true);

			MainMenuBtnText3 [0].SetActive (false);
			MainMenuBtnText3 [1].SetActive (true);

			ResumeBtnText [0].SetActive (false);
			ResumeBtnText [1].SetActive (true);

			RestartBtnText [0].SetActive (false);
			RestartBtnText [1].SetActive (true);

			RestartBtnText2 [0].SetActive (false);
			RestartBtnText2 [1].SetActive (true);

			RestartBtnText3 [0].SetActive (false);
			RestartBtnText3 [1].SetActive (true);

			SkipBtnText [0].SetActive (false);
			SkipBtnText [1].SetActive (true);

			FirstAchievementText [0].SetActive (false);
			FirstAchievementText [1].SetActive (true);

			SecondAchievementText [0].SetActive (false);
			SecondAchievementText [1].SetActive (true);

			ThirdAchievementText [0].SetActive (false);
			ThirdAchievementText [1].SetActive (true);

			FourthAchiementText [0].SetActive (false);
			FourthAchiementText [1].SetActive (true);

			IntermediateText [0].SetActive (false);
			IntermediateText [1].SetActive (true);

			ExpertText [0].SetActive (false);
			ExpertText [1].SetActive (true);

			LevelCompleteText [0].SetActive (false);
			LevelCompleteText [1].SetActive (true);

			LevelFailText [0].SetActive (false);
			LevelFailText [1].SetActive (true);

			PauseText[0].SetActive (false);
			PauseText[1].SetActive (true);

			// This label is the only one switched by its text: the string in Chinese characters
			// replaces whatever the Text component held in the scene.
			WrongWayText.GetComponent<Text> ().text = "错误的方法";

			LoadingInfoText [0].SetActive (false);
			LoadingInfoText [1].SetActive (true);

		} else {

			NextBtnText [1].SetActive (false);
			NextBtnText [0].SetActive (true);

			MainMenuBtnText [1].SetActive (false);
			MainMenuBtnText [0].SetActive (true);

			MainMenuBtnText2 [1].SetActive (false);
			MainMenuBtnText2 [0].SetActive (true);

			MainMenuBtnText3 [1].SetActive (false);
			MainMenuBtnText3 [0].SetActive (true);

			ResumeBtnText [1].SetActive (false);
			ResumeBtnText [0].SetActive (true);

			RestartBtnText [1].SetActive (false);
			RestartBtnText [0].SetActive (true);

			RestartBtnText2 [1].SetActive (false);
			RestartBtnText2 [0].SetActive (true);

			RestartBtnText3 [1].SetActive (false);
			RestartBtnText3 [0].SetActive (true);

			SkipBtnText [1].SetActive (false);
			SkipBtnText [0].SetActive (true);

			FirstAchievementText [1].SetActive (false);
			FirstAchievementText [0].SetActive (true);

			SecondAchievementText [1].SetActive (false);
			SecondAchievementText [0].SetActive (true);

			ThirdAchievementText [1].SetActive (false);
			ThirdAchievementText [0].SetActive (true);

			FourthAchiementText [1].SetActive (false);
			FourthAchiementText [0].SetActive (true);

			IntermediateText [1].SetActive (false);
			IntermediateText [0].SetActive (true);

			ExpertText [1].SetActive (false);
			ExpertText [0].SetActive (true);

			LevelCompleteText [1].SetActive (false);
			LevelCompleteText [0].SetActive (true);

			LevelFailText [1].SetActive (false);
			LevelFailText [0].SetActive (true);

			PauseText[1].SetActive (false);
			PauseText[0].SetActive (true);



			WrongWayText.GetComponent<Text> ().text = "Wrong Way";

			// This pair is handled in the reverse order from the others, activating before
			// deactivating. Both calls happen in the same frame, so the result is the same:
			// element 0 shown, element 1 hidden.
			LoadingInfoText [0].SetActive (true);
			LoadingInfoText [1].SetActive (false);

		}

	}

	// Update is called once per frame
	void Update () {

	}
}
