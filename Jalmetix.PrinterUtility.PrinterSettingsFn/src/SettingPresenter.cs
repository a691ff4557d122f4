/*
 * Connects one setting to one view. The constructor subscribes private handlers to view and
 * setting events, then fills the view with the setting's title, description, option names, current
 * selection and enabled state for the given region. An option the user commits is written back to
 * the setting. A change to a Region-category setting also asks the parent presenter to update its
 * view. Dispose disposes the view's control and drops both references.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalmetix.PrinterUtility;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    internal class SettingPresenter : IDisposable
    {
        public SettingPresenter(ISettingView _view, ISetting _setting, Region region)
        {
            view = _view;
            setting = _setting;
            view.SubscribeSettingOptionChangeCommittedEvent(new SettingOptionChangeCommittedEventHandler(WhenSettingOptionChangeCommitted));
            view.SubscribeClickOnSettingTitleEvent(new ClickOnSettingTitleEventHandler(WhenClickOnSettingTitle));
            setting.SubscribeChangeDefaultOptionIndex(new ChangeDefaultOptionIndexEventHandler(ChangeDefaultOptionIndex));

            view.Title = setting.Title;
            view.Description = setting.Description;
            view.ShowSettingOptions(setting.OptionNames, setting.SelectedOptionIndex);
            // The region is used only to compute the enabled state here; it is not stored.
            view.Enable = setting.Enable(region);
        }

        #region IDisposable メンバー

        /// <summary>
        /// The finalizer passes false, so it only sets the disposed flag; the view's control is
        /// disposed only through Dispose().
        /// </summary>
        ~SettingPresenter()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed )
            {
                if (disposing)
                {
                    if (view != null)
                    {
                        view.View.Dispose();
                    }
                    view = null;
                    setting = null;
                }
                disposed = true;
            }
        }

        #endregion

        #region 私設メンバ


        private ISettingView view;
        private ISetting setting;
        private bool disposed = false;

        private void WhenSettingOptionChangeCommitted(int selectedOptionIndex)
        {
            // option : -1	[選択無し]
            setting.SelectedOptionIndex = (byte)( selectedOptionIndex < 0 ? 0 : selectedOptionIndex );
            if( setting.Category == CatId.Region )
            {
                FunctionPresenter presenter = Factory.I.GetParentPresenter();
                if( presenter != null )
                    presenter.UpdateView();
            }
        }

        private void WhenClickOnSettingTitle(object control)
        {
            Size s = ((Control)control).Size;
            // The popup is anchored 10 pixels below the control's bottom-right corner; a 120×20
            // title gives client point (120,30) before screen conversion.
            Point pos = new Point(s.Width, ((Control)control).Size.Height+10);
            Point point = ((Control)control).PointToScreen(pos);

            Help.ShowPopup( (Control)control, view.Description, point );
        }

        /// <summary>
        /// Runs when the setting raises its default-option-index change, and redraws the option
        /// list with the current selection.
        /// </summary>
        public void ChangeDefaultOptionIndex()
        {
            // A disposed presenter stays subscribed to its setting but has no view left to redraw.
            if (disposed)
                return;
            view.ShowSettingOptions( setting.OptionNames, setting.SelectedOptionIndex );
        }
        #endregion
    }

}
