using System.ServiceProcess;

namespace FTOpcDaService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
        	// Every service in this array runs in one process; its names must match the installer.
        	ServiceBase[] ServicesToRun;
         	ServicesToRun = new ServiceBase[] 
            { 
                new FTOpcDaService() 
			};
			// Run blocks until all services stop.
			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
        }
    }
}
