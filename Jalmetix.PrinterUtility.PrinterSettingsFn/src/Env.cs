/*
 * Env pairs one printer model with lists of accepted interface types and emulations, and answers
 * through explicit IEnv implementations whether a connection or a bare model falls inside that
 * pairing. A connection matches only when its model is equal, its interface type is in the list
 * and its emulation is in the list. With vendorClassOnly set, a USB connection must also have a
 * port name whose first six characters read USBVEN in any letter case.
 */
using System;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	#region Env
	internal class Env: IEnv
	{
		private PrinterModel printerModel;
		private InterfaceType[] interfaceTypes;
		private PrinterEmulation[] emulations;
		/// <summary>
		/// When true, USB connections must pass the port name prefix check in IsMatchFor. The first
		/// and third constructors leave it false.
		/// </summary>
		private bool vendorClassOnly;

		public Env(PrinterModel printerModel, InterfaceType[] interfaceTypes, PrinterEmulation[] emulations)
		{
			this.printerModel = printerModel;
			this.interfaceTypes = interfaceTypes;
			this.emulations = emulations;
			vendorClassOnly = false;
		}

		public Env(PrinterModel printerModel, InterfaceType[] interfaceTypes, PrinterEmulation[] emulations, bool vendorClassOnly)
		{
			this.printerModel = printerModel;
			this.interfaceTypes = interfaceTypes;
			this.emulations = emulations;
			this.vendorClassOnly = vendorClassOnly;
		}

		/// <summary>
		/// Builds one-element arrays from the connection's own values, so the result matches any
		/// connection with the same model, interface and emulation.
		/// </summary>
		public Env(IPrinterConnection printerConnection)
		{
			printerModel = printerConnection.PrinterModel;
			interfaceTypes = new InterfaceType[] { printerConnection.InterfaceType };
			emulations = new PrinterEmulation[] { printerConnection.PrinterEmulation };
			vendorClassOnly = false;
		}


		/// <summary>
		/// Checks run in the order model, interface, emulation. An empty interfaceTypes or
		/// emulations array can never match, and duplicate entries change nothing.
		/// </summary>
		bool IEnv.IsMatchFor(IPrinterConnection applicationSettings)
		{
			if (printerModel != applicationSettings.PrinterModel)
			{
				return false;
			}

			bool interfaceFound = false;
			foreach (InterfaceType interfaceType in interfaceTypes)
			{
				if (interfaceType == applicationSettings.InterfaceType)
				{
					interfaceFound = true;
					break;
				}
			}
			if (!interfaceFound)
			{
				return false;
			}

			bool emulationFound = false;
			foreach (PrinterEmulation emulation in emulations)
			{
				if (emulation == applicationSettings.PrinterEmulation)
				{
					emulationFound = true;
					break;
				}
			}
			// The mode result is held in emulationFound until after this USB check, so a wrong port
			// name rejects the match even when the mode matched.
			if (vendorClassOnly && applicationSettings.InterfaceType == InterfaceType.USB)
			{
				// ToUpper makes the prefix test ignore letter case.
				if (applicationSettings.PortName.Substring(0,6).ToUpper() != "USBVEN")
				{
					return false;
				}
			}

			return emulationFound;
		}
		/// <summary>
		/// Compares the model only, ignoring interfaces, emulations and vendorClassOnly.
		/// </summary>
		bool IEnv.IsMatchFor(PrinterModel model)
		{
			return printerModel == model;
		}
	}
	#endregion
}
