// Stand-in for the SyraLin update server (updates.example) in SyraLin's build.
// Serves a folder by request path on 127.0.0.1:<port>. The Launcher reaches it through http_proxy,
// so requests come with an absolute URI (GET http://updates.example/UPDATES/V5/version.txt HTTP/1.1).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public class UpdateServer
    {
        private readonly string _root;
        private readonly TcpListener _listener;

        public UpdateServer(string root, int port)
        {
            _root = Path.GetFullPath(root);
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try { while (true) { TcpClient c = _listener.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Serve(c)); } }
                catch (SocketException) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public void Stop() { _listener.Stop(); }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader reader = new StreamReader(ns, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine())) { } // headers
                if (request.Length < 2) return;

                string path = request[1];
                if (path.StartsWith("http://") || path.StartsWith("https://")) path = new Uri(path).AbsolutePath;
                string file = Path.GetFullPath(Path.Combine(_root, Uri.UnescapeDataString(path).TrimStart('/')));
                bool found = file.StartsWith(_root) && File.Exists(file);
                byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("Not found");
                Console.WriteLine("{0} {1} -> {2}", request[0], request[1], found ? "200" : "404");

                string type = file.EndsWith(".xml") ? "text/xml" : file.EndsWith(".txt") ? "text/plain"
                    : file.EndsWith("NEWSPAGE") ? "text/html" : "application/octet-stream";
                string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: " + type
                    + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                ns.Write(headBytes, 0, headBytes.Length);
                if (request[0] != "HEAD") ns.Write(body, 0, body.Length);
            }
        }

        // UpdateServer.exe [port] [folder]: defaults 8118 and the data folder next to this project
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8118;
            string root = args.Length > 1 ? args[1] : "stubs/UpdateServer/data";
            UpdateServer server = new UpdateServer(root, port);
            server.Start();
            Console.WriteLine("Update server: serving {0} on 127.0.0.1:{1}", server._root, server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
