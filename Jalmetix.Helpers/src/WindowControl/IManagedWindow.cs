using System;
using System.Runtime.InteropServices;

namespace Jalmetix.Helpers.WindowControl
{
    /// <summary>
    /// A top-level window of another program.
    /// </summary>
    public interface IManagedWindow
    {
        /// <summary>
        /// Restores the window to its normal size and position.
        /// </summary>
        void SetWindowStateNormal();

        /// <summary>
        /// Brings the window to the foreground.
        /// </summary>
        void SetWindowToForground();
    }

    /// <summary>
    /// Window control tools beyond managed windows; none are needed yet.
    /// </summary>
    public interface IWindowControl
    {
    }

    /// <summary>
    /// Factory to produce window controllers.
    /// </summary>
    public interface IFactory
    {
        IWindowControl New_WindowControl();

        /// <summary>
        /// The top-level window with exactly this title, or null when there is none.
        /// </summary>
        IManagedWindow New_ManagedWindow(string title);
    }

    internal class WindowControl : IWindowControl
    {
    }

    /// <summary>
    /// ShowWindow commands.
    /// </summary>
    internal enum ShowWindowInteger
    {
        Normal = 1
    }

    /// <summary>
    /// The user32 window functions.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr FindWindowA(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowInteger nCmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
