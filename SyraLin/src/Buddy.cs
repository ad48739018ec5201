/*
 * Holds one contact-list entry as public fields, starting as offline with SessionID -1 and empty
 * group names. im_client records which kind of contact it is, and contact_object can carry any
 * related object.
 */
using System.Windows.Forms;

using agsXMPP;
using System.Web;
namespace SyraLin
{
	/// <summary>
	/// Summary description for Buddy.
	/// </summary>
	public class Buddy 
	{
        public enum Medium
        {
            /// <summary>
            /// The numbers are fixed explicitly: UnknownUsr is -1 and the rest run from 0 to 12.
            /// </summary>
            UnknownUsr = -1,
            Department = 0,
            BrowserUsr = 1,
            ChatUsr = 2,
            OperatorUsr = 3,
            YahooUser = 4,
            MSNUser = 5,
            AIMUser = 6,
            MessageItem = 7,
            SkypeUser = 8,
            GoogleUser = 9,
            JabberUser = 10,
            ICQUser = 11,
            SyraLinB2BUser = 12
        }
		public  string display_name;
        public string status = "offline";
		public  string medium_info;
		public  bool blocked;
        public string GroupName = "";
        public string GroupNameCS = string.Empty;
        public int SessionID = -1;
        public Medium im_client;
        public object contact_object;
        public int IsChatting;
        public string phone_number;

        public int B2B_ID;



	}
}
