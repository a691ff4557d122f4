/*
 * Walks the Wizard control through two linked panes by clicking its own buttons. It checks which
 * pane is shown, how Back and Next change between the first and last pane, and that Done is raised
 * only from the last pane. TestPane picks its button states from whether it has neighbours.
 * FindButton looks up the wizard's buttons by control name anywhere in its tree.
 */
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Xunit;

namespace Jalmetix.Tests.Helpers
{
    [Collection("Windows Forms")]
    public class WizardTests
    {
        /// <summary>
        /// A pane that shows a label; the last pane offers Done instead of Next.
        /// </summary>
        private class TestPane : IWizardPane
        {
            public Label Display = new Label();
            public IWizardPane Next;
            public IWizardPane Previous;

            public void SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler) { }

            public StartingWizardPaneDisplay StartDisplay()
            {
                // With no previous pane Back is hidden, and with no next pane Next turns into
                // Done.
                return new StartingWizardPaneDisplay(Display,
                    Previous == null ? WizardBackNavigationButtonState.Hidden : WizardBackNavigationButtonState.Enabled,
                    Next == null ? WizardNextNavigationButtonState.EnabledAsDone : WizardNextNavigationButtonState.Enabled,
                    WizardCancelButtonState.Enabled, null);
            }

            public bool ProcessCancelRequest() { return true; }

            public IWizardPane NextWizardPane { get { return Next; } }

            public IWizardPane PreviousWizardPane { get { return Previous; } }
        }

        private static Button FindButton(Control wizard, string name)
        {
            // Searches child controls recursively; indexing [0] throws if no control has that
            // name.
            return (Button)wizard.Controls.Find(name, true)[0];
        }

        [Fact]
        public void NextAndBackMoveBetweenPanesAndTheLastNextRaisesDone()
        {
            TestPane first = new TestPane();
            TestPane second = new TestPane();
            first.Next = second;
            second.Previous = first;
            int done = 0;

            using (Form form = new Form())
            {
                Wizard wizard = new Wizard();
                wizard.Dock = DockStyle.Fill;
                form.Controls.Add(wizard);
                wizard.SubscribeWizardDoneEvent(delegate { done++; });
                wizard.Initialize(first);
                // The form is shown so that Visible reports the real state of the pane label and
                // the buttons.
                form.Show();
                Button next = FindButton(wizard, "button_next");
                Button back = FindButton(wizard, "button_back");

                Assert.True(first.Display.Visible);
                Assert.False(back.Visible);
                Assert.False(FindButton(wizard, "button_help").Visible);
                Assert.Equal("Next >", next.Text);

                next.PerformClick();
                // The pane's control sits inside a container of the wizard, hence two Parent
                // steps. The first pane's control has been taken out.
                Assert.Same(wizard, second.Display.Parent.Parent);
                Assert.Null(first.Display.Parent);
                Assert.True(back.Visible);
                Assert.Equal("Done", next.Text);

                back.PerformClick();
                Assert.Same(wizard, first.Display.Parent.Parent);
                Assert.Equal(0, done);

                // The first click moves to the last pane, and the second is that pane's Done,
                // which raises the event once.
                next.PerformClick();
                next.PerformClick();
                Assert.Equal(1, done);
                Assert.True(wizard.WizardPaneSize.Height > 0);
            }
        }
    }
}
