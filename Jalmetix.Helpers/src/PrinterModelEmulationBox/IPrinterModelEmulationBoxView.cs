using System.Windows.Forms;

namespace Jalmetix.Helpers.PrinterModelEmulationBox
{
    /// <summary>
    /// A dialog in which the user picks a printer model and emulation and enters a port.
    /// </summary>
    internal interface IPrinterModelEmulationBoxView
    {
        Form Form { get; }
        string PrinterModel { get; set; }
        string PrinterEmulation { get; set; }
        string Port { get; set; }
        string PortSettings { get; set; }
    }
}
