using System.Windows.Forms;

namespace Jalmetix.Helpers.OpenFileDialog
{
    /// <summary>
    /// A dialog in which the user picks a file to open.
    /// </summary>
    public interface IOpenFileDialog
    {
        string Title { set; }
        string Filter { set; }
        string FileName { get; }
        DialogResult ShowDialog(IWin32Window owner);
    }

    /// <summary>
    /// Factory to produce IOpenFileDialog objects.
    /// </summary>
    public interface IFactory
    {
        IOpenFileDialog New_OpenFileDialog();
    }

    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IOpenFileDialog IFactory.New_OpenFileDialog()
        {
            return new OpenFileDialogProvider();
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }

    /// <summary>
    /// The IOpenFileDialog over the Windows Forms OpenFileDialog.
    /// </summary>
    internal class OpenFileDialogProvider : IOpenFileDialog
    {
        private System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

        string IOpenFileDialog.Title { set { dialog.Title = value; } }

        string IOpenFileDialog.Filter { set { dialog.Filter = value; } }

        string IOpenFileDialog.FileName { get { return dialog.FileName; } }

        DialogResult IOpenFileDialog.ShowDialog(IWin32Window owner)
        {
            return dialog.ShowDialog(owner);
        }
    }
}
