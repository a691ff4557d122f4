using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Runtime.InteropServices;
using Jalmetix.UACHelper.Properties;

namespace Jalmetix.UACHelper
{
	//外部のプログラムから使えるのはINTERFACEのみ
	public interface IUACHelper
	{
		void SetDefaultComConfig(string portName, string portSettings);

		void SharePrinter(string printerName, string shareName, bool share);

		void SetButtonWithUACShield(Button elevated);

		void StartProcess(string fileName, string startPath, string arguments);
	}

	/// <summary>
	/// Jalmetix.UACHelperを使うときは、
	/// このプロジェクトを参照に設定する必要がある。
	/// </summary>
	public class UACHelper : IUACHelper
	{
		public static IUACHelper I = new UACHelper();

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		private const uint BCM_SETSHIELD = 0x160C;


		ProcessStartInfo DefaultStartInfo()
		{
			var startInfo = new ProcessStartInfo();
			startInfo.UseShellExecute = true;
			startInfo.WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// The helper is this assembly, started by its full path from the folder it is in.
			startInfo.FileName = Path.Combine(startInfo.WorkingDirectory, "DrariRio.UACHelper.exe");
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			startInfo.Verb = StartInfoVerb();
			return startInfo;
		}

		/// <summary>
		/// Blocks the caller until the helper ends. Any nonzero exit code, including a Win32 error
		/// passed back by the helper, is appended to the exception message.
		/// </summary>
		void RunUACHelper(ProcessStartInfo startInfo, string ExceptionMessage)
		{
			var process = new Process();
			process.StartInfo = startInfo;
			process.Start();
			process.WaitForExit();

			if (process.ExitCode != UACHelperExitCodes.SUCCESS)
				throw new Exception(ExceptionMessage + ": " + process.ExitCode.ToString());
		}

		/// <summary>
		/// Quotes one argument so the child's command-line parser returns the exact string.
		/// Backslashes are doubled only when they come before a quote or the closing quote. For
		/// example, C:\ becomes "C:\\", so the final quote is not escaped. A null value becomes an
		/// empty quoted argument.
		/// </summary>
		static string QuoteArgument(string value)
		{
			if (value == null) value = "";
			var sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (var ch in value)
			{
				if (ch == '\\')
				{
					backslashes++;
					continue;
				}
				if (ch == '"') sb.Append('\\', backslashes * 2 + 1);
				else sb.Append('\\', backslashes);
				sb.Append(ch);
				backslashes = 0;
			}
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		void IUACHelper.SetDefaultComConfig(string portName, string portSettings)
		{
			var startInfo = DefaultStartInfo();
			startInfo.Arguments = "SetDefaultComConfig " + QuoteArgument(portName) + " " + QuoteArgument(portSettings);
			RunUACHelper(startInfo, Resources.String_SetDefaultComSetting_Failure);
		}

		void IUACHelper.SharePrinter(string printerName, string shareName, bool share)
		{
			var startInfo = DefaultStartInfo();
			// share.ToString() gives True or False, which the helper reads back with
			// Boolean.TryParse.
			startInfo.Arguments = "SharePrinter " + QuoteArgument(printerName) + " " + QuoteArgument(shareName) + " " + share.ToString();
			RunUACHelper(startInfo, Resources.String_SharedPrinterSetting_Failure);
		}

		void IUACHelper.SetButtonWithUACShield(Button elevatedBtn)
		{
			if (elevatedBtn == null) return;
			// The shield only appears on system-styled buttons. Reading Handle creates the
			// button's window if it does not exist yet.
			elevatedBtn.FlatStyle = FlatStyle.System;
			SendMessage(new HandleRef(elevatedBtn, elevatedBtn.Handle), BCM_SETSHIELD, new IntPtr(0), new IntPtr(1));
		}

		/// <summary>
		/// On major version 6 or later, runas always requests elevation. On older systems it is
		/// used only for non-administrators, and an empty verb starts the process normally.
		/// </summary>
		static string StartInfoVerb()
		{
			if (IsUACEnabledOS()) return "runas";
			if (!IsAdmin()) return "runas";
			return "";
		}

		public static bool IsUACEnabledOS()
		{
			var majorVersion = Environment.OSVersion.Version.Major;
			return majorVersion >= 6;
		}

		public static bool IsAdmin()
		{
			var id = WindowsIdentity.GetCurrent();
			var p = new WindowsPrincipal(id);
			return p.IsInRole(WindowsBuiltInRole.Administrator);
		}

		void IUACHelper.StartProcess(string fileName, string startPath, string arguments)
		{
			var startInfo = new ProcessStartInfo(
					Path.Combine(startPath, fileName),
					arguments);
			startInfo.Verb = "runas";
			var process = new Process();
			process.StartInfo = startInfo;
			// Does not wait for the process, so only a failed start raises here and the exit code
			// is never checked.
			var success = process.Start();
			if (!success)
				throw new Exception(Resources.String_StartProcess_Failure);
		}
	}
}
