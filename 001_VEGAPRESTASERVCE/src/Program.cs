using System.ServiceProcess;

namespace VEGA_PRESTA_SERVİCE
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new Service1()
            };
            // Blocks until the service control manager stops every service in the array; Service1
            // is the only one hosted.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
