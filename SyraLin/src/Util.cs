using System.Collections;

namespace SyraLin
{
    public class Util
    {
        /// <summary>
        /// The open Google Talk and Jabber conversations, keyed by the contact's bare JID.
        /// </summary>
        public static Hashtable ChatForms = new Hashtable();
    }
}
