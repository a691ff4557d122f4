using System;
using System.Windows.Forms;
using Jalmetix.Helpers.Printing;

namespace Jalmetix.UACHelper
{
	class UACHelperExitCodes
	{
		public const int SUCCESS = 0;
		public const int FAILURE = -1;
	}

	class Program
	{
		/// <summary>
		/// WindowsネットワークはComPortを設定できなかったので、設定を支援するプログラムが必要！だから作ったよ
		/// </summary>
		/// <param name="args">
		/// このプログラムの引数
		/// 
		/// 【例】
		/// SetDefaultComConfig <param name="Port name"/> <param name="Port Settings"/>
		///		BaudRate,Parity,DataBits,Stopbits,Timeout,ByteSize,DtrEnable
		///								{ [9600],   {[N]/O/E},  [8],   {[1]/2/1.5} ,[500]   [8],   [1]}
		///		
		/// 最後のDTREnableは、基本的なポートプログラミング
		/// Visual C# 2010 Recipes (386.基本的なポートプログラミング)を参照
		/// </param>
		static void Main(string[] args)
		{
			var toolbox = Factory.I.New_WindowsPrintingToolbox();

			// Failure is the default so an unrecognised command or an early return reports
			// failure.
			Environment.ExitCode = UACHelperExitCodes.FAILURE;

			if (args.Length == 0)
			{
				Environment.ExitCode = UACHelperExitCodes.FAILURE;
				return;
			}
			// Command names are matched without regard to case.
			if (String.Compare(args[0], "SetDefaultComConfig", true) == 0)
			{
				// A missing port name or settings argument throws before any exit code is set to
				// success.
				string portName = args[1];
				string portSettings = args[2];

				Environment.ExitCode = UACHelperExitCodes.SUCCESS;

				try
				{
					toolbox.SetDefaultComConfig(portName, portSettings);
				}
				catch (Exception)
				{
					// The caller sees the last Win32 error as the exit code, or the failure code
					// when the error is zero, which the caller would read as success.
					Environment.ExitCode = System.Runtime.InteropServices.Marshal.GetLastWin32Error() is int error && error != UACHelperExitCodes.SUCCESS ? error : UACHelperExitCodes.FAILURE;
				}
			}
			else if (String.Compare(args[0], "SharePrinter", true) == 0)
			{
				string printerName = args[1];
				string shareName = args[2];
				// A missing share flag throws; a flag that is not True or False means do not
				// share.
				if (!Boolean.TryParse(args[3], out var share)) share = false;


				Environment.ExitCode = UACHelperExitCodes.SUCCESS;

				try
				{
					toolbox.SharePrinter(printerName, shareName, share);
				}
				catch (Exception)
				{
					Environment.ExitCode = System.Runtime.InteropServices.Marshal.GetLastWin32Error() is int error && error != UACHelperExitCodes.SUCCESS ? error : UACHelperExitCodes.FAILURE;
				}
			}
			else
			{
				Environment.ExitCode = UACHelperExitCodes.FAILURE;
			}
		}
	}
}
