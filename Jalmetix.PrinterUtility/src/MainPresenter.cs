/*
 * Drives the main window of a printer utility. It keeps a list of printer connections, picks one
 * as active, and reacts to events raised by the form: load, create, change through a wizard, save,
 * rename or delete a connection, show help, or run a connection check. Stored connections are read
 * when the presenter is built, but an active connection is chosen only once the form reports it
 * has loaded, optionally from a Windows printer queue named on the command line. After the active
 * connection changes, handlers usually refresh the menu and the connection details, then reload
 * the utility functions for that connection and list them for selection. The connection check
 * opens a port, sends a firmware query, waits up to five seconds for a framed reply, parses model
 * and version, then sends a sample print chosen by emulation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility
{
	internal class MainPresenter
	{
		#region Members
		/// <summary>
		/// View that raises every user request handled here and receives all display calls; set
		/// once in Initialize.
		/// </summary>
		private IMainForm mainForm = null;
		private Jalmetix.Helpers.Registry.IRegistryPlumber registryPlumber = null;
		private Jalmetix.Helpers.MsgBox.IMsgBoxProvider msgBoxProvider = null;
		private Jalmetix.Helpers.InputBox.IInputBoxProvider inputBoxProvider = null;
		/// <summary>
		/// Every connection known to the session, stored ones first. DisplayConnectionInformation
		/// lists their names in this order.
		/// </summary>
		private List<IManagedPrinterConnection> printerConnections = null;
		/// <summary>
		/// Connection that all handlers act on. Most handlers read its members without a null
		/// check, so once WhenMainWindowLoaded has run it is expected to stay set.
		/// </summary>
		private IManagedPrinterConnection activePrinterConnection = null;
		/// <summary>
		/// Set by DisplayPrinterConnectionWizard. It is true only when the wizard was opened for a
		/// brand-new connection, so a cancel removes that entry instead of rolling it back.
		/// </summary>
		private bool destroyActiveConnectionIfCanceled = false;
		private string applicationDirectoryPath = null;
		private string[] commandLineArguments = null;
		/// <summary>
		/// Printer queue name taken from the command line; kept so a failure warning can name it
		/// later.
		/// </summary>
		private string commandLinePrinterName = null;
		private IPrinterUtilityFnCollector printerUtilityFnCollector = null;
		/// <summary>
		/// Utility functions loaded for the active connection. Handlers replace it with an empty
		/// array whenever the connection is about to change, so stale entries are not offered.
		/// </summary>
		private IPrinterUtilityFn[] printerUtilityFns = null;
		/// <summary>
		/// Set when a new-connection wizard opens. WhenPrinterConnectionWizardDone clears it after
		/// a changed connection is handled, which may show driver-install advice.
		/// </summary>
		private bool newConnection = false;
		#endregion

		#region Constructors
		/// <summary>
		/// Variant with no command-line input; the empty array makes the argument scan in
		/// WhenMainWindowLoaded skip straight to normal startup.
		/// </summary>
		public MainPresenter(IMainForm _mainform)
		{
			Initialize(_mainform, new string[]{} );
		}

		public MainPresenter(IMainForm _mainform, string[] _commandLineArguments)
		{
			Initialize(_mainform, _commandLineArguments);
		}

		/// <summary>
		/// Subscribes all form events first, then creates helpers and loads stored connections. No
		/// handler runs here; the active connection stays null until WhenMainWindowLoaded picks
		/// one, so any handler that reads it relies on that event having fired first.
		/// </summary>
		private void Initialize(IMainForm _mainform, string[] _commandLineArguments)
		{
			this.mainForm = _mainform;
			this.commandLineArguments = _commandLineArguments;
			this.mainForm.SubscribeLoadConnectionRequestedEvent(WhenLoadConnectionRequested);
			this.mainForm.SubscribeChangeConnectionRequestedEvent(WhenChangeConnectionRequested);
			this.mainForm.SubscribeSaveConnectionRequestedEvent(WhenSaveConnectionRequested);
			this.mainForm.SubscribeRenameConnectionRequestedEvent(WhenRenameConnectionRequested);
			this.mainForm.SubscribeDeleteConnectionRequestedEvent(WhenDeleteConnectionRequested);
			this.mainForm.SubscribeNewConnectionRequestedEvent(WhenNewConnectionRequested);
			this.mainForm.SubscribeCheckConnectionRequestedEvent(WhenCheckConnectionRequested);
			this.mainForm.SubscribeHelpRequestedEvent(WhenHelpRequested);
			this.mainForm.SubscribeReturnToDashboardRequestedEvent(WhenReturnToDashboardRequested);
			this.mainForm.SubscribeChangeTSP650IILogoStoreModeEvent(WhenChangeTSP650IILogoStoreModeRequested);
			this.mainForm.SubscribeMainWindowLoadedRequestedEvent(WhenMainWindowLoaded);

			this.registryPlumber = Jalmetix.Helpers.Registry.Factory.I.New_RegistryPlumber();
			this.msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
			this.inputBoxProvider = Jalmetix.Helpers.InputBox.Factory.I.New_InputBoxProvider();
			this.printerConnections = new List<IManagedPrinterConnection>();
			// Directory containing the executable. It is the root for utility-function discovery
			// and help folders, and the working directory when a help file is opened.
			this.applicationDirectoryPath = System.IO.Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName;
			this.printerUtilityFnCollector = InternalFactory.I.New_PrinterUtilityFnCollector();
			// Starts empty so help and selection code can iterate it before anything is loaded.
			this.printerUtilityFns = new IPrinterUtilityFn[]{};
			//Load stored connections
			this.printerConnections.AddRange(PrinterConnection.TryGetStoredConnections(this.mainForm));
		}
		#endregion

		#region MainForm Event Handlers
		/// <summary>
		/// Picks the starting active connection. A "-WindowsPrinterQueue NAME" pair on the command
		/// line wins. Otherwise it takes the last active stored connection, then the first stored
		/// one. With no stored connections, it creates a new one and opens it in a wizard that
		/// cannot be canceled.
		/// </summary>
		private void WhenMainWindowLoaded()
		{
			// communication with windowsprinterqueue is not established until WhenMainWindowLoaded() is called.
			bool windowsPrinterQueueConnectionErrored = false;

			#region check command line argument
			// At least two arguments are needed for the flag plus its value.
			if(this.commandLineArguments.Length > 1)
			{
				for(int i=0; i < this.commandLineArguments.Length; i++)
				{
					// Example: args {"-WindowsPrinterQueue", "Front"} match at i = 0 and read
					// "Front" as the queue name. A flag in the last position is skipped by the
					// length check.
					if( (this.commandLineArguments[i] == "-WindowsPrinterQueue") &&
						(this.commandLineArguments.Length > (i+1)) )	
					{
						// Any exception here marks the queue as failed, and the loop keeps
						// scanning later arguments. If no later pair succeeds, normal startup runs
						// and then warns with the queue name.
						try
						{
							this.commandLinePrinterName = this.commandLineArguments[i+1];
							Jalmetix.Helpers.Printing.IWindowsPrintingToolbox windowsPrintingToolBox = Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
							this.activePrinterConnection = InternalFactory.I.New_PrinterConnection(windowsPrintingToolBox.GetPrinter(this.commandLinePrinterName) , this.mainForm);
		
							// search for connection that has same interfaceType and portname.
							// if found, just use that entry. keep printerConnections consistent.
							bool connectionFound = false;
							// Reusing the stored entry avoids listing a second entry for the same
							// printer.
							foreach(IManagedPrinterConnection connection in this.printerConnections)
							{
								if (PrinterConnection.PrinterConnectionCompare(connection, this.activePrinterConnection))
								{
									this.activePrinterConnection = connection;
									connectionFound = true;
									break;
								}
							}
							// if connection not found, add new connection
							if (!connectionFound)
							{
								// New entry: it is listed and shown, its functions are loaded,
								// then it goes through WhenSaveConnectionRequested, which offers
								// the queue name as the default if it has to prompt.
								this.printerConnections.Add(this.activePrinterConnection);
								this.DisplayConnectionInformation();
								this.LoadUtilityFns(GetExcludeDllName());
								this.DisplayUtilityFnSelection();
								WhenSaveConnectionRequested(this.commandLinePrinterName);
							}
							// if found, just load the printerfn with the connection
							else
							{
								this.DisplayConnectionInformation();
								this.LoadUtilityFns(GetExcludeDllName());
								this.DisplayUtilityFnSelection();
							}
						}
						catch
						{
							windowsPrinterQueueConnectionErrored = true;
							continue;
						}
						// if command line arguments are specified, skip rest of the initialize logic
						return;
					}
				}
			}
			#endregion

			// Normal startup path, also reached when the command-line queue could not be used.
			if (this.printerConnections.Count > 0)
			{
				#region Set active connection to the last active one if exists
				// The name match is exact and case-sensitive. If nothing matches, the fallback
				// below takes the first entry and records it as the last active one.
				string lastActiveConnectionName = PrinterConnection.TryGetLastActiveConnectionName();
				foreach(IManagedPrinterConnection connection in this.printerConnections)
				{
					if(connection.Name == lastActiveConnectionName)
					{
						this.activePrinterConnection = connection;
						break;
					}
				}
				#endregion

				if (this.activePrinterConnection == null)
				{
					// Could not load the last active connection, just load whatever's first in the list.
					this.activePrinterConnection = this.printerConnections[0];
					this.activePrinterConnection.TryRegisterAsActiveConnection();
				}
				DisplayManubarItems();
				DisplayConnectionInformation();
				this.LoadUtilityFns(GetExcludeDllName());
				DisplayUtilityFnSelection();

				// Shown after the fallback connection is on screen; the format string receives the
				// queue name from the command line.
				if(windowsPrinterQueueConnectionErrored)
				{
					this.msgBoxProvider.Show(string.Format(Properties.Resources.String_WindowsPrinterQueue_ConnectionNotEstablished_AnotherLoaded, this.commandLinePrinterName), Properties.Resources.String_MessageBoxCaption_Failure, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
			else
			{
				// No stored connections: create one, list it, show the menu without the optional
				// item, and open the wizard with cancellation disallowed and no destroy-on-cancel.
				this.newConnection = true;
				// Create a new connection and put it in a wizard
				this.activePrinterConnection = InternalFactory.I.New_PrinterConnection(this.mainForm);
				this.printerConnections.Add(this.activePrinterConnection);
				this.mainForm.DisplayManubarItems(false);
				DisplayConnectionInformation();
				DisplayPrinterConnectionWizard(false, false);

				if(windowsPrinterQueueConnectionErrored)
				{
					this.msgBoxProvider.Show(string.Format(Properties.Resources.String_WindowsPrinterQueue_ConnectionNotEstablished_CreateNewConnection, this.commandLinePrinterName), Properties.Resources.String_MessageBoxCaption_Failure, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Switches to the connection whose name exactly equals name; an unknown name changes
		/// nothing. Only named connections are recorded as last active.
		/// </summary>
		private void WhenLoadConnectionRequested(string name)
		{
			// nothing to do if the specified connection is already active.
			if( this.activePrinterConnection.Name == name ) return;

			foreach (IManagedPrinterConnection connection in this.printerConnections)
			{
				if (connection.Name == name)
				{
					this.activePrinterConnection = connection;
					if (activePrinterConnection.IsNamed)
					{
						this.activePrinterConnection.TryRegisterAsActiveConnection();
					}
					DisplayManubarItems();
					DisplayConnectionInformation();
					this.LoadUtilityFns(GetExcludeDllName());
					DisplayUtilityFnSelection();
					return;
				}
			}
		}

		/// <summary>
		/// Opens the wizard on the current connection. destroyActiveConnectionIfCanceled is false
		/// for this call, so a cancel rolls the settings back instead of removing the entry.
		/// </summary>
		private void WhenChangeConnectionRequested()
		{
			this.printerUtilityFns = new IPrinterUtilityFn[]{}; // we want to make sure no one has references to these printerUtilityFns
			this.mainForm.DisplayManubarItems(false);
			this.activePrinterConnection.SetRollbackPoint();
			DisplayPrinterConnectionWizard(true, false);
		}

		/// <summary>
		/// Save command from the form; the default name is built from model and port by
		/// GetDefaultName.
		/// </summary>
		private void WhenSaveConnectionRequested()
		{
			WhenSaveConnectionRequested(GetDefaultName());
		}

		/// <summary>
		/// An unnamed connection is prompted for a name and saved under it, then recorded as last
		/// active, and the list is refreshed so the new name shows. A named one is saved in place.
		/// On a save failure the user is told, and the save control stays visible.
		/// </summary>
		private void WhenSaveConnectionRequested(string defaultName)
		{
			if (!activePrinterConnection.IsNamed)
			{
				string newName = null;
				DialogResult decision = PromptForValidConnectionName(MessageBoxButtons.OKCancel, defaultName, out newName);
				// Cancel also comes back when the name was rejected, after the user has been shown
				// why.
				if (decision == DialogResult.Cancel) return;

				try
				{
					this.activePrinterConnection.Save(newName);
					this.mainForm.HideSaveConnectionControl();
				}
				catch
				{
					this.msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
						Properties.Resources.String_MessageBoxCaption_Failure,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					return;
				}
				this.activePrinterConnection.TryRegisterAsActiveConnection();

				DisplayConnectionInformation();
                }

			else
			{
				try
				{
					this.activePrinterConnection.Save();
					this.mainForm.HideSaveConnectionControl();
				}
				catch
				{
					this.msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
						Properties.Resources.String_MessageBoxCaption_Failure,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// An unnamed connection goes through the save path instead, since there is no stored name
		/// to rename.
		/// </summary>
		private void WhenRenameConnectionRequested()
		{
			if (!activePrinterConnection.IsNamed)
			{
				// Connection was never saved to begin with, prompt user to save.
				WhenSaveConnectionRequested();
			}
			else
			{
				string currentName = this.activePrinterConnection.Name;
				string newName = null;
				// The prompt starts with the current name. The duplicate check includes this
				// connection, so entering the same name in any letter case is rejected.
				DialogResult decision = PromptForValidConnectionName(MessageBoxButtons.OKCancel, currentName, out newName);
				if (decision == DialogResult.Cancel) return;

				try
				{
					this.activePrinterConnection.Rename(newName);
				}
				catch
				{
					this.msgBoxProvider.Show(Properties.Resources.String_ConnectionNotRenamed_TryAgain,
						Properties.Resources.String_MessageBoxCaption_Failure,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					return;
				}
				this.activePrinterConnection.TryRegisterAsActiveConnection();

				DisplayConnectionInformation();
			}
		}

		/// <summary>
		/// Asks for confirmation and removes the active connection. The first remaining connection
		/// then becomes active; if none remain, a new one is started in a wizard that cannot be
		/// canceled.
		/// </summary>
		private void WhenDeleteConnectionRequested()
		{
			DialogResult decision = this.msgBoxProvider.Show(Properties.Resources.String_DeleteConnection_Confirmation, Properties.Resources.String_MessageBoxCaption_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (decision == DialogResult.No) return;

			// Erase from storage if the connection was ever named
			if (!this.activePrinterConnection.IsNamed)
			{
				// connection never got a name, so it was never saved.
				// just remove the connection from the list
				this.printerConnections.Remove(this.activePrinterConnection);
			}
			else
			{
				try
				{
					// If removing from storage fails, the entry stays in the list and stays
					// active.
					this.activePrinterConnection.RemoveFromStorage();
				}
				catch
				{
					this.msgBoxProvider.Show(Properties.Resources.String_ConnectionNotDeleted_TryAgain,
						Properties.Resources.String_MessageBoxCaption_Failure,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					return;
				}
				this.printerConnections.Remove(this.activePrinterConnection);
			}
			this.printerUtilityFns = new IPrinterUtilityFn[]{}; // we want to make sure no one has references to these printerUtilityFns

			//Set active connection to the first remaining connections
			if (this.printerConnections.Count > 0)
			{
				// Only a named connection is recorded as last active; an unnamed leftover is not
				// recorded.
				this.activePrinterConnection = this.printerConnections[0];
				if(this.activePrinterConnection.IsNamed)
				{
					this.activePrinterConnection.TryRegisterAsActiveConnection();
				}
				DisplayManubarItems();
				DisplayConnectionInformation();
				this.LoadUtilityFns(GetExcludeDllName());
				DisplayUtilityFnSelection();
			}
			else
			{
				this.newConnection = true;
				//No connections left, just create a new one.  Put in a wizard.
				this.activePrinterConnection = InternalFactory.I.New_PrinterConnection(this.mainForm);
				this.printerConnections.Add(this.activePrinterConnection);
				this.mainForm.DisplayManubarItems(false);
				DisplayConnectionInformation();
				DisplayPrinterConnectionWizard(false, false);
			}
		}

		/// <summary>
		/// Unlike the startup path, the wizard here allows cancel and is told to destroy the entry
		/// on cancel, so backing out removes the unsaved connection.
		/// </summary>
		private void WhenNewConnectionRequested()
		{
			this.newConnection = true;
			// Create a new connection and put it in a wizard
			this.printerUtilityFns = new IPrinterUtilityFn[]{}; // we want to make sure no one has references to these printerUtilityFns
			this.activePrinterConnection = InternalFactory.I.New_PrinterConnection(this.mainForm);
			this.printerConnections.Add(this.activePrinterConnection);
			this.mainForm.DisplayManubarItems(false);
			DisplayConnectionInformation();
			DisplayPrinterConnectionWizard(true, true);
		}

		/// <summary>
		/// Queries the firmware over a temporarily opened port and shows model and version, adding
		/// a warning when the version is below the model's required one. It then sends a sample
		/// print chosen by emulation. Port and timeout failures show an error and skip the rest;
		/// the finally block releases the port whenever one was obtained.
		/// </summary>
		private void WhenCheckConnectionRequested()
		{
			string firmwareString = string.Empty;
			System.Diagnostics.Stopwatch portTimer = new System.Diagnostics.Stopwatch();
			try
			{
				#region Receive Firmware Sequence
				// GetPort stores the opened port in the port field, which WritePort and ReadPort
				// use; it must succeed before either is called.
				if (!this.GetPort()) throw new Jalmetix.IOConnection.PortException("GetPort() API failure");
				//CommandSequence.OSend
				byte[] outBuf = new byte[]{0x1b, 0x23, 0x2a, 0x0A, 0x00};
				// WritePort loops until the whole buffer is written, or throws PortException.
				this.WritePort(outBuf);
				//CommandSequence.IReceive
				List<byte> responseBuf = new List<byte>();
				List<byte> headerPattern = null;
				int headerPatternPos = -1;
				int fotterPatternPos = -1;
				portTimer.Start();
				// Polls every 200 ms and appends whatever arrived, until a header and a later
				// footer are both in the buffer. Once five seconds have passed since the timer
				// started, a missing frame raises TimeoutException.
				while (true)
				{
					System.Threading.Thread.Sleep(200);
					byte[] inBuf = this.ReadPort();
					if( inBuf != null)
					{
						responseBuf.AddRange(inBuf);

                        // The patterns are rebuilt and the positions reset on every pass, and the
                        // whole accumulated buffer is searched again, so a frame split across
                        // reads is still found.
                        headerPattern = new List<byte>(new byte[]{0x1b, 0x23, 0x2a, 0x2c});
						List<byte> fotterPattern = new List<byte>(new byte[]{0x0A, 0x00});
                        headerPatternPos = -1;
                        fotterPatternPos = -1;
                        if(!doPatternMatch(responseBuf, headerPattern, fotterPattern, out headerPatternPos, out fotterPatternPos))
                        {
							if (portTimer.ElapsedMilliseconds < 5000)
							{
								continue;
							}
							else
							{
								// timeout!
								throw new System.TimeoutException();
                            }
						}
						else
						{
							// we got the complete response!
							break;
						}
					}
					else if (portTimer.ElapsedMilliseconds >= 5000)
					{
						throw new System.TimeoutException();
					}
                }
				// Keeps only the bytes between header and footer. Example: a header at 2 with 4
				// bytes and a footer at 15 give GetRange(6, 9).
				responseBuf = responseBuf.GetRange(headerPatternPos+headerPattern.Count, fotterPatternPos - headerPatternPos - headerPattern.Count);
				// Decoded as ASCII. The result is parsed, and shown as-is when parsing fails.
				firmwareString = System.Text.Encoding.ASCII.GetString(responseBuf.ToArray());
				#endregion
			}
			catch (Jalmetix.IOConnection.PortException ex)
			{
				this.msgBoxProvider.Show(Properties.Resources.String_CouldNotGetFirmwareVer,
					Properties.Resources.String_MessageBoxCaption_Error,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
			catch (System.TimeoutException ex)
			{
				this.msgBoxProvider.Show(Properties.Resources.String_CouldNotGetFirmwareVer,
					Properties.Resources.String_MessageBoxCaption_Error,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
			finally
			{
				// Runs on success and on both handled failures. It releases the port and clears
				// the field, so a later check opens a fresh one.
				if (port != null)
				{
					Jalmetix.IOConnection.Factory.I.ReleasePort(port);
					port = null;
				}
				if (portTimer.IsRunning)
				{
					portTimer.Stop();
				}
			}

			#region Parse Firmware version
			string printerModel =string.Empty;
			float firmwareVersion = 0f;
			// When this returns false, printerModel may still hold a matched model while
			// firmwareVersion is 0.
			bool isOutputFirmwareVersion = parseFirmwareString(firmwareString, out printerModel, out firmwareVersion);
			float requiredFirmwareVersion = 0f;
			try
			{
				requiredFirmwareVersion = GetRequiredFirmwareVersion(printerModel);
			}
			catch (System.ArgumentException ex)
			{
				//nop;
			}
			string basePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			string firmwareInfoFile = System.IO.Path.Combine(basePath, Properties.Resources.String_FirmwareInfoFileName);
			// Message for a version that could not be read, pointing to the firmware info file
			// beside the executing assembly.
			string warningMSG = Properties.Resources.String_FirmwareDependency_Warning + System.Environment.NewLine + firmwareInfoFile;
			string outputFirmware = string.Empty;
			try
			{
				if (isOutputFirmwareVersion)
				{
					outputFirmware = Properties.Resources.String_PrinterModel + " : " + printerModel
						+ System.Environment.NewLine + Properties.Resources.String_FirmwareVersion + " : " + firmwareVersion.ToString("F1");

					// Example: a TSP800II reporting 1.1 is below its required 1.2, so the
					// dependency warning and file path are appended.
					if (firmwareVersion < requiredFirmwareVersion)
					{
						outputFirmware += System.Environment.NewLine + Properties.Resources.String_FirmwareDependency_Warning + System.Environment.NewLine + firmwareInfoFile;
					}
				}
				else
				{
					outputFirmware = Properties.Resources.String_Firmware + " : " + firmwareString
						+ System.Environment.NewLine + warningMSG;
				}

				this.msgBoxProvider.Show(outputFirmware,
					Properties.Resources.String_Firmware,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			catch
			{
				outputFirmware = Properties.Resources.String_Firmware + " : " + firmwareString
						+ System.Environment.NewLine + warningMSG;

				this.msgBoxProvider.Show(outputFirmware,
					Properties.Resources.String_Firmware,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}

			#endregion

			#region Send data
			byte[] sampleData = null;
			// The sample bytes depend on the emulation; each sequence carries the same two text
			// lines wrapped in emulation-specific control bytes.
			if(this.activePrinterConnection.PrinterEmulation == PrinterEmulation.WindowsDriverInstall)
			{
				sampleData = System.Text.Encoding.ASCII.GetBytes("\n\nJalmetix T-25 Printer Utility\nConnection check print.\n" + (char)0x1B + "d3");
			}
			else if(this.activePrinterConnection.PrinterEmulation == PrinterEmulation.SeikoEpson)
			{
				sampleData = System.Text.Encoding.ASCII.GetBytes("\n\n\n\nJalmetix T-25 Printer Utility\nConnection check print.\n" + (char)0x1D + "VB" + (char)0x00);
			}
			else if(this.activePrinterConnection.PrinterEmulation == PrinterEmulation.StarMicronics)
			{
				sampleData = System.Text.Encoding.ASCII.GetBytes((char)0x1B + "C" + "\n" +(char)0x00 
					+ (char)0x1B + "D0200" + "\n" +(char)0x00
					+ (char)0x1B + "PC00;0000,0080,1,1,2,00,02" + "\n" +(char)0x00
					+ (char)0x1B + "PC01;0000,0120,1,1,2,00,02" + "\n" +(char)0x00
					+ (char)0x1B + "B*00" + "\n" +(char)0x00
					+ (char)0x1B + "RC00;Jalmetix T-25 Printer Utility" + "\n" +(char)0x00
					+ (char)0x1B + "RC01;Connection check print." + "\n" +(char)0x00
					+ (char)0x1B + "I" + "\n" +(char)0x00);
			}
			// Sent through the connection itself, not through the query port, which the finally
			// block has already released.
			this.activePrinterConnection.SendDataToPrinter(sampleData, true);
			#endregion
		}

		/// <summary>
		/// Maps a model name produced by parseFirmwareString to the lowest firmware version
		/// accepted for it. Any name without its own case label, including an empty string, gets
		/// 1.0. Example: "TUP500" gives 3.2.
		/// </summary>
		private float GetRequiredFirmwareVersion(string printerModel)
		{
			float requiredFirmwareVersion = 0.0f;

			switch (printerModel)
			{
				case "SP500":
					requiredFirmwareVersion = 4.0f;
					break;
				case "SP700":
				case "TSP700II":
					requiredFirmwareVersion = 3.0f;
					break;
				case "TUP500":
					requiredFirmwareVersion = 3.2f;
					break;			
				case "TUP900":
					requiredFirmwareVersion = 4.5f;
					break;
				case "JalmetixT_25":
				case "BSC10BR":
					requiredFirmwareVersion = 1.3f;
					break;
				case "TSP800II":
				case "FVP10":
					requiredFirmwareVersion = 1.2f;
					break;
				case "TSP650II":
				case "JalmetixT-25 LAN":
				default:
					requiredFirmwareVersion = 1.0f;
					break;
			}

			return  requiredFirmwareVersion;
		}

		/// <summary>
		/// Finds the first supported model prefix at the start of the reply, maps short aliases to
		/// full model names, then parses the text after the version marker as a float. It returns
		/// false, with a version of 0, when no prefix matches or the marker is missing.
		/// printerModel is assigned before every return.
		/// </summary>
		private bool parseFirmwareString(string firmwareString, out string printerModel, out float firmwareVersion)
		{
			// All supported printer model
			string[] supportedPrinterModel = new string[]{ "Jalmetix T-25 LAN", "S5","S7","TSP650II","TSP700II","TSP800II",
														"FVP10","TB5","TB9","Jalmetix T-25", "TSP043", "BSC10BR"} ;
			bool printerModelMatched = false;
			string matchedPrinterModel = string.Empty;
			foreach (string printerModelString in supportedPrinterModel)
			{
				if(firmwareString.StartsWith(printerModelString))
				{
					matchedPrinterModel = printerModelString;
					printerModelMatched = true;
					break;
				}
			}
			// Equate aliases
			switch (matchedPrinterModel)
			{
				case "S5":
					printerModel = "SP500";
					break;
				case "S7":
					printerModel = "SP700";
					break;
				case "TB5":
					printerModel = "TUP500";
					break;
				case "TB9":
					printerModel = "TUP900";
					break;
				default:
					// not alias
					printerModel = matchedPrinterModel;
					break;
			}
			if(! printerModelMatched)
			{
				firmwareVersion = 0.0f;
				return false;
			}
			// Retrive Firmware version number from firmwareString
			string version = string.Empty;
			// Example: "S7 2.1" has its last dot at 4, so Substring(3) yields "2.1". Only one
			// character before the dot is kept.
			if(printerModel == "SP500" || printerModel == "SP700")
			{
				// S5 and S7 series firmware version locates after last "."
				if(! firmwareString.Contains("."))
				{
					firmwareVersion = 0.0f;
					return false;
				}

				int dotPosition = firmwareString.LastIndexOf('.');
				version = firmwareString.Substring(dotPosition-1);
			}
			else
			{
				// other firmware version locates after "Ver."

				if(! firmwareString.Contains("Ver"))
				{
					firmwareVersion = 0.0f;
					return false;
				}

				 // Example: "TSP650II Ver1.0" has "Ver" at 9, so the text from 12, "1.0", is
				 // parsed. Trailing text that is neither numeric nor whitespace makes TryParse
				 // fail.
				 int verPosition = firmwareString.LastIndexOf("Ver");
				 version = firmwareString.Substring(verPosition+"Ver".Length);
			}

			// The thread culture is switched to en-US only around the parse, so a dot reads as the
			// decimal separator, and then it is restored.
			System.Globalization.CultureInfo tempCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
			bool isSuccessed = float.TryParse(version, out firmwareVersion);
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCultureInfo;
			return isSuccessed;
		}

		/// <summary>
		/// Finds the first occurrence of headerPattern, then the first footer starting after the
		/// header ends. Both positions are -1 and the result is false when either is missing, or
		/// when any input is null or empty. Example: data 1B 23 2A 2C 41 0A 00 gives header 0 and
		/// footer 5.
		/// </summary>
		private bool doPatternMatch(List<byte> data, List<byte> headerPattern, List<byte> fotterPattern, out int headerPatternPos, out int fotterPatternPos)
		{
                headerPatternPos = -1; //HeaderPatternNotFound
                fotterPatternPos = -1; //FotterPatternNotFound

                // 1. check invalid args;
                if (data == null || headerPattern == null || fotterPattern == null)
                {
                    return false;
                }

                if (data.Count == 0 || headerPattern.Count == 0 || fotterPattern.Count == 0)
                {
                    return false;
                }
			    //2-1. check header
			    if (data.Count < headerPattern.Count || data.Count < fotterPattern.Count)
			    {
				    return false;
			    }
			
			// The bound keeps GetRange inside the list: with 7 bytes and a 4-byte header, starts 0
			// to 3 are tried.
			for (int i = 0; i < data.Count - headerPattern.Count+1; i++)
			    {
				    List<byte> targetRange = data.GetRange(i, headerPattern.Count);
				    if (compareList(targetRange, headerPattern))
				    {
					    headerPatternPos = i;
					    break;
				    }
			    }
			    if (headerPatternPos == -1)
			    {
				    return false;
			    }
			
			    // 2-2. check fotter
			for (int i = headerPatternPos + headerPattern.Count; i < data.Count - fotterPattern.Count+1; i++)
			    {
				    List<byte> targetRange = data.GetRange(i, fotterPattern.Count);
				    if (compareList(targetRange, fotterPattern))
				    {
					    fotterPatternPos = i;
					    break;
				    }
			    }
			    // The header position is reset too, so callers never get a header position without
			    // a footer.
			    if (fotterPatternPos == -1)
			    {
				    headerPatternPos = -1;
				    return false;
			    }
			    return true;

		}

		/// <summary>
		/// Element-by-element equality. Lists of different lengths, or a null list, compare as
		/// unequal.
		/// </summary>
		private bool compareList(List<byte> obj1, List<byte> obj2)
		{
			if (obj1 == null)
			{
				return false;
			}

			if (obj2 == null)
			{
				return false;
			}

			if (obj1.Count != obj2.Count)
			{
				return false;
			}
			
			bool result = true;
			for (int i = 0; i < obj1.Count; i++)
			{
				if (obj1[i] != obj2[i])
				{
					result = false;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Port opened by GetPort for a connection check and shared by WritePort and ReadPort. The
		/// check's finally block releases it and sets it back to null.
		/// </summary>
		private Jalmetix.IOConnection.IPort port;
		/// <summary>
		/// Opens the active connection's port with a timeout argument of 5000. It returns false
		/// when no port is returned or the port reports offline; in the offline case the field
		/// still holds the port, so it is released afterwards.
		/// </summary>
		private bool GetPort()
		{
			port = Jalmetix.IOConnection.Factory.I.GetPort(activePrinterConnection.PortName, activePrinterConnection.PortSettings, 5000);
			if (port == null)
			{
				return false;
			}
			else
			{
				if (!port.GetOnlineStatus())
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Writes the whole buffer, continuing from the offset already written. Example: 5 bytes
		/// written as 3 then 2 end with a total of 5. A call that writes nothing throws
		/// PortException instead of retrying.
		/// </summary>
		private uint WritePort(byte[] data)
		{
			if (port == null)
			{
				throw new Jalmetix.IOConnection.PortException(string.Empty);
			}
			if (!(port.GetOnlineStatus()))
			{
				throw new Jalmetix.IOConnection.PortException(string.Empty);
			}

			uint totalBytesWritten = 0;
			while (totalBytesWritten != Convert.ToUInt32(data.Length))
			{
				uint bytesWrittenCurrentIteration = port.WritePort(data, totalBytesWritten, Convert.ToUInt32(data.Length) - totalBytesWritten);
				if (bytesWrittenCurrentIteration == 0)
				{
					throw new Jalmetix.IOConnection.PortException(string.Empty);
				}
				else
				{
					totalBytesWritten += bytesWrittenCurrentIteration;
				}
			}

			return totalBytesWritten;
		}

		/// <summary>
		/// Reads at most 32 bytes in one call. It returns null when nothing arrived, otherwise an
		/// array trimmed to the count read; 7 bytes give a 7-element array.
		/// </summary>
		private byte[] ReadPort()
		{
			if (port == null)
			{
				throw new Jalmetix.IOConnection.PortException("port is null.");
			}

			const int MaxReadDataBufferSize = 32;
			byte[] dataBuffer = new byte[MaxReadDataBufferSize];

			uint bytesReadResult = port.ReadPort(ref dataBuffer, 0, Convert.ToUInt32(MaxReadDataBufferSize));
			if (bytesReadResult == 0)
			{
				// No response
				return null;
			}
			//trim array
			Array.Resize<byte>(ref dataBuffer, (int) bytesReadResult);

			return dataBuffer;
		}

		/// <summary>
		/// Builds parallel name, version and path arrays: entry 0 is the utility itself, and
		/// entries 1 to n are the loaded functions. With two loaded functions, all three arrays
		/// have length 3.
		/// </summary>
		private void WhenHelpRequested()
		{
			string basePath = MakeHelpBasePath();

			// create the list of names for which help is available.
			string[] helpNames = new string[1 + this.printerUtilityFns.Length];
			Version[] helpVersions = new Version[1 + this.printerUtilityFns.Length];
			string[] helpPaths = new string[1 + this.printerUtilityFns.Length];
			helpNames[0] = Properties.Resources.String_PrinterUtility_HelpTitle;
			helpVersions[0] = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			// Help paths are relative to the culture folder chosen by MakeHelpBasePath.
			helpPaths[0] = basePath + "PrinterUtility" + "\\" + "index.htm";
			for (int i = 0; i < this.printerUtilityFns.Length; i++)
			{
				helpNames[1+i] = this.printerUtilityFns[i].Title;
				helpVersions[1+i] = this.printerUtilityFns[i].Version;
				helpPaths[1+i] = basePath + printerUtilityFns[i].Help;
			}
			IHelpLauncher helpLauncher = InternalFactory.I.New_HelpLauncher();
			helpLauncher.SubscribeLaunchHelpRequestedEvent(WhenLaunchHelpRequested);
			helpLauncher.Show(helpNames, helpVersions, helpPaths);
		}

		/// <summary>
		/// Opens the chosen help file with its associated application, using the executable's
		/// folder as the working directory. A missing file or a failed start shows an error
		/// instead.
		/// </summary>
		private void WhenLaunchHelpRequested(string helpFilePath)
		{
			if (!System.IO.File.Exists(helpFilePath))
			{
				this.msgBoxProvider.Show(Properties.Resources.String_HelpNotAvailable,
					Properties.Resources.String_MessageBoxCaption_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
				return;
			}
			try
			{
				// use the Open verb for all kinds of help file.
				Jalmetix.Helpers.Process.IProcessStarter processStarter = Jalmetix.Helpers.Process.Factory.I.New_ProcessStarter();
				Jalmetix.Helpers.Process.IProcess process = processStarter.DoFileVerb(helpFilePath, "open", this.applicationDirectoryPath); // there is no need to hold on to this process object because we don't need to track its lifetime.
				if(process != null) process.Dispose();
			}
			catch
			{
				this.msgBoxProvider.Show(Properties.Resources.String_HelpNotShown,
					Properties.Resources.String_MessageBoxCaption_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Leaving the wizard counts as canceling it, so a new connection is dropped or a changed
		/// one rolled back. From any other view, the dashboard is just redrawn.
		/// </summary>
		private void WhenReturnToDashboardRequested(MainFormDisplaying displaying)
		{
			if (displaying == MainFormDisplaying.PrinterConnectionWizard)
			{
				WhenPrinterConnectionWizardCanceled();
				return;
			}

			DisplayManubarItems();
			DisplayUtilityFnSelection();
		}

		/// <summary>
		/// Sets the TSP650II logo store style from the form's old-style flag, then reloads the
		/// functions so the matching logo DLL is excluded, and saves.
		/// </summary>
		private void WhenChangeTSP650IILogoStoreModeRequested()
		{
			if (this.mainForm.IsOldStyleLogoStoreType)
			{
				this.activePrinterConnection.LogoStoreStyle = LogoStoreStyle.NONE__PRINTERMODEL__TSP650II;
			}
			else
			{
				this.activePrinterConnection.LogoStoreStyle = LogoStoreStyle.T2000;
			}
			this.DisplayConnectionInformation();
			this.LoadUtilityFns(GetExcludeDllName());
			this.DisplayUtilityFnSelection();
			// Saves through the same path as the save command, which prompts for a name when the
			// connection is unnamed.
			WhenSaveConnectionRequested();
		}

			#endregion

		#region Event Handlers



		/// <summary>
		/// Backing holds the function object set in DisplayUtilityFnSelection. Its display replaces
		/// the dashboard, and the optional menu item is hidden.
		/// </summary>
		private void WhenFnSelected(IFnSelector fnSelector)
		{
			IPrinterUtilityFn printerUtilityFn = (IPrinterUtilityFn) fnSelector.Backing;
			this.mainForm.DisplayManubarItems(false);
			this.mainForm.DisplayUtilityFn(printerUtilityFn.Title, printerUtilityFn.Display);
		}

		/// <summary>
		/// Runs on wizard cancel and when leaving the wizard view. A change is rolled back to the
		/// point set when the wizard opened; a new connection is removed, and the first list entry
		/// becomes active.
		/// </summary>
		private void WhenPrinterConnectionWizardCanceled()
		{
			if (!destroyActiveConnectionIfCanceled)
			{
				// We launched the wizard to do a change.  Asked for a rollback (because user canceled)
				activePrinterConnection.Rollback();
				DisplayManubarItems();
				DisplayConnectionInformation();
				this.LoadUtilityFns(GetExcludeDllName());
				DisplayUtilityFnSelection();
			}
			else
			{
				// We launched the wizard for a brand new connection.  User canceled, don't keep the entry.
				printerConnections.Remove(activePrinterConnection);
				//set a connection as the active one
				this.activePrinterConnection = printerConnections[0];
				if(this.activePrinterConnection.IsNamed)
				{
					this.activePrinterConnection.TryRegisterAsActiveConnection();
				}
				DisplayManubarItems();
				DisplayConnectionInformation();
				this.LoadUtilityFns(GetExcludeDllName());
				DisplayUtilityFnSelection();
			}
		}

		/// <summary>
		/// Finishes the wizard. An unchanged connection just reloads its functions. A changed
		/// unnamed one is named and saved, and a changed named one is saved after confirmation;
		/// Cancel at either prompt returns with nothing redrawn. Afterwards a newly created
		/// connection may get driver-install advice.
		/// </summary>
		private void WhenPrinterConnectionWizardDone()
		{
			if (!this.activePrinterConnection.IsChanged)
			{
				// We launched a wizard to do a change.  User was okay with staying with previous settings.
				// However, WE don't really know whether the user fully utilized the power of the wizard.
				// We'll just reload the printer connection into the utilityFns anyway.  No real harm.
				this.LoadUtilityFns(GetExcludeDllName());
				DisplayManubarItems();
				DisplayUtilityFnSelection();
			}
			else
			{
				if (!this.activePrinterConnection.IsNamed)
				{
					string newName = null;
					DialogResult saveDecision = PromptForValidConnectionName(MessageBoxButtons.OKCancel, GetDefaultName(), out newName);
					switch (saveDecision)
					{
						case DialogResult.Cancel:
							// user wants to cancel the save
							// probably returned to the wizard.
							// don't proceed with anything else.
							return;
						case DialogResult.OK:
							try
							{
								this.activePrinterConnection.Save(newName);
							}
							catch
							{
								this.msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
									Properties.Resources.String_MessageBoxCaption_Failure,
									MessageBoxButtons.OK,
									MessageBoxIcon.Hand);
								return;
							}
							this.activePrinterConnection.TryRegisterAsActiveConnection();
							// finished saving.
							break;
						case DialogResult.No:
							// don't want to save the thing.  just proceed.
							break;
					}
					DisplayManubarItems();
					DisplayConnectionInformation();
					this.LoadUtilityFns(GetExcludeDllName());
					DisplayUtilityFnSelection();
				}
				else
				{
					switch (msgBoxProvider.Show(Properties.Resources.String_SaveChanges_Confirmation, Properties.Resources.String_MessageBoxCaption_Confirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
					{
						case DialogResult.Cancel:
							// user wants to cancel the save
							// probably returned to the wizard.
							// don't proceed with anything else.
							return;
						case DialogResult.OK:
							try
							{
								this.activePrinterConnection.Save();
							}
							catch
							{
								this.msgBoxProvider.Show(Properties.Resources.String_ConnectionNotSaved_TryAgain,
									Properties.Resources.String_MessageBoxCaption_Failure,
									MessageBoxButtons.OK,
									MessageBoxIcon.Hand);
								return;
							}
							// finished saving.
							break;
						default:
							// don't want to save the thing.  just proceed.
							break;
					}
					DisplayManubarItems();
					DisplayConnectionInformation();
					this.LoadUtilityFns(GetExcludeDllName());
					DisplayUtilityFnSelection();
				}

				// saved or not, a new connection gets the driver-install advice where it applies
				if (this.newConnection)
				{
					// windows-driver-install emulation, or a Jalmetix T-25 (LAN) model
					if(this.activePrinterConnection.PrinterEmulation == PrinterEmulation.WindowsDriverInstall ||
						this.activePrinterConnection.PrinterModel == PrinterModel.Jalmetix_T_25 ||
						this.activePrinterConnection.PrinterModel == PrinterModel.JalmetixT25LAN)
					{
						// Ports of six or more characters that start with USBPRN or USBVEN, in any
						// letter case, get no advice; shorter ports and all other ports do.
						if (this.activePrinterConnection.PortName.Length >= 6)
						{
							// USB connection?
							if ((this.activePrinterConnection.PortName.Substring(0,6).ToUpper() == "USBPRN") ||
								(this.activePrinterConnection.PortName.Substring(0,6).ToUpper() == "USBVEN"))
							{
								// do nothing.  USB connection.
							}
							else
							{
								// connection is not via USB and driver install was selected.
								// suggest that driver be installed.
								this.msgBoxProvider.Show(Properties.Resources.String_InstallDriverFromQueue, Properties.Resources.String_PrinterUtility,
									MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						else
						{
							// driver install was selected.  port is shorter than six chars.  has to be local port.
							// suggest that driver be installed.
							this.msgBoxProvider.Show(Properties.Resources.String_InstallDriverFromQueue, Properties.Resources.String_PrinterUtility, 
								MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					// Cleared even when no advice was shown, so the advice comes at most once per
					// new connection.
					this.newConnection = false;
				}
			}
		}

		/// <summary>
		/// Raised by the connection while the wizard edits it; keeps the shown details in step with
		/// each change.
		/// </summary>
		private void WhenPrinterConnectionChanged(PrinterUtility.PrinterUtilityFn.IPrinterConnection ignored)
		{
			DisplayConnectionInformation();
		}

		#endregion

		#region private utility
		private DialogResult PromptForValidConnectionName(MessageBoxButtons buttons, out string name)
		{
			return PromptForValidConnectionName(buttons, "", out name);
		}

		/// <summary>
		/// Shows the name prompt and checks the answer. OKCancel gives OK or Cancel; any other
		/// button set uses the return-to-wizard prompt and gives Yes, No or Cancel. A name with a
		/// backslash, a reserved name, or one equal to a listed connection name ignoring case is
		/// rejected with a message and Cancel.
		/// </summary>
		private DialogResult PromptForValidConnectionName(MessageBoxButtons buttons, string defaultName, out string name)
		{
			if (buttons == MessageBoxButtons.OKCancel)
			{
				DialogResult decision = this.inputBoxProvider.ShowInputBox(Properties.Resources.String_ConnectionName_Prompt, Properties.Resources.String_PrinterUtility, defaultName, false, buttons, out name);
				if (decision == DialogResult.Cancel)
				{
					return DialogResult.Cancel; // user wants to cancel out.  that's okay.
				}
			}
			else
			{
				DialogResult decision = this.inputBoxProvider.ShowInputBox(Properties.Resources.String_ConnectionName_Save_Use_ReturnToWizard_Prompt, Properties.Resources.String_PrinterUtility, defaultName, false, buttons, out name);
				switch (decision)
				{
					case DialogResult.Cancel:
						return DialogResult.Cancel; // user wants to cancel out.  that's okay.
					case DialogResult.No:
						return DialogResult.No; // user wants to cancel out.  return to wizard
					default:
						break;
				}
			}
			if (name.Contains(@"\"))
			{
				this.msgBoxProvider.Show(Properties.Resources.String_ConnectionName_InvalidCharacter,
					Properties.Resources.String_MessageBoxCaption_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return DialogResult.Cancel;
			}
			
			if (!PrinterConnection.IsConnectionNameAcceptable(name))
			{
				this.msgBoxProvider.Show(Properties.Resources.String_ConnectionName_IsReserved,
					Properties.Resources.String_MessageBoxCaption_Warning,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return DialogResult.Cancel;
			}

			// The active connection is in this list too, so its own current name counts as taken.
			foreach (IManagedPrinterConnection connection in this.printerConnections)
			{
				if (connection.Name.ToUpper() == name.ToUpper())
				{
					this.msgBoxProvider.Show(Properties.Resources.String_ConnectionName_IsTaken,
						Properties.Resources.String_MessageBoxCaption_Warning,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return DialogResult.Cancel;
				}
			}
			if (buttons == MessageBoxButtons.OKCancel) return DialogResult.OK;
			return DialogResult.Yes;
		}

		/// <summary>
		/// Shows the menu, with the logo store mode item only for a TSP650II.
		/// </summary>
		private void DisplayManubarItems()
		{
			bool displayTSP650IILogoStoreTypeSelectMenuItem = false;
			if (this.activePrinterConnection.PrinterModel == PrinterModel.TSP650II)
			{
				displayTSP650IILogoStoreTypeSelectMenuItem = true;
			}
			this.mainForm.DisplayManubarItems(displayTSP650IILogoStoreTypeSelectMenuItem);
		}

		/// <summary>
		/// Refreshes the connection list in list order and selects the active name. It then shows
		/// the active connection's model picture, raw model and emulation values, interface label
		/// (empty for NA), shortened port, settings and logo style.
		/// </summary>
		private void DisplayConnectionInformation()
		{
			List<string> connectionNames = new List<string>();
			foreach (IManagedPrinterConnection connection in this.printerConnections)
			{
				connectionNames.Add(connection.Name);
			}
			this.mainForm.ListConnections(connectionNames.ToArray());
			this.mainForm.SelectConnection(this.activePrinterConnection.Name);
			this.mainForm.ShowPrinterConnection(PrinterConnectionWizard.ResourcesMapper.GetPrinterModelPicture(activePrinterConnection.PrinterModel),
				PrinterModelEnumMapper.MapValue(activePrinterConnection.PrinterModel), // just show the legal value string.  no need to prettify
				PrinterEmulationEnumMapper.MapValue(activePrinterConnection.PrinterEmulation), // just show the legal value string.  no need to prettify
				(activePrinterConnection.InterfaceType == InterfaceType.NA ? string.Empty : InterfaceTypeEnumMapper.MapDisplayValue(activePrinterConnection.InterfaceType)),
				MakePrettyPortName(activePrinterConnection.InterfaceType, activePrinterConnection.PortName),
				activePrinterConnection.PortSettings,
				activePrinterConnection.LogoStoreStyle);
		}

		/// <summary>
		/// USB names lose their first 7 characters and Ethernet names their first 4; names no
		/// longer than that become empty. Queue, spooler port and any other type come back
		/// unchanged.
		/// </summary>
		public static string MakePrettyPortName(InterfaceType interfaceType, string portName)
		{
			if(interfaceType == InterfaceType.WindowsPrinterQueue) return portName;
			if(interfaceType == InterfaceType.WindowsPrintSpoolerPort) return portName;
			if(interfaceType == InterfaceType.USB)
			{
				if(portName.Length > 7) return portName.Substring(7);
				return "";
			}
			if(interfaceType == InterfaceType.Ethernet)
			{
				if(portName.Length > 4) return portName.Substring(4);
				return "";
			}
			return portName; // unknown type!?  don't know, don't care, just return it
		}

		/// <summary>
		/// Walks from the UI culture through its parents, stopping at the invariant culture, and
		/// returns the first folder that exists under the executable directory. Example: de-AT
		/// tries de-AT, then de; if neither exists, the en folder is used without checking it.
		/// </summary>
		private string MakeHelpBasePath()
		{
			string basePath = null;
			for (System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture; ci != null && !ci.Equals(System.Globalization.CultureInfo.InvariantCulture); ci = ci.Parent)
			{
				basePath = this.applicationDirectoryPath + @"\" + ci.Name + @"\";
				if (System.IO.Directory.Exists(basePath))
				{
					break;
				}
				else
				{
					basePath = null;
				}
			}
			// fallback
			if (basePath == null)
			{
				basePath = this.applicationDirectoryPath + @"\" + "en" + @"\";
			}
			return basePath;
		}

		/// <summary>
		/// Creates one selector control per loaded function, wired to WhenFnSelected. It also tells
		/// the form whether the connection is unnamed or has changes.
		/// </summary>
		private void DisplayUtilityFnSelection()
		{
			List<Control> fnSelectors = new List<System.Windows.Forms.Control>();
			foreach (IPrinterUtilityFn printerUtilityFn in this.printerUtilityFns)
			{
				IFnSelector fnSelector = InternalFactory.I.New_FnSelector();
				fnSelector.Title = printerUtilityFn.Title;
				fnSelector.Description = printerUtilityFn.Description;
				fnSelector.Backing = printerUtilityFn;
				fnSelector.SubscribeFnSelectedEvent(WhenFnSelected);
				fnSelectors.Add(fnSelector.Control);
			}
			this.mainForm.DisplayUtilityFnSelection(fnSelectors.ToArray(), !this.activePrinterConnection.IsNamed || this.activePrinterConnection.IsChanged);
		}

		/// <summary>
		/// Records how a cancel must be handled, subscribes to connection changes and sets a
		/// rollback point. It then builds the wizard for the active connection and hands its view
		/// to the form.
		/// </summary>
		private void DisplayPrinterConnectionWizard(bool allowCancellation, bool _destroyActiveConnectionIfCanceled)
		{
			destroyActiveConnectionIfCanceled = _destroyActiveConnectionIfCanceled;
			this.activePrinterConnection.SubscribePrinterConnectionChangedEvent(WhenPrinterConnectionChanged);
			activePrinterConnection.SetRollbackPoint();
			Jalmetix.Helpers.WizardControl.IWizard wizard = PrinterConnectionWizard.Factory.I.New_PrinterConnectionWizard(false, allowCancellation, this.activePrinterConnection );
			wizard.SubscribeWizardCanceledEvent(WhenPrinterConnectionWizardCanceled);
			wizard.SubscribeWizardDoneEvent(WhenPrinterConnectionWizardDone);
			this.mainForm.DisplayPrinterConnectionWizard(wizard.View, allowCancellation);
		}

		private void LoadUtilityFns()
		{
			printerUtilityFns = this.printerUtilityFnCollector.GetPrinterUtilityFns(this.applicationDirectoryPath, this.activePrinterConnection);
		}
		/// <summary>
		/// Reloads functions for the active connection from the executable folder, skipping the DLL
		/// names in excludePattern.
		/// </summary>
		private void LoadUtilityFns(string[] excludePattern)
		{
			printerUtilityFns = this.printerUtilityFnCollector.GetPrinterUtilityFns(this.applicationDirectoryPath, this.activePrinterConnection,excludePattern);
		}

		/// <summary>
		/// Only TSP650II connections exclude anything. The old-style logo store drops the second
		/// logo DLL and keeps the first; any other style does the reverse. Other models get an
		/// empty array.
		/// </summary>
		private string[] GetExcludeDllName()
		{
			List<string> excludedDllNames = new List<string>();
			if(this.activePrinterConnection.PrinterModel == PrinterModel.TSP650II)
			{
				if(this.activePrinterConnection.LogoStoreStyle == LogoStoreStyle.NONE__PRINTERMODEL__TSP650II )
				{
					excludedDllNames.Add("Jalmetix_T_25.PrinterUtility.LogoStoreFn2.dll");
				}
				else
				{
					excludedDllNames.Add("Jalmetix_T_25.PrinterUtility.LogoStoreFn.dll");
				}
			}
			return excludedDllNames.ToArray();
		}

		/// <summary>
		/// Joins the model value, a dash and a port label. Ethernet port names have their first 4
		/// characters replaced by "Ethernet:", and USB names their first 7 by "USB:". Queue,
		/// spooler and IP address types append the port name as is; any other type leaves just the
		/// model and dash.
		/// </summary>
		private string GetDefaultName()
		{
			string defaultName = PrinterModelEnumMapper.MapValue(this.activePrinterConnection.PrinterModel) +"-";
			switch (this.activePrinterConnection.InterfaceType)
			{
				case InterfaceType.Ethernet:
					defaultName += "Ethernet:" + this.activePrinterConnection.PortName.Substring(4);
					break;
				case InterfaceType.USB:
					defaultName += "USB:" + this.activePrinterConnection.PortName.Substring(7);
					break;
				case InterfaceType.WindowsPrintSpoolerPort:
					defaultName += this.activePrinterConnection.PortName;
					break;
				case InterfaceType.WindowsPrinterQueue:
					defaultName += this.activePrinterConnection.PortName;
					break;
				case InterfaceType.IPAddress:
					defaultName += this.activePrinterConnection.PortName;
					break; 
			}
			return defaultName;
		}
		#endregion
	}	
}
