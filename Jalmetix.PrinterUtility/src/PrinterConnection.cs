using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Jalmetix.Helpers.Printing;
using Jalmetix.Helpers.ProgressDisplay;
using Jalmetix.IOConnection;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility
{
	/// <summary>
	/// A printer connection, kept by name in the current user's registry: one key per connection
	/// below StorePath (its real name in the value Name, since key names may come back in another
	/// case), and the last active connection's name as a value of StorePath itself.
	/// </summary>
	internal class PrinterConnection : IManagedPrinterConnection
	{
		#region Members
		private const string StorePath = @"SOFTWARE\Jalmetix T-25\Jalmetix T-25\PrinterUtility";
		private const string LastActiveConnectionValueName = "LastActiveConnection";
		/// <summary>
		/// Keys of the store that hold no connection (LocalHandler holds the settings of WindowsPrintingController.Configuration2).
		/// </summary>
		private static readonly string[] ReservedNames = new string[] { "LocalHandler" };
		private static Jalmetix.Helpers.Registry.IRegistryPlumber registryPlumber = Jalmetix.Helpers.Registry.Factory.I.New_RegistryPlumber();

		private IMainForm mainForm = null;
		private string name = null;
		private PrinterModel printerModel = PrinterModel.TSP800;
		private PrinterEmulation printerEmulation = PrinterEmulation.StarLineMode;
		private InterfaceType interfaceType = InterfaceType.NA;
		private LogoStoreStyle logoStoreStyle = LogoStoreStyle.NONE__PRINTERMODEL__TSP650II;
		private string portName = string.Empty;
		private string portSettings = string.Empty;
		private bool isChanged = false;
		private object[] rollbackPoint = null;
		private event PrinterConnectionChangedEventHandler printerConnectionChanged;
		#endregion

		#region Constructors
		/// <summary>
		/// A new, unnamed connection.
		/// </summary>
		public PrinterConnection(IMainForm _mainForm)
		{
			this.mainForm = _mainForm;
		}

		/// <summary>
		/// The stored connection under the key keyName.
		/// </summary>
		public PrinterConnection(string keyName, IMainForm _mainForm)
		{
			this.mainForm = _mainForm;
			string path = StorePath + @"\" + keyName;
			this.name = ReadValue(path, "Name");
			this.printerModel = PrinterModelEnumMapper.MapValue(ReadValue(path, "PrinterModel"));
			this.printerEmulation = PrinterEmulationEnumMapper.MapValue(ReadValue(path, "PrinterEmulation"));
			this.interfaceType = InterfaceTypeEnumMapper.MapValue(ReadValue(path, "InterfaceType"));
			this.portName = ReadValue(path, "PortName");
			this.portSettings = ReadValue(path, "PortSettings");
			this.logoStoreStyle = (LogoStoreStyle)(int)registryPlumber.ReadKeyValue(Registry.CurrentUser, path, "LogoStoreStyle", RegistryValueKind.DWord);
		}

		/// <summary>
		/// A new, unnamed connection to the printer of a Windows printer queue: the model from the
		/// queue's driver, the port and interface from the queue's port.
		/// </summary>
		public PrinterConnection(PRINTER_INFO_2W printerQueue, IMainForm _mainForm)
		{
			this.mainForm = _mainForm;
			this.printerModel = PrinterModelEnumMapper.MapDriver(printerQueue.pDriverName);
			this.portName = Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().GetPortName(printerQueue.pPrinterName);
			this.interfaceType = InterfaceTypeEnumMapper.IOPortNameInterpreter(this.portName);
		}
		#endregion

		#region Storage
		/// <summary>
		/// Every stored connection that can be read; unreadable ones are left out.
		/// </summary>
		public static IManagedPrinterConnection[] TryGetStoredConnections(IMainForm mainForm)
		{
			List<IManagedPrinterConnection> connections = new List<IManagedPrinterConnection>();
			try
			{
				foreach (string keyName in registryPlumber.GetSubKeyNames(Registry.CurrentUser, StorePath))
				{
					try
					{
						if (IsReserved(keyName)) continue;
						connections.Add(new PrinterConnection(keyName, mainForm));
					}
					catch
					{
						// not a connection, or a damaged one: leave it out.
					}
				}
			}
			catch
			{
				// no store yet.
			}
			return connections.ToArray();
		}

		/// <summary>
		/// The name stored by TryRegisterAsActiveConnection, or null.
		/// </summary>
		public static string TryGetLastActiveConnectionName()
		{
			try
			{
				return (string)registryPlumber.ReadKeyValue(Registry.CurrentUser, StorePath, LastActiveConnectionValueName, RegistryValueKind.String);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Two connections reach the same printer when interface type and port name are equal.
		/// </summary>
		public static bool PrinterConnectionCompare(IManagedPrinterConnection connection1, IManagedPrinterConnection connection2)
		{
			return connection1.InterfaceType == connection2.InterfaceType && connection1.PortName == connection2.PortName;
		}

		/// <summary>
		/// False for a name the store can't keep as a connection key: empty, one of the store's own
		/// keys, the name that stands for an unnamed connection, or one with '/' (which nests keys).
		/// </summary>
		public static bool IsConnectionNameAcceptable(string name)
		{
			if (name == null || name.Trim().Length == 0 || name.Contains("/")) return false;
			if (string.Equals(name, Properties.Resources.String_New_Connection, StringComparison.OrdinalIgnoreCase)) return false;
			return !IsReserved(name);
		}

		private static bool IsReserved(string name)
		{
			foreach (string reservedName in ReservedNames)
			{
				if (string.Equals(name, reservedName, StringComparison.OrdinalIgnoreCase)) return true;
			}
			return false;
		}

		private static string ReadValue(string path, string valueName)
		{
			return (string)registryPlumber.ReadKeyValue(Registry.CurrentUser, path, valueName, RegistryValueKind.String);
		}

		private void WriteToStorage(string connectionName)
		{
			string path = StorePath + @"\" + connectionName;
			registryPlumber.CreateKey(Registry.CurrentUser, path);
			registryPlumber.WriteKeyValue(Registry.CurrentUser, path, "Name", connectionName, RegistryValueKind.String);
			registryPlumber.WriteKeyValue(Registry.CurrentUser, path, "PrinterModel", PrinterModelEnumMapper.MapValue(this.printerModel), RegistryValueKind.String);
			registryPlumber.WriteKeyValue(Registry.CurrentUser, path, "PrinterEmulation", PrinterEmulationEnumMapper.MapValue(this.printerEmulation), RegistryValueKind.String);
			registryPlumber.WriteKeyValue(Registry.CurrentUser, path, "InterfaceType", InterfaceTypeEnumMapper.MapValue(this.interfaceType), RegistryValueKind.String);
			registryPlumber.WriteKeyValue(Registry.CurrentUser, path, "PortName", this.portName, RegistryValueKind.String);
			registryPlumber.WriteKeyValue(Registry.CurrentUser, path, "PortSettings", this.portSettings, RegistryValueKind.String);
			registryPlumber.WriteKeyValue(Registry.CurrentUser, path, "LogoStoreStyle", (int)this.logoStoreStyle, RegistryValueKind.DWord);
		}
		#endregion

		#region IManagedPrinterConnection Members
		public bool IsNamed
		{
			get { return this.name != null; }
		}

		public string Name
		{
			get { return IsNamed ? this.name : Properties.Resources.String_New_Connection; }
		}

		public void Rename(string newName)
		{
			WriteToStorage(newName);
			registryPlumber.DeleteKey(Registry.CurrentUser, StorePath + @"\" + this.name);
			this.name = newName;
		}

		/// <summary>
		/// Stores a named connection; an unnamed one has nowhere to go and stays unsaved.
		/// </summary>
		public void Save()
		{
			if (!IsNamed) return;
			WriteToStorage(this.name);
			this.isChanged = false;
		}

		public void Save(string newName)
		{
			WriteToStorage(newName);
			this.name = newName;
			this.isChanged = false;
		}

		public void RemoveFromStorage()
		{
			registryPlumber.DeleteKey(Registry.CurrentUser, StorePath + @"\" + this.name);
		}

		public void TryRegisterAsActiveConnection()
		{
			try
			{
				registryPlumber.CreateKey(Registry.CurrentUser, StorePath);
				registryPlumber.WriteKeyValue(Registry.CurrentUser, StorePath, LastActiveConnectionValueName, this.Name, RegistryValueKind.String);
			}
			catch
			{
				// the last active connection stays as it was.
			}
		}
		#endregion

		#region IChangeTracker Members
		public bool IsChanged
		{
			get { return this.isChanged; }
			set { this.isChanged = value; }
		}

		public void SetRollbackPoint()
		{
			this.rollbackPoint = new object[] { this.printerModel, this.printerEmulation, this.interfaceType, this.logoStoreStyle, this.portName, this.portSettings,
				SupportedPrinterModels, SupportedPrinterEmulations, SupportedInterfaceTypes, this.isChanged };
		}

		/// <summary>
		/// Restores every property, and whether there were changes, as they were at the rollback point.
		/// </summary>
		public void Rollback()
		{
			this.printerModel = (PrinterModel)this.rollbackPoint[0];
			this.printerEmulation = (PrinterEmulation)this.rollbackPoint[1];
			this.interfaceType = (InterfaceType)this.rollbackPoint[2];
			this.logoStoreStyle = (LogoStoreStyle)this.rollbackPoint[3];
			this.portName = (string)this.rollbackPoint[4];
			this.portSettings = (string)this.rollbackPoint[5];
			SupportedPrinterModels = (PrinterModel[])this.rollbackPoint[6];
			SupportedPrinterEmulations = (PrinterEmulation[])this.rollbackPoint[7];
			SupportedInterfaceTypes = (InterfaceType[])this.rollbackPoint[8];
			this.isChanged = (bool)this.rollbackPoint[9];
		}
		#endregion

		#region IPrinterConnection Members
		public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler)
		{
			this.printerConnectionChanged += handler;
		}

		public PrinterModel[] SupportedPrinterModels { get; set; }
		public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
		public InterfaceType[] SupportedInterfaceTypes { get; set; }

		public PrinterModel PrinterModel
		{
			get { return this.printerModel; }
			set { if (this.printerModel != value) { this.printerModel = value; Changed(); } }
		}

		public PrinterEmulation PrinterEmulation
		{
			get { return this.printerEmulation; }
			set { if (this.printerEmulation != value) { this.printerEmulation = value; Changed(); } }
		}

		public InterfaceType InterfaceType
		{
			get { return this.interfaceType; }
			set { if (this.interfaceType != value) { this.interfaceType = value; Changed(); } }
		}

		public LogoStoreStyle LogoStoreStyle
		{
			get { return this.logoStoreStyle; }
			set { if (this.logoStoreStyle != value) { this.logoStoreStyle = value; Changed(); } }
		}

		public string PortName
		{
			get { return this.portName; }
			set { if (this.portName != value) { this.portName = value; Changed(); } }
		}

		public string PortSettings
		{
			get { return this.portSettings; }
			set { if (this.portSettings != value) { this.portSettings = value; Changed(); } }
		}

		private void Changed()
		{
			this.isChanged = true;
			if (this.printerConnectionChanged != null) this.printerConnectionChanged(this);
		}

		public void SendDataToPrinter(byte[] data, bool checkOnlineStatus)
		{
			// No data (an emulation without a check print) sends nothing.
			if (data == null) return;
			SendDataToPrinter(this.mainForm.Window, new byte[][] { data }, new int[0], 5000, 30000, ProgressBarStyle.Marquee, null, checkOnlineStatus);
		}

		/// <summary>
		/// Opens the port with exactly PortName and PortSettings (so a port that a caller holds open
		/// is shared), waits up to openPortTimeout ms for the printer to come online when asked, and
		/// writes each set of data followed by its pause. Errors are shown here; the port is always
		/// released.
		/// </summary>
		public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus)
		{
			IPort port = null;
			try
			{
				try
				{
					port = Jalmetix.IOConnection.Factory.I.GetPort(this.portName, this.portSettings, dataWriteTimeout);
				}
				catch (PortException ex)
				{
					ShowError(ex.IsPortInUseFailure ? Properties.Resources.String_PortInUse : Properties.Resources.String_CouldNotOpenPort);
					return false;
				}
				if (checkOnlineStatus && !WaitForOnline(port, openPortTimeout) &&
					this.mainForm.ShowMessageBox(Properties.Resources.String_PrinterOffline_PrintAnyway_Confirmation, Properties.Resources.String_MessageBoxCaption_Warning,
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				{
					return false;
				}

				DataSender sender = new DataSender(port, setsOfData, pausesAfterData, checkOnlineStatus);
				if (progressBarTitle == null)
				{
					sender.Function();
				}
				else
				{
					IProgressDisplay progressDisplay = Jalmetix.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay(sender, parentWindow);
					progressDisplay.Title = progressBarTitle;
					progressDisplay.Style = progressBarStyle;
					progressDisplay.MarqueeAnimationSpeed = 30;
					progressDisplay.Size = new System.Drawing.Size(360, 90);
					progressDisplay.Show();
				}
				if (sender.Failure != null) ShowError(sender.Failure);
				return sender.Failure == null;
			}
			catch (Exception)
			{
				ShowError(Properties.Resources.String_PrinterDataSend_Failed);
				return false;
			}
			finally
			{
				if (port != null) Jalmetix.IOConnection.Factory.I.ReleasePort(port);
			}
		}

		private static bool WaitForOnline(IPort port, int timeoutMillis)
		{
			System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
			while (!port.GetOnlineStatus())
			{
				if (watch.ElapsedMilliseconds >= timeoutMillis) return false;
				System.Threading.Thread.Sleep(200);
			}
			return true;
		}

		private void ShowError(string text)
		{
			this.mainForm.ShowMessageBox(text, Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Writes the sets of data to an open port, on the thread of a progress display or the caller's;
		/// Failure then holds the message to show, or null.
		/// </summary>
		private class DataSender : IProgressDriver
		{
			private IPort port;
			private byte[][] setsOfData;
			private int[] pausesAfterData;
			private bool checkStatus;
			public string Failure = null;

			public DataSender(IPort port, byte[][] setsOfData, int[] pausesAfterData, bool checkStatus)
			{
				this.port = port;
				this.setsOfData = setsOfData;
				this.pausesAfterData = pausesAfterData;
				this.checkStatus = checkStatus;
			}

			public event ProgressCompleateEventHandler ProgressCompleateEvent;
			public event ProgressEnterValueEventHandler ProgressEnterValueEvent;

			public ProgressHandler Function
			{
				get { return Send; }
			}

			private void Send()
			{
				try
				{
					if (this.checkStatus) this.port.BeginCheckedBlock();
					for (int i = 0; i < this.setsOfData.Length; i++)
					{
						byte[] data = this.setsOfData[i] ?? new byte[0];
						uint total = 0;
						while (total < data.Length)
						{
							uint written = this.port.WritePort(data, total, (uint)data.Length - total);
							if (written == 0) throw new PortException("WritePort failure.");
							total += written;
						}
						// The pauses may be fewer than the sets of data: the rest get none.
						if (i < this.pausesAfterData.Length && this.pausesAfterData[i] > 0) System.Threading.Thread.Sleep(this.pausesAfterData[i]);
					}
					if (this.checkStatus && this.port.EndCheckedBlock().Offline) this.Failure = Properties.Resources.String_CheckFailed_NotAllDataSent_TryAgain;
				}
				catch (Exception)
				{
					this.Failure = Properties.Resources.String_PrinterDataSend_Failed;
				}
				if (ProgressCompleateEvent != null) ProgressCompleateEvent();
			}
		}
		#endregion
	}
}
