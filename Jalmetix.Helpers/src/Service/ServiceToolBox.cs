/*
 * Manages one Windows service, named at construction, through System.ServiceProcess and the
 * Service Control Manager's configuration calls. Start, stop and status go through
 * ServiceController; startup type and binary path are read with QueryServiceConfigW and written
 * with ChangeServiceConfigW on the controller's raw handle. Every member opens a fresh
 * ServiceController, so nothing is cached between calls and each result reflects the service at
 * that moment.
 */
using System;
using System.ServiceProcess;
using System.ComponentModel;
using Jalmetix.Helpers.Printing;

namespace Jalmetix.Helpers.Service
{
    class ServiceToolBox : IServiceToolBox
    {
        /// <summary>
        /// The only state; every member rebuilds its controller from this name.
        /// </summary>
        private string serviceName;

        public ServiceToolBox(string serviceName)
        {
            this.serviceName = serviceName;
            new ServiceController(serviceName);
        }

        /// <summary>
        /// Issues the start request and returns without waiting for the service to reach Running.
        /// </summary>
        void IServiceToolBox.StartService()
        {
            ServiceController controller = new ServiceController(serviceName);
            controller.Start();
        }

        void IServiceToolBox.StopService()
        {
            ServiceController controller = new ServiceController(serviceName);
            controller.Stop();
        }

        /// <summary>
        /// Maps the native start-type codes 2, 3 and 4 to AUTOMATIC, MANUAL and DISABLED in both
        /// directions.
        /// </summary>
        StartupType IServiceToolBox.StartUpType
        {
            get 
            {
                INativeMethods nativeMethods = new NativeMethodInterpreter();
                IMarshalMethods marshalMethods = new MarshalMethods();
                uint bytesNeeded;
                ServiceController controller = new ServiceController(serviceName);
                IntPtr serviceHandle = controller.ServiceHandle.DangerousGetHandle();
                // Sizing call: with no buffer and zero length it only fills bytesNeeded, so its
                // boolean result is deliberately ignored.
                nativeMethods.QueryServiceConfigW(serviceHandle, IntPtr.Zero, 0, out bytesNeeded);
                var serviceConfigPtr = marshalMethods.AllocHGlobal((int)bytesNeeded);

                // The second call fills the buffer just allocated; the buffer is freed before
                // throwing so a failed query does not leak unmanaged memory.
                if (!nativeMethods.QueryServiceConfigW(serviceHandle, serviceConfigPtr, bytesNeeded, out bytesNeeded))
                {   
                    marshalMethods.FreeHGlobal(serviceConfigPtr);   
                    throw new Win32Exception(marshalMethods.GetLastWin32Error());
                }

                QUERY_SERVICE_CONFIGW serviceConfig = (QUERY_SERVICE_CONFIGW)marshalMethods.PtrToStructure
                    (serviceConfigPtr, (typeof(QUERY_SERVICE_CONFIGW)));

                marshalMethods.FreeHGlobal(serviceConfigPtr);
                // For example, a stored start type of 3 returns MANUAL.
                if (serviceConfig.dwStartType == (uint)0x00000002)
                {
                    return StartupType.AUTOMATIC;
                }
                else if (serviceConfig.dwStartType == (uint)0x00000003)
                {
                    return StartupType.MANUAL;
                }
                else if (serviceConfig.dwStartType == (uint)0x00000004)
                {
                    return StartupType.DISABLED;
                }

                // Any code other than 2, 3 or 4 falls through and is reported as AUTOMATIC.
                return StartupType.AUTOMATIC;
             }
            set 
            {
                INativeMethods nativeMethods = new NativeMethodInterpreter();
                IMarshalMethods marshalMethods = new MarshalMethods();

                ServiceController controller = new ServiceController(serviceName);
                IntPtr serviceHandle = controller.ServiceHandle.DangerousGetHandle();

                // Preset to automatic (2), so a value outside the three handled enum cases is
                // written as AUTOMATIC.
                uint dwStartType = 0x00000002;
                switch (value)
                {
                    case StartupType.AUTOMATIC:
                        dwStartType = 0x00000002;
                        break;
                    case StartupType.DISABLED:
                        dwStartType = 0x00000004;
                        break;
                    case StartupType.MANUAL:
                        dwStartType = 0x00000003;
                        break;
                }

                // SERVICE_NO_CHANGE (0xffffffff) for service type and error control, with null or
                // zero for all other fields, leaves everything except the start type as it is.
                uint SERVICE_NO_CHANGE = 0xffffffff;
                if (!nativeMethods.ChangeServiceConfigW(serviceHandle, SERVICE_NO_CHANGE, dwStartType, SERVICE_NO_CHANGE,
                    null, null, IntPtr.Zero, null, null, null, null))
                {
                    // GetLastWin32Error supplies the error code that the failed
                    // ChangeServiceConfigW call left behind.
                    throw new Win32Exception(marshalMethods.GetLastWin32Error());
                }
            }
        }

        ServiceStatus IServiceToolBox.Status
        {
            get
            {
                ServiceController controller = new ServiceController(serviceName);
                // Translates ServiceControllerStatus one-to-one into the library's own
                // ServiceStatus enum.
                switch (controller.Status)
                {
                    case ServiceControllerStatus.ContinuePending:
                        return ServiceStatus.ContinuePending;
                    case ServiceControllerStatus.Paused:
                        return ServiceStatus.Paused;
                    case ServiceControllerStatus.PausePending:
                        return ServiceStatus.PausePending;
                    case ServiceControllerStatus.Running:
                        return ServiceStatus.Running;
                    case ServiceControllerStatus.StartPending:
                        return ServiceStatus.StartPending;
                    case ServiceControllerStatus.Stopped:
                        return ServiceStatus.Stopped;
                    case ServiceControllerStatus.StopPending:
                        return ServiceStatus.StopPending;
                    // Any status without a matching case is reported as Stopped.
                    default:
                        return ServiceStatus.Stopped;
                }
            }
        }

        string IServiceToolBox.Location
        {
            get 
            {
                INativeMethods nativeMethods = new NativeMethodInterpreter();
                IMarshalMethods marshalMethods = new MarshalMethods();
                uint bytesNeeded;
                ServiceController controller = new ServiceController(serviceName);
                IntPtr serviceHandle = controller.ServiceHandle.DangerousGetHandle();
                // Uses the same two-step size-then-fill query as the StartUpType getter.
                nativeMethods.QueryServiceConfigW(serviceHandle, IntPtr.Zero, 0, out bytesNeeded);
                var serviceConfigPtr = marshalMethods.AllocHGlobal((int)bytesNeeded);

                if (!nativeMethods.QueryServiceConfigW(serviceHandle, serviceConfigPtr, bytesNeeded, out bytesNeeded))
                {
                    marshalMethods.FreeHGlobal(serviceConfigPtr);
                    throw new Win32Exception(marshalMethods.GetLastWin32Error());
                }

                QUERY_SERVICE_CONFIGW serviceConfig = (QUERY_SERVICE_CONFIGW)marshalMethods.PtrToStructure
                    (serviceConfigPtr, (typeof(QUERY_SERVICE_CONFIGW)));

                marshalMethods.FreeHGlobal(serviceConfigPtr);
                // Returns the service's configured binary path field exactly as the query reported
                // it.
                return serviceConfig.lpBinaryPathName;
            }
        }
    }
}
