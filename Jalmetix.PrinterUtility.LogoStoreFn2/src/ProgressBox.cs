/*
 * Shows a marquee progress window while a background thread runs the ClientRequest handlers. The
 * window is closed when they finish.
 */
using System.Drawing;
using Jalmetix.Helpers.ProgressDisplay;
using Jalmetix.Helpers.Threading;
using Jalmetix.PrinterUtility.LogoStoreFn2.Properties;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
	internal class ProgressBox : IProgressBox
	{
		private event clientRequested _clientRequest;
		private IProgressDisplay progressDisplay;
		private IThread thread;
		private ILogoStoreView view;

		internal ProgressBox (ILogoStoreView view)
		{
			this.view = view;
			progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
			progressDisplay.Title = Resources.String_Working;
			progressDisplay.Size = new Size(200, 60);
			progressDisplay.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			progressDisplay.MarqueeAnimationSpeed = 20;
		}

		void IProgressBox.Show ()
		{
			// Handlers must be subscribed before Show is called, since the thread invokes whatever
			// is attached when it runs.
			thread = Helpers.Threading.Factory.I.New_Thread(ExecUserRequest);
			thread.Start();
			progressDisplay.Show(view.View);
		}

		event clientRequested IProgressBox.ClientRequest
		{
			add { _clientRequest += value; }
			remove { _clientRequest -= value; }
		}

		/// <summary>
		/// Exceptions from the handlers are swallowed. The finally block closes the progress
		/// display whether the handlers succeed or fail, and also when none are subscribed.
		/// </summary>
		private void ExecUserRequest (object parameter)
		{
			try
			{
				if (_clientRequest != null)
					_clientRequest();
			}

			catch
			{
			}

			finally
			{
				progressDisplay.Close();
			}
		}
	}
}
