using System;
using System.Reflection;

namespace Jalmetix.Helpers.ActiveX
{
    /// <summary>
    /// ActiveX directx interop dispatch class.
    /// </summary>
    public interface IActiveXControl : IDisposable
    {
        /// <summary>
        /// Invoke a member of the particular activeX control on a running COM object.
        /// </summary>
        /// <param name="name">Name of the member</param>
        /// <param name="invokeAttributes">Reflection flags</param>
        /// <param name="binder">Reflection binder</param>
        /// <param name="args">args</param>
        /// <returns>An object returned</returns>
        object InvokeMember(string name, BindingFlags invokeAttributes, Binder binder, object[] args);
    }

    /// <summary>
    /// Factory for activeX controls.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new IActiveXControl.
        /// </summary>
        /// <param name="progId">ProgId of the referenced activeX control.</param>
        /// <returns>A new IActiveXControl</returns>
        IActiveXControl New_ActiveXControl(string progId);
    }
}
