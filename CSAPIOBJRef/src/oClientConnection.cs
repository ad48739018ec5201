/*
 * Carries a user's id, a connection string, a UserPresence value and a free-text type as child
 * elements of one XML element, reading and writing each one through the Element tag helpers.
 */
using System;

using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oClientConnection : Element
    {
        public oClientConnection()
        {
            this.TagName = "oClientConnection";
            this.Namespace = "syralin:oClientConnection";
        }

        public int UserID
        {
            get { return this.GetTagInt("UserID"); }
            set { this.SetTag("UserID", value.ToString()); }
        }


        public string ClientConnection
        {
            get { return this.GetTag("ClientConnection"); }
            set { this.SetTag("ClientConnection", value.ToString()); }
        }


        public UserPresence Presence
        {
            // Presence travels as the UserPresence member name produced by ToString.
            get { return (UserPresence)(this.GetTagEnum("Presence", typeof(UserPresence))); }
            set { this.SetTag("Presence", value.ToString()); }
        }

        public String Type
        {
            get { return this.GetTag("Type"); }
            set { this.SetTag("Type", value.ToString()); }
        }

    }
}
