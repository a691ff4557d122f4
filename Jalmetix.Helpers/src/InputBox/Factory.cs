using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.Helpers.InputBox
{
    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IInputBoxProvider IFactory.New_InputBoxProvider()
        {
            return new InputBoxProvider();
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }

    /// <summary>
    /// Shows each input box as a small modal form.
    /// </summary>
    internal class InputBoxProvider : IInputBoxProvider
    {
        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse,
            MessageBoxButtons buttons, out string response)
        {
            return ((IInputBoxProvider)this).ShowInputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, out response, 32767);
        }

        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse,
            MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            using (InputBoxForm form = new InputBoxForm(prompt, title, defaultResponse, acceptsBlankResponse, buttons, amountOfInputCharacters))
            {
                DialogResult result = form.ShowDialog();
                response = form.Response;
                return result;
            }
        }
    }

    /// <summary>
    /// A prompt, a text box and the buttons asked for. The first button (OK, Yes, Retry or
    /// Abort) stays disabled while the text is blank, unless a blank response is accepted.
    /// </summary>
    internal class InputBoxForm : Form
    {
        private TextBox textBox = new TextBox();

        public InputBoxForm(string prompt, string title, string defaultResponse, bool acceptsBlankResponse,
            MessageBoxButtons buttons, uint amountOfInputCharacters)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 120);

            Label label = new Label();
            label.Text = prompt;
            label.SetBounds(12, 9, 336, 40);
            textBox.SetBounds(12, 52, 336, 20);
            textBox.MaxLength = (int)amountOfInputCharacters;
            textBox.Text = defaultResponse;

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.SetBounds(12, 82, 336, 32);
            Controls.AddRange(new Control[] { label, textBox, buttonPanel });

            DialogResult[] results = ButtonResults(buttons);
            Button[] buttonControls = new Button[results.Length];
            for (int i = results.Length - 1; i >= 0; i--)
            {
                buttonControls[i] = new Button();
                buttonControls[i].Text = results[i].ToString();
                buttonControls[i].DialogResult = results[i];
                buttonPanel.Controls.Add(buttonControls[i]);
            }
            AcceptButton = buttonControls[0];
            CancelButton = buttonControls[results.Length - 1];
            if (!acceptsBlankResponse)
            {
                Button accept = buttonControls[0];
                accept.Enabled = textBox.Text.Trim().Length > 0;
                textBox.TextChanged += delegate { accept.Enabled = textBox.Text.Trim().Length > 0; };
            }
        }

        /// <summary>
        /// The text in the box when the form was closed.
        /// </summary>
        public string Response
        {
            get { return textBox.Text; }
        }

        private static DialogResult[] ButtonResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }
    }
}
