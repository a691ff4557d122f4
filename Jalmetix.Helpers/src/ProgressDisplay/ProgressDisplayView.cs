/*
 * Shows a fixed, modal dialog with no control box, filled by one progress bar, and accepts Close
 * from any thread at any time. Close and OnLoad share two flags under one lock. A Close that comes
 * before the form has loaded only records the request, and OnLoad then posts the close itself. A
 * Close after loading posts it to the form's thread through BeginInvoke. Show blocks in ShowDialog
 * and clears both flags once it returns, so the same dialog can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.Helpers.ProgressDisplay
{
    /// <summary>
    /// A modal dialog holding one progress bar.
    /// </summary>
    internal class ProgressDisplayView : Form, IProgressDisplay
    {
        private ProgressBar progressBar = new ProgressBar();
        private IWin32Window parent;
        private object sync = new object();
        private bool loaded;
        private bool closeRequested;

        public ProgressDisplayView() : this(null)
        {
        }

        public ProgressDisplayView(IWin32Window parent)
        {
            this.parent = parent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(8);
            progressBar.Dock = DockStyle.Fill;
            Controls.Add(progressBar);
        }

        string IProgressDisplay.Title { set { Text = value; } }

        Size IProgressDisplay.Size { set { Size = value; } }

        ProgressBarStyle IProgressDisplay.Style { set { progressBar.Style = value; } }

        int IProgressDisplay.MarqueeAnimationSpeed { set { progressBar.MarqueeAnimationSpeed = value; } }

        void IProgressDisplay.Show()
        {
            ((IProgressDisplay)this).Show(parent);
        }

        void IProgressDisplay.Show(IWin32Window owner)
        {
            ShowDialog(owner);
            // Ready for the next Show (Load comes again with it), whose Close may come first.
            lock (sync)
            {
                loaded = closeRequested = false;
            }
        }

        void IProgressDisplay.Close()
        {
            lock (sync)
            {
                // A close that comes before the dialog is loaded is done by OnLoad.
                if (closeRequested || !loaded)
                {
                    closeRequested = true;
                    return;
                }
                closeRequested = true;
            }
            // Posted rather than called, because Close may run on a worker thread; loaded ensures
            // the window handle that BeginInvoke needs already exists.
            BeginInvoke(new MethodInvoker(Close));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lock (sync)
            {
                loaded = true;
                if (closeRequested)
                {
                    // Posted rather than closed directly, so the close runs only after Load has
                    // finished.
                    BeginInvoke(new MethodInvoker(Close));
                }
            }
        }
    }
}
