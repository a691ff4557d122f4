/*
 * Builds the utility's printer connections, main form, function selector, presenter, function
 * collector and help launcher, handing callers interfaces rather than concrete classes. One shared
 * instance is exposed through the static field I.
 */
using Jalmetix.Helpers.Printing;

namespace Jalmetix.PrinterUtility
{
	internal class InternalFactory : IInternalFactory
	{

		/// <summary>
		/// The private constructor stops other code from creating factories, so callers go through
		/// I.
		/// </summary>
		private InternalFactory() { }
		public static IInternalFactory I = new InternalFactory();

		/// <summary>
		/// Every method is an explicit interface implementation, reachable only through an
		/// IInternalFactory reference such as I.
		/// </summary>
		IManagedPrinterConnection IInternalFactory.New_PrinterConnection(PRINTER_INFO_2W printerQueue, IMainForm mainForm)
		{
			return new PrinterConnection(printerQueue, mainForm);
		}
		IManagedPrinterConnection IInternalFactory.New_PrinterConnection(string name, IMainForm mainForm)
		{
			return new PrinterConnection(name, mainForm);
		}
		IManagedPrinterConnection IInternalFactory.New_PrinterConnection(IMainForm mainForm)
		{
			return new PrinterConnection(mainForm);
		}
		IMainForm IInternalFactory.New_MainForm()
		{
			return new MainForm();
		}
		IFnSelector IInternalFactory.New_FnSelector()
		{
			return new FnSelector();
		}
		/// <summary>
		/// The new presenter is not returned, and the factory keeps no reference to it.
		/// </summary>
		void IInternalFactory.New_MainPresenter(IMainForm mainForm)
		{
			new MainPresenter(mainForm);
		}
		void IInternalFactory.New_MainPresenter(IMainForm mainForm, string[] commandLineArguments)
		{
			new MainPresenter(mainForm, commandLineArguments);
		}
		IPrinterUtilityFnCollector IInternalFactory.New_PrinterUtilityFnCollector()
		{
			return new PrinterUtilityFnCollector();
		}
		IHelpLauncher IInternalFactory.New_HelpLauncher()
		{
			return new HelpLauncher();
		}
	}
}
