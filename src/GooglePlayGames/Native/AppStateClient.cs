/*
 * Declares loading and updating per-slot app state bytes, each reporting back through an
 * OnStateLoadedListener.
 */
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.Native
{
    internal interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}
