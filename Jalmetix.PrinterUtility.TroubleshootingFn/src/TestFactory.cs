/*
 * Builds printer troubleshooting tests, each exposed as an explicit ITestFactory property. Every
 * getter follows the same path: it reads a localized name and description from resources, lists
 * the printer model, emulation and interface combinations the test accepts, and passes these with
 * three command payloads (from StarCommands, EPOSCommandBuilder and PageCommands) to the Test
 * constructor. No state is kept between reads, so each read allocates a new Test and new arrays.
 * The constructor is private, so only code in this class, including its other partial parts, can
 * create an instance.
 */
using System;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal partial class TestFactory : ITestFactory
    {
        /// <summary>
        /// Private, so no outside code can create the factory; instances can only come from inside
        /// the class.
        /// </summary>
        private TestFactory() { }

        /// <summary>
        /// An explicit interface implementation, so this property is reachable only through an
        /// ITestFactory reference, not through a TestFactory-typed variable.
        /// </summary>
        ITest ITestFactory.SnoutGreen
        {
            get
            {
                string name = Properties.Resources.SNOUT_LED_GREEN_NAME;
                // The literal text "{0}" is replaced with the green name, and every occurrence is
                // replaced. Replace is used rather than string.Format, so other braces in the
                // resource text cannot throw a FormatException. If the resource has no "{0}", the
                // description is returned unchanged.
                string description = Properties.Resources.SNOUT_LED_DESCRIPTION.Replace("{0}", Properties.Resources.SNOUT_LED_GREEN_NAME);

                // Three entries, all for TSP100IV: one each for STAR_PRNT, STAR_PRNTL and ESCPOS.
                // Each entry allows USB, Ethernet, Bluetooth and Bluetooth LE. The arrays are
                // rebuilt on every read, so a caller that changes them does not affect later
                // reads.
                AcceptableModelEmulationInterface[] acceptableModelEmulationInterfaces = { new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.STAR_PRNT,  new InterfaceType[]{ InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.STAR_PRNTL, new InterfaceType[]{ InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS,     new InterfaceType[]{ InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE })
                                                                                        };

                // StarCommands.TP_SnoutGreen() is called when the getter runs, and its result is
                // passed. The EPOSCommandBuilder and PageCommands members are passed without call
                // parentheses. The argument order must match the Test constructor: name,
                // description, accepted combinations, then the Star, ESC/POS builder and page
                // payloads.
                return new Test( name, description, acceptableModelEmulationInterfaces, StarCommands.TP_SnoutGreen(), EPOSCommandBuilder.TP_SnoutGreen, PageCommands.TP_SnoutGreen);
            }
        }

        /// <summary>
        /// Built the same way as SnoutGreen. Only the resource name and the TP_SnoutRed command
        /// members differ, so a change to one of the two getters usually needs to be made in the
        /// other as well.
        /// </summary>
        ITest ITestFactory.SnoutRed
        {
            get
            {
                string name = Properties.Resources.SNOUT_LED_RED_NAME;
                // The shared description template gets the red name through the same "{0}"
                // substitution, so the green and red tests differ in text only by the inserted
                // name.
                string description = Properties.Resources.SNOUT_LED_DESCRIPTION.Replace("{0}", Properties.Resources.SNOUT_LED_RED_NAME);

                // The same TSP100IV table as the green test: three emulations, each with the same
                // four interfaces.
                AcceptableModelEmulationInterface[] acceptableModelEmulationInterfaces = { new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.STAR_PRNT,  new InterfaceType[]{ InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.STAR_PRNTL, new InterfaceType[]{ InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS,     new InterfaceType[]{ InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE })
                                                                                        };

                // Passes the red counterparts of the three payloads. The Star payload is evaluated
                // here, and the other two are passed by reference in the same positions as in the
                // green test.
                return new Test(name, description, acceptableModelEmulationInterfaces, StarCommands.TP_SnoutRed(), EPOSCommandBuilder.TP_SnoutRed, PageCommands.TP_SnoutRed);
            }
        }

        /// <summary>
        /// A cash drawer test whose payloads are the Peripheral2Activated200Milliseconds variants,
        /// matching the 200 in the property name.
        /// </summary>
        ITest ITestFactory.CashDrawer2_200PulseWidth
        {
            get
            {
                string name = Properties.Resources.CASHDRAWER2_NAME;
                // Unlike the snout tests, the description is used as stored and no placeholder is
                // substituted, so a "{0}" in this resource would appear literally.
                string description = Properties.Resources.CASHDRAWER2_DESCRIPTION;

                // Seventeen entries across nine models. TSP100IIU is the only model with an ESCPOS
                // entry (three emulations in all). TSP100ECLabel is the only model whose entries
                // add InterfaceTypeMfi. TSP100IIIBL and TSP100IIIBLE have only a STAR_PRNTL entry.
                // Every other model has both STAR_PRNTL and STAR_PRNT. Every entry lists Bluetooth
                // LE, Ethernet, USB and Bluetooth, in a different order for the last two. Adding a
                // model means adding one entry per emulation it should accept.
                AcceptableModelEmulationInterface[] acceptableModelEmulationInterfaces = { new AcceptableModelEmulationInterface(PrinterModel.SP700, PrinterEmulation.STAR_PRNTL,          new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.SP700, PrinterEmulation.STAR_PRNT,           new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP700IISK, PrinterEmulation.STAR_PRNTL,     new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP700IISK, PrinterEmulation.STAR_PRNT,      new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100ECLabel, PrinterEmulation.STAR_PRNTL,  new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeMfi }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100ECLabel, PrinterEmulation.STAR_PRNT,   new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeMfi }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIBI, PrinterEmulation.STAR_PRNTL,    new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIBI, PrinterEmulation.STAR_PRNT,     new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIW, PrinterEmulation.STAR_PRNTL,     new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIW, PrinterEmulation.STAR_PRNT,      new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIU, PrinterEmulation.STAR_PRNTL,      new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIU, PrinterEmulation.STAR_PRNT,       new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIU, PrinterEmulation.ESCPOS,          new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP143LAN, PrinterEmulation.STAR_PRNTL,      new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP143LAN, PrinterEmulation.STAR_PRNT,       new InterfaceType[]{ InterfaceType.InterfaceTypeBluetoothLE, InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIBL, PrinterEmulation.STAR_PRNTL,    new InterfaceType[]{ InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE }),
                                                                                          new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIBLE, PrinterEmulation.STAR_PRNTL,   new InterfaceType[]{ InterfaceType.InterfaceTypeEthernet, InterfaceType.InterfaceTypeUsb, InterfaceType.InterfaceTypeBluetooth, InterfaceType.InterfaceTypeBluetoothLE })
                                                                                        };

                // The Star payload comes from calling
                // StarCommands.TP_Peripheral2Activated200Milliseconds(). The ESC/POS builder and
                // page members with the same name are passed without a call. All three are in the
                // same argument positions as in the snout tests.
                return new Test(name, description, acceptableModelEmulationInterfaces, StarCommands.TP_Peripheral2Activated200Milliseconds(), EPOSCommandBuilder.TP_Peripheral2Activated200Milliseconds, PageCommands.TP_Peripheral2Activated200Milliseconds);
            }
        }
    }
}
