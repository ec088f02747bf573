using System;
using System.Linq;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using NLog;
using NLog.Targets;
using Xunit;

namespace FTOpcDaService {
    public class ServiceTests {
        /// <summary>
        /// Exposes the protected OnStart so the test can start the service directly.
        /// </summary>
        class StartableService : FTOpcDaService {
            public void Start() {
                OnStart(null);
            }
        }

        [Fact]
        public void StartLogsTheShiftReadFromTheServerInOpcUri() {
            new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly("OpcDaServer.exe", new[] { "4841", "[Treater]oee_trt_l2.Shift=42" })) { IsBackground = true }.Start();
            // Returns false after 10000 ms rather than throwing, and the result is not checked.
            SpinWait.SpinUntil(() => {
                try { new TcpClient("localhost", 4841).Close(); return true; } catch (SocketException) { return false; }
            }, 10000);
            var memory = new MemoryTarget { Layout = "${message}" };
            // Configured before the service starts, so its startup messages are captured.
            LogManager.Setup().LoadConfiguration(c => c.ForLogger().WriteTo(memory));
            new StartableService().Start();
            Assert.Equal("42", memory.Logs.Last());
        }

        [Fact]
        public void InstallerNamesTheServiceAsItNamesItself() {
            var installer = new ProjectInstaller().Installers.OfType<ServiceInstaller>().Single();
            Assert.Equal(new FTOpcDaService().ServiceName, installer.ServiceName);
        }
    }
}
