// Stand-in for the SyraLin account web service proxy (SyraLin.syralin.accountservices.Index) in SyraLin's build.
// Mail is not sent: each message is written as a .eml file to the outbox folder ($SYRALIN_OUTBOX, else
// <local app data>/SyraLin/outbox). Accounts are read from (and CreateAccount appends to) the accounts
// file ($SYRALIN_ACCOUNTS, else <local app data>/SyraLin/accounts.txt): one account a line,
// "email<TAB>password[<TAB>more...]". Wallet, trial and feature purchases are billing and are refused.
using System;
using System.ComponentModel;
using System.IO;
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
        private static readonly object FileLock = new object();

        public event SendEmailCompletedEventHandler SendEmailCompleted;
        public event CreateAccountCompletedEventHandler CreateAccountCompleted;

        private static string OutboxFolder { get { return StandIn.DataPath("SYRALIN_OUTBOX", "outbox"); } }
        private static string AccountsFile { get { return StandIn.DataPath("SYRALIN_ACCOUNTS", "accounts.txt"); } }

        /// <summary>Writes the mail to the outbox; the completed event carries an error for a bad address.</summary>
        public void SendEmailAsync(string to, string body, string subject, bool isHtml)
        {
            StandIn.Run<object>(null, () => { WriteMail(to, subject, body, isHtml); return null; },
                (r, error, state) => { if (SendEmailCompleted != null) SendEmailCompleted(this, new AsyncCompletedEventArgs(error, false, state)); });
        }

        public void CreateAccountAsync(string username, string password, string email, string domain, string securityQuestion,
            string securityAnswer, int accountMode, string resellerID, string phoneNumber, bool trial)
        {
            StandIn.Run(null, () => CreateAccount(email, password),
                (r, error, state) => { if (CreateAccountCompleted != null) CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(r, error, state)); });
        }

        /// <summary>Mails the stored password to a known account; false (and no mail) for an unknown one.</summary>
        public bool ForgotPassword(string email)
        {
            string[] account = FindAccount(email);
            if (account == null) return false;
            WriteMail(account[0], "SyraLin password reminder", "Your SyraLin password is: " + (account.Length > 1 ? account[1] : ""), false);
            return true;
        }

        private static string CreateAccount(string email, string password)
        {
            lock (FileLock)
            {
                if (!IsAddress(email)) return "false,Please enter a valid email address.";
                if (FindAccount(email) != null) return "false,An account already exists for " + email.Trim() + ".";
                int id = File.Exists(AccountsFile) ? File.ReadAllLines(AccountsFile).Length + 1 : 1;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(AccountsFile)));
                File.AppendAllText(AccountsFile, email.Trim() + "\t" + password + "\t" + id + "\t" + id + Environment.NewLine);
                return "true,UD:" + id + ",WEBID:" + id;
            }
        }

        private static string[] FindAccount(string email)
        {
            if (email == null || !File.Exists(AccountsFile)) return null;
            foreach (string line in File.ReadAllLines(AccountsFile))
            {
                string[] fields = line.Split('\t');
                if (fields[0].Trim().Equals(email.Trim(), StringComparison.OrdinalIgnoreCase)) return fields;
            }
            return null;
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
                .Append("\r\nDate: ").Append(DateTime.Now.ToString("r"))
                .Append("\r\nContent-Type: ").Append(isHtml ? "text/html" : "text/plain").Append("; charset=utf-8\r\n\r\n").Append(body);
            lock (FileLock)
            {
                Directory.CreateDirectory(OutboxFolder);
                string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml";
                File.WriteAllText(Path.Combine(OutboxFolder, name), mail.ToString(), Encoding.UTF8);
            }
        }
    }
}
