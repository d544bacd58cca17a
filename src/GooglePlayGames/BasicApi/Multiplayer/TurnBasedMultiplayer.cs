using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Callback to be invoked when a match is received.
    /// </summary>
    /// <param name="match">Match received.</param>
    /// <param name="shouldAutoLaunch">True if this match should be launched (see MatchDelegate).</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
