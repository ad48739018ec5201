// Stand-in for Yahoo's messenger server (scs.msg.yahoo.com:5050) in SyraLin's build.
// Speaks the YMSG packets YmsgClient uses on 127.0.0.1: the login challenge (key 94) and its answer
// (keys 6 and 96), the buddy list and cookies (keys 87, 59), presence, instant messages and friend
// add/remove/reject requests. Accounts are given at start; buddy lists live while the server runs.
// Chat rooms are not served: room packets are ignored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace YahooServer
{
    public class YahooServer
    {
        const int LOGON = 0x01, LOGOFF = 0x02, ISAWAY = 0x03, ISBACK = 0x04, MESSAGE = 0x06, NEWCONTACT = 0x0f, PING = 0x12,
            VERIFY = 0x4c, AUTHRESP = 0x54, LIST = 0x55, AUTH = 0x57, FRIENDADD = 0x83, FRIENDREMOVE = 0x84, FRIENDREJ = 0x86;

        class Account
        {
            public string Name, Password;
            public List<string[]> Buddies = new List<string[]>(); // { group, name }
        }

        class Conn
        {
            public NetworkStream Stream;
            public uint Session;
            public string Challenge;
            public Account Account;
            public int Status;
        }

        class Packet
        {
            public int Service, Status;
            public uint Session;
            public List<KeyValuePair<int, string>> Pairs = new List<KeyValuePair<int, string>>();

            public Packet(int service, uint session) { Service = service; Session = session; }
            public Packet Add(int key, string value) { Pairs.Add(new KeyValuePair<int, string>(key, value)); return this; }
            public string this[int key] { get { foreach (var p in Pairs) if (p.Key == key) return p.Value; return null; } }

            public static Packet Read(Stream s)
            {
                byte[] h = ReadFully(s, 20);
                if (Text(h, 0, 4) != "YMSG") throw new IOException("Not YMSG");
                Packet p = new Packet((h[10] << 8) | h[11], (uint)((h[16] << 24) | (h[17] << 16) | (h[18] << 8) | h[19]));
                p.Status = (h[12] << 24) | (h[13] << 16) | (h[14] << 8) | h[15];
                byte[] body = ReadFully(s, (h[8] << 8) | h[9]);
                List<string> fields = new List<string>();
                for (int i = 0, start = 0; i + 1 < body.Length; i++)
                    if (body[i] == 0xC0 && body[i + 1] == 0x80) { fields.Add(Text(body, start, i - start)); start = i + 2; i++; }
                for (int i = 0; i + 1 < fields.Count; i += 2) p.Add(int.Parse(fields[i]), fields[i + 1]);
                return p;
            }

            public void Write(Stream s)
            {
                MemoryStream m = new MemoryStream();
                m.Write(Encoding.ASCII.GetBytes("YMSG"), 0, 4);
                m.Write(new byte[] { 0, 10, 0, 0 }, 0, 4);
                MemoryStream body = new MemoryStream();
                foreach (var p in Pairs)
                    foreach (string f in new[] { p.Key.ToString(), p.Value })
                    {
                        byte[] b = Bytes(f);
                        body.Write(b, 0, b.Length);
                        body.WriteByte(0xC0); body.WriteByte(0x80);
                    }
                foreach (long v in new long[] { body.Length, Service }) { m.WriteByte((byte)(v >> 8)); m.WriteByte((byte)v); }
                foreach (long v in new long[] { Status, Session }) for (int i = 24; i >= 0; i -= 8) m.WriteByte((byte)(v >> i));
                body.WriteTo(m);
                lock (s) { m.WriteTo(s); s.Flush(); }
            }
        }

        private readonly TcpListener _listener;
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Conn> _online = new Dictionary<string, Conn>(StringComparer.OrdinalIgnoreCase);
        private readonly Random _random = new Random();

        public YahooServer(int port) { _listener = new TcpListener(IPAddress.Loopback, port); }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void AddAccount(string name, string password)
        {
            lock (this) _accounts[name] = new Account { Name = name, Password = password };
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try { while (true) { TcpClient c = _listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
                catch (SocketException) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public void Stop() { _listener.Stop(); }

        private void Serve(TcpClient client)
        {
            Conn c = new Conn { Stream = client.GetStream() };
            lock (this) c.Session = (uint)_random.Next();
            try
            {
                while (Handle(c, Packet.Read(c.Stream))) { }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                GoOffline(c);
                client.Close();
            }
        }

        /// <summary>Answers one packet; false ends the connection.</summary>
        private bool Handle(Conn c, Packet p)
        {
            if (c.Account == null && p.Service != VERIFY && p.Service != AUTHRESP) return true;
            string me = c.Account != null ? c.Account.Name : null;
            switch (p.Service)
            {
                case VERIFY:
                    lock (this) c.Challenge = _random.Next().ToString("x8") + _random.Next().ToString("x8");
                    Send(c, new Packet(AUTH, c.Session).Add(1, p[1]).Add(94, c.Challenge));
                    return true;
                case AUTHRESP:
                    return Login(c, p);
                case LOGOFF:
                    return false;
                case PING:
                    Send(c, new Packet(PING, c.Session));
                    return true;
                case ISAWAY:
                case ISBACK:
                    c.Status = int.Parse(p[10] ?? "0");
                    foreach (Conn w in Watchers(me)) Send(w, new Packet(p.Service, w.Session).Add(7, me).Add(10, c.Status.ToString()));
                    return true;
                case MESSAGE:
                    Conn to = Find(p[5]);
                    // A message to a user who is not signed in is dropped here. Yahoo's server
                    // kept such messages and delivered them as offline messages at the recipient's
                    // next sign-in.
                    if (to != null) Send(to, new Packet(MESSAGE, to.Session).Add(5, p[5]).Add(4, me).Add(14, p[14]));
                    return true;
                case FRIENDADD:
                    return AddFriend(c, p[7], p[65] ?? "Friends");
                case FRIENDREMOVE:
                    int removed;
                    lock (this) removed = c.Account.Buddies.RemoveAll(b => Same(b[1], p[7]));
                    Send(c, new Packet(FRIENDREMOVE, c.Session).Add(1, me).Add(7, p[7]).Add(65, p[65]).Add(66, removed > 0 ? "0" : "2"));
                    return true;
                case FRIENDREJ:
                    Account requester;
                    lock (this)
                        if (_accounts.TryGetValue(p[7], out requester)) requester.Buddies.RemoveAll(b => Same(b[1], me));
                    Conn r = Find(p[7]);
                    if (r != null) Send(r, new Packet(FRIENDREJ, r.Session).Add(1, p[7]).Add(7, me).Add(14, p[14]));
                    return true;
                default:
                    return true; // chat rooms and the rest are not served
            }
        }

        private bool Login(Conn c, Packet p)
        {
            Account a;
            lock (this) _accounts.TryGetValue(p[0] ?? "", out a);
            if (a == null || c.Challenge == null || p.Session != c.Session || p[6] != Y64(a.Password + c.Challenge) || p[96] != Y64(Y64(a.Password) + c.Challenge))
            {
                Packet fail = new Packet(AUTHRESP, c.Session).Add(66, "13");
                fail.Status = -1;
                Send(c, fail);
                return false;
            }
            Conn old;
            lock (this)
            {
                c.Account = a;
                _online.TryGetValue(a.Name, out old);
                _online[a.Name] = c;
            }
            // The earlier connection for the same account is simply closed, with no packet telling
            // its client why. Yahoo's server instead sent that client a logoff notice saying the
            // account had signed in from another location.
            if (old != null) old.Stream.Close();

            StringBuilder list = new StringBuilder();
            Packet on = new Packet(LOGON, c.Session).Add(0, a.Name).Add(1, a.Name);
            lock (this)
            {
                List<string> groups = new List<string>();
                foreach (string[] b in a.Buddies) if (!groups.Contains(b[0])) groups.Add(b[0]);
                foreach (string g in groups)
                    list.Append(g + ":" + string.Join(",", a.Buddies.FindAll(b => b[0] == g).ConvertAll(b => b[1]).ToArray()) + "\n");
                foreach (string[] b in a.Buddies)
                {
                    Conn bc;
                    if (_online.TryGetValue(b[1], out bc)) on.Add(7, b[1]).Add(10, bc.Status.ToString());
                }
            }
            Send(c, new Packet(LIST, c.Session).Add(87, list.ToString())
                .Add(59, "Y\tv=1&n=" + a.Name + "; path=/; domain=.yahoo.com").Add(59, "T\tz=" + c.Session + "; path=/; domain=.yahoo.com"));
            if (on[7] != null) Send(c, on);
            foreach (Conn w in Watchers(a.Name)) Send(w, new Packet(LOGON, w.Session).Add(7, a.Name).Add(10, "0"));
            return true;
        }

        private bool AddFriend(Conn c, string name, string group)
        {
            string me = c.Account.Name;
            bool known;
            lock (this)
            {
                known = _accounts.ContainsKey(name);
                if (known && !c.Account.Buddies.Exists(b => Same(b[1], name))) c.Account.Buddies.Add(new[] { group, name });
            }
            Send(c, new Packet(FRIENDADD, c.Session).Add(1, me).Add(7, name).Add(65, group).Add(66, known ? "0" : "3"));
            Conn other = known ? Find(name) : null;
            if (other != null)
            {
                Send(other, new Packet(NEWCONTACT, other.Session).Add(1, name).Add(3, me).Add(14, "Please add me to your list."));
                Send(c, new Packet(LOGON, c.Session).Add(7, name).Add(10, other.Status.ToString()));
            }
            return true;
        }

        private void GoOffline(Conn c)
        {
            if (c.Account == null) return;
            lock (this)
            {
                Conn cur;
                if (!_online.TryGetValue(c.Account.Name, out cur) || cur != c) return;
                _online.Remove(c.Account.Name);
            }
            foreach (Conn w in Watchers(c.Account.Name)) Send(w, new Packet(LOGOFF, w.Session).Add(7, c.Account.Name));
        }

        private Conn Find(string name)
        {
            Conn c;
            lock (this) _online.TryGetValue(name ?? "", out c);
            return c;
        }

        /// <summary>The signed-in users who list <paramref name="name"/>.</summary>
        private List<Conn> Watchers(string name)
        {
            lock (this)
                return new List<Conn>(_online.Values).FindAll(w => w.Account.Buddies.Exists(b => Same(b[1], name)));
        }

        private static void Send(Conn c, Packet p)
        {
            try { p.Write(c.Stream); }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        /// <summary>MD5 in Yahoo's base64 alphabet: the login answer is Y64(password + challenge) in key 6
        /// and Y64(Y64(password) + challenge) in key 96.</summary>
        private static string Y64(string text)
        {
            using (MD5 md5 = MD5.Create())
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace('+', '.').Replace('/', '_').Replace('=', '-');
        }

        private static byte[] ReadFully(Stream s, int count)
        {
            byte[] b = new byte[count];
            for (int read = 0, r; read < count; read += r)
                if ((r = s.Read(b, read, count - read)) <= 0) throw new IOException("Connection closed");
            return b;
        }

        private static string Text(byte[] b, int offset, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = offset; i < offset + count; i++) sb.Append((char)b[i]);
            return sb.ToString();
        }

        private static byte[] Bytes(string s)
        {
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) b[i] = (byte)s[i];
            return b;
        }

        // YahooServer.exe [port] [name:password ...]: default port 5050, the chatPort SyraLin reads
        public static void Main(string[] args)
        {
            YahooServer server = new YahooServer(args.Length > 0 ? int.Parse(args[0]) : 5050);
            for (int i = 1; i < args.Length; i++)
            {
                string[] np = args[i].Split(new[] { ':' }, 2);
                server.AddAccount(np[0], np.Length > 1 ? np[1] : "");
            }
            server.Start();
            Console.WriteLine("Yahoo server: YMSG on 127.0.0.1:{0}, {1} account(s)", server.Port, args.Length > 1 ? args.Length - 1 : 0);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
