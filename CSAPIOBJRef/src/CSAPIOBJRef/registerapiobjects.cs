/*
 * Maps each API element's XML tag name and namespace to the C# class that agsXMPP's static
 * ElementFactory should build. When the XMPP parser meets, for example, an oChatRequest element in
 * the syralin:oChatRequest namespace, it creates an oChatRequest object, and that object's typed
 * properties read the element's children. Register makes the whole mapping in one pass of calls on
 * the factory's shared table and keeps no state of its own. The classes that follow set the same
 * tag and namespace in their constructors, so an object built in code and one parsed from the wire
 * have the same XML shape.
 */
using agsXMPP.Factory;
using CSAPIOBJRef.APIObjects;


namespace CSAPIOBJRef
{
    /// <summary>
    /// Static holder with no fields, so every effect of Register lands in ElementFactory's table.
    /// </summary>
    public static class RegisterAPIObjects
    {
        /// <summary>
        /// Must run before the connection parses any stanza that carries these elements, because an
        /// element parsed earlier is built as a plain Element and a cast such as (oChatRequest)el
        /// then throws InvalidCastException. Each call keys on tag and namespace together, so an
        /// oPing tag in any other namespace stays a plain Element.
        /// </summary>
        public static void Register()
        {
            //APIObjects
            ElementFactory.AddElementType("oPing", "syralin:oPing", typeof(oPing));
            ElementFactory.AddElementType("oUpdate", "syralin:oUpdate", typeof(oUpdate));
            ElementFactory.AddElementType("oDefaults", "syralin:oDefaults", typeof(oDefaults));


            ElementFactory.AddElementType("oLoginDataPushNotification", "syralin:oLoginDataPushNotification", typeof(oLoginDataPushNotification));
            ElementFactory.AddElementType("oAuth", "syralin:oAuth", typeof(oAuth));
            ElementFactory.AddElementType("oWebsite", "syralin:oWebsite", typeof(oWebsite));
            ElementFactory.AddElementType("oOperator", "syralin:oOperator", typeof(oOperator));
            ElementFactory.AddElementType("oOperatorPresenceChange", "syralin:oOperatorPresenceChange", typeof(oOperatorPresenceChange));
            ElementFactory.AddElementType("oOperatorMessage", "syralin:oOperatorMessage", typeof(oOperatorMessage));
            ElementFactory.AddElementType("oDepartment", "syralin:oDepartment", typeof(oDepartment));
            ElementFactory.AddElementType("oFeatureOnDemand", "syralin:oFeatureOnDemand", typeof(oFeatureOnDemand));

            // Tag and namespace strings are matched case-sensitively, as XML names are, so the tag
            // here must equal the class constructor's TagName character for character;
            // oSyraLinB2BOperator's constructor sets exactly this pair.
            ElementFactory.AddElementType("oSyraLinB2BOperator", "syralin:oSyraLinB2BOperator", typeof(oSyraLinB2BOperator));
            ElementFactory.AddElementType("oWebVisitor", "syralin:oWebVisitor", typeof(oWebVisitor));

            ElementFactory.AddElementType("oChatRequest", "syralin:oChatRequest", typeof(oChatRequest));
            ElementFactory.AddElementType("oWallet", "syralin:oWallet", typeof(oWallet));
            ElementFactory.AddElementType("oAccount", "syralin:oAccount", typeof(oAccount));

            ElementFactory.AddElementType("oOperatorUpdate", "syralin:oOperatorUpdate", typeof(oOperatorUpdate));
            ElementFactory.AddElementType("oIconItem", "syralin:oIconItem", typeof(oIconItem));

            ElementFactory.AddElementType("oSyraLinB2BUpdate", "syralin:oSyraLinB2BUpdate", typeof(oSyraLinB2BUpdate));
            ElementFactory.AddElementType("oAdminAuth", "syralin:oAdminAuth", typeof(oAdminAuth));
            ElementFactory.AddElementType("oAdminNotifyMessage", "syralin:oAdminNotifyMessage", typeof(oAdminNotifyMessage));

            ElementFactory.AddElementType("oFileTransfer", "syralin:oFileTransfer", typeof(oFileTransfer));
            ElementFactory.AddElementType("oPopupItem", "syralin:oPopupItem", typeof(oPopupItem));
            ElementFactory.AddElementType("oWindowDesign", "syralin:oWindowDesign", typeof(oWindowDesign));
            // The capital S in oChatRequestTakeOwnerShip is part of the name, so the peer must
            // send that exact spelling for the element to map to this type.
            ElementFactory.AddElementType("oChatRequestTakeOwnerShip", "syralin:oChatRequestTakeOwnerShip", typeof(oChatRequestTakeOwnerShip));
            ElementFactory.AddElementType("oChatRequestEnd", "syralin:oChatRequestEnd", typeof(oChatRequestEnd));
            ElementFactory.AddElementType("oChatRequestMessage", "syralin:oChatRequestMessage", typeof(oChatRequestMessage));
            ElementFactory.AddElementType("oCallbackRequest", "syralin:oCallbackRequest", typeof(oCallbackRequest));
            ElementFactory.AddElementType("oChatRequestTransfer", "syralin:oChatRequestTransfer", typeof(oChatRequestTransfer));
            ElementFactory.AddElementType("oArchivedConversation", "syralin:oArchivedConversation", typeof(oArchivedConversation));
            ElementFactory.AddElementType("oTypingIndicator", "syralin:oTypingIndicator", typeof(oTypingIndicator));

            ElementFactory.AddElementType("oChatHistory", "syralin:oChatHistory", typeof(oChatHistory));

            ElementFactory.AddElementType("oConferenceRoom", "syralin:oConferenceRoom", typeof(oConferenceRoom));
            ElementFactory.AddElementType("oBlockedIP", "syralin:oBlockedIP", typeof(oBlockedIP));
            ElementFactory.AddElementType("oClientConnection", "syralin:oClientConnection", typeof(oClientConnection));
            ElementFactory.AddElementType("oSalesForce", "syralin:oSalesForce", typeof(oSalesForce));
            ElementFactory.AddElementType("oServerAuth", "syralin:oServerAuth", typeof(oServerAuth));
            ElementFactory.AddElementType("oIpContactInfo", "syralin:oIpContactInfo", typeof(oIpContactInfo));
            ElementFactory.AddElementType("oSettings", "syralin:oSettings", typeof(oSettings));
            // The namespace is "syralin:" followed by the tag name, the same pattern every
            // registration follows.
            ElementFactory.AddElementType("oExitPoll", "syralin:oExitPoll", typeof(oExitPoll));
            ElementFactory.AddElementType("oSalesRep", "syralin:oSalesRep", typeof(oSalesRep));
            // oAdminStatsItem's constructor sets this same pair, which lets an outgoing object and
            // its parsed copy come back as the same type.
            ElementFactory.AddElementType("oAdminStatsItem", "syralin:oAdminStatsItem", typeof(oAdminStatsItem));
            ElementFactory.AddElementType("oAdminSearchItem", "syralin:oAdminSearchItem", typeof(oAdminSearchItem));

            ElementFactory.AddElementType("oSalesItem", "syralin:oSalesItem", typeof(oSalesItem));
            ElementFactory.AddElementType("oAffiliate", "syralin:oAffiliate", typeof(oAffiliate));

            ElementFactory.AddElementType("oSalesNote", "syralin:oSalesNote", typeof(oSalesNote));
            ElementFactory.AddElementType("oDiscount", "syralin:oDiscount", typeof(oDiscount));

            // No tag and namespace pair appears twice in this method, so each element name maps to
            // exactly one class and the order of the calls does not change which type is built.
            ElementFactory.AddElementType("oAuthChallenge", "syralin:oAuthChallenge", typeof(oAuthChallenge));
            ElementFactory.AddElementType("oAccountCreate", "syralin:oAccountCreate", typeof(oAccountCreate));
            ElementFactory.AddElementType("oAccountCreateResult", "syralin:oAccountCreateResult", typeof(oAccountCreateResult));
        }
    }
}
