using System;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Thrown when a device is added under a name that is already registered and may not be
	/// overwritten.
	/// </summary>
	internal class NameAlreadyRegisteredException : Exception
	{
		public NameAlreadyRegisteredException(string deviceName, string[] registeredNames)
			: base("The device name " + deviceName + " is already registered (" + string.Join(", ", registeredNames) + ").")
		{
		}
	}
}
