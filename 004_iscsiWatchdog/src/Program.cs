using System.ServiceProcess;

namespace iscsiWatchdog
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // ServiceBase.Run hands the service to the Service Control Manager and blocks until it
            // stops.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new iscsiWatchdog()
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
