// Stand-in for the MSN Messenger servers (notification server and switchboards) in SyraLin's build.
// Serves the DotMSN stand-in (stubs/DotMSN) over TCP, one command a line, fields split by spaces and
// message text in base64:
//   USR <mail> <password>  sign-in: "USR OK" and "LST <mail> <status>" for each listed contact, or "USR ERR";
//                          an account is made by its first sign-in (with a password) and keeps that password
//   CHG <status>           presence: those who list the user hear "NLN <mail> <status>" ("FLN <mail>" when it leaves)
//   ADC|REM|BLK <mail>     adds to, removes from the list, or blocks; an added account that is on answers with
//                          its NLN and hears "RAD <mail>"; a blocked one sees the user go offline and can't reach it
//   CAL <id> <mail>        brings a signed-in contact into conversation <id>: it hears "RNG <id> <inviter>" and a
//                          JOI for each other member; the members hear "JOI <id> <mail>"
//   MSG <id> <text>        reaches the other members as "MSG <id> <sender> <text>"; BYE <id> leaves ("BYE <id> <mail>")
// Accounts, lists and conversations live while the server runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MsnServer
{
    public class MsnServer
    {
        class Account
        {
            public string Mail, Password, Status = "Online";
            public List<string> Contacts = new List<string>(), Blocked = new List<string>();
            public Conn Online;
        }

        class Conn
        {
            public StreamWriter Out;
            public Account Account;
            public void Send(string line) { try { lock (this) Out.WriteLine(line); } catch (IOException) { } catch (ObjectDisposedException) { } }
        }

        private readonly TcpListener _listener;
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<Account>> _conversations = new Dictionary<string, List<Account>>();

        public MsnServer(IPAddress address, int port) { _listener = new TcpListener(address, port); }

        public IPEndPoint EndPoint { get { return (IPEndPoint)_listener.LocalEndpoint; } }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try { while (true) { TcpClient c = _listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client)
        {
            Conn c = new Conn { Out = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" } };
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null && Handle(c, line.Split(' '))) { }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                SignOff(c);
                client.Close();
            }
        }

        /// <summary>Answers one command; false ends the connection.</summary>
        private bool Handle(Conn c, string[] f)
        {
            if (f[0] == "USR" && f.Length == 3) return SignIn(c, f[1], f[2]);
            Account me = c.Account;
            if (me == null || f[0] == "OUT") return false;
            Account other = null;
            lock (this) if (f.Length > 1) _accounts.TryGetValue(f[f[0] == "CAL" ? 2 : 1], out other);
            switch (f[0])
            {
                case "CHG":
                    lock (this) me.Status = f[1];
                    Tell(me, "NLN " + me.Mail + " " + me.Status);
                    break;
                case "ADC":
                    lock (this) if (!me.Contacts.Exists(m => Same(m, f[1]))) me.Contacts.Add(f[1]);
                    if (Reach(other, me) != null)
                    {
                        c.Send("NLN " + other.Mail + " " + other.Status);
                        SendTo(other, "RAD " + me.Mail);
                    }
                    break;
                case "REM":
                    lock (this) me.Contacts.RemoveAll(m => Same(m, f[1]));
                    break;
                case "BLK":
                    lock (this) if (!me.Blocked.Exists(m => Same(m, f[1]))) me.Blocked.Add(f[1]);
                    if (other != null) SendTo(other, "FLN " + me.Mail);
                    break;
                case "CAL":
                    Invite(me, f[1], Reach(other, me));
                    break;
                case "MSG":
                    foreach (Account a in Others(f[1], me)) SendTo(a, "MSG " + f[1] + " " + me.Mail + " " + f[2]);
                    break;
                case "BYE":
                    Leave(me, f[1]);
                    break;
            }
            return true;
        }

        private bool SignIn(Conn c, string mail, string password)
        {
            Account a;
            Conn old = null;
            lock (this)
            {
                if (!_accounts.TryGetValue(mail, out a) && password.Length > 0)
                    _accounts[mail] = a = new Account { Mail = mail, Password = password };
                if (a == null || a.Password != password) a = null;
                else
                {
                    old = a.Online;
                    a.Online = c;
                    a.Status = "Online";
                    c.Account = a;
                }
            }
            if (a == null)
            {
                c.Send("USR ERR");
                return false;
            }
            if (old != null) old.Out.BaseStream.Close();
            c.Send("USR OK");
            foreach (string m in a.Contacts.ToArray())
            {
                Account b;
                lock (this) _accounts.TryGetValue(m, out b);
                c.Send("LST " + m + " " + (Reach(b, a) != null ? b.Status : "Offline"));
            }
            Tell(a, "NLN " + a.Mail + " " + a.Status);
            return true;
        }

        private void SignOff(Conn c)
        {
            Account a = c.Account;
            if (a == null) return;
            lock (this)
            {
                if (a.Online != c) return;
                a.Online = null;
            }
            foreach (string id in Conversations(a)) Leave(a, id);
            Tell(a, "FLN " + a.Mail);
        }

        /// <summary>Adds the inviter (if it left) and the reachable invitee to the conversation and tells them all.</summary>
        private void Invite(Account me, string id, Account invitee)
        {
            List<Account> members;
            lock (this)
            {
                if (invitee == null) return;
                if (!_conversations.TryGetValue(id, out members)) _conversations[id] = members = new List<Account>();
                if (!members.Contains(me)) members.Add(me);
                if (members.Contains(invitee)) return;
                members = new List<Account>(members);
                _conversations[id].Add(invitee);
            }
            SendTo(invitee, "RNG " + id + " " + me.Mail);
            foreach (Account a in members)
            {
                if (a != me) SendTo(invitee, "JOI " + id + " " + a.Mail);
                SendTo(a, "JOI " + id + " " + invitee.Mail);
            }
        }

        private void Leave(Account me, string id)
        {
            List<Account> others = Others(id, me);
            lock (this)
            {
                List<Account> members;
                if (!_conversations.TryGetValue(id, out members) || !members.Remove(me)) return;
                if (members.Count == 0) _conversations.Remove(id);
            }
            foreach (Account a in others) SendTo(a, "BYE " + id + " " + me.Mail);
        }

        /// <summary>The signed-in members of a conversation other than <paramref name="me"/>, if it is one of them.</summary>
        private List<Account> Others(string id, Account me)
        {
            lock (this)
            {
                List<Account> members;
                if (!_conversations.TryGetValue(id, out members) || !members.Contains(me)) return new List<Account>();
                return members.FindAll(a => a != me && a.Online != null);
            }
        }

        private List<string> Conversations(Account a)
        {
            lock (this)
            {
                List<string> ids = new List<string>();
                foreach (KeyValuePair<string, List<Account>> p in _conversations) if (p.Value.Contains(a)) ids.Add(p.Key);
                return ids;
            }
        }

        /// <summary>The account, if it is signed in and has not blocked <paramref name="from"/>.</summary>
        private Account Reach(Account a, Account from)
        {
            lock (this) return a != null && a.Online != null && !a.Blocked.Exists(m => Same(m, from.Mail)) ? a : null;
        }

        /// <summary>Sends a line to each signed-in user who lists <paramref name="who"/>, unless <paramref name="who"/> blocked it.</summary>
        private void Tell(Account who, string line)
        {
            List<Conn> watchers = new List<Conn>();
            lock (this)
                foreach (Account a in _accounts.Values)
                    if (a != who && a.Online != null && a.Contacts.Exists(m => Same(m, who.Mail)) && !who.Blocked.Exists(m => Same(m, a.Mail)))
                        watchers.Add(a.Online);
            foreach (Conn w in watchers) w.Send(line);
        }

        private static void SendTo(Account a, string line)
        {
            Conn c = a.Online;
            if (c != null) c.Send(line);
        }

        private static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        // MsnServer.exe [host:port]: default 127.0.0.1:1863, where the DotMSN stand-in looks unless MSN_SERVER names another
        public static void Main(string[] args)
        {
            string[] hp = (args.Length > 0 ? args[0] : "127.0.0.1:1863").Split(':');
            MsnServer server = new MsnServer(IPAddress.Parse(hp[0]), int.Parse(hp[1]));
            server.Start();
            Console.WriteLine("MSN server on {0}", server.EndPoint);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
