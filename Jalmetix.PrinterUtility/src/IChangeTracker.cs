/*
 * Contract for a settable changed flag plus setting and restoring a rollback point.
 */
namespace Jalmetix.PrinterUtility
{
    interface IChangeTracker
    {
        bool IsChanged { get; set; }
        void SetRollbackPoint();
        void Rollback();
    }

}
