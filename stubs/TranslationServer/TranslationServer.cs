// Stand-in for the ELDELIA translation server in SyraLin's build.
// HTTP on 127.0.0.1:<port>, answered by path whatever the host: SyraLin's URLs name fixed hosts, so it
// reaches this server through http_proxy (requests then come as POST http://host/Translation HTTP/1.1).
// Paths: /GetInstalledLanguagePairs, /GetEngineFeatures, /Translation, with the bodies ELDELIA.Translation
// sends and parses. Translation is word by word from the glossary file: one entry a line,
// "<from code><TAB><to code><TAB><word><TAB><translation>"; the installed pairs are the pairs it holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace TranslationServer
{
    public class TranslationServer
    {
        private static readonly Dictionary<string, string> Languages = new Dictionary<string, string>
        {
            { "es", "Spanish" }, { "ps", "Pashto" }, { "id", "Indonesian" }, { "tl", "Tagalog" }, { "ar", "Arabic" }, { "zh", "Chinese" },
            { "nl", "Dutch" }, { "en", "English" }, { "fr", "French" }, { "de", "German" }, { "he", "Hebrew" }, { "it", "Italian" },
            { "ja", "Japanese" }, { "ko", "Korean" }, { "fa", "Persian" }, { "pl", "Polish" }, { "pt", "Portuguese" }, { "ru", "Russian" },
            { "tr", "Turkish" }, { "uk", "Ukrainian" }
        };

        private readonly string _glossary;
        private readonly TcpListener _listener;

        public TranslationServer(string glossaryFile, int port)
        {
            _glossary = Path.GetFullPath(glossaryFile);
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
                StringBuilder head = new StringBuilder();
                int b;
                while (!head.ToString().EndsWith("\r\n\r\n") && (b = ns.ReadByte()) >= 0) head.Append((char)b);
                string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length == 0) return;
                string[] request = lines[0].Split(' ');
                Dictionary<string, string> headers = lines.Skip(1).Where(l => l.Contains(":"))
                    .ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim().ToLower(), l => l.Substring(l.IndexOf(':') + 1).Trim());
                if (headers.ContainsKey("expect")) Write(ns, "HTTP/1.1 100 Continue\r\n\r\n");
                string body = ReadBody(ns, headers);
                string path = request.Length > 1 ? request[1] : "/";
                if (path.StartsWith("http://")) path = new Uri(path).AbsolutePath;

                int status = 200;
                string answer;
                try { answer = Answer(path, body); }
                catch (FileNotFoundException) { status = 404; answer = "Not found"; }
                catch (Exception ex) { status = 500; answer = Envelope("<SOAP:Fault><faultcode>SOAP:Server</faultcode><faultstring>" + WebUtility.HtmlEncode(ex.Message) + "</faultstring></SOAP:Fault>"); }
                Console.WriteLine("{0} {1} -> {2}", request[0], request.Length > 1 ? request[1] : "", status);
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                Write(ns, "HTTP/1.1 " + status + (status == 200 ? " OK" : status == 404 ? " Not Found" : " Internal Server Error")
                    + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                ns.Write(bytes, 0, bytes.Length);
            }
        }

        private string Answer(string path, string body)
        {
            List<string[]> glossary = File.ReadAllLines(_glossary).Select(l => l.Split('\t')).Where(f => f.Length >= 4).ToList();
            string from = Tag(body, "t:sourceLang"), to = Tag(body, "t:targetLang");
            bool installed = glossary.Any(f => f[0] == from && f[1] == to);
            switch (path)
            {
                case "/GetInstalledLanguagePairs":
                    return Envelope(string.Join("\r\n", glossary.Where(f => Languages.ContainsKey(f[0]) && Languages.ContainsKey(f[1]))
                        .Select(f => f[0] + "-" + f[1]).Distinct().Select(k =>
                        {
                            string name = Languages[k.Substring(0, 2)] + " to " + Languages[k.Substring(3)];
                            return "<LanguagePair Key=\"" + k + "\" Name=\"" + name + "\">" + name + "</LanguagePair>";
                        })));
                case "/GetEngineFeatures":
                    return Envelope(installed ? "<TD><Name>general</Name></TD>" : "");
                case "/Translation":
                    if (!installed) throw new InvalidOperationException("The language pair " + from + " to " + to + " is not installed.");
                    Match text = Regex.Match(body, "<sourceText[^>]*>(.*)</sourceText>", RegexOptions.Singleline);
                    string translation = Regex.Replace(WebUtility.HtmlDecode(text.Groups[1].Value), @"[\p{L}']+", w =>
                    {
                        string[] entry = glossary.FirstOrDefault(f => f[0] == from && f[1] == to && f[2].Equals(w.Value, StringComparison.OrdinalIgnoreCase));
                        if (entry == null) return w.Value;
                        return char.IsUpper(w.Value[0]) ? char.ToUpper(entry[3][0]) + entry[3].Substring(1) : entry[3];
                    });
                    return Envelope("<SourceLanguage>" + from + "</SourceLanguage>\r\n<TranslationLanguage>" + to + "</TranslationLanguage>\r\n<Length>"
                        + translation.Length + "</Length>\r\n<Translation>"
                        + WebUtility.HtmlEncode(translation).Replace("\r", "&#13;").Replace("\n", "&#10;") + "</Translation>");
                default:
                    throw new FileNotFoundException(path);
            }
        }

        private static string Tag(string body, string name)
        {
            return Regex.Match(body, "<" + name + ">(.*?)</" + name + ">").Groups[1].Value.Trim();
        }

        // One element a line: ELDELIA.Translation scans the reply line by line for <tag>text</tag>.
        private static string Envelope(string content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<SOAP:Envelope xmlns:SOAP=\"http://schemas.xmlsoap.org/soap/envelope/\">\r\n<SOAP:Body>\r\n"
                + content + "\r\n</SOAP:Body>\r\n</SOAP:Envelope>\r\n";
        }

        private static string ReadBody(NetworkStream ns, Dictionary<string, string> headers)
        {
            MemoryStream body = new MemoryStream();
            string length, encoding;
            if (headers.TryGetValue("content-length", out length)) Copy(ns, body, int.Parse(length));
            else if (headers.TryGetValue("transfer-encoding", out encoding) && encoding.ToLower() == "chunked")
            {
                int size;
                while ((size = Convert.ToInt32(ReadLine(ns).Split(';')[0].Trim(), 16)) > 0) { Copy(ns, body, size); ReadLine(ns); }
                ReadLine(ns);
            }
            return Encoding.UTF8.GetString(body.ToArray());
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            byte[] buffer = new byte[count];
            int read, total = 0;
            while (total < count && (read = from.Read(buffer, total, count - total)) > 0) total += read;
            to.Write(buffer, 0, total);
        }

        private static string ReadLine(Stream s)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n') if (b != '\r') line.Append((char)b);
            return line.ToString();
        }

        private static void Write(Stream s, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            s.Write(bytes, 0, bytes.Length);
        }

        // TranslationServer.exe [port] [glossary]: defaults 8119 and glossary.txt next to the program
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8119;
            string glossary = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "glossary.txt");
            TranslationServer server = new TranslationServer(glossary, port);
            server.Start();
            Console.WriteLine("Translation server: glossary {0} on 127.0.0.1:{1}", server._glossary, server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
