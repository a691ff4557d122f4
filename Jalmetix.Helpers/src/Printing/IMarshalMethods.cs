using System;

namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// The Marshal calls the toolboxes make, so they can be replaced as a whole.
    /// </summary>
    internal interface IMarshalMethods
    {
        int GetLastWin32Error();
        void FreeHGlobal(IntPtr buffer);
        IntPtr AllocHGlobal(int sizeNeeded);
        object PtrToStructure(IntPtr ptr, Type structureType);
        int SizeOf(Type typeT);
        void StructureToPtr(object structure, IntPtr ptr, bool deleteOld);
    }
}
