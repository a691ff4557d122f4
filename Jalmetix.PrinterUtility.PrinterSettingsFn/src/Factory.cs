/*
 * Creates this function's objects behind IFactory and is reached through the static I, since the
 * constructor is private. Most methods return a new object on each call. New_FunctionPresenter
 * instead stores the presenter it makes and returns nothing; GetParentPresenter hands back that
 * stored presenter. New_SupportEnvironmentFactory picks the supported-settings type by the
 * connection's printer model.
 */
using System;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Single place where the model, views, presenters and printer access are created; reached
    /// through the static instance I. It keeps the page's presenter for the setting presenters.
    /// </summary>
    internal class Factory : IFactory
    {
        /// <summary>
        /// Set only by New_FunctionPresenter. It is null until that method has run, and it holds
        /// the latest presenter if the method runs more than once.
        /// </summary>
        private FunctionPresenter parentPresenter;

        private Factory()
        {
        }

        /// <summary>
        /// Built once when the type is first used. As a public, non-readonly field it can be
        /// assigned another IFactory.
        /// </summary>
        public static IFactory I = new Factory();

        IFunctionView IFactory.New_FunctionView()
        {
            return new FunctionView();
        }

        IPrinterSettings IFactory.New_PrinterSettings(IPrinterConnection applicationSettings)
        {
            return new PrinterSettings(applicationSettings);
        }

        void IFactory.New_FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection applicationSettings)
        {
            // Each call replaces the stored presenter. Later GetParentPresenter calls see only the
            // newest one.
            parentPresenter = new FunctionPresenter(view, printerSettings, applicationSettings);
        }

        FunctionPresenter IFactory.GetParentPresenter()
        {
            return parentPresenter;
        }

        ISetDefaultsWizardView IFactory.New_SetDefaultsWizardView()
        {
            return new SetDefaultsWizardView();
        }

        SetDefaultsWizardPresenter IFactory.New_SetDefaultsWizardPresenter(IWin32Window parent, ISetDefaultsWizardView view, IPrinterConnection applicationSettings)
        {
            return new SetDefaultsWizardPresenter(parent, view, applicationSettings);
        }

        SelectableSettingFactory IFactory.New_SelectableSettingFactory(IPrinterConnection applicationSettings)
        {
            return new SelectableSettingFactory(applicationSettings);
        }

        ISettingView IFactory.New_SettingView()
        {
            return new SettingView();
        }

        IDisposable IFactory.New_SettingPresenter(ISettingView settingView, ISetting setting, Region region)
        {
            return new SettingPresenter(settingView, setting, region);
        }

        ICommunicationFacade IFactory.New_IOConnectionFacade()
        {
            // Every call gives a separate facade with its own port field. Each caller must open
            // and release its own port through GetPort and ReleasePort.
            return new CommunicationFacade();
        }

        /// <summary>
        /// The supported-settings list of the connection's model.
        /// </summary>
        ISupportEnvironment IFactory.New_SupportEnvironmentFactory(IPrinterConnection applicationSettings)
        {
            // Models are grouped by type: TUP542 and TUP592 share Printer_TUP500, and TUP942 and
            // TUP992 share Printer_TUP900withPresenter. Any model not listed, such as one that has
            // no case here, gets a PrinterSupportedSettingInfo.
            switch (applicationSettings.PrinterModel)
            {
                case PrinterModel.TSP800II:
                    return new Printer_TSP800II(applicationSettings);
                case PrinterModel.TUP542:
                case PrinterModel.TUP592:
                    return new Printer_TUP500(applicationSettings);
                case PrinterModel.TUP942:
                case PrinterModel.TUP992:
                    return new Printer_TUP900withPresenter(applicationSettings);
                default:
                    return new PrinterSupportedSettingInfo();
            }
        }
    }
}
