using System.Drawing;
using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// Implements the IPrimaryView that acts as the primary form of this Plugin.
    /// </summary>
    public partial class PrimaryView : UserControl, IPrimaryView
    {
        // Implement the IPrimaryView events
        private event RunTestPrintRequestedEventHandler runTestPrintEvent;
        /// <summary>
        /// The events are implemented explicitly, so callers can only subscribe through
        /// IPrimaryView.
        /// </summary>
        event RunTestPrintRequestedEventHandler IPrimaryView.RunTestPrintEvent
        {
            add { this.runTestPrintEvent += value; }
            remove { this.runTestPrintEvent -= value; }
        }
        private event TestClassSelectedEventHandler testClassSelectedEvent;
        event TestClassSelectedEventHandler IPrimaryView.TestClassSelectedEvent
        {
            add { this.testClassSelectedEvent += value; }
            remove { this.testClassSelectedEvent -= value; }
        }
        private event TestSelectedEventHandler testSelectedEvent;
        event TestSelectedEventHandler IPrimaryView.TestSelectedEvent
        {
            add { this.testSelectedEvent += value; }
            remove { this.testSelectedEvent -= value; }
        }
        private event PrintFromFileRequestedEventHandler printFromFileEvent;
        event PrintFromFileRequestedEventHandler IPrimaryView.PrintFromFileEvent
        {
            add { this.printFromFileEvent += value; }
            remove { this.printFromFileEvent -= value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PrimaryView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Called when [run test print button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void button_RunTestPrint_Click(object sender, EventArgs e)
        {
            // Only a child node is a runnable test. A root node is a test class, so it is skipped.
            // The event receives the class key first and the test key second.
            if ((this.treeView_TestNames.SelectedNode != null) && (this.treeView_TestNames.SelectedNode.Parent != null))
            {
                this.runTestPrintEvent(this.treeView_TestNames.SelectedNode.Parent.Name, this.treeView_TestNames.SelectedNode.Name);
            }
        }

        /// <summary>
        /// Called when [tree view print function names after select].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
        private void treeView_TestPrintFnNames_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Root nodes are test classes and raise the class event with their own key. Child
            // nodes raise the test event with their parent's key and their own.
            if (this.treeView_TestNames.SelectedNode.Parent == null) { this.testClassSelectedEvent(this.treeView_TestNames.SelectedNode.Name); }
            else { this.testSelectedEvent(this.treeView_TestNames.SelectedNode.Parent.Name, this.treeView_TestNames.SelectedNode.Name); }
        }

        private ImageList myList = new ImageList();
        #region IPrimaryView Members

        /// <summary>
        /// Operation that displays a test in the main content window.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="description">The description.</param>
        /// <param name="isRunButtonVisible">if set to <c>true</c> [is run button visible].</param>
        void IPrimaryView.DisplayTest(string title, string description, bool isRunButtonVisible)
        {
            this.label_Title.Text = title;
            this.textBox_Description.Text = description;
            // This only hides the button. The click handler still checks that a test node is
            // selected.
            this.button_RunTest.Visible = isRunButtonVisible;
        }

        /// <summary>
        /// Adds a test class to the treeview control.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        void IPrimaryView.AddTestClass(string className)
        {
            // The class name is both the node key and its text. AddTest finds the class by this
            // key, so a class must be added before any of its tests.
            this.treeView_TestNames.Nodes.Add(className, className);
        }

        /// <summary>
        /// Adds a test below its test class in the treeview control.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        void IPrimaryView.AddTest(string className, string testName)
        {
            // Add the test and display it in the treeview control.
            TreeNode newNode = this.treeView_TestNames.Nodes[className].Nodes.Add(testName, testName);
            // The parent is expanded so each new test is visible without the user opening its
            // class.
            newNode.Parent.Expand();
        }

        /// <summary>
        /// Gets the view control itself.
        /// </summary>
        Control IPrimaryView.View
        {
            get { return this; }
        }

        /// <summary>
        /// Helper function to display messages in MessageBoxes (so they look standard)
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        DialogResult IPrimaryView.ShowMessage(IWin32Window parent, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(parent, message, caption, buttons, icon);
        }

        #endregion
        private void panel1_Resize(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            // The text is measured wrapped to the text box width, so the result is the height the
            // wrapped description needs.
            SizeF textBoxSize = g.MeasureString(this.textBox_Description.Text, this.textBox_Description.Font, this.textBox_Description.Size.Width);
            g.Dispose();
            // The vertical scroll bar is shown only when the wrapped text is taller than the
            // visible client area.
            if (this.textBox_Description.ClientSize.Height < textBoxSize.Height)
            {
                this.textBox_Description.ScrollBars = ScrollBars.Vertical;
            }
            else
            {
                this.textBox_Description.ScrollBars = ScrollBars.None;
            }
        }

        /// <summary>
        /// Called when [button print from file click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void button_PrintFromFile_Click(object sender, EventArgs e)
        {
            // No tree selection is needed here. Choosing the file is left to the subscriber.
            this.printFromFileEvent();

        }

        /// <summary>
        /// Handles the DoubleClick event of the treeView_TestNames control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void treeView_TestNames_DoubleClick(object sender, EventArgs e)
        {
            // A left-button double-click on a test node runs it the same way as the run button. If
            // the event carries no mouse data, the button check is skipped.
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null)
            {
                // A double-click on a class node runs nothing.
                if (me.Button == System.Windows.Forms.MouseButtons.Left && (this.treeView_TestNames.SelectedNode != null) && (this.treeView_TestNames.SelectedNode.Parent != null))
                {
                    this.runTestPrintEvent(this.treeView_TestNames.SelectedNode.Parent.Name, this.treeView_TestNames.SelectedNode.Name);
                }
            }
            else if ((this.treeView_TestNames.SelectedNode != null) && (this.treeView_TestNames.SelectedNode.Parent != null))
            {
                this.runTestPrintEvent(this.treeView_TestNames.SelectedNode.Parent.Name, this.treeView_TestNames.SelectedNode.Name);
            }
        }
    }
}
