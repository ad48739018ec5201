/*
 * Carries one popup template for a website as an XML element, with each property stored as a child
 * element of the same name. Images travel as text: byte arrays go through clBinary64Encoder on set
 * and come back through it on get, and setting null deletes the child instead of writing it.
 * ItemAction and ItemStatus both use IconItemAction, so a request and its outcome share one value
 * space.
 */
namespace CSAPIOBJRef.APIObjects
{
    public class oPopupItem : agsXMPP.Xml.Dom.Element
    {

        public oPopupItem()
		{
			TagName = "oPopupItem";
			Namespace = "syralin:oPopupItem";
		}

		public int WebsiteID
		{
			get { return GetTagInt("WebsiteID"); }
			set { SetTag("WebsiteID", value.ToString()); }
		}

		public int ID
		{
			get { return GetTagInt("ID"); }
			set { SetTag("ID", value.ToString()); }
		}

		public string TemplateName
		{
			get { return GetTag("TemplateName"); }
			set { SetTag("TemplateName", value.ToString()); }
		}

		public string TitleFont
		{
			get { return GetTag("TitleFont"); }
			set { SetTag("TitleFont", value.ToString()); }
		}
		
		public string SubTitleFont
		{
			get { return GetTag("SubTitleFont"); }
			set { SetTag("SubTitleFont", value.ToString()); }
		}
		
		public string Title
		{
			get { return GetTag("Title"); }
			set { SetTag("Title", value.ToString()); }
		}

		public string SubTitle
		{
			get { return GetTag("SubTitle"); }
			set { SetTag("SubTitle", value.ToString()); }
		}

		public string BackColor
		{
			get { return GetTag("BackColor"); }
			set { SetTag("BackColor", value.ToString()); }
		}
		
		public byte[] BackgroundImageBinaryData
		{
				get 
				{
					// The returned array is decoded from the stored string, so changing its
					// contents leaves the element untouched. Assign the array back to store a
					// change.
					string base64 = GetTag("BackgroundImageBinaryData");
					return clBinary64Encoder.ConvertStringToBinary(base64); 
				}
				set 
				{
					// A null value removes the child rather than writing empty text, so a later
					// get reads a missing tag.
					if (value != null) 
					{
						string base64 = clBinary64Encoder.ConvertBinaryToString(value);
						 SetTag("BackgroundImageBinaryData",base64); 
					}
					else 
						 RemoveTag("BackgroundImageBinaryData");
				}
		}
		
		public byte[] YesImageBinaryData
		{
				get 
				{
					string base64 = GetTag("YesImageBinaryData");
					return clBinary64Encoder.ConvertStringToBinary(base64); 
				}
				set 
				{
					if (value != null) 
					{
						string base64 = clBinary64Encoder.ConvertBinaryToString(value);
						 SetTag("YesImageBinaryData",base64); 
					}
					else 
						 RemoveTag("YesImageBinaryData");
				}
		}
		

		public byte[] NoImageBinaryData
		{
				get 
				{
					string base64 = GetTag("NoImageBinaryData");
					return clBinary64Encoder.ConvertStringToBinary(base64); 
				}
				set 
				{
					if (value != null) 
					{
						string base64 = clBinary64Encoder.ConvertBinaryToString(value);
						 SetTag("NoImageBinaryData",base64); 
					}
					else 
						 RemoveTag("NoImageBinaryData");
				}
		}

		/// <summary>
		/// Width and Height are stored as the strings given, and no number format is checked here.
		/// </summary>
		public string Width
		{
			get { return GetTag("Width"); }
			set { SetTag("Width", value.ToString()); }
		}
		
		public string Height
		{
			get { return GetTag("Height"); }
			set { SetTag("Height", value.ToString()); }
		}

		public IconItemAction ItemAction
		{
			get { return (IconItemAction)GetTagEnum("ItemAction", typeof(IconItemAction)); }
			// ToString on a shared value writes one of its names, chosen by .NET. Setting Added
			// (42) may write any of Added, Upload, UploadIcon or AddConversationWindowTemplate, so
			// code that reads the raw XML text should accept any of them.
			set { SetTag("ItemAction", value.ToString()); }
		}

		public IconItemAction ItemStatus
		{
			get { return (IconItemAction)GetTagEnum("ItemStatus", typeof(IconItemAction)); }
			set { SetTag("ItemStatus", value.ToString()); }
		}

    }
}
