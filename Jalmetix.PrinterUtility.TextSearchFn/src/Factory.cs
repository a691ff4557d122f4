/*
 * A singleton factory, reached only through the static I, that creates the function view and the
 * text search settings for a model and emulation. It also creates a function presenter without
 * keeping a reference to it.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn
{
	using Jalmetix.PrinterUtility.PrinterUtilityFn;

	internal class Factory : IFactory
	{
		public static IFactory I = new Factory();
		private Factory() { }

		IFunctionView IFactory.New_FunctionView()
		{
			return new FunctionView();
		}

		ITextSearchSetting IFactory.New_TextSearchSetting(PrinterModel model, PrinterEmulation emulation)
		{
			return new TextSearchSetting(model, emulation);
		}

		void IFactory.New_FunctionPresenter(IFunctionView view, IPrinterConnection printerSettings)
		{
			new FunctionPresenter(view, printerSettings);
		}
	}
}
