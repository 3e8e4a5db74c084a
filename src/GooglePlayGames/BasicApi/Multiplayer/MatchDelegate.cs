namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate for match related events.
    /// </summary>
    /// <param name="match">Match that has been updated.</param>
    /// <param name="shouldAutoLaunch">Whether or not the match, if a new
    /// invitation, should be auto launched.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
