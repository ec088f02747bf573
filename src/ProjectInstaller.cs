using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using ServiceAccount=System.ServiceProcess.ServiceAccount;

namespace FTOpcDaService
{
    /// <summary>
    /// Summary description for ProjectInstaller.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Sets the account the service process runs under.
        /// </summary>
        private System.ServiceProcess.ServiceProcessInstaller FTOpcDaService1;
        /// <summary>
        /// ServiceName must stay equal to the name set in FTOpcDaService.InitializeComponent, or
        /// the installed entry will not match the running service.
        /// </summary>
        private System.ServiceProcess.ServiceInstaller FTOpcDaService;

        private System.ComponentModel.IContainer components = null;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		void InitializeComponent()
		{
        	FTOpcDaService1 = new ServiceProcessInstaller();
            FTOpcDaService = new ServiceInstaller();

            // 
            // FTOpcDaService1
            // 
            FTOpcDaService1.Account = ServiceAccount.LocalSystem;
            FTOpcDaService1.Password = null;
            FTOpcDaService1.Username = null;
            // 
            // FTOpcDaService
            // 
            FTOpcDaService.ServiceName = "FTOpcDaService";

            Installers.AddRange(new System.Configuration.Install.Installer[] { FTOpcDaService1, FTOpcDaService});
		}
	}
}
