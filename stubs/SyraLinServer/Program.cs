// Stand-in for the SyraLin account, web-chat and web-visitor servers in SyraLin's build: written from
// the handlers of SyraLin/src/ClientAPI/ClientP.cs, which is all that shows their protocol.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using agsXMPP.Factory;
using agsXMPP.Xml.Dom;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

namespace SyraLinServer
{
    /// <summary>An operator account; operators with the same Parent (parent site) are one company.</summary>
    class Account
    {
        public int ID, Parent;
        public string Email, Password, Name;
        public bool Admin, SalesAgent;
        public UserPresence Presence = UserPresence.Offline;
    }

    /// <summary>One client stream to one role: A (account), WC (web chat) or WV (web visitor).</summary>
    class Conn
    {
        public string Role, Endpoint;
        public TcpClient Tcp;
        public Account Account;

        public void Write(string xml)
        {
            byte[] b = Encoding.UTF8.GetBytes(xml);
            try { lock (this) Tcp.GetStream().Write(b, 0, b.Length); } catch { }
        }

        /// <summary>Sends the items as the children of one message, as ClientP reads them.</summary>
        public void Send(IEnumerable<Element> items)
        {
            StringBuilder sb = new StringBuilder("<message xmlns='jabber:client' to='SyraLin:client'>");
            foreach (Element e in items) sb.Append(e);
            Write(sb.Append("</message>").ToString());
        }

        public void Send(params Element[] items) { Send((IEnumerable<Element>)items); }
    }

    /// <summary>
    /// Plays the three SyraLin servers on their addresses (port 5222) and the visitor side of the web
    /// chat: commands typed on the console or sent as lines to the control port add visitors, chat
    /// requests, visitor messages and callbacks; what operators send to visitors is printed there.
    /// Billing answers unpaid and grants no trial: only the control port, which the tests use, sets
    /// a feature paid or on trial.
    /// </summary>
    static class Program
    {
        static readonly object Gate = new object();
        static readonly List<Account> Accounts = new List<Account>();
        static readonly List<Conn> Conns = new List<Conn>();
        static readonly Dictionary<string, List<Element>> Store = new Dictionary<string, List<Element>>();
        static readonly HashSet<string> B2B = new HashSet<string>();
        static readonly List<StreamWriter> Controls = new List<StreamWriter>();
        static readonly HashSet<string> SettingUpdates = new HashSet<string> {
            "QuantityUpdate", "UpdateFODValue", "UpdateStatus", "AutoChatStarterUpdate", "FODUPDATE_UPDATE", "AdmunUpdateOnFOD", "LiveLookPluginRequest", "Simple_Update" };
        static int NextId = 1000;
        static int RoundRobinTurn; // the operator the last Round Robin request went to
        static string DataFile;
        static Timer ChatTimer;

        static void Main(string[] args)
        {
            RegisterAPIObjects.Register();
            Dictionary<string, string> opt = new Dictionary<string, string> {
                { "A", "127.0.0.1:5222" }, { "WC", "127.0.0.2:5222" }, { "WV", "127.0.0.3:5222" }, { "CP", "127.0.0.1:5290" },
                { "DATA", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "syralin-data.txt") } };
            foreach (string a in args)
            {
                int i = a.IndexOf(':');
                if (i > 0) opt[a.Substring(0, i).ToUpper()] = a.Substring(i + 1);
            }
            Load(opt["DATA"]);
            foreach (string role in new[] { "A", "WC", "WV", "CP" }) Listen(role, opt[role]);
            // Open chat requests are sent again every 10 s: ClientP drops a request it has not heard of for 40 s.
            ChatTimer = new Timer(delegate { Command("resend"); }, null, 10000, 10000);
            Print("SyraLin server stand-in: A " + opt["A"] + ", WC " + opt["WC"] + ", WV " + opt["WV"] + ", control " + opt["CP"] + ". Type help.");
            string line;
            while ((line = Console.ReadLine()) != null) Command(line);
            Thread.Sleep(Timeout.Infinite);
        }

