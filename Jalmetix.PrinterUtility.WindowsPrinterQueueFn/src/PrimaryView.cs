using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// The plug-in's display: holds the printer list or the install-driver panel, and reports the
    /// first time it is shown.
    /// </summary>
    internal class PrimaryView : UserControl, IPrimaryView
    {
        public event FirstTimeEnteringFnEventHandler firstTimeEnteringEvent;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            firstTimeEnteringEvent();
        }

        void IPrimaryView.SetDisplay(Control display)
        {
            if (Controls.Contains(display))
            {
                return;
            }
            Controls.Clear();
            display.Dock = DockStyle.Fill;
            Controls.Add(display);
        }

        Control IPrimaryView.View
        {
            get { return this; }
        }
    }
}
