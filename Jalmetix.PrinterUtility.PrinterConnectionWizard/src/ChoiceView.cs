/*
 * Shows a prompt docked above a list of names and reports the name the user picks as a string. The
 * model, emulation, interface-type and parallel-port panes each use an instance through their own
 * interface. A pane fills the list with ListChoices, marks the connection's current value with
 * SelectChoice, and gets picks through the handler it subscribed. Both fill calls set a flag, so
 * list changes they cause themselves raise nothing.
 */
using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// A prompt above a list of names; selecting one raises the event of the pane that shows it.
    /// </summary>
    internal class ChoiceView : UserControl, IPrinterModelView, IPrinterEmulationView, IInterfaceTypeView, IParallelPortView
    {
        private Label label_prompt = new Label();
        private ListBox listBox_choices = new ListBox();
        /// <summary>
        /// True while ListChoices or SelectChoice changes the list. SelectedIndexChanged raised by
        /// Clear, AddRange or setting SelectedIndex during that time is not reported as the user's
        /// choice.
        /// </summary>
        private bool selecting = false;
        private event PrinterModelSelectedEventHandler choiceSelected;

        public ChoiceView(string prompt)
        {
            label_prompt.Text = prompt;
            label_prompt.Dock = DockStyle.Top;
            label_prompt.Height = 30;
            listBox_choices.Name = "listBox_choices";
            listBox_choices.Dock = DockStyle.Fill;
            listBox_choices.IntegralHeight = false;
            listBox_choices.SelectedIndexChanged += listBox_choices_SelectedIndexChanged;
            // The list is added before the label because docking lays out the last-added control
            // first: the label takes the top 30 pixels, then the list fills what remains.
            Controls.Add(listBox_choices);
            Controls.Add(label_prompt);
        }

        public Control View
        {
            get { return this; }
        }

        public void ListChoices(string[] choices)
        {
            selecting = true;
            listBox_choices.Items.Clear();
            listBox_choices.Items.AddRange(choices);
            selecting = false;
        }

        public void SelectChoice(string choice)
        {
            selecting = true;
            // A null choice, or one not in the list, gives index -1, which clears the selection.
            listBox_choices.SelectedIndex = choice == null ? -1 : listBox_choices.Items.IndexOf(choice);
            selecting = false;
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        public void SubscribePrinterModelSelectedEvent(PrinterModelSelectedEventHandler handler)
        {
            choiceSelected += handler;
        }

        /// <summary>
        /// Each subscribe method wraps its handler in the one delegate type of choiceSelected, so
        /// every subscriber gets the picked name as a string.
        /// </summary>
        public void SubscribePrinterEmulationSelectedEvent(PrinterEmulationSelectedEventHandler handler)
        {
            choiceSelected += new PrinterModelSelectedEventHandler(handler);
        }

        public void SubscribeInterfaceTypeSelectedEvent(InterfaceTypeSelectedEventHandler handler)
        {
            choiceSelected += new PrinterModelSelectedEventHandler(handler);
        }

        public void SubscribeParallelPortConfiguredEvent(ParallelPortConfiguredEventHandler handler)
        {
            choiceSelected += new PrinterModelSelectedEventHandler(handler);
        }

        private void listBox_choices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null SelectedItem, as when the selection is cleared, raises nothing.
            if (!selecting && listBox_choices.SelectedItem != null && choiceSelected != null)
            {
                choiceSelected((string)listBox_choices.SelectedItem);
            }
        }
    }
}
