/*
 * Runs as a Windows service that, when started, reads an OPC DA server address from the app
 * settings, connects, reads one integer item, logs it through NLog and then closes the client.
 * OnStop does nothing, since no connection outlives OnStart.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Configuration;
using Hylasoft.Opc.Da;
using NLog;
using Logger = NLog.Logger;

namespace FTOpcDaService {
    public class FTOpcDaService : ServiceBase {
        private IContainer components = null;

        public FTOpcDaService() {
            InitializeComponent();
        }

        protected override void OnStart(string[] args) {
            Logger logger = LogManager.GetCurrentClassLogger();
            logger.Info("Starting");
            // A missing OpcUri key yields null, and the Uri constructor then throws before any
            // connection is tried.
            var uri = ConfigurationManager.AppSettings["OpcUri"];
            logger.Info("Connecting to: " + uri);
            // The using block disposes the client right after the read.
            using (var client = new DaClient(new Uri(uri))) {
                logger.Info("Connecting");
                client.Connect();
                logger.Info("Connected");

                // Value is taken from the read result and converted to int by the generic Read
                // call.
                int shift = client.Read<int>("[Treater]oee_trt_l2.Shift").Value;
                logger.Info("value");
                logger.Info(shift);
            }
        }

        protected override void OnStop() {
        }

        /// <summary>
        /// Only disposing calls release the component container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.ServiceName = "FTOpcDaService";
        }
    }
}
