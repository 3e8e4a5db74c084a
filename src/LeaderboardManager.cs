using UnityEngine;

/// <summary>
/// Game Center for the iOS build, through UnityEngine.Social, whose platform there is Game Center.
/// </summary>
public static class LeaderboardManager {

	public static void AuthenticateToGameCenter ()
	{
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				Debug.Log ("Game Center login success");
			} else {
				Debug.Log ("Game Center login failed");
			}
		});
	}

	/// <summary>
	/// Fails, with nothing posted, while the user is not signed in.
	/// </summary>
	public static void ReportScore (long score, string leaderboardID)
	{
		Social.ReportScore (score, leaderboardID, (bool success) => {
			if (!success) {
				Debug.Log ("Game Center score not reported");
			}
		});
	}

	public static void ShowLeaderboard ()
	{
		Social.ShowLeaderboardUI ();
	}
}
