// Stand-in for the native Play Games SDK, which can't run here. A capture capabilities response
// lies in unmanaged memory (Marshal.AllocHGlobal) as its status, then the capabilities pointer.
using System;
using System.Runtime.InteropServices;

namespace GooglePlayGames.Native.Cwrapper
{
    internal static class CommonErrorStatus
    {
        internal enum ResponseStatus
        {
            VALID = 1,
            ERROR_INTERNAL = -2,
        }
    }

    internal static class Types
    {
    }

    internal static class VideoManager
    {
        internal static CommonErrorStatus.ResponseStatus VideoManager_GetCaptureCapabilitiesResponse_GetStatus(HandleRef self)
        {
            return (CommonErrorStatus.ResponseStatus)Marshal.ReadInt32(self.Handle);
        }

        internal static IntPtr VideoManager_GetCaptureCapabilitiesResponse_GetVideocapabilities(HandleRef self)
        {
            return Marshal.ReadIntPtr(self.Handle, IntPtr.Size);
        }

        internal static void VideoManager_GetCaptureCapabilitiesResponse_Dispose(HandleRef self)
        {
            Marshal.FreeHGlobal(self.Handle);
        }
    }
}
