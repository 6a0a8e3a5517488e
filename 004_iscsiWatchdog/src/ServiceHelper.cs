/*
 * Stops, starts or restarts Windows services by name through ServiceController. Each public method
 * first checks that the service exists, and if not, logs an error and returns. Failures during a
 * start or stop are logged, never thrown. RestartService runs a stop and then a start, each of
 * which waits a bounded time.
 */
using System;
using System.ServiceProcess;

namespace iscsiWatchdog
{
   class ServiceHelper
    {
        /// <summary>
        /// The comparison is exact and case-sensitive. The loop never breaks, so every controller
        /// that GetServices returned is disposed.
        /// </summary>
        private static bool ServiceExists(string serviceName)
        {
            bool status = false;
            foreach (ServiceController service in ServiceController.GetServices())
            {
                if (service.ServiceName == serviceName)
                {
                    status = true;
                }
                service.Dispose();
            }
            return status;
        }

        public static void StartService(string serviceName)
        {
            if (!ServiceExists(serviceName))
            {
                Logger.log(Logger.LogType.Error, "The service '" + serviceName + "' does not exist. ");
                return;
            }
            ServiceController serviceController = new ServiceController(serviceName);

            try
            {
                // When the service is already StartPending, Start is not called again, but the
                // method still waits up to 7 s. A timeout raises an exception that the catch below
                // logs.
                if (serviceController.Status != ServiceControllerStatus.Running)
                {
                    if(serviceController.Status != ServiceControllerStatus.StartPending)
                    {
                        serviceController.Start();
                    }
                    serviceController.WaitForStatus(ServiceControllerStatus.Running,
                        TimeSpan.FromMilliseconds(7000));
                }
            }
            catch (Exception e)
            {
                Logger.log(Logger.LogType.Error, string.Format("Exception when stopping service: {0}\n{1}", serviceName, e.Message));
            }
            finally
            {
                serviceController.Dispose();
            }
        }

        public static void StopService(string serviceName)
        {
            if(!ServiceExists(serviceName))
            {
                Logger.log(Logger.LogType.Error, "The service '" + serviceName + "' does not exist. ");
                return;
            }
            ServiceController serviceController = new ServiceController(serviceName);
           
            try
            {
                // Stop is requested only from Running or StartPending. In any other state the
                // method still waits up to 12 s for Stopped.
                if (serviceController.Status == ServiceControllerStatus.Running
                    || serviceController.Status == ServiceControllerStatus.StartPending)
                {
                    serviceController.Stop();
                    Logger.log(Logger.LogType.Info, string.Format("Stopping service {0}.", serviceName));
                }
                Logger.log(Logger.LogType.Info, string.Format("Waiting for service {0} to stop.", serviceName));
                serviceController.WaitForStatus(ServiceControllerStatus.Stopped,
                    TimeSpan.FromMilliseconds(12000));
            }
            catch (Exception e)
            {
                Logger.log(Logger.LogType.Error, string.Format("Exeption when stopping service: {0}\n{1}", serviceName, e.Message));
            }
            finally
            {
                serviceController.Dispose();
            }
        }
    
        /// <summary>
        /// A failed or timed-out stop does not prevent the start attempt. The calling thread can
        /// block for about 19 s in total.
        /// </summary>
        public static void RestartService(string serviceName)
        {
            StopService(serviceName);
            StartService(serviceName);
        }
   }
}
