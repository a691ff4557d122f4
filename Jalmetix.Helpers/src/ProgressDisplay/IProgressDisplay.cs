using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.Helpers.ProgressDisplay
{
    /// <summary>
    /// The work a progress display waits for.
    /// </summary>
    public delegate void ProgressHandler();

    /// <summary>
    /// Raised by a progress driver when its work is done.
    /// </summary>
    public delegate void ProgressCompleateEventHandler();

    /// <summary>
    /// Raised by a progress driver with the progress reached so far.
    /// </summary>
    public delegate void ProgressEnterValueEventHandler(int value);

    /// <summary>
    /// A modal dialog that shows progress until it is closed.
    /// </summary>
    public interface IProgressDisplay
    {
        string Title { set; }
        Size Size { set; }
        ProgressBarStyle Style { set; }
        int MarqueeAnimationSpeed { set; }

        /// <summary>
        /// Shows the dialog over the parent given at creation and returns once it is closed.
        /// </summary>
        void Show();

        /// <summary>
        /// Shows the dialog over the owner and returns once it is closed.
        /// </summary>
        void Show(IWin32Window owner);

        /// <summary>
        /// Closes the dialog; may be called from any thread, also before Show.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// Work to run while a progress display is shown.
    /// </summary>
    public interface IProgressDriver
    {
        /// <summary>
        /// The work; it raises ProgressCompleateEvent when done.
        /// </summary>
        ProgressHandler Function { get; }

        event ProgressCompleateEventHandler ProgressCompleateEvent;

        event ProgressEnterValueEventHandler ProgressEnterValueEvent;
    }

    /// <summary>
    /// Factory to produce IProgressDisplay objects.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// A display that the caller closes.
        /// </summary>
        IProgressDisplay New_ProgressDisplay();

        /// <summary>
        /// A display that runs the driver's work and closes when it is done.
        /// </summary>
        IProgressDisplay New_ProgressDisplay(IProgressDriver service, IWin32Window parent);
    }
}
