/*
 * Creation contract that Factory.I implements to return new enumerator instances.
 */
namespace Jalmetix.PrinterUtility.USBVendorClassEnumeration {
	public interface IFactory {
		IUSBVendorClassEnumerator New_USBVendorClassEnumerator();
	}
}
