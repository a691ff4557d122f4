using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Jalmetix.Helpers.ActiveX
{
    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IActiveXControl IFactory.New_ActiveXControl(string progId)
        {
            return new ActiveXControl(progId);
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }

    /// <summary>
    /// A COM object created by its ProgID and called late-bound.
    /// </summary>
    internal class ActiveXControl : IActiveXControl
    {
        private Type type;
        private object instance;

        public ActiveXControl(string progId)
        {
            // Throws when the ProgID is not registered. Under Mono, which has no COM activation,
            // CreateObject creates the class of the program's folder whose ProgId attribute matches.
            instance = Microsoft.VisualBasic.Interaction.CreateObject(progId);
            type = instance.GetType();
        }

        object IActiveXControl.InvokeMember(string name, BindingFlags invokeAttributes, Binder binder, object[] args)
        {
            return type.InvokeMember(name, invokeAttributes, binder, instance, args);
        }

        void IDisposable.Dispose()
        {
            if (Marshal.IsComObject(instance))
            {
                Marshal.ReleaseComObject(instance);
            }
        }
    }
}
