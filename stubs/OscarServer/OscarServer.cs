// Stand-in for the AIM/ICQ OSCAR servers (login.oscar.aol.com:5190) in SyraLin's build.
// stubs/OscarLib's Session talks to it over TCP in packets of strings (a count, then that many BinaryWriter
// strings). An account is made by its first logon and keeps that password; it starts with one group ("Buddies",
// or "General" for a numeric ICQ number) and keeps the buddy list its sessions store while the server runs.
// Presence goes to the signed-in users who list a name; messages, authorisation and file-transfer packets
// (the file's bytes included) are passed on to the user they name, with the sender's name in its place.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace OscarServer
{
    public class OscarServer
    {
        /// <summary>Packets passed on to the user named in their second field.</summary>
        private static readonly string[] Routed = { "msg", "auth", "authresp", "file", "accept", "data", "end", "done", "cancel" };

        class Account
        {
            public string Password;
            // the stored list, five fields an item: "g", id, "", name, "" or "b", id, group id, name, alias
            public List<string> List = new List<string>();
        }

        class Conn
        {
            public BinaryWriter Writer;
            public string Name;
            public Account Account;
            public bool Active, Away;
        }

        private readonly TcpListener _listener;
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, Conn> _online = new Dictionary<string, Conn>();

        public OscarServer(IPAddress address, int port) { _listener = new TcpListener(address, port); }

        public IPEndPoint EndPoint { get { return (IPEndPoint)_listener.LocalEndpoint; } }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try { while (true) { TcpClient c = _listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
                catch (SocketException) { } // stopped
            }) { IsBackground = true }.Start();
        }

        private static string Key(string screenName) { return screenName.Replace(" ", "").ToLowerInvariant(); }

        private void Serve(TcpClient client)
        {
            Conn c = new Conn { Writer = new BinaryWriter(client.GetStream()) };
            BinaryReader reader = new BinaryReader(client.GetStream());
            try
            {
                while (true)
                {
                    string[] p = new string[reader.ReadInt32()];
                    for (int i = 0; i < p.Length; i++) p[i] = reader.ReadString();
                    if (!Handle(c, p)) break;
                }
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
        private bool Handle(Conn c, string[] p)
        {
            if (c.Account == null) return p[0] == "logon" && Logon(c, p[1], p[2]);
            switch (p[0])
            {
                case "activate":
                    List<Conn> on;
                    lock (this)
                    {
                        c.Active = true;
                        on = Listed(c.Account.List).FindAll(b => b != c);
                    }
                    foreach (Conn b in on) Send(c, Status(b));
                    Announce(c);
                    return true;
                case "away":
                    c.Away = p[1] == "1";
                    Announce(c);
                    return true;
                case "list":
                    // The session stores its whole list after each change; buddies newly listed who are on are told at once.
                    List<Conn> before, after;
                    lock (this)
                    {
                        before = Listed(c.Account.List);
                        c.Account.List = new List<string>(p).GetRange(1, p.Length - 1);
                        after = Listed(c.Account.List);
                    }
                    // As over the network, that presence comes a moment after the store: the client has taken the new
                    // buddy into its own list by then (one told at once could arrive before, and be dropped).
                    if (c.Active)
                        ThreadPool.QueueUserWorkItem(_ =>
                        {
                            Thread.Sleep(500);
                            foreach (Conn b in after) if (!before.Contains(b)) Send(c, Status(b));
                        });
                    return true;
                default:
                    if (Array.IndexOf(Routed, p[0]) < 0) return true;
                    Conn to;
                    lock (this) _online.TryGetValue(Key(p[1]), out to);
                    string[] q = (string[])p.Clone();
                    if (to == null) q[0] = "error";
                    else q[1] = c.Name;
                    Send(to ?? c, q);
                    return true;
            }
        }

        private bool Logon(Conn c, string name, string password)
        {
            Conn old;
            lock (this)
            {
                Account a;
                string key = Key(name);
                if (!_accounts.TryGetValue(key, out a) && password != "")
                {
                    uint uin;
                    a = _accounts[key] = new Account();
                    a.Password = password;
                    a.List.AddRange(new[] { "g", "1", "", uint.TryParse(name, out uin) ? "General" : "Buddies", "" });
                }
                if (a == null || a.Password != password)
                {
                    Send(c, new[] { "fail" });
                    return false;
                }
                c.Name = name;
                c.Account = a;
                _online.TryGetValue(key, out old);
                _online[key] = c;
            }
            if (old != null) old.Writer.Close();
            Send(c, new[] { "ok" });
            List<string> list = new List<string> { "list" };
            lock (this) list.AddRange(c.Account.List);
            Send(c, list.ToArray());
            return true;
        }

        private void GoOffline(Conn c)
        {
            if (c.Account == null) return;
            lock (this)
            {
                Conn cur;
                if (!_online.TryGetValue(Key(c.Name), out cur) || cur != c) return;
                _online.Remove(Key(c.Name));
            }
            foreach (Conn w in Watchers(c)) Send(w, new[] { "offline", c.Name });
        }

        /// <summary>Tells those who list <paramref name="c"/> its presence, once it has started presence.</summary>
        private void Announce(Conn c)
        {
            if (c.Active)
                foreach (Conn w in Watchers(c)) if (w != c) Send(w, Status(c));
        }

        private static string[] Status(Conn c) { return new[] { "status", c.Name, c.Away ? "1" : "0" }; }

        /// <summary>The signed-in users, with presence started, whose list holds <paramref name="c"/>.</summary>
        private List<Conn> Watchers(Conn c)
        {
            lock (this)
                return new List<Conn>(_online.Values).FindAll(w =>
                {
                    for (int i = 0; i + 4 < w.Account.List.Count; i += 5)
                        if (w.Active && w.Account.List[i] == "b" && Key(w.Account.List[i + 3]) == Key(c.Name)) return true;
                    return false;
                });
        }

        /// <summary>The signed-in users that a stored list holds.</summary>
        private List<Conn> Listed(List<string> list)
        {
            List<Conn> on = new List<Conn>();
            for (int i = 0; i + 4 < list.Count; i += 5)
            {
                Conn b;
                if (list[i] == "b" && _online.TryGetValue(Key(list[i + 3]), out b) && !on.Contains(b)) on.Add(b);
            }
            return on;
        }

        private static void Send(Conn c, string[] p)
        {
            try
            {
                lock (c.Writer)
                {
                    c.Writer.Write(p.Length);
                    foreach (string f in p) c.Writer.Write(f);
                    c.Writer.Flush();
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        // OscarServer.exe [address:]port: default 127.0.0.1:5190, where the OscarLib stand-in looks unless OSCAR_SERVER names another
        public static void Main(string[] args)
        {
            string[] at = (args.Length > 0 ? args[0] : "5190").Split(':');
            OscarServer server = new OscarServer(at.Length > 1 ? IPAddress.Parse(at[0]) : IPAddress.Loopback, int.Parse(at[at.Length - 1]));
            server.Start();
            Console.WriteLine("OSCAR server on {0}", server.EndPoint);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
