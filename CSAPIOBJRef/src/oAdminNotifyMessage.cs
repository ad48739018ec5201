/*
 * Wraps an administrator notice as an XML element. Each property reads or writes a child element
 * of the same name that holds the value as text. Ints, bools and enums are written with ToString
 * and read back through the element's typed getters, so the text form of a value is what travels.
 */
namespace CSAPIOBJRef.APIObjects
{
	public class oAdminNotifyMessage : agsXMPP.Xml.Dom.Element
	{
		public oAdminNotifyMessage()
		{
			// The element is written out under this tag name and namespace. A new instance has no
			// children until a setter runs.
			this.TagName = "oAdminNotifyMessage";
			this.Namespace = "syralin:oAdminNotifyMessage";			
		}

		public int ParentSiteID
		{
			get { return GetTagInt("ParentSiteID"); }
			set { SetTag("ParentSiteID", value.ToString()); }
		}

		public string MessageTime 
		{
			get { return GetTag("MessageTime"); }
			set { SetTag("MessageTime", value.ToString()); }
		}

		public string Message
		{
			get { return GetTag("Message"); }
			set { SetTag("Message", value.ToString()); }
		}

		public string UserData 
		{
			get { return GetTag("UserData"); }
			set { SetTag("UserData", value.ToString()); }
		}

		public string ResellerID 
		{
			get { return GetTag("ResellerID"); }
			set { SetTag("ResellerID", value.ToString()); }
		}

		public bool IncludeOfflineUsers 
		{
			get { return GetTagBool("IncludeOfflineUsers"); }
			set { SetTag("IncludeOfflineUsers", value.ToString()); }
		}

		public bool IncludeAffiliates
		{
			get { return GetTagBool("IncludeAffiliates"); }
			set { SetTag("IncludeAffiliates", value.ToString()); }
		}

		public bool IncludeNonPaying 
		{
			get { return GetTagBool("IncludeNonPaying"); }
			set { SetTag("IncludeNonPaying", value.ToString()); }
		}

		public bool AdminEyesOnly  
		{
			get { return GetTagBool("AdminEyesOnly"); }
			set { SetTag("AdminEyesOnly", value.ToString()); }
		}

        
		public AdminMessageType NotifyMessageType 
		{
			// The setter writes the member name, such as Global or Notify. AdminMessageType has no
			// shared values, so each name maps back to exactly one value.
			get { return (AdminMessageType)GetTagEnum("NotifyMessageType", typeof(AdminMessageType)); }
			set { SetTag("NotifyMessageType", value.ToString()); }
		}


		public AdminMessageType NotifyMessageStatus 
		{
			// Uses the same enum as NotifyMessageType, so nothing here keeps an outcome such as
			// Success out of the type or a kind such as Global out of the status.
			get { return (AdminMessageType)GetTagEnum("NotifyMessageStatus", typeof(AdminMessageType)); }
			set { SetTag("NotifyMessageStatus", value.ToString()); }
		}


		public bool ShouldBroadCast
		{
			get { return GetTagBool("ShouldBroadCast"); }
			set { SetTag("ShouldBroadCast", value.ToString()); }
		}
	}
}
