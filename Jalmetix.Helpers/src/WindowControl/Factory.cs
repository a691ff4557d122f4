/*
 * Exposes one shared factory that creates window-control objects through IFactory.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Management;
using System.ServiceProcess;


namespace Jalmetix.Helpers.WindowControl
{
    public class Factory : IFactory
    {
        private Factory() { }
        /// <summary>
        /// With the constructor private, this static instance is how callers reach the explicitly
        /// implemented IFactory methods.
        /// </summary>
        public static IFactory I = new Factory();
        IWindowControl IFactory.New_WindowControl() { return new WindowControl(); }
        IManagedWindow IFactory.New_ManagedWindow(string title) { return ManagedWindow.GetWindow(title); }
    }
}
