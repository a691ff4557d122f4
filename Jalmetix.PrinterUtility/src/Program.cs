using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility
{
	/// <summary>
	/// The start of the printer utility: its main window and presenter, made by InternalFactory.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// "-WindowsPrinterQueue &lt;queue&gt;" opens the connection of that Windows printer queue.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			IMainForm mainForm = InternalFactory.I.New_MainForm();
			InternalFactory.I.New_MainPresenter(mainForm, args);
			Application.Run(mainForm.Form);
		}
	}
}
