/*
 * Contract for a selectable item that exposes a Windows Forms control, a title, a description and
 * a backing object, and notifies subscribers through a delegate that passes the selector itself.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility
{
    delegate void FnSelectedEventHandler(IFnSelector fnSelector);

    interface IFnSelector
    {
        void SubscribeFnSelectedEvent(FnSelectedEventHandler handler);
        string Title { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Backing is typed as object, so callers must cast it back to whatever type they stored.
        /// </summary>
        object Backing { get; set; }
        Control Control { get; }
    }
}
