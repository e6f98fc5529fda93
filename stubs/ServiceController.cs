// Stand-in for the Windows service control manager: a service is an executable of its name
// in the working folder, running while the process whose id is in NAME.pid lives.
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped, Running }

    public class ServiceController
    {
        private readonly string name;

        public ServiceController(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Status is re-read from the pid file on every get, whereas the real class caches it until
        /// Refresh is called.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (!File.Exists(name))
                {
                    throw new InvalidOperationException(name + " is not installed.");
                }
                bool running = File.Exists(name + ".pid") && Directory.Exists("/proc/" + File.ReadAllText(name + ".pid"));
                return running ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
            {
                throw new InvalidOperationException(name + " is already running.");
            }
            File.WriteAllText(name + ".pid", Process.Start(Path.GetFullPath(name)).Id.ToString());
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                {
                    // This throws System.TimeoutException, while the real class throws
                    // System.ServiceProcess.TimeoutException.
                    throw new TimeoutException();
                }
                Thread.Sleep(100);
            }
        }
    }
}
