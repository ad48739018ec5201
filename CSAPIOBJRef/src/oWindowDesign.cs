/*
 * Holds one chat window design in child tags. They carry the template name and IDs, a logo image,
 * the texts for the chat, callback and Skype forms, window and bar texts, a style sheet, and int
 * flags for disabling parts and requiring fields. Each property reads or writes a child tag named
 * after itself, so a fresh instance has no tags until properties are set. The logo is the only
 * binary value and goes through clBinary64Encoder to become tag text. Ints are written as digits,
 * and the two IconItemAction values by member name.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Message element for one chat window design. The tag name and the "syralin:" namespace built
    /// from it are what the other side matches on, so renaming the class is harmless but changing
    /// TagName breaks the exchange.
    /// </summary>
    public class oWindowDesign : Element
    {
        public oWindowDesign()
        {
            TagName = "oWindowDesign";
            // Namespace is derived from TagName, so it must be set after it; for this class it
            // becomes "syralin:oWindowDesign".
            Namespace = "syralin:" + TagName;
        }
        #region public properties
        #region "main defs"
        public string TemplateName
        {
            // TemplateName is stored as text exactly as set; a null value throws
            // NullReferenceException because the setter calls ToString on it.
            get { return GetTag("TemplateName"); }
            set { SetTag("TemplateName", value.ToString()); }
        }

        public int WebsiteID
        {
            // WebsiteID and ID are separate int tags, each written in decimal (305 becomes "305")
            // and read back with GetTagInt.
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }
        public byte[] LogoImageBinaryData
        {
            get
            {
                // The tag holds the encoded text, never raw bytes, so it is read as a string
                // first.
                string data = GetTag("LogoImageBinaryData");
                // Pairs with ConvertBinaryToString in the setter, turning the stored text back
                // into a byte array.
                return clBinary64Encoder.ConvertStringToBinary(data);
            }
            set
            {
                // Null is handled here, unlike in the string properties: no method is called on a
                // null array, and the tag is removed instead.
                if (value != null)
                {
                    // The byte array is converted to text first because the value is written into
                    // a child tag as a string.
                    string convertedData = clBinary64Encoder.ConvertBinaryToString(value);
                    SetTag("LogoImageBinaryData", convertedData);
                }
                else
                {
                    // RemoveTag drops the child tag, so the element carries no LogoImageBinaryData
                    // tag at all after a null assignment.
                    RemoveTag("LogoImageBinaryData");
                }
            }
        }
        #endregion


        //Chat
        public string ChatName
        {
            // Each Chat-prefixed property maps to a string tag of the same name, with no checks on
            // content.
            get { return GetTag("ChatName"); }
            set { SetTag("ChatName", value.ToString()); }
        }
        public string ChatEmail
        {
            get { return GetTag("ChatEmail"); }
            set { SetTag("ChatEmail", value.ToString()); }
        }
        public string ChatByDepartment
        {
            get { return GetTag("ChatByDepartment"); }
            set { SetTag("ChatByDepartment", value.ToString()); }
        }
        public string ChatByOperator
        {
            get { return GetTag("ChatByOperator"); }
            set { SetTag("ChatByOperator", value.ToString()); }
        }
        public string ChatQuestion
        {
            get { return GetTag("ChatQuestion"); }
            set { SetTag("ChatQuestion", value.ToString()); }
        }
        public string ChatStartChat
        {
            get { return GetTag("ChatStartChat"); }
            set { SetTag("ChatStartChat", value.ToString()); }
        }
        //callback
        public string CallbackName
        {
            // The Callback-prefixed properties follow the same pattern. Because the tag name is a
            // string literal, renaming a property does not rename its tag unless the literal is
            // changed too.
            get { return GetTag("CallbackName"); }
            set { SetTag("CallbackName", value.ToString()); }
        }
        public string CallbackEmail
        {
            get { return GetTag("CallbackEmail"); }
            set { SetTag("CallbackEmail", value.ToString()); }
        }
        public string CallbackByDepartment
        {
            get { return GetTag("CallbackByDepartment"); }
            set { SetTag("CallbackByDepartment", value.ToString()); }
        }
        public string CallbackByOperator
        {
            get { return GetTag("CallbackByOperator"); }
            set { SetTag("CallbackByOperator", value.ToString()); }
        }
        public string CallbackDepartment
        {
            get { return GetTag("CallbackDepartment"); }
            set { SetTag("CallbackDepartment", value.ToString()); }
        }
        public string CallbackOperator
        {
            get { return GetTag("CallbackOperator"); }
            set { SetTag("CallbackOperator", value.ToString()); }
        }
        public string CallbackQuestion
        {
            get { return GetTag("CallbackQuestion"); }
            set { SetTag("CallbackQuestion", value.ToString()); }
        }
        public string CallbackNumber
        {
            // CallbackNumber is a string, so any number format is kept exactly as set.
            get { return GetTag("CallbackNumber"); }
            set { SetTag("CallbackNumber", value.ToString()); }
        }
        public string CallbackUSA
        {
            get { return GetTag("CallbackUSA"); }
            set { SetTag("CallbackUSA", value.ToString()); }
        }
        public string CallbackInternational
        {
            get { return GetTag("CallbackInternational"); }
            set { SetTag("CallbackInternational", value.ToString()); }
        }
        public string CallbackSendCall
        {
            get { return GetTag("CallbackSendCall"); }
            set { SetTag("CallbackSendCall", value.ToString()); }
        }
        //skype
        public string SkypeName
        {
            get { return GetTag("SkypeName"); }
            set { SetTag("SkypeName", value.ToString()); }
        }
        public string SkypeHandle
        {
            // The Skype-prefixed properties are string tags as well, and SkypeHandle is stored
            // exactly as set.
            get { return GetTag("SkypeHandle"); }
            set { SetTag("SkypeHandle", value.ToString()); }
        }
        public string SkypeByDepartment
        {
            get { return GetTag("SkypeByDepartment"); }
            set { SetTag("SkypeByDepartment", value.ToString()); }
        }
        public string SkypeByOperator
        {
            get { return GetTag("SkypeByOperator"); }
            set { SetTag("SkypeByOperator", value.ToString()); }
        }
        public string SkypeDepartment
        {
            get { return GetTag("SkypeDepartment"); }
            set { SetTag("SkypeDepartment", value.ToString()); }
        }
        public string SkypeOperator
        {
            get { return GetTag("SkypeOperator"); }
            set { SetTag("SkypeOperator", value.ToString()); }
        }
        public string SkypeQuestion
        {
            get { return GetTag("SkypeQuestion"); }
            set { SetTag("SkypeQuestion", value.ToString()); }
        }
        public string SkypeSendCall
        {
            get { return GetTag("SkypeSendCall"); }
            set { SetTag("SkypeSendCall", value.ToString()); }
        }
        //collection
        public string ChatCollectionOptional
        {
            // ChatCollectionOptional is a string tag, not a bool or int, so whatever text is set
            // is sent unchanged.
            get { return GetTag("ChatCollectionOptional"); }
            set { SetTag("ChatCollectionOptional", value.ToString()); }
        }
        public string WindowOnline
        {
            // WindowOnline, WindowOffline, WindowCallback and WindowSkype are separate string
            // tags, so setting one leaves the others untouched.
            get { return GetTag("WindowOnline"); }
            set { SetTag("WindowOnline", value.ToString()); }
        }
        public string WindowOffline
        {
            get { return GetTag("WindowOffline"); }
            set { SetTag("WindowOffline", value.ToString()); }
        }
        public string WindowCallback
        {
            get { return GetTag("WindowCallback"); }
            set { SetTag("WindowCallback", value.ToString()); }
        }
        public string WindowSkype
        {
            get { return GetTag("WindowSkype"); }
            set { SetTag("WindowSkype", value.ToString()); }
        }
        //bars
        public string ChatBar
        {
            // ChatBar, CallbackBar and SkypeBar are stored as plain text in their own tags.
            get { return GetTag("ChatBar"); }
            set { SetTag("ChatBar", value.ToString()); }
        }
        public string CallbackBar
        {
            get { return GetTag("CallbackBar"); }
            set { SetTag("CallbackBar", value.ToString()); }
        }
        public string SkypeBar
        {
            get { return GetTag("SkypeBar"); }
            set { SetTag("SkypeBar", value.ToString()); }
        }
        public string StyleSheet
        {
            // StyleSheet is kept as one string tag, and its content is not parsed here.
            get { return GetTag("StyleSheet"); }
            set { SetTag("StyleSheet", value.ToString()); }
        }

        public IconItemAction ItemAction
        {
            get
            {
                // ItemAction is written as its IconItemAction member name and read back with
                // GetTagEnum.
                return (IconItemAction)GetTagEnum("ItemAction", typeof(IconItemAction));
            }
            set
            {
                SetTag("ItemAction", value.ToString());
            }
        }
        public IconItemAction ItemStatus
        {
            get
            {
                // ItemStatus uses IconItemAction in a separate tag, so action and status can hold
                // different members.
                return (IconItemAction)GetTagEnum("ItemStatus", typeof(IconItemAction));
            }
            set
            {
                SetTag("ItemStatus", value.ToString());
            }
        }

        public string SearchText
        {
            // SearchText and HelpText are plain string tags.
            get { return GetTag("SearchText"); }
            set { SetTag("SearchText", value.ToString()); }
        }
        public string HelpText
        {
            get { return GetTag("HelpText"); }
            set { SetTag("HelpText", value.ToString()); }
        }
        //define
        public int DisableOperator
        {
            // The Disable properties are ints, not bools, so they are written as digits; setting
            // DisableOperator to 1 stores "1", and GetTagInt reads back 1.
            get { return GetTagInt("DisableOperator"); }
            set { SetTag("DisableOperator", value.ToString()); }
        }

        public int DisableDepartment
        {
            get { return GetTagInt("DisableDepartment"); }
            set { SetTag("DisableDepartment", value.ToString()); }
        }
        public int DisablePhoneCallback
        {
            get { return GetTagInt("DisablePhoneCallback"); }
            set { SetTag("DisablePhoneCallback", value.ToString()); }
        }
        public int IsNameRequired
        {
            // IsNameRequired, IsEmailRequired and IsQuestionRequired follow the same int tag
            // pattern, each in its own tag.
            get { return GetTagInt("IsNameRequired"); }
            set { SetTag("IsNameRequired", value.ToString()); }
        }
        public int IsEmailRequired
        {
            get { return GetTagInt("IsEmailRequired"); }
            set { SetTag("IsEmailRequired", value.ToString()); }
        }
        public int IsQuestionRequired
        {
            get { return GetTagInt("IsQuestionRequired"); }
            set { SetTag("IsQuestionRequired", value.ToString()); }
        }
        #endregion
    }
}
