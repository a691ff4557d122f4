/*
 * Extends a printer connection with change tracking and naming, plus operations to rename it, save
 * it under its current or a new name, remove it from storage and try to register it as the active
 * connection.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility
{
    interface IManagedPrinterConnection : IPrinterConnection, IChangeTracker
    {
        bool IsNamed { get; }
        string Name { get; }
        void Rename(string newName);
        void Save(); 
        void Save(string newName);
        void RemoveFromStorage();
        void TryRegisterAsActiveConnection();
    }
}
