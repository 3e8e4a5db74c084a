/*
 * Picks between two prebuilt versions of each menu label at startup, based on the device's system
 * language. Every inspector-assigned array holds a pair of GameObjects: index 0 is shown for
 * non-Chinese languages and index 1 for any of the three Chinese SystemLanguage values, and the
 * other one is hidden. The choice is also written to PlayerPrefs under the "Chineese" key and kept
 * in the static SL field, so other code can read it later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageSelector : MonoBehaviour {

    /// <summary>
    /// Static, so the detected language is shared by all instances and readable without a
    /// reference; it holds the default enum value until some instance's Start runs.
    /// </summary>
    public static SystemLanguage SL;

    /// <summary>
    /// Each array below needs at least two assigned elements, or Start throws
    /// IndexOutOfRangeException at the first short array and leaves the remaining labels untouched.
    /// </summary>
    public GameObject[] PlayText;

    public GameObject[] ModeSelectionBGText;

    public GameObject[] SelectLevelBGText, SelectLevelBGText2, SelectLevelBGText3;
    public GameObject[] AchievementBGText;
    public GameObject[] AdavnceBegText, CompetenbgText, ProficientbgText, ExpertBgText;
    public GameObject[] OptionBgText;
    public GameObject[] SteeringText, ArrowText, TiltText;
    public GameObject[] MusicText;
    public GameObject[] VibrationText;
    public GameObject[] SoundText;
    public GameObject[] LoadingInfoText, SelectColorText;


	// Use this for initialization
	void Start ()
    {
        // Read only once, when this component starts, so a language change made while the scene is
        // running is not picked up.
        SL = Application.systemLanguage;

        // Chinese, ChineseSimplified and ChineseTraditional are separate enum values, so all three
        // are tested; for example, a device reporting ChineseTraditional takes this branch.
        if (SL == SystemLanguage.Chinese || SL == SystemLanguage.ChineseSimplified || SL == SystemLanguage.ChineseTraditional)
        {
            // Stores 0 in this branch and 1 in the other, so readers of this key must treat 0 as
            // Chinese.
            PlayerPrefs.SetInt("Chineese", 0);
            PlayText[0].SetActive(false);
            PlayText[1].SetActive(true);

            ModeSelectionBGText[0].SetActive(false);
            ModeSelectionBGText[1].SetActive(true);

            SelectLevelBGText[0].SetActive(false);
            SelectLevelBGText[1].SetActive(true);

            SelectLevelBGText2[0].SetActive(false);
            SelectLevelBGText2[1].SetActive(true);

            SelectLevelBGText3[0].SetActive(false);
            SelectLevelBGText3[1].SetActive(true);

            AchievementBGText[0].SetActive(false);
            AchievementBGText[1].SetActive(true);

            AdavnceBegText[0].SetActive(false);
            AdavnceBegText[1].SetActive(true);

            CompetenbgText[0].SetActive(false);
            CompetenbgText[1].SetActive(true);

            ProficientbgText[0].SetActive(false);
            ProficientbgText[1].SetActive(true);

            ExpertBgText[0].SetActive(false);
            ExpertBgText[1].SetActive(true);

            OptionBgText[0].SetActive(false);
            OptionBgText[1].SetActive(true);

            SteeringText[0].SetActive(false);
            SteeringText[1].SetActive(true);

            ArrowText[0].SetActive(false);
            ArrowText[1].SetActive(true);

            TiltText[0].SetActive(false);
            TiltText[1].SetActive(true);

            MusicText[0].SetActive(false);
            MusicText[1].SetActive(true);

            VibrationText[0].SetActive(false);
            VibrationText[1].SetActive(true);

            SoundText[0].SetActive(false);
            SoundText[1].SetActive(true);

            LoadingInfoText[0].SetActive(false);
            LoadingInfoText[1].SetActive(true);

            SelectColorText[0].SetActive(false);
            SelectColorText[1].SetActive(true);

        }
        else
        {
            // Every other language, including English and SystemLanguage.Unknown, falls here and
            // shows the index 0 objects.
            PlayerPrefs.SetInt("Chineese", 1);
            PlayText[0].SetActive(true);
            PlayText[1].SetActive(false);

            ModeSelectionBGText[0].SetActive(true);
            ModeSelectionBGText[1].SetActive(false);

            SelectLevelBGText[0].SetActive(true);
            SelectLevelBGText[1].SetActive(false);

            SelectLevelBGText2[0].SetActive(true);
            SelectLevelBGText2[1].SetActive(false);

            SelectLevelBGText3[0].SetActive(true);
            SelectLevelBGText3[1].SetActive(false);

            AchievementBGText[0].SetActive(true);
            AchievementBGText[1].SetActive(false);

            AdavnceBegText[0].SetActive(true);
            AdavnceBegText[1].SetActive(false);

            CompetenbgText[0].SetActive(true);
            CompetenbgText[1].SetActive(false);

            ProficientbgText[0].SetActive(true);
            ProficientbgText[1].SetActive(false);

            ExpertBgText[0].SetActive(true);
            ExpertBgText[1].SetActive(false);

            OptionBgText[0].SetActive(true);
            OptionBgText[1].SetActive(false);

            SteeringText[0].SetActive(true);
            SteeringText[1].SetActive(false);

            ArrowText[0].SetActive(true);
            ArrowText[1].SetActive(false);

            TiltText[0].SetActive(true);
            TiltText[1].SetActive(false);

            MusicText[0].SetActive(true);
            MusicText[1].SetActive(false);

            VibrationText[0].SetActive(true);
            VibrationText[1].SetActive(false);

            SoundText[0].SetActive(true);
            SoundText[1].SetActive(false);

            LoadingInfoText[0].SetActive(true);
            LoadingInfoText[1].SetActive(false);

            SelectColorText[0].SetActive(true);
            SelectColorText[1].SetActive(false);
        }
	}


}
