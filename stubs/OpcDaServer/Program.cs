// Stand-in for an OPC DA server, a Windows COM server that can't be had here. Arguments: the port
// on 127.0.0.1, then the tags it holds as tag=value. For each tag name a client sends on a line it
// answers "=" and the value, or "?" when it holds no such tag.
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace OpcDaServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            var tags = args.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream()))
                using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
                {
                    string tag;
                    while ((tag = reader.ReadLine()) != null)
                        writer.WriteLine(tags.ContainsKey(tag) ? "=" + tags[tag] : "?");
                }
            }
        }
    }
}
