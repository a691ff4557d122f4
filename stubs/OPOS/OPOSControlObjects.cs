// Stand-in for the OPOS control objects, the COM classes "OPOS.POSPrinter" and "OPOS.CashDrawer" that OPOSRegistryFn
// calls late-bound through Jalmetix.Helpers' ActiveX factory (a plain stand-in for the device layer). Mono has no COM
// activation; Microsoft.VisualBasic's CreateObject there creates the class of the program's folder whose
// ProgId matches. Open finds the device in HKLM\SOFTWARE\OLEforRetail\ServiceOPOS\<class> by its device or
// logical name; the other calls follow the OPOS device states and result codes.
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Jalmetix.StandIns.OPOS
{
    public class ControlObject
    {
        private const int Success = 0, Closed = 101, NotClaimed = 103, Disabled = 105, NoExist = 109;
        private const int StateClosed = 1, StateIdle = 2;

        private readonly string deviceClass;
        private string deviceDescription;
        private bool claimed, enabled;

        protected ControlObject(string deviceClass)
        {
            this.deviceClass = deviceClass;
        }

        public string ControlObjectDescription { get { return "OPOS " + deviceClass + " Control 1.13.000 [stand-in]"; } }
        public int ControlObjectVersion { get { return 1013000; } }
        public int ResultCode { get; private set; }
        public int State { get { return deviceDescription == null ? StateClosed : StateIdle; } }
        public string CheckHealthText { get; private set; }

        public void Open(string deviceName)
        {
            using (RegistryKey classKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\OLEforRetail\ServiceOPOS\" + deviceClass))
            {
                // A logical name is a value of the class key that names its device.
                string device = (classKey == null ? null : classKey.GetValue(deviceName) as string) ?? deviceName;
                using (RegistryKey deviceKey = classKey == null ? null : classKey.OpenSubKey(device))
                {
                    deviceDescription = deviceKey == null ? null : deviceKey.GetValue("Description") as string;
                }
            }
            ResultCode = deviceDescription == null ? NoExist : Success;
        }

        public void Claim(int timeout)
        {
            claimed = deviceDescription != null;
            ResultCode = claimed ? Success : Closed;
        }

        public bool DeviceEnabled
        {
            get { return enabled; }
            set
            {
                enabled = value && claimed;
                ResultCode = claimed ? Success : deviceDescription == null ? Closed : NotClaimed;
            }
        }

        public void CheckHealth(int level)
        {
            ResultCode = enabled ? Success : Disabled;
            string kind = level == 1 ? "Internal" : level == 2 ? "External" : "Interactive";
            CheckHealthText = enabled ? kind + " CheckHealth of " + deviceDescription + ": successful" : null;
        }

        public void Close()
        {
            ResultCode = deviceDescription == null ? Closed : Success;
            deviceDescription = null;
            claimed = enabled = false;
        }
    }

    [ProgId("OPOS.POSPrinter")]
    public class POSPrinter : ControlObject
    {
        public POSPrinter() : base("POSPrinter") { }
    }

    [ProgId("OPOS.CashDrawer")]
    public class CashDrawer : ControlObject
    {
        public CashDrawer() : base("CashDrawer") { }
    }
}
