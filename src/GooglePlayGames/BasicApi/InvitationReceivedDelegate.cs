using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Callback to be invoked when a multiplayer invitation is received.
    /// </summary>
    /// <param name="invitation">Invitation received.</param>
    /// <param name="shouldAutoAccept">True if auto-accepting this invitation (see InvitationDelegate).</param>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
