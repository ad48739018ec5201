/*
 * Holds one tree entry's state: a kind fixed at construction, a GUID-string ID that callers may
 * overwrite, display text defaulting to empty, and operator, chat and queue values stored as longs
 * with no checks.
 */
namespace SyraLin.Objects {
	public class TreeItem {
        private string _id ;
        private Item_Type _Type ;
        private long _OperatorID;
        private long _IsChatting;
        private long _IsQued;
        private long _operInitiatedChatSession;
        private string _DisplayText = "";
        

        /// <summary>
        /// Each kind is built the same way, with the ID taken from a fresh GUID in its default
        /// string form.
        /// </summary>
        public TreeItem(Item_Type type) {
            _id = System.Convert.ToString(System.Guid.NewGuid());

            _Type = type;
            switch (_Type) {
                case Item_Type.UnknownUsr:
                    break;
                case Item_Type.Department:
                    break;
                case Item_Type.BrowserUsr:
                    break;
                case Item_Type.ChatUsr:
                    break;
                case Item_Type.OperatorUsr:
                    break;
                case Item_Type.YahooUser:
                    break;
                case Item_Type.MSNUser:
                    break;
                case Item_Type.AIMUser:
                    break;
                case Item_Type.MessageItem:
                    break;
            }
        }
        /// <summary>
        /// The setter can replace the generated ID; nothing here checks the new value for null or
        /// for duplicates among other items.
        /// </summary>
        public string ID {
            get { 
                return _id;
            }
            set { 
                _id = value;
            } 
        }
        public string DisplayText {
            get {
                return _DisplayText;
            }
            set {
                _DisplayText = value;
            }
        }

        /// <summary>
        /// UnknownUsr is -1, so default(Item_Type), the value an unset field holds, is Department
        /// rather than UnknownUsr.
        /// </summary>
        public enum Item_Type {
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

        /// <summary>
        /// No setter exists, so the kind can only come from the constructor.
        /// </summary>
        public Item_Type Type {
            get {
                return _Type;
            }
        }
        public long OperatorID {
            get {
                return _OperatorID;
            }
            set {
                _OperatorID = value;
            }
        }
        /// <summary>
        /// Stored as a long with no range check, so any value is accepted, not only 0 or 1.
        /// </summary>
        public long IsChatting {
            get {
                return _IsChatting;
            }
            set {
                _IsChatting = value;
            }
        }
        /// <summary>
        /// Backed by _IsQued; the property and field names differ.
        /// </summary>
        public long isInQue {
            get {
                return _IsQued;
            }
            set {
                _IsQued = value;
            }
        }
        public long operInitiatedChatSession {
            get {
                return _operInitiatedChatSession;
            }
            set {
                _operInitiatedChatSession = value;
            }
        }
    }
}
