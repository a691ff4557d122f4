/*
 * A progress dialog that raises ClientRequest, whose handlers answer with a bool.
 */
namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    internal interface IProgressBox
    {
        event clientRequested ClientRequest;
        void Show();
    }

}
