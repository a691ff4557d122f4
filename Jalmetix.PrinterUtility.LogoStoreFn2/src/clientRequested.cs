/*
 * A parameterless callback that returns a bool, used by IProgressBox.ClientRequest.
 */
namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    internal delegate bool clientRequested();
}
