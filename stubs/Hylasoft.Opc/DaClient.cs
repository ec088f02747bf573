// Stand-in for Hylasoft.Opc's DA client, which talks COM to a Windows OPC DA server: this one reads
// tags over TCP from the stand-in server in stubs/OpcDaServer, at the URI's host and port.
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;

namespace Hylasoft.Opc.Da {
    public class DaClient : IDisposable {
        private readonly Uri serverUrl;
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;

        public DaClient(Uri serverUrl) {
            this.serverUrl = serverUrl;
        }

        public void Connect() {
            client = new TcpClient(serverUrl.Host, serverUrl.Port);
            reader = new StreamReader(client.GetStream());
            writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
        }

        public ReadResult<T> Read<T>(string tag) {
            writer.WriteLine(tag);
            string answer = reader.ReadLine();
            if (answer == null || !answer.StartsWith("="))
                throw new InvalidOperationException("Unknown tag: " + tag);
            return new ReadResult<T> { Value = (T)Convert.ChangeType(answer.Substring(1), typeof(T), CultureInfo.InvariantCulture) };
        }

        public void Dispose() {
            client?.Close();
        }
    }

    public class ReadResult<T> {
        public T Value { get; set; }
    }
}
