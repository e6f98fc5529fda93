/*
 * Tries once to start a named Windows service and logs before and after; StartService catches and
 * logs failures instead of letting them escape to Main.
 */
using System;
using System.ServiceProcess;

namespace CheckFlipService
{
    class Program
    {
        static void Main(string[] args)
        {
            StaticTools.Tools.ShowLogForceShow("CheckFlipService start", "_CheckFlipService", false);
            StartService("BRIVERIA Flip Service", 10000);
            StaticTools.Tools.ShowLogForceShow("CheckFlipService end", "_CheckFlipService", false);
        }

        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                // Reading Status is inside the try, so an unknown service name ends up in the
                // catch below.
                StaticTools.Tools.ShowLogForceShow("service status:" + service.Status.ToString(), "_CheckFlipService", false);
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Start();
                // Starting a service that is already running throws, and so does missing the
                // 10-second wait; both are logged by the catch.
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex)
            {
                StaticTools.Tools.ShowLogForceShow("StartService ex:" + ex.Message, "_CheckFlipService", false);
            }           
        }
    }
}
