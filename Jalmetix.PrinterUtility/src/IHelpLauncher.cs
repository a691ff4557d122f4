/*
 * Contract for showing help entries given as arrays of titles, versions and paths; subscribers
 * receive a help path string through the delegate.
 */
using System;

namespace Jalmetix.PrinterUtility
{
    delegate void LaunchHelpRequestedEventHandler(string helpPath);

    interface IHelpLauncher
    {
        void SubscribeLaunchHelpRequestedEvent(LaunchHelpRequestedEventHandler handler);
        void Show(string[] titles, Version[] versions, string[] helpPaths);
    }
}
