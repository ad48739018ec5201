// Stand-in for GMailAgent in SyraLin's build. Google's mail feed cannot be reached from here, so
// the agent keeps the account it was given and reports that no new mail is known.
namespace GMailAgent
{
    public class clsGMailAgent
    {
        readonly string _username, _password;

        public clsGMailAgent(string username, string password)
        {
            _username = username;
            _password = password;
        }

        /// <summary>The number of unread mails in the inbox: none known without the mail server.</summary>
        public int GetNewMailCount() { return 0; }
    }
}
