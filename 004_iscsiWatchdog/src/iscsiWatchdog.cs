using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Timers;

namespace iscsiWatchdog
{
    public partial class iscsiWatchdog : ServiceBase
    {
        /// <summary>
        /// Values match the Win32 service state codes passed to SetServiceStatus.
        /// </summary>
        public enum ServiceState
        {
            SERVICE_STOPPED = 0x00000001,
            SERVICE_START_PENDING = 0x00000002,
            SERVICE_STOP_PENDING = 0x00000003,
            SERVICE_RUNNING = 0x00000004,
            SERVICE_CONTINUE_PENDING = 0x00000005,
            SERVICE_PAUSE_PENDING = 0x00000006,         
            SERVICE_PAUSED = 0x00000007             
        }

        /// <summary>
        /// Passed by reference to SetServiceStatus, laid out as the native SERVICE_STATUS: seven
        /// 32-bit fields. Only dwCurrentState, dwCheckPoint and dwWaitHint are set here; the other
        /// fields stay zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ServiceStatus
        {
            public int dwServiceType;
            public ServiceState dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        };

        /// <summary>
        /// Name of the service that is restarted when nothing listens on s_iscsiPort.
        /// </summary>
        private static string s_svcName = "WinTarget";
        private static int s_iscsiPort = 3260;

        protected Timer m_watchTimer;
        private System.ComponentModel.IContainer components;

        public iscsiWatchdog()
        {
            InitializeComponent();
            m_watchTimer = new Timer();
            // Elapsed fires on a thread-pool thread every 60,000 ms until Stop is called, because
            // AutoReset is true by default.
            m_watchTimer.Interval = 60000;
            m_watchTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerTick);
        }

        protected void OnTimerTick(object source, ElapsedEventArgs elapsedEvt)
        {
            CheckPorts();
        }

        /// <summary>
        /// Any local TCP listener on s_iscsiPort counts, whatever its address. Returns true if one
        /// is found. Otherwise it logs a warning and restarts the target before returning false, so
        /// every call that finds no listener restarts it.
        /// </summary>
        protected bool CheckPorts()
        {
            var ipGlobalProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            System.Net.IPEndPoint[] listeners = ipGlobalProperties.GetActiveTcpListeners();
            bool listenerFound = false;

            foreach (System.Net.IPEndPoint endPoint in listeners)
            {
                if (endPoint.Port == s_iscsiPort)
                {
                    listenerFound = true;
                    break;
                }
            }

            if (!listenerFound)
            {
                Logger.log(Logger.LogType.Warning, String.Format("No one listens on port {0}.", s_iscsiPort));
                ServiceHelper.RestartService(s_svcName);
            }

            return listenerFound;
        }

        protected override void OnStart(string[] args)
        {
            // Update the service state to Start Pending.
            ServiceStatus serviceStatus = new ServiceStatus();
            serviceStatus.dwCurrentState = ServiceState.SERVICE_START_PENDING;
            // Asks the service manager to wait up to 100,000 ms for the next status update.
            serviceStatus.dwWaitHint = 100000;
            SetServiceStatus(this.ServiceHandle, ref serviceStatus);

            Logger.log(Logger.LogType.Info, "In OnStart.");
            // Runs up to 12 checks with 5 s between them, about 60 s plus restart time. Each
            // failed check also restarts the target and reports the next check point, so the
            // manager waits another wait hint. i counts the failed checks before success, so 0
            // means the port was already listening.
            for(int i = 0; i < 12; ++i)
            {
                if (CheckPorts())
                {
                    Logger.log(Logger.LogType.Info, String.Format("Binding on Port {0} detected after {1} iterations.",
                        s_iscsiPort, i));
                    break;
                }
                serviceStatus.dwCheckPoint++;
                SetServiceStatus(this.ServiceHandle, ref serviceStatus);
                System.Threading.Thread.Sleep(5 * 1000);
            }

            // The timer starts whether or not the port was found.
            m_watchTimer.Start();
            Logger.log(Logger.LogType.Info, "Watchdog timer has been started.");

            // Update the service state to Running.
            serviceStatus.dwCurrentState = ServiceState.SERVICE_RUNNING;
            serviceStatus.dwCheckPoint = 0;
            SetServiceStatus(this.ServiceHandle, ref serviceStatus);
        }

        protected override void OnStop()
        {
            // Ticks stop before Stop Pending is reported.
            m_watchTimer.Stop();

            // Update the service state to Stop Pending.
            ServiceStatus serviceStatus = new ServiceStatus();
            serviceStatus.dwCurrentState = ServiceState.SERVICE_STOP_PENDING;
            serviceStatus.dwWaitHint = 100000;
            SetServiceStatus(this.ServiceHandle, ref serviceStatus);

            Logger.log(Logger.LogType.Info, "In OnStop.");
            // Update the service state to Stopped.
            serviceStatus.dwCurrentState = ServiceState.SERVICE_STOPPED;
            SetServiceStatus(this.ServiceHandle, ref serviceStatus);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "IxdalinIscsiWatchdog";
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool SetServiceStatus(IntPtr handle, ref ServiceStatus serviceStatus);
    }
}
