namespace Jalmetix.PrinterUtility.USBVendorClassEnumeration {
	public class Factory: IFactory {
		private Factory() {
		}

		/// <summary>
		/// Each call returns a new enumerator.
		/// </summary>
		IUSBVendorClassEnumerator IFactory.New_USBVendorClassEnumerator() {
			return new USBVendorClassEnumerator();
		}

		/// <summary>
		/// The only instance, since the constructor is private.
		/// </summary>
		public static IFactory I = new Factory();
	}
}
