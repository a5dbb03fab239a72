// Stand-in for the Google Play Games plugin's holders of native objects.
using System;
using System.Runtime.InteropServices;

namespace GooglePlayGames.Native.PInvoke
{
    internal abstract class BaseReferenceHolder : IDisposable
    {
        private HandleRef mSelfPointer;

        internal BaseReferenceHolder(IntPtr pointer)
        {
            mSelfPointer = new HandleRef(this, pointer);
        }

        protected abstract void CallDispose(HandleRef selfPointer);

        internal HandleRef SelfPtr()
        {
            return mSelfPointer;
        }

        public void Dispose()
        {
            if (mSelfPointer.Handle != IntPtr.Zero)
            {
                CallDispose(mSelfPointer);
                mSelfPointer = new HandleRef(this, IntPtr.Zero);
            }
        }
    }

    internal class NativeVideoCapabilities : BaseReferenceHolder
    {
        internal NativeVideoCapabilities(IntPtr selfPointer)
            : base(selfPointer)
        {
        }

        protected override void CallDispose(HandleRef selfPointer)
        {
            // Here the object is unmanaged memory freed with Marshal.FreeHGlobal, where the plugin
            // hands it to the native SDK's dispose function.
            Marshal.FreeHGlobal(selfPointer.Handle);
        }

        internal static NativeVideoCapabilities FromPointer(IntPtr pointer)
        {
            return pointer.Equals(IntPtr.Zero) ? null : new NativeVideoCapabilities(pointer);
        }
    }
}
