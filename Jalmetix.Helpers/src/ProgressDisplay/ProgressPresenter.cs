using System;

namespace Jalmetix.Helpers.ProgressDisplay
{
    /// <summary>
    /// Runs a driver's work on a worker thread and closes the display when the work is done.
    /// </summary>
    internal class ProgressPresenter
    {
        private IProgressDriver driver;
        private IProgressDisplay view;

        public ProgressPresenter(IProgressDriver driver, IProgressDisplay view)
        {
            this.driver = driver;
            this.view = view;
            // Subscribed before the work starts, since drivers raise the event without a null check.
            driver.ProgressCompleateEvent += view.Close;
            Threading.Factory.I.New_Thread(delegate { Run(); }).Start();
        }

        private void Run()
        {
            try
            {
                driver.Function();
            }
            catch (Exception)
            {
                // Work that fails never raises its completion, so the display is closed here.
                view.Close();
            }
        }
    }
}
