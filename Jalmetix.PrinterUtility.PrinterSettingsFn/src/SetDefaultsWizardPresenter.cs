/*
 * Drives the set-defaults wizard dialog. The constructor creates a selectable-setting factory from
 * the connection, hooks the view's OK and Cancel requests, and fills the view with the factory's
 * settings. ShowView shows the view over the parent window and pairs its result with the factory's
 * setting list. DisposeSettings belongs after ShowView, since ShowView still reads from the
 * factory.
 */
using System.Linq;

using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    internal class SetDefaultsWizardPresenter
    {
        private IWin32Window parentWindow;
        private ISetDefaultsWizardView view;
        private IPrinterConnection applicationSettings;
        private ICommunicationFacade IOConnectionFacade;
        private SelectableSettingFactory settingFactory;

        public SetDefaultsWizardPresenter(IWin32Window _parentWindow, ISetDefaultsWizardView _view, IPrinterConnection _applicationSettings)
        {
            parentWindow = _parentWindow;
            view = _view;
            this.applicationSettings = _applicationSettings;
            IOConnectionFacade = Factory.I.New_IOConnectionFacade();
            settingFactory = Factory.I.New_SelectableSettingFactory(this.applicationSettings);
            
            //HandlerFunction
            this.view.SubScribeClickOkButtonRequestedEvent(new ClickOkButtonRequestedEventHandler(WhenClickOkButtonRequested));
            this.view.SubScribeClickCancelButtonRequestedEvent(new ClickCancelButtonRequestedEventHandler(WhenClickCancelButtonRequested));

            view.PopulateSettings(((ISelectableSetttingFactory)settingFactory).SelectableSettings);
        }

        public FunctionPresenter.DefaultSettingWizardResult ShowView()
        {
            // Arguments evaluate left to right, so the setting list is read only after view.Show
            // returns.
            return new FunctionPresenter.DefaultSettingWizardResult(view.Show(parentWindow), ((ISelectableSetttingFactory)settingFactory).SelectableSettingList.ToArray());
        }

        public void DisposeSettings()
        {
            settingFactory.Dispose();
        }

        #region handler functions

        private void WhenClickOkButtonRequested()
        {
            // OK and Cancel both only close the view, so any difference in outcome comes from what
            // view.Show returns.
            view.Close();
        }

        private void WhenClickCancelButtonRequested()
        {
            view.Close();
        }

        #endregion
    }


}
