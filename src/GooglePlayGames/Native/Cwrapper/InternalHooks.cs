/*
 * Declares P/Invoke bindings to three functions of the native gpg library, each passing its native
 * object as a HandleRef.
 */
using System;
using System.Runtime.InteropServices;

namespace GooglePlayGames.Native.Cwrapper
{
    internal static class InternalHooks
    {
        [DllImport("gpg")]
        internal static extern void InternalHooks_ConfigureForUnityPlugin(HandleRef builder);

        [DllImport("gpg")]
        internal static extern IntPtr InternalHooks_GetApiClient(HandleRef services);

        [DllImport("gpg")]
        internal static extern void InternalHooks_EnableAppState(HandleRef config);
    }
}