        static void Load(string path)
        {
            DataFile = path;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split('|');
                int id;
                if (f.Length > 1 && int.TryParse(f[1], out id)) NextId = Math.Max(NextId, id);
                switch (f[0])
                {
                    case "account":
                        Accounts.Add(new Account { ID = int.Parse(f[1]), Email = f[2], Password = f[3], Name = f[4], Admin = f[5] == "1", Parent = int.Parse(f[6]) });
                        break;
                    case "website":
                        Items("oWebsite").Add(new oWebsite { ID = int.Parse(f[1]), ParentSiteID = int.Parse(f[2]), Domain = f[3], PopupInviteHtml = "" });
                        break;
                    case "department":
                        Items("oDepartment").Add(new oDepartment { ID = int.Parse(f[1]), WebsiteID = int.Parse(f[2]), Name = f[3], DepartmentEnabled = true });
                        break;
                    case "feature":
                        Items("oFeatureOnDemand").Add(new oFeatureOnDemand { ID = int.Parse(f[1]), Name = f[2], Description = f[2], Price = double.Parse(f[3]), Enabled = true, FODValue = "0" });
                        break;
                }
            }
        }

        static void Listen(string role, string endpoint)
        {
            string[] hp = endpoint.Split(':');
            TcpListener l = new TcpListener(IPAddress.Parse(hp[0]), hp.Length > 1 ? int.Parse(hp[1]) : 5222);
            l.Start();
            Background(() =>
            {
                while (true)
                {
                    TcpClient c = l.AcceptTcpClient();
                    Background(() => { if (role == "CP") Control(c); else Serve(new Conn { Role = role, Tcp = c, Endpoint = c.Client.RemoteEndPoint.ToString() }); });
                }
            });
        }

        static void Background(ThreadStart run) { new Thread(run) { IsBackground = true }.Start(); }

        /// <summary>Answers the client's stream header, sends the auth challenge, then handles each item of each message.</summary>
        static void Serve(Conn c)
        {
            try
            {
                XmlReader r = XmlReader.Create(c.Tcp.GetStream(), new XmlReaderSettings { IgnoreWhitespace = true, DtdProcessing = DtdProcessing.Prohibit });
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.EndElement && r.Depth == 0) break;
                    if (r.NodeType != XmlNodeType.Element) continue;
                    if (r.Depth == 0)
                    {
                        c.Write("<?xml version='1.0'?><stream:stream from='syralin' id='" + Guid.NewGuid() + "' xmlns='jabber:client' xmlns:stream='http://etherx.jabber.org/streams' version='1.0'>");
                        lock (Gate) Conns.Add(c);
                        c.Send(new oAuthChallenge());
                        continue;
                    }
                    Element msg = ElementFactory.ReadElement(r);
                    lock (Gate)
                        foreach (Element item in msg.ChildNodes.ToArray().OfType<Element>())
                            try { Handle(c, item); } catch (Exception ex) { Print("error on " + item.TagName + ": " + ex.Message); }
                }
            }
            catch (Exception) { }
            lock (Gate)
            {
                Conns.Remove(c);
                if (c.Role == "A" && c.Account != null) { Print("signed out " + c.Account.Email); Snapshot(c.Account.Parent); }
            }
            c.Tcp.Close();
        }

        static void Handle(Conn c, Element e)
        {
            if (e is oAuth) { Auth(c, (oAuth)e); return; }
            if (e is oAccountCreate) { CreateAccount(c, (oAccountCreate)e); return; }
            if (c.Account == null) return;
            Account me = c.Account;
            int p = me.Parent;
            string op = Op(e.GetTag("UpdateType"));
            switch (c.Role + " " + e.TagName)
            {
                case "A oOperatorPresenceChange":
                    me.Presence = ((oOperatorPresenceChange)e).Presence;
                    Snapshot(p);
                    break;
                case "A oOperatorMessage": To(((oOperatorMessage)e).ToOperatorID, "A", e); break;
                case "A oTypingIndicator": To(((oTypingIndicator)e).RecepientID, "A", e); break;
                case "A oAdminNotifyMessage": Broadcast(p, "A", e); break;
                case "A oWebsite": Website(c, (oWebsite)e); break;
                case "A oOperator": Broadcast(p, "A", Set(e, "UpdateType", Reply(op))); break;
                case "A oDepartment":
                    if (op == "get")
                        foreach (Element d in Items("oDepartment").Where(d => Company(((oDepartment)d).WebsiteID) == p)) c.Send(Set(Copy(d), "UpdateType", ObjectUpdateType.Get));
                    else Broadcast(p, "A", Set(Apply(e, "ID", op), "UpdateType", Reply(op)));
                    break;
                case "A oOperatorUpdate": OperatorUpdate(c, (oOperatorUpdate)e); break;
                case "A oFeatureOnDemand":
                    oFeatureOnDemand f = Items("oFeatureOnDemand").Cast<oFeatureOnDemand>().FirstOrDefault(x => x.ID == ((oFeatureOnDemand)e).ID);
                    if (f == null) break;
                    // A paid or trial feature keeps a changed setting or quantity (seats, sites, on/off); billing changes nothing.
                    string asked = e.GetTag("FODUpdateStatus") ?? "";
                    if ((f.IsSubscribed || f.IsOnTrial) && SettingUpdates.Contains(asked)) f.FODValue = ((oFeatureOnDemand)e).FODValue;
                    Print("billing: " + me.Email + " asked " + asked + " for feature " + f.ID + "; it stays " + (f.IsSubscribed ? "paid" : f.IsOnTrial ? "on trial" : "unpaid") + " with value " + f.FODValue);
                    c.Send(Set(Copy(f), "UpdateType", ObjectUpdateType.Update));
                    break;
                case "A oWallet":
                    oWallet w = (oWallet)e;
                    w.PrimaryWebsiteID = p;
                    w.FODWalletSetup = false;
                    w.VerifyStatus = WalletVerifyStatus.VerificationFailed;
                    Apply(w, "PrimaryWebsiteID", "update");
                    Print("billing: wallet of " + me.Email + " stored, not verified");
                    c.Send(w);
                    break;
                case "A oSyraLinB2BUpdate": Business2Business(c, (oSyraLinB2BUpdate)e, op); break;
                case "A oConferenceRoom":
                    oConferenceRoom room = (oConferenceRoom)e;
                    bool added = Op(room.GetTag("UpdateAction")) == "add";
                    if (added) { room.ParentSiteID = p; Apply(room, "RoomID", "add"); }
                    c.Send(new Element[] { new oConferenceRoom() }.Concat(Items("oConferenceRoom").Where(x => ((oConferenceRoom)x).ParentSiteID == p)
                        .Select(x => Set(Copy(x), "UpdateStatus", added && x.GetTag("RoomID") == room.GetTag("RoomID") ? ObjectUpdateType.EscalationReceived : ObjectUpdateType.Get))));
                    break;
                case "A oBlockedIP":
                    oBlockedIP ip = (oBlockedIP)e;
                    List<Element> ips = Items("oBlockedIP");
                    int k = ips.FindIndex(x => x.GetTag("IP") == ip.IP && x.GetTag("WebsiteID") == ip.GetTag("WebsiteID"));
                    if (ip.Option == "select")
                        c.Send(new Element[] { new oBlockedIP() }.Concat(ips.Where(x => ((oBlockedIP)x).WebsiteID <= 0 || Company(((oBlockedIP)x).WebsiteID) == p).Select(x => Set(Copy(x), "Option", "select"))));
                    else if (ip.Option == "insert") { if (k < 0) ips.Add(Copy(ip)); }
                    else if (k >= 0) ips.RemoveAt(k);
                    break;
                case "A oExitPoll":
                case "WC oExitPoll":
                    if (op != "get") Apply(e, "ExitpollID", op);
                    if (c.Role == "A")
                        c.Send(new Element[] { new oExitPoll() }.Concat(Items("oExitPoll").Where(x => Company(((oExitPoll)x).WebsiteID) == p && x.GetTag("WebsiteID") == e.GetTag("WebsiteID")).Select(Copy)));
                    break;
                case "A oCallbackRequest":
                case "WC oCallbackRequest":
                    oCallbackRequest cb = (oCallbackRequest)e;
                    // The account server answers the deleted callbacks (HasRead 3), the chat server the others. A change
                    // (a first delete sets HasRead 3, a Delete removes it for good) goes to every operator of the company.
                    if (cb.CallBackID > 0)
                    {
                        Apply(cb, "CallBackID", cb.CallBackUpdateType.ToString().EndsWith("Delete") ? "delete" : "update");
                        Broadcast(p, "WC", Callbacks(p, false, cb.CallBackID));
                    }
                    else c.Send(Callbacks(p, c.Role == "A", 0));
                    break;
                case "A oIconItem":
                case "A oPopupItem":
                case "A oWindowDesign":
                    // Read by value: a page's name and the one ClientP routes are one member (APIENUMS.cs), printed as either.
                    string at = e is oIconItem ? "IconItemAction" : "ItemAction";
                    IconItemAction act = (IconItemAction)e.GetTagEnum(at, typeof(IconItemAction));
                    if (act == IconItemAction.Get)
                    {
                        foreach (Element t in Items(e.TagName).Where(x => x.GetTag("WebsiteID") == e.GetTag("WebsiteID"))) c.Send(Set(Copy(t), at, IconItemAction.Add));
                        Notice(c, e is oIconItem ? NotificationType.IconTemplates_Loaded : e is oPopupItem ? NotificationType.PopupTemplates_Loaded : NotificationType.WindowTemplates_Loaded);
                    }
                    else if (act == IconItemAction.SetActive)
                    {
                        Element site = Items("oWebsite").FirstOrDefault(x => x.GetTag("ID") == e.GetTag("WebsiteID"));
                        if (site != null) site.SetTag(e is oIconItem ? "Active_Icon_Template_ID" : e is oPopupItem ? "PopupInviteHtml" : "Active_Window_Template_ID", e.GetTag("ID"));
                    }
                    else
                    {
                        // An upload is a new item, and so is an update of ID 0 (a chat window template made with its own logo).
                        Apply(e, "ID", act == IconItemAction.Delete ? "delete" : act == IconItemAction.UploadIcon || e.GetTagInt("ID") <= 0 ? "add" : "update");
                        // The pages list again after a delete and finish an edit saved without a new logo themselves; the rest
                        // wait for their action back done (a logo assigned comes back as the template's update).
                        if (act != IconItemAction.Delete && act != IconItemAction.UpdateTemplate)
                            c.Send(Set(Set(e, at.Replace("Action", "Status"), IconItemAction.Done), at, act == IconItemAction.AssignBinaryImage ? IconItemAction.Update : act));
                    }
                    break;
                case "A oArchivedConversation":
                    if (op == "add") Items(e.TagName).Add(Copy(e));
                    else foreach (Element a in Items(e.TagName).Where(x => x.GetTag("ParentWebsiteID") == e.GetTag("ParentWebsiteID"))) c.Send(Copy(a));
                    break;
                case "WC oIpContactInfo": c.Send(Apply(e, "ID", op)); break;
                case "WC oSalesForce":
                    Items(e.TagName).Add(Copy(e));
                    Print("sales lead stored from " + me.Email);
                    break;
                case "WC oChatRequestTakeOwnerShip":
                case "WC oChatRequestTransfer":
                case "WC oChatRequestEnd":
                case "WC oChatRequestMessage":
                case "WC oChatRequest":
                    Chat(c, e);
                    break;
            }
        }

        static void Auth(Conn c, oAuth a)
        {
            Account acc = Accounts.FirstOrDefault(x => string.Equals(x.Email, a.Email, StringComparison.OrdinalIgnoreCase) && x.Password == a.Password);
            if (c.Role != "A")
            {
                // The visitor and chat servers take the same credentials and then send what is open.
                c.Account = acc;
                if (acc == null) return;
                if (c.Role == "WV") foreach (oWebVisitor v in Items("oWebVisitor").Where(x => Company(((oWebVisitor)x).WebsiteID) == acc.Parent)) c.Send(Copy(v));
                else
                {
                    foreach (oChatRequest r in Items("oChatRequest").Where(x => Company(((oChatRequest)x).WebsiteID) == acc.Parent)) c.Send(Copy(r));
                    // The callbacks too: the main window asks for them at Login_Complete, before this connection is open.
                    c.Send(Callbacks(acc.Parent, false, 0));
                }
                return;
            }
            if (a.IsAccountCreation) return;
            oAuth reply = new oAuth { Email = a.Email ?? "", PassedAuth = acc != null };
            if (acc == null)
            {
                reply.AuthMessage = "Invalid email address or password.";
                c.Send(reply);
                Print("sign-in refused: " + a.Email);
                return;
            }
            c.Account = acc;
            acc.Presence = (int)a.Presence == -1 ? UserPresence.Online : a.Presence;
            reply.UserID = acc.ID;
            reply.DisplayName = acc.Name;
            reply.Password = acc.Password;
            reply.IsAdmin = acc.Admin;
            reply.IsSalesAgent = acc.SalesAgent;
            reply.EnableIM = true;
            reply.Presence = acc.Presence;
            reply.AuthMessage = "Welcome " + acc.Name;
            c.Send(reply);
            int p = acc.Parent;
            foreach (Element f in Items("oFeatureOnDemand")) c.Send(Set(Copy(f), "UpdateType", ObjectUpdateType.Insert));
            Notice(c, NotificationType.FeatureOnDemand_Loaded);
            foreach (oWebsite w in Sites(p)) c.Send(Set(Copy(w), "UpdateType", ObjectUpdateType.Insert));
            Notice(c, NotificationType.Websites_Loaded);
            foreach (Account o in Accounts.Where(x => x.Parent == p).ToList())
                foreach (oWebsite w in Sites(p)) c.Send(Operator(o, w.ID));
            foreach (string pair in B2B)
            {
                string[] ids = pair.Split('-');
                if (ids.Contains(acc.ID.ToString())) c.Send(B2BOperator(Accounts.FirstOrDefault(x => x.ID.ToString() == (ids[0] == acc.ID.ToString() ? ids[1] : ids[0])), ObjectUpdateType.Insert));
            }
            Notice(c, NotificationType.Operators_Loaded);
            foreach (Element d in Items("oDepartment").Where(d => Company(((oDepartment)d).WebsiteID) == p)) c.Send(Set(Copy(d), "UpdateType", ObjectUpdateType.Insert));
            Notice(c, NotificationType.Departments_Loaded);
            Element wallet = Items("oWallet").FirstOrDefault(x => x.GetTagInt("PrimaryWebsiteID") == p);
            c.Send(wallet != null ? Copy(wallet) : new oWallet { PrimaryWebsiteID = p, OwnerEmail = acc.Email, FODWalletSetup = false, VerifyStatus = WalletVerifyStatus.VerificationFailed });
            c.Send(new oDefaults { Default_SiteHTMLSnippet = "<script type=\"text/javascript\" src=\"http://127.0.0.1/syralin.js?site=" + p + "\"></script>", Default_SitePOPUPHTML = "" });
            Notice(c, NotificationType.WebVisitorServerLogin);
            Notice(c, NotificationType.Login_Complete);
            Notice(c, NotificationType.InitialWebVisitorsLoaded);
            Snapshot(p);
            Print("signed in " + acc.Email);
        }

        static void CreateAccount(Conn c, oAccountCreate a)
        {
            oAccountCreateResult r = new oAccountCreateResult { Email = a.Email ?? "", ResellerID = a.ResellerID ?? "", FeatureString = "" };
            if (string.IsNullOrEmpty(a.Email) || Accounts.Any(x => string.Equals(x.Email, a.Email, StringComparison.OrdinalIgnoreCase)))
            {
                r.UpdateStatus = ObjectUpdateType.Request;
                r.ResultMessage = "That email address already has an account.";
            }
            else
            {
                int site = ++NextId;
                Items("oWebsite").Add(new oWebsite { ID = site, ParentSiteID = site, Domain = a.Domain ?? "", PopupInviteHtml = "" });
                Items("oDepartment").Add(new oDepartment { ID = ++NextId, WebsiteID = site, Name = "General", DepartmentEnabled = true });
                Account acc = new Account { ID = ++NextId, Email = a.Email, Password = a.Password, Name = a.Username, Admin = true, Parent = site };
                Accounts.Add(acc);
                // Kept in the data file, where the account web service stand-in looks for forgotten passwords.
                File.AppendAllLines(DataFile, new[] { "website|" + site + "|" + site + "|" + a.Domain, "department|" + (site + 1) + "|" + site + "|General",
                    "account|" + acc.ID + "|" + acc.Email + "|" + acc.Password + "|" + acc.Name + "|1|" + site });
                r.UpdateStatus = ObjectUpdateType.ServerResponse;
                r.WebsiteID = site;
                r.UserID = acc.ID;
                r.ResultMessage = "Account created.";
                Print("account created: " + acc.Email + " (website " + site + ")");
            }
            c.Send(r);
        }

        static void Website(Conn c, oWebsite w)
        {
            int p = c.Account.Parent;
            string op = Op(w.GetTag("UpdateType"));
            if (w.UpdateType == ObjectUpdateType.CoreComponentFix)
            {
                Element s = Sites(p).FirstOrDefault(x => x.ID == w.ParentSiteID);
                if (s != null)
                    foreach (string t in new[] { "SalesForceUsername", "SalesForcePassword", "SalesForceSecurityToken" }) s.SetTag(t, w.GetTag(t));
                Broadcast(p, "A", w);
                return;
            }
            if (op == "get")
            {
                foreach (oWebsite s in Sites(p)) c.Send(Set(Copy(s), "UpdateType", ObjectUpdateType.Get));
                return;
            }
            if (op == "add" && w.ParentSiteID <= 0) w.ParentSiteID = p;
            if (op == "add") w.PopupInviteHtml = ""; // as every site: no popup template set active yet
            oWebsite site = Sites(p).FirstOrDefault(x => x.ID == w.ID);
            if (op == "update" && site != null)
            {
                // An update carries only the fields it changes (a Round Robin save: the ID, the flag and its type); the
                // rest of the site is kept, and the whole site goes back.
                foreach (Element t in w.ChildNodes.OfType<Element>()) site.SetTag(t.TagName, t.Value);
                w = (oWebsite)Copy(site);
            }
            else Apply(w, "ID", op);
            w.UpdateType = Reply(op);
            if (op != "update") w.UpdateStatus = op == "add" ? ObjectUpdateType.EscalationReceived : ObjectUpdateType.EscalationProcessComplete;
            Broadcast(p, "A", w);
        }

        /// <summary>Adds, changes or removes an operator account and tells the company in ClientP's terms.</summary>
        static void OperatorUpdate(Conn c, oOperatorUpdate u)
        {
            string type = u.GetTag("UpdateType") ?? "";
            string op = Op(type);
            Account a = Accounts.FirstOrDefault(x => x.ID == u.OperatorID);
            // ClientP takes the answer to a sales-agent change as SalesAgentChange, to a Salesforce credential change as SalesAgentUpdate.
            if (type == "IsSalesAgent" || type == "SalesForceCred")
            {
                if (a != null && type == "IsSalesAgent") a.SalesAgent = u.IsSalesAgent;
                u.UpdateType = type == "IsSalesAgent" ? OperatorUpdateType.SalesAgentChange : OperatorUpdateType.SalesAgentUpdate;
            }
            else if (type.StartsWith("Sales")) { }
            else if (op == "add")
            {
                if (Accounts.Any(x => string.Equals(x.Email, u.Email, StringComparison.OrdinalIgnoreCase)))
                {
                    u.UpdateType = OperatorUpdateType.Failed;
                    c.Send(u);
                    return;
                }
                a = new Account { ID = ++NextId, Parent = c.Account.Parent, Email = u.Email, Password = u.Password, Name = u.Username, Admin = u.IsAdmin };
                Accounts.Add(a);
                u.OperatorID = a.ID;
                u.UpdateType = OperatorUpdateType.Insert;
            }
            else if (op == "delete")
            {
                Accounts.Remove(a);
                u.UpdateType = OperatorUpdateType.Delete;
            }
            else
            {
                if (a != null)
                {
                    a.Email = u.Email ?? a.Email;
                    a.Name = u.Username ?? a.Name;
                    a.Admin = u.IsAdmin;
                    if (!string.IsNullOrEmpty(u.Password)) a.Password = u.Password;
                }
                u.UpdateType = OperatorUpdateType.Update;
            }
            Broadcast(c.Account.Parent, "A", u);
        }

        static void Business2Business(Conn c, oSyraLinB2BUpdate b, string op)
        {
            Account other = Accounts.FirstOrDefault(x => x.ID == b.OtherOperatorID || string.Equals(x.Email, b.OtherEmail, StringComparison.OrdinalIgnoreCase));
            b.UpdateType = op == "delete" ? ObjectUpdateType.Delete : ObjectUpdateType.Insert;
            if (other == null || other == c.Account)
            {
                b.UpdateStatus = ObjectUpdateType.Validation_Error_No_Add;
                c.Send(b);
                return;
            }
            string pair = Math.Min(other.ID, c.Account.ID) + "-" + Math.Max(other.ID, c.Account.ID);
            if (op == "delete") B2B.Remove(pair); else B2B.Add(pair);
            b.OtherOperatorID = other.ID;
            b.UpdateStatus = op == "delete" ? ObjectUpdateType.DeleteSuccess : ObjectUpdateType.AddSucess;
            c.Send(b);
            To(c.Account.ID, "A", B2BOperator(other, b.UpdateType));
            To(other.ID, "A", B2BOperator(c.Account, b.UpdateType));
        }

        /// <summary>What operators do with a chat: take it, pass it on, end it, write to the visitor, invite a visitor.</summary>
        static void Chat(Conn c, Element e)
        {
            Account me = c.Account;
            int id = e.GetTagInt(e is oChatRequestTakeOwnerShip ? "HelpSessionID" : "Help_Session_ID");
            oChatRequest chat = ChatById(id);
            if (e is oChatRequest)
            {
                oChatRequest invite = (oChatRequest)e;
                invite.Help_Session_ID = ++NextId;
                invite.Mod_ID = me.ID;
                invite.Mod_Username = me.Name;
                invite.HelpStatus = -1;
                Items("oChatRequest").Add(invite);
                PushChat(invite);
                Print("invite " + invite.Help_Session_ID + " to visitor " + invite.Guest_User_ID + " by " + me.Email);
                return;
            }
            if (chat == null) { Print("no chat " + id); return; }
            if (e is oChatRequestTakeOwnerShip)
            {
                oChatRequestTakeOwnerShip t = (oChatRequestTakeOwnerShip)e;
                bool ok = chat.Mod_ID == 0 || chat.Mod_ID == me.ID;
                t.Guest_User_ID = chat.Guest_User_ID;
                t.OwnershipStatus = ok ? ChatOwnerShipTakenStatus.SuccessfullyTaken : ChatOwnerShipTakenStatus.ChatRequestNotValid;
                c.Send(t);
                if (ok) Engage(chat, me);
                Print(ok ? "chat " + id + " accepted by " + me.Email : "chat " + id + " already taken");
            }
            else if (e is oChatRequestTransfer)
            {
                Account to = Accounts.FirstOrDefault(x => x.ID == ((oChatRequestTransfer)e).TransferToOperatorID);
                // ClientP reads a chat of one operator going from HelpStatus 1 to 0 as transferred to that operator.
                if (to != null) { Engage(chat, to); chat.HelpStatus = 1; PushChat(chat); chat.HelpStatus = 0; PushChat(chat); }
                Print("chat " + id + " transferred to " + (to == null ? "nobody" : to.Email));
            }
            else if (e is oChatRequestEnd)
            {
                Items("oChatRequest").Remove(chat);
                Print("chat " + id + " ended by " + me.Email + (((oChatRequestEnd)e).IsDeniedRequest ? " (denied)" : ""));
            }
            else Print("reply " + id + " " + me.Email + ": " + ((oChatRequestMessage)e).ChatMessage);
        }

        static void Engage(oChatRequest chat, Account op)
        {
            chat.Mod_ID = op.ID;
            chat.Mod_Username = op.Name;
            chat.Mod_User_ID = op.Email;
            chat.HelpStatus = -1;
            chat.OperatorEngaged = 1;
            chat.Operator_EnterDate = DateTime.Now;
            PushChat(chat);
        }

        static oChatRequest ChatById(int id) { return Items("oChatRequest").Cast<oChatRequest>().FirstOrDefault(x => x.Help_Session_ID == id); }

        /// <summary>On a Round Robin website a request nobody has taken, addressed to nobody or to an operator no longer signed in,
        /// goes to the next signed-in, Available operator of the company, in turn: as it arrives and at each resend.</summary>
        static void RoundRobin(oChatRequest r)
        {
            List<Account> online = Conns.Where(x => x.Role == "A" && x.Account != null && x.Account.Parent == Company(r.WebsiteID))
                .Select(x => x.Account).Distinct().OrderBy(x => x.ID).ToList();
            if (r.OperatorEngaged == 1 || online.Any(x => x.ID == r.Mod_ID) || !Items("oWebsite").Cast<oWebsite>().Any(x => x.ID == r.WebsiteID && x.isRoundRobin == 1)) return;
            List<Account> ready = online.Where(x => x.Presence == UserPresence.Available).ToList();
            Account turn = ready.FirstOrDefault(x => x.ID > RoundRobinTurn) ?? ready.FirstOrDefault();
            if (turn != null) r.Mod_ID = RoundRobinTurn = turn.ID;
        }

        static void PushChat(oChatRequest chat) { Broadcast(Company(chat.WebsiteID), "WC", Copy(chat)); }

        /// <summary>The visitor side: a line typed on the console or sent to the control port (billing: the control port only).</summary>
        static void Command(string line, bool control = false)
        {
            lock (Gate)
                try { Execute(line, control); } catch (Exception ex) { Print("error: " + ex.Message); }
        }

        static void Execute(string line, bool control)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            Func<int, string> rest = i => string.Join(" ", w.Skip(i));
            int n;
            int.TryParse(w.Length > 1 ? w[1] : "", out n);
            switch (w[0].ToLower())
            {
                case "resend":
                    foreach (oChatRequest open in Items("oChatRequest")) { RoundRobin(open); PushChat(open); }
                    return;
                case "visitor":
                    if (w.Length < 2) break;
                    oWebsite site = Items("oWebsite").Cast<oWebsite>().FirstOrDefault(x => w.Length < 3 || x.ID.ToString() == w[2]);
                    if (site == null) { Print("no website " + rest(2)); return; }
                    string url = "http://" + site.Domain + "/";
                    oWebVisitor v = new oWebVisitor
                    {
                        Visitor_UniqueID = "v" + (++NextId), WebsiteID = site.ID, IP = "127.0.0.1", GuestUserInfo = "Name=" + w[1],
                        OriginalURL = url, CurrentURL = url, PagesVisited = url, ReferringURL = "", InitialReferringURL = "", InitialLandingPage = url,
                        VisitArriveTimeDate = DateTime.Now, VisitorLastPingTimeDate = DateTime.Now, Language = "en",
                        ObjectActionType = ObjectActionType.Add, WebVisitorUpdateType = WebVisitorUpdateType.NewPage, SearchEngine = SearchEngineType.None
                    };
                    Items("oWebVisitor").Add(v);
                    Broadcast(site.ParentSiteID, "WV", v);
                    Print("visitor " + v.Visitor_UniqueID + " on " + site.Domain);
                    return;
                case "leave":
                    oWebVisitor gone = Visitor(w);
                    if (gone == null) break;
                    Items("oWebVisitor").Remove(gone);
                    Broadcast(Company(gone.WebsiteID), "WV", Set(Copy(gone), "ObjectActionType", ObjectActionType.Delete));
                    Print("visitor " + w[1] + " left");
                    return;
                case "chat":
                    oWebVisitor guest = Visitor(w);
                    if (guest == null) break;
                    Element dept = Items("oDepartment").FirstOrDefault(x => x.GetTagInt("WebsiteID") == guest.WebsiteID);
                    bool mail = w.Length > 2 && w[2].StartsWith("email=");
                    oChatRequest r = new oChatRequest
                    {
                        Help_Session_ID = ++NextId, Guest_User_ID = guest.Visitor_UniqueID, Guest_User_IP = guest.IP, Guest_Username = guest.GuestUserInfo.Substring(5),
                        Guest_Email = mail ? w[2].Substring(6) : "", Inital_Help_Question = rest(mail ? 3 : 2), WebsiteID = guest.WebsiteID, DepartmentID = dept == null ? 0 : dept.GetTagInt("ID"),
                        Initator_ID = guest.Visitor_UniqueID, Mod_User_ID = "", Mod_Username = "", Session_StartDate = DateTime.Now, Guest_Last_Ping = DateTime.Now
                    };
                    RoundRobin(r);
                    Items("oChatRequest").Add(r);
                    PushChat(r);
                    Print("chat " + r.Help_Session_ID + " requested by " + guest.Visitor_UniqueID);
                    return;
                case "typing":
                    oChatRequest typing = ChatById(n);
                    if (typing == null) break;
                    typing.Guest_Typing = w.Length > 2 && w[2] == "1" ? 1 : 0;
                    PushChat(typing);
                    Print("typing in chat " + n + ": " + typing.Guest_Typing);
                    return;
                case "say":
                    oChatRequest c = ChatById(n);
                    if (c == null) break;
                    c.Guest_Typing = 0; // a sent line ends the visitor's typing
                    oChatRequestMessage m = new oChatRequestMessage { Help_Comment_ID = ++NextId, Help_Session_ID = n, Guest_Name = c.Guest_Username, Guest_User_ID = c.Guest_User_ID, ChatMessage = rest(2) };
                    if (c.Mod_ID > 0) To(c.Mod_ID, "WC", m); else Broadcast(Company(c.WebsiteID), "WC", m);
                    Print("said in chat " + n);
                    return;
                case "callback":
                    if (w.Length < 4) break;
                    oWebsite first = Items("oWebsite").Cast<oWebsite>().First();
                    oCallbackRequest cb = new oCallbackRequest
                    {
                        CallBackID = ++NextId, WebsiteID = first.ID, Name = w[1], PhoneNumber = w[2], Question = rest(3), HasRead = 0,
                        DatePlaced = DateTime.Now, DateAccepted = DateTime.Now, OperatorAcceptedMessage = "", OperatorAcceptedEmail = ""
                    };
                    Items("oCallbackRequest").Add(cb);
                    Broadcast(first.ParentSiteID, "WC", Callbacks(first.ParentSiteID, false, 0));
                    Print("callback " + cb.CallBackID + " placed");
                    return;
                case "paid":
                case "trial":
                case "unpaid":
                    oFeatureOnDemand f = Items("oFeatureOnDemand").Cast<oFeatureOnDemand>().FirstOrDefault(x => x.ID == n);
                    if (f == null || !control) break;
                    f.IsSubscribed = w[0] == "paid";
                    f.IsOnTrial = w[0] == "trial";
                    f.TrialExpired = false;
                    f.SubscriptionMarkedForCancellation = false;
                    f.Trial_Subscription_StartDate = DateTime.Now;
                    if (w.Length > 2) f.FODValue = w[2];
                    foreach (Conn a in Conns.Where(x => x.Role == "A" && x.Account != null).ToList()) a.Send(Set(Copy(f), "UpdateType", ObjectUpdateType.Update));
                    Print("feature " + n + " " + w[0]);
                    return;
            }
            Print("cannot do \"" + line.Trim() + "\"; commands: visitor <name> [websiteID] | leave <visitor> | chat <visitor> [email=<address>] <question> | say <chat> <text> | typing <chat> 1|0 | callback <name> <phone> <question>");
        }

        static oWebVisitor Visitor(string[] w)
        {
            return Items("oWebVisitor").Cast<oWebVisitor>().FirstOrDefault(x => w.Length > 1 && x.Visitor_UniqueID == w[1]);
        }

        static void Control(TcpClient c)
        {
            StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true };
            lock (Controls) Controls.Add(w);
            try
            {
                StreamReader r = new StreamReader(c.GetStream());
                string line;
                while ((line = r.ReadLine()) != null) Command(line, true);
            }
            catch (Exception) { }
            lock (Controls) Controls.Remove(w);
            c.Close();
        }

        static void Print(string s)
        {
            Console.WriteLine(s);
            lock (Controls) foreach (StreamWriter w in Controls) try { w.WriteLine(s); } catch { }
        }

        #region Store and helpers
        static List<Element> Items(string tag)
        {
            List<Element> l;
            if (!Store.TryGetValue(tag, out l)) Store[tag] = l = new List<Element>();
            return l;
        }

        static IEnumerable<oWebsite> Sites(int parent) { return Items("oWebsite").Cast<oWebsite>().Where(w => w.ParentSiteID == parent).ToList(); }

        /// <summary>The company (parent site) a website belongs to.</summary>
        static int Company(int websiteID)
        {
            oWebsite w = Items("oWebsite").Cast<oWebsite>().FirstOrDefault(x => x.ID == websiteID);
            return w == null ? -1 : w.ParentSiteID;
        }

        /// <summary>Reads an UpdateType or action member name as get, add, delete or update.</summary>
        static string Op(string action)
        {
            if (action == null || action.StartsWith("Get") || action == "All" || action == "List" || action == "Export") return "get";
            if (action.StartsWith("Add") || action == "Insert" || action == "New") return "add";
            if (action.StartsWith("Delete") || action.StartsWith("Remove") || action == "DELETE") return "delete";
            return "update";
        }

        static ObjectUpdateType Reply(string op)
        {
            return op == "add" ? ObjectUpdateType.Insert : op == "delete" ? ObjectUpdateType.Delete : ObjectUpdateType.Update;
        }

        /// <summary>Stores an add (with a new ID), update or delete of e among the items of its tag, matched on idTag.</summary>
        static Element Apply(Element e, string idTag, string op)
        {
            List<Element> list = Items(e.TagName);
            if (op == "add") e.SetTag(idTag, (++NextId).ToString());
            int i = list.FindIndex(x => x.GetTag(idTag) == e.GetTag(idTag));
            if (i >= 0) list.RemoveAt(i);
            if (op != "delete") list.Insert(i < 0 ? list.Count : i, Copy(e));
            return e;
        }

        static Element Copy(Element e) { return ElementFactory.Parse(e.ToString()); }

        static T Set<T>(T e, string tag, object value) where T : Element
        {
            e.SetTag(tag, value.ToString());
            return e;
        }

        /// <summary>The company's deleted or other callbacks after the empty first item ClientP skips; the main window
        /// adds those marked AddCallback and updates its row of the one marked UpdateCallBack.</summary>
        static Element[] Callbacks(int parent, bool deleted, int changed)
        {
            return new Element[] { new oCallbackRequest() }.Concat(Items("oCallbackRequest").Cast<oCallbackRequest>()
                .Where(x => Company(x.WebsiteID) == parent && (x.HasRead == 3) == deleted)
                .Select(x => Set(Copy(x), "CallBackUpdateType", x.CallBackID == changed ? CallBackRequestUpdateType.UpdateCallBack : CallBackRequestUpdateType.AddCallback))).ToArray();
        }

        static oOperator Operator(Account o, int websiteID)
        {
            Element dept = Items("oDepartment").FirstOrDefault(x => x.GetTagInt("WebsiteID") == websiteID);
            bool online = Conns.Any(x => x.Role == "A" && x.Account == o);
            return new oOperator
            {
                ID = o.ID, Email = o.Email, Username = o.Name, Password = o.Password, WebsiteID = websiteID, DepartmentID = dept == null ? 0 : dept.GetTagInt("ID"),
                IsAdmin = o.Admin, IsSalesAgent = o.SalesAgent, EnableIM = true, Presence = online ? o.Presence : UserPresence.Offline, UpdateType = ObjectUpdateType.Insert
            };
        }

        static oSyraLinB2BOperator B2BOperator(Account o, ObjectUpdateType type)
        {
            bool online = Conns.Any(x => x.Role == "A" && x.Account == o);
            return new oSyraLinB2BOperator { ID = o.ID, Email = o.Email, Username = o.Name, Presence = online ? o.Presence : UserPresence.Offline, UpdateType = type };
        }

        static void Notice(Conn c, NotificationType type)
        {
            c.Send(new oLoginDataPushNotification { NoticeType = type, NoticeMessage = type.ToString() });
        }

        /// <summary>Tells the company's signed-in operators who is online (ClientP's oClientConnection list).</summary>
        static void Snapshot(int parent)
        {
            List<Conn> online = Conns.Where(x => x.Role == "A" && x.Account != null && x.Account.Parent == parent).ToList();
            List<Element> list = new List<Element> { new oClientConnection() };
            foreach (Conn o in online.GroupBy(x => x.Account).Select(g => g.First()))
                list.Add(new oClientConnection { UserID = o.Account.ID, ClientConnection = o.Endpoint, Presence = o.Account.Presence, Type = "SyraLin" });
            foreach (Conn o in online) o.Send(list);
        }

        static void Broadcast(int parent, string role, params Element[] items)
        {
            foreach (Conn o in Conns.Where(x => x.Role == role && x.Account != null && x.Account.Parent == parent).ToList()) o.Send(items);
        }

        static void To(int accountID, string role, Element e)
        {
            foreach (Conn o in Conns.Where(x => x.Role == role && x.Account != null && x.Account.ID == accountID).ToList()) o.Send(e);
        }
        #endregion
    }
}
