// Stand-in for agsXMPP (Jid and BareJidComparer) in SyraLin's build: written from SyraLin's callers only.
using System;
using System.Collections;

namespace agsXMPP
{
    /// <summary>An XMPP address "user@server/resource"; text without '@' is all server.</summary>
    public class Jid
    {
        public Jid(string jid)
        {
            string s = jid ?? "";
            int slash = s.IndexOf('/');
            if (slash >= 0) { Resource = s.Substring(slash + 1); s = s.Substring(0, slash); }
            int at = s.IndexOf('@');
            if (at >= 0) { User = s.Substring(0, at); s = s.Substring(at + 1); }
            Server = s;
        }

        public Jid(string user, string server, string resource)
        {
            User = user; Server = server; Resource = resource;
        }

        public string User { get; set; }
        public string Server { get; set; }
        public string Resource { get; set; }

        /// <summary>"user@server" (or the server alone).</summary>
        public string Bare
        {
            get { return string.IsNullOrEmpty(User) ? Server : User + "@" + Server; }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Resource) ? Bare : Bare + "/" + Resource;
        }
    }
}

namespace agsXMPP.Collections
{
    /// <summary>Orders Jids by their bare address, case-insensitively (0: same contact, any resource).</summary>
    public class BareJidComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(((Jid)x).Bare, ((Jid)y).Bare, StringComparison.OrdinalIgnoreCase);
        }
    }
}
