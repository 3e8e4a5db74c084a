// Stand-in for the ad service (no ads are served here). The game asks for ads by setting
// PlayerPrefs keys; each frame this answers each request once: an interstitial is shown, and a
// rewarded ad runs to its end and reports the reward through "RewardWacthed".
namespace UnityEngine.Advertisements
{
    public class AdStandIn : MonoBehaviour
    {
        static readonly string[] interstitials = { "LoadAdCallDB", "PauseAdCallDB", "LevelCompleteAdCallDB", "LevelFailedAdCallDB" };

        void Update()
        {
            foreach (string key in interstitials)
            {
                if (PlayerPrefs.GetInt(key) == 1)
                {
                    Engine.Print("[ads] interstitial shown for " + key);
                    PlayerPrefs.SetInt(key, 0);
                }
            }
            if (PlayerPrefs.GetInt("RewardedAdShowMultipleDB") == 1)
            {
                Engine.Print("[ads] rewarded ad watched to the end");
                PlayerPrefs.SetInt("RewardedAdShowMultipleDB", 0);
                PlayerPrefs.SetInt("RewardWacthed", 1);
            }
        }
    }
}
