using System.Management;

namespace Jalmetix.Helpers.Management
{
    /// <summary>
    /// A WMI object on which methods can be called.
    /// </summary>
    public interface IManagementObject
    {
        /// <summary>
        /// Calls a method of the object and returns its result.
        /// </summary>
        object InvokeMethod(string methodName, object[] args);
    }

    /// <summary>
    /// Factory to produce IManagementObject objects.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Finds the first object that a WQL query selects.
        /// </summary>
        IManagementObject New_ManagementObject(string query);
    }

    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IManagementObject IFactory.New_ManagementObject(string query)
        {
            return new WmiObject(query);
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }

    /// <summary>
    /// The IManagementObject over System.Management.
    /// </summary>
    internal class WmiObject : IManagementObject
    {
        private ManagementObject managementObject;

        public WmiObject(string query)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
            {
                foreach (ManagementObject found in searcher.Get())
                {
                    managementObject = found;
                    return;
                }
            }
        }

        object IManagementObject.InvokeMethod(string methodName, object[] args)
        {
            return managementObject.InvokeMethod(methodName, args);
        }
    }
}
