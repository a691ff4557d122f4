/*
 * Defines control of one named Windows service, the enums for its startup type and status, and the
 * native configuration calls it needs. The two configuration calls sit behind INativeMethods.
 * NativeMethodInterpreter forwards every argument unchanged to advapi32, so another implementation
 * can take the native library's place. QUERY_SERVICE_CONFIGW mirrors the record that
 * QueryServiceConfigW writes into the caller's buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalmetix.Helpers.Service
{
    /// <summary>
    /// Starts, stops and configures one Windows service.
    /// </summary>
    public interface IServiceToolBox
    {
        void StartService();
        void StopService();
        StartupType StartUpType { get; set; }
        ServiceStatus Status { get; }
        string Location { get; }
    }

    /// <summary>
    /// Factory to produce IServiceToolBox objects.
    /// </summary>
    public interface IFactory
    {
        IServiceToolBox New_ServiceToolBox(string serviceName);
    }

    public enum StartupType
    {
        AUTOMATIC,
        MANUAL,
        DISABLED
    }

    public enum ServiceStatus
    {
        ContinuePending,
        Paused,
        PausePending,
        Running,
        StartPending,
        Stopped,
        StopPending
    }

    /// <summary>
    /// Win32 QUERY_SERVICE_CONFIGW.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct QUERY_SERVICE_CONFIGW
    {
        public uint dwServiceType;
        public uint dwStartType;
        public uint dwErrorControl;
        /// <summary>
        /// When QueryServiceConfigW fills a buffer, these pointer fields point at strings placed in
        /// that same buffer, so the buffer must stay allocated until the struct has been read.
        /// </summary>
        public string lpBinaryPathName;
        public string lpLoadOrderGroup;
        public uint dwTagId;
        public string lpDependencies;
        public string lpServiceStartName;
        public string lpDisplayName;
    }

    /// <summary>
    /// The service configuration calls of ServiceToolBox.
    /// </summary>
    internal interface INativeMethods
    {
        /// <summary>
        /// Size probe: with a buffer that is too small, such as cbBufSize 0, the call returns false
        /// with ERROR_INSUFFICIENT_BUFFER and sets pcbBytesNeeded to the size to allocate.
        /// </summary>
        bool QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded);
        /// <summary>
        /// lpdwTagId is a raw pointer, so IntPtr.Zero requests no tag.
        /// </summary>
        bool ChangeServiceConfigW(IntPtr hService, uint dwServiceType, uint dwStartType, uint dwErrorControl, string lpBinaryPathName,
            string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName);
    }

    /// <summary>
    /// The INativeMethods over advapi32.dll.
    /// </summary>
    internal class NativeMethodInterpreter : INativeMethods
    {
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a false return;
        /// EntryPoint binds the private name to the wide export.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "QueryServiceConfigW")]
        private static extern bool QueryServiceConfig(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "ChangeServiceConfigW")]
        private static extern bool ChangeServiceConfig(IntPtr hService, uint dwServiceType, uint dwStartType, uint dwErrorControl, string lpBinaryPathName,
            string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName);

        public bool QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded)
        {
            return QueryServiceConfig(hService, lpServiceConfig, cbBufSize, out pcbBytesNeeded);
        }

        public bool ChangeServiceConfigW(IntPtr hService, uint dwServiceType, uint dwStartType, uint dwErrorControl, string lpBinaryPathName,
            string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName)
        {
            return ChangeServiceConfig(hService, dwServiceType, dwStartType, dwErrorControl, lpBinaryPathName,
                lpLoadOrderGroup, lpdwTagId, lpDependencies, lpServiceStartName, lpPassword, lpDisplayName);
        }
    }
}
