namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// Delegate for receiving invitations. When this method is called,
    /// the game should play a sound and show an unobtrusive UI (such as a
    /// bouncing icon) to indicate to the user that there is a pending
    /// invitation.
    /// If shouldAutoAccept is true, it means that there is no player UI
    /// associated with the invitation, and the game must immediately
    /// accept the invitation. When that is done, the game should show a popup
    /// to inform the player that a game had started because of the invitation.
    /// </summary>
    /// <param name="invitation">Invitation object.</param>
    /// <param name="shouldAutoAccept">True if we should automatically accept the invitation.</param>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);

    /// <summary>
    /// Specifies how leaderboard or achievement data should be fetched.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Retrieve data from cache if available and not stale, fall back to the network.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Retrieve data from the network only.
        /// </summary>
        ReadNetworkOnly
    }

    /// <summary>
    /// Collection type of leaderboard to display/load. For more information, see the
    /// <see href="https://developers.google.com/games/services/common/concepts/leaderboards">
    /// Leaderboards</see> conceptual overview.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// A leaderboard displaying scores of all players.
        /// </summary>
        Public = 1,

        /// <summary>
        /// A leaderboard displaying only scores from members of the player's friends list.
        /// </summary>
        Social = 2
    }

    /// <summary>
    /// Time span for leaderboard display/loading.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Only fetch or display leaderboards scores and ranks for today.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Only fetch or display leaderboards scores and ranks for this week.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Get or display leaderboard scores and ranks for all time.
        /// </summary>
        AllTime = 3
    }

    /// <summary>
    /// When loading or displaying a leaderboard.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Display or load the scores start at the the Top.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// When displaying the leaderboard; let the user select the time span.
        /// When loading the leaderboard; center the page around the player's score.
        /// </summary>
        PlayerCentered = 2
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate for handling <see cref="TurnBasedMatch" /> automatches and received invitations.
    /// </summary>
    /// <param name="match">Match.</param>
    /// <param name="shouldAutoLaunch">True if the match should be auto-launched.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
