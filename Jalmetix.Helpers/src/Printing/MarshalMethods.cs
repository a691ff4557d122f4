/*
 * Implements IMarshalMethods by passing each call unchanged to the matching static Marshal method,
 * so code written against the interface can be given a different implementation.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalmetix.Helpers.Printing
{
    internal class MarshalMethods : IMarshalMethods
    {
        /// <summary>
        /// This only returns a meaningful code if it is called straight after a P/Invoke declared
        /// with SetLastError.
        /// </summary>
        int IMarshalMethods.GetLastWin32Error()
        {
            return Marshal.GetLastWin32Error();
            
        }

        void IMarshalMethods.FreeHGlobal(IntPtr buffer)
        {
            Marshal.FreeHGlobal(buffer);
        }

        /// <summary>
        /// Memory returned here is unmanaged and must be released through FreeHGlobal.
        /// </summary>
        IntPtr IMarshalMethods.AllocHGlobal(int sizeNeeded)
        {
            return Marshal.AllocHGlobal(sizeNeeded);
        }

        object IMarshalMethods.PtrToStructure(IntPtr ptr, Type structureType)
        {
            return Marshal.PtrToStructure(ptr, structureType);
        }

        int IMarshalMethods.SizeOf(Type typeT)
        {
            return Marshal.SizeOf(typeT);
        }

        void IMarshalMethods.StructureToPtr(object structure, IntPtr ptr, bool deleteOld)
        {
            Marshal.StructureToPtr(structure, ptr, deleteOld);
        }


    }
}
