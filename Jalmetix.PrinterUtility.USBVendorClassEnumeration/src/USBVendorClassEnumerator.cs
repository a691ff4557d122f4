/*
 * Runs NativeUSBVendorClassEnumerator.exe on a quoted hardware ID and collects COM port names from
 * its output lines. When matching IDs are given, the tool also prints device IDs, and only ports
 * whose model matches are kept.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Jalmetix.PrinterUtility.USBVendorClassEnumeration {
	internal class USBVendorClassEnumerator: IUSBVendorClassEnumerator {
		string[] IUSBVendorClassEnumerator.Enumerate(string hardwareId) {
			// An empty list disables model filtering, so every well-formed COM line is kept.
			return ((IUSBVendorClassEnumerator)this).Enumerate(hardwareId, new string[0]);
		}

		string[] IUSBVendorClassEnumerator.Enumerate(string hardwareId, string[] matchingDeviceIds) {
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.FileName = "NativeUSBVendorClassEnumerator.exe";
			// GetDeviceIds makes the tool append semicolon-separated ID fields after each port
			// name.
			if (0 < matchingDeviceIds.Length) {
				processStartInfo.Arguments = QuoteArgument(hardwareId) + " GetDeviceIds";
			} else {
				processStartInfo.Arguments = QuoteArgument(hardwareId);
			}

			processStartInfo.CreateNoWindow = true;
			processStartInfo.UseShellExecute = false;
			processStartInfo.RedirectStandardOutput = true;

			Process process = Process.Start(processStartInfo);

			List<string> propertyInfos = new List<string>();
			while (!process.StandardOutput.EndOfStream) {
				string tPropertyInfo = process.StandardOutput.ReadLine();

				if (tPropertyInfo.StartsWith("COM")) {
					char[] array = tPropertyInfo.ToCharArray();
					string propertyInfo = null;
					string[] deviceIds = null;
					// Bare names like COM3 or COM12 are kept whole; longer lines need a space
					// right after the name, else they are skipped. For example, COM12
					// a;b;MDL:X;d;e has '2' at index 4 and a space at index 5, giving port COM12.
					if (4 == array.Length) {
						propertyInfo = tPropertyInfo;
					}
					else if (5 == array.Length) {
						propertyInfo = tPropertyInfo;
					}
					else if (' ' == array[4]) {
						propertyInfo = tPropertyInfo.Substring(0, 4);
						if (0 < matchingDeviceIds.Length) {
							deviceIds = tPropertyInfo.Substring(4).Split(';');
						}
					}
					else if (' ' == array[5]) {
						propertyInfo = tPropertyInfo.Substring(0, 5);
						if (0 < matchingDeviceIds.Length) {
							deviceIds = tPropertyInfo.Substring(5).Split(';');
						}
					}
					else {
						continue;
					}

					if (0 < matchingDeviceIds.Length) {
						// Needs five or six fields with MDL: in the third; bare port lines have no
						// fields and are dropped when filtering. The example above yields model X.
						if (null != deviceIds && (5 == deviceIds.Length || 6 == deviceIds.Length) && deviceIds[2].StartsWith("MDL:")) {
							string deviceId = deviceIds[2].Substring(4);

							foreach (string matchingDeviceId in matchingDeviceIds) {
								if (matchingDeviceId == deviceId) {
									propertyInfos.Add(propertyInfo);
									break;
								}

								// 一部の機種では MDL だけでは一致しないため、2 番目の項目を付加した ID でも照合する。
								string altDeviceId = deviceId + deviceIds[1].Substring(3);
								
								if (matchingDeviceId == altDeviceId) {
									propertyInfos.Add(propertyInfo);
									break;
								}
							}
						}
					}
					else {
						propertyInfos.Add(propertyInfo);
					}
				}
			}

			process.WaitForExit();

			process.Close();

			return propertyInfos.ToArray();
		}

		/// <summary>
		/// Applies Windows argument quoting: backslashes before a quote are doubled plus one, so
		/// a\"b becomes "a\\\"b". Null or empty input returns an empty string, not a quoted pair.
		/// </summary>
		private static string QuoteArgument(string value) {
			if (string.IsNullOrEmpty(value)) {
				return value ?? "";
			}

			StringBuilder builder = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in value) {
				if (c == '\\') {
					backslashes++;
					continue;
				}
				if (c == '"') {
					builder.Append('\\', backslashes * 2 + 1);
				} else {
					builder.Append('\\', backslashes);
				}
				backslashes = 0;
				builder.Append(c);
			}
			// Trailing backslashes are doubled so C:\dir\ becomes "C:\dir\\" without escaping the
			// closing quote.
			builder.Append('\\', backslashes * 2);
			builder.Append('"');
			return builder.ToString();
		}
	}
}
