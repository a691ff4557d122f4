/*
 * Drives the progress dialog from several threads. Show must run the driver's work and return once
 * the driver signals completion. Show must also return after Close, whether Close was called
 * before Show or while it runs. Each call to Show waits for a Close of its own.
 */
using System.Windows.Forms;
using Jalmetix.Helpers.ProgressDisplay;
using Xunit;

namespace Jalmetix.Tests.Helpers
{
    // Forms of tests that run at the same time on other threads upset Mono's X11 driver.
    [Collection("Windows Forms")]
    public class ProgressDisplayTests
    {
        /// <summary>
        /// A minimal driver: its work sets Ran and at once raises the completion event the display
        /// subscribed to, and value events are dropped.
        /// </summary>
        private class Driver : IProgressDriver
        {
            public bool Ran;
            private ProgressCompleateEventHandler completed;

            public ProgressHandler Function
            {
                // Invoking completed requires the display to have subscribed before it runs
                // Function.
                get { return delegate { Ran = true; completed.Invoke(); }; }
            }

            public event ProgressCompleateEventHandler ProgressCompleateEvent
            {
                add { completed += value; }
                remove { completed -= value; }
            }

            public event ProgressEnterValueEventHandler ProgressEnterValueEvent { add { } remove { } }
        }

        [Fact]
        public void ShowReturnsOnceTheDriversWorkIsDone()
        {
            Driver driver = new Driver();
            IProgressDisplay display = Factory.I.New_ProgressDisplay(driver, null);
            display.Style = ProgressBarStyle.Marquee;
            display.Show();
            // Ran can only be true here if Show returned after the driver's work ran.
            Assert.True(driver.Ran);
        }

        [Fact]
        public void CloseFromAnotherThreadBeforeShowEndsTheDialog()
        {
            IProgressDisplay display = Factory.I.New_ProgressDisplay();
            System.Threading.Thread closer = new System.Threading.Thread(display.Close);
            closer.Start();
            closer.Join();
            // Show would block here if the earlier Close had been lost.
            display.Show(null);
        }

        [Fact]
        public void ASecondShowWaitsForItsOwnClose()
        {
            IProgressDisplay display = Factory.I.New_ProgressDisplay();
            for (int i = 0; i < 2; i++)
            {
                bool closed = false;
                System.Threading.Thread closer = new System.Threading.Thread(() => { System.Threading.Thread.Sleep(500); closed = true; display.Close(); });
                closer.Start();
                display.Show(null);
                // closed is set before Close is called, so true here shows that Show waited for
                // this round's Close and did not return on the previous one.
                Assert.True(closed);
            }
        }
    }
}
