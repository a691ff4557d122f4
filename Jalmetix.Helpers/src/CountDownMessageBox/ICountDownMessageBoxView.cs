/*
 * Internal view contract that only hands out the Windows Forms Form it wraps.
 */
using System.Windows.Forms;

namespace Jalmetix.Helpers.CountDownMessageBox
{
    internal interface ICountDownMessageBoxView
    {
        Form Form { get; }
    }
}
