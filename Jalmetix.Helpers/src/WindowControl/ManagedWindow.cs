/*
 * Wraps a native window handle and can restore that window to its normal state or bring it to the
 * foreground. Instances come only from GetWindow, which looks the window up by exact title with
 * any class and returns null when nothing matches.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Jalmetix.Helpers.WindowControl
{
    internal class ManagedWindow : IManagedWindow
    {
        private IntPtr window;

        private ManagedWindow(IntPtr windowHandle)
        {
            window = windowHandle;
        }

        public static IManagedWindow GetWindow(string title)
        {
            IntPtr handle = NativeMethods.FindWindowA(null, title);

            if (handle == IntPtr.Zero)
            {
                return null;
            }

            return new ManagedWindow(handle);
        }

        void IManagedWindow.SetWindowStateNormal()
        {
            NativeMethods.ShowWindow(window, ShowWindowInteger.Normal);
        }

        void IManagedWindow.SetWindowToForground()
        {
            // A false return is turned into a Win32Exception that carries the native error code.
            if (!NativeMethods.SetForegroundWindow(window))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
    }
}
