namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// Delegate to handle an invitation arriving from another player.
    /// </summary>
    /// <param name="invitation">object representing the invitation the user has
    /// received by another player.</param>
    /// <param name="shouldAutoAccept"> Whether or not this accept should
    /// automatically proceed to start the game room, or so after user
    /// confirmation. Currently not supported on any platform. </param>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
