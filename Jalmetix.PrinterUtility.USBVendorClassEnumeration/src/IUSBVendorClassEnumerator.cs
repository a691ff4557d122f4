/*
 * Lists COM port names for a hardware ID, optionally filtered by model.
 */
namespace Jalmetix.PrinterUtility.USBVendorClassEnumeration {
	public interface IUSBVendorClassEnumerator {
		string[] Enumerate(string hardwareId);
		string[] Enumerate(string hardwareId, string[] matchingDeviceIds);
	}
}
