// Stand-in for the SyraLin account web service proxy (SyraLin.syralin.accountservices.Index) in SyraLin's build.
// Mail is not sent: each message is written as a .eml file to the outbox folder ($SYRALIN_OUTBOX, else
// <local app data>/SyraLin/outbox). Accounts are those of the SyraLin server stand-in's data file, named by
// $SYRALIN_DATA (lines "account|ID|email|password|name|admin|parent site"). New accounts are made by that
// server (oAccountCreate), not here. Wallet, trial and feature purchases are billing and are refused.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using SyraLin.WebServicesStandIn;

namespace SyraLin.syralin.accountservices
{
    public delegate void SendEmailCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CreateAccountCompletedEventHandler(object sender, CreateAccountCompletedEventArgs e);

    /// <summary>"true,UD:&lt;user id&gt;,WEBID:&lt;website id&gt;" or "false,&lt;message&gt;".</summary>
    public class CreateAccountCompletedEventArgs : ResultEventArgs<string>
    {
        public CreateAccountCompletedEventArgs(string result, Exception error, object userState) : base(result, error, userState) { }
    }

    // Billing answers: never paid.
    public class AddWalletCompletedEventArgs : ResultEventArgs<bool>
    {
        public AddWalletCompletedEventArgs(object userState) : base(false, null, userState) { }
    }

    public class AddFeatureOnDemandTrialCompletedEventArgs : ResultEventArgs<bool>
    {
        public AddFeatureOnDemandTrialCompletedEventArgs(object userState) : base(false, null, userState) { }
    }

    public class AddEssentialFeaturesCompletedEventArgs : ResultEventArgs<bool>
    {
        public AddEssentialFeaturesCompletedEventArgs(object userState) : base(false, null, userState) { }
    }

    public class AddFeatureOnDemandItemsCompletedEventArgs : ResultEventArgs<int>
    {
        public AddFeatureOnDemandItemsCompletedEventArgs(object userState) : base(0, null, userState) { }
    }

    public class Index : Component
    {
        private static readonly object Outbox = new object();

        public event SendEmailCompletedEventHandler SendEmailCompleted;
        public event CreateAccountCompletedEventHandler CreateAccountCompleted;

        private static string OutboxFolder { get { return StandIn.DataPath("SYRALIN_OUTBOX", "outbox"); } }

        /// <summary>Writes the mail to the outbox; the completed event carries an error for a bad address.</summary>
        public void SendEmailAsync(string to, string body, string subject, bool isHtml)
        {
            StandIn.Run<object>(null, () => { WriteMail(to, subject, body, isHtml); return null; },
                (r, error, state) => { if (SendEmailCompleted != null) SendEmailCompleted(this, new AsyncCompletedEventArgs(error, false, state)); });
        }

        /// <summary>Answers "false,&lt;reason&gt;": the account server stand-in makes accounts.</summary>
        public void CreateAccountAsync(string username, string password, string email, string domain, string securityQuestion,
            string securityAnswer, int accountMode, string resellerID, string phoneNumber, bool trial)
        {
            StandIn.Run(null, () => IsAccount(email) == true ? "false,That email address already has an account."
                : "false,Accounts are created through the SyraLin account server.",
                (r, error, state) => { if (CreateAccountCompleted != null) CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(r, error, state)); });
        }

        /// <summary>Mails a reminder to the address unless the server's data file is readable and has no such account.</summary>
        public bool ForgotPassword(string email)
        {
            if (IsAccount(email) == false) return false;
            WriteMail(email, "SyraLin password reminder", "A password reminder was requested for the SyraLin account " + email.Trim()
                + ".\r\nThe SyraLin server keeps passwords encrypted; ask your account administrator to set a new one.", false);
            return true;
        }

        /// <summary>Whether the server's data file has the account; null when there is no data file to read.</summary>
        private static bool? IsAccount(string email)
        {
            string data = Environment.GetEnvironmentVariable("SYRALIN_DATA");
            if (string.IsNullOrEmpty(data) || !File.Exists(data)) return null;
            return File.ReadAllLines(data).Select(l => l.Split('|'))
                .Any(f => f.Length > 2 && f[0] == "account" && f[2].Trim().Equals((email ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsAddress(string address)
        {
            address = (address ?? "").Trim();
            int at = address.IndexOf('@');
            return at > 0 && at < address.Length - 1 && address.IndexOf(' ') < 0;
        }

        private static void WriteMail(string to, string subject, string body, bool isHtml)
        {
            foreach (string address in (to ?? "").Split(','))
                if (!IsAddress(address)) throw new ArgumentException("Invalid recipient address: '" + address + "'");
            StringBuilder mail = new StringBuilder();
            mail.Append("To: ").Append(to).Append("\r\nSubject: ").Append(subject)
                .Append("\r\nDate: ").Append(DateTime.UtcNow.ToString("r"))
                .Append("\r\nContent-Type: ").Append(isHtml ? "text/html" : "text/plain").Append("; charset=utf-8\r\n\r\n").Append(body);
            lock (Outbox)
            {
                Directory.CreateDirectory(OutboxFolder);
                string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml";
                File.WriteAllText(Path.Combine(OutboxFolder, name), mail.ToString(), new UTF8Encoding(false));
            }
        }
    }
}
