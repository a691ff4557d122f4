/*
 * Creates progress display views through the single static instance I; the parameterless overload
 * returns a bare view.
 */
using System.Windows.Forms;

namespace Jalmetix.Helpers.ProgressDisplay
{
    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }
        
        #region IFactory Members

        IProgressDisplay IFactory.New_ProgressDisplay()
        {
            return new ProgressDisplayView();
        }

        IProgressDisplay IFactory.New_ProgressDisplay(IProgressDriver service, IWin32Window parent)
        {
            IProgressDisplay view = new ProgressDisplayView(parent);
            // The presenter joining the driver to the view is not stored here; the caller holds
            // only the returned view.
            new ProgressPresenter(service, view);
            return view;
        }

        #endregion

        /// <summary>
        /// the factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
