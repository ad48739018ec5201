/*
 * Keeps the visitor IP filters in an XML file through ObjectXMLSerializer, with a copy cached in
 * Settings._IPFilterList. IPAddressIsVisible reads only that cached copy. The add, remove and
 * update methods each load the file again, change the list, save it, and only then replace the
 * cached copy. Entries are matched by their IP text, and the first matching entry decides the
 * result, so list order matters.
 */
using System;
using System.Web;
using System.Collections;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using SyraLin.NewObjects.ObjectSerializer;
using SyraLin.ClientAPI;

using CSAPIOBJRef.APIObjects;

namespace SyraLin
{	
	/// <summary>
	/// Root object written to the XML file; XmlArrayItem tells the serializer that the Item
	/// elements inside FilterList are read back as IPFilter objects.
	/// </summary>
	[Serializable()]
	public class IPFilterList
	{
		[XmlArray( "FilterList" )]
		[XmlArrayItem( "Item", typeof( IPFilter ) )]
		public ArrayList FilterList = new ArrayList();

		public IPFilterList(){ }
	}

	[Serializable()]
	public class IPFilter
	{
		[XmlAttribute()]
		public bool HideIP;

		/// <summary>
		/// Holds the HTML-encoded address; IP returns it exactly as stored, and every comparison in
		/// IPFilterManager uses this encoded text.
		/// </summary>
		private string _IP = string.Empty;
		[XmlIgnore()]
		public string IP 
		{
			get{return _IP;} 
			set{_IP = value;} 
		}
		
		/// <summary>
		/// Only this property goes to XML: it decodes on output and encodes on input, so the file
		/// holds the plain address while _IP holds the encoded one; null becomes an empty string.
		/// </summary>
		[XmlAttribute()]
		public string IPAddress 
		{
			get{if ( _IP != null )
					return System.Web.HttpUtility.HtmlDecode( _IP );
				return string.Empty;
			} 
			set{ if ( value != null )
					_IP = System.Web.HttpUtility.HtmlEncode( value );
				else
					_IP = string.Empty;
			} 
		}
		
		public IPFilter() { }
	}

	public class IPFilterManager
	{
		/// <summary>
		/// Returns true when filtering is off, no list is cached, no entry matches, or an exception
		/// is caught before a match; otherwise it returns the negation of the matching entry's
		/// HideIP.
		/// </summary>
		public static bool IPAddressIsVisible ( oWebVisitor WebVisitor )
		{
			bool ipIsVisible = true;

			if ( Settings.boolFilterIPs == false )
				return ipIsVisible;

			try
			{											
				if ( Settings._IPFilterList != null )
				{													
					foreach ( IPFilter IPFilt in Settings._IPFilterList.FilterList )
					{
						if ( WebVisitor.IP == IPFilt.IP )		// exact match
						{
							if ( IPFilt.HideIP == true )
								ipIsVisible = false;
							break;
						}
						else if ( IPFilt.IP.IndexOf( "*" ) > -1 && WebVisitor.IP.StartsWith( IPFilt.IP.Replace( "*", "" ) ) )
						{
							// A wildcard entry obeys its Hide box like an exact one.
							ipIsVisible = !IPFilt.HideIP;
							break;
						}
					}														
				}
			}
			catch ( Exception exc )
			{	EventLogging.WriteEvent( "Save IPFilter: ", exc );	}
			
			return ipIsVisible;
		}

		/// <summary>
		/// Appends without checking for existing entries with the same IP and starts a new list
		/// when the load returns null; any load or save exception returns false.
		/// </summary>
		public static bool AddIPFilter ( IPFilter[] _IPFilter )
		{
			try
			{
				IPFilterList fl = ObjectXMLSerializer<IPFilterList>.Load( Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );
				if ( fl != null )
				{
					fl.FilterList.AddRange( _IPFilter );								
				}
				else
				{
					fl = new IPFilterList();
					fl.FilterList.AddRange( _IPFilter );
				}
				
				try
				{
					ObjectXMLSerializer<IPFilterList>.Save( fl, Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );
					// The cache is replaced only after a successful save, so a failed save leaves
					// the previous list in effect.
					Settings._IPFilterList = fl;
				}
				catch ( Exception exc )
				{
					EventLogging.WriteEvent( "Save IPFilter: ", exc );
					return false;
				}				
			}
			catch ( Exception exc )
			{
				EventLogging.WriteEvent( "Save IPFilter: ", exc );
				return false;
			}										

			return true;
		}

		/// <summary>
		/// Removes only the first entry whose IP equals the argument's and saves only then; returns
		/// false for no list, no match or an exception.
		/// </summary>
		public static bool RemoveIPFilter ( IPFilter _IPFilter )
		{
			bool removed = false;
			try
			{
				IPFilterList fl = ObjectXMLSerializer<IPFilterList>.Load( Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );				
				if ( fl != null )
				{
					for ( int i = 0; i < fl.FilterList.Count; i ++ )
					{
						if ( ((IPFilter)fl.FilterList[i]).IP == _IPFilter.IP )
						{
							fl.FilterList.RemoveAt( i );
							removed = true;
							break;
						}
					}

					if ( removed )
					{					
						try
						{
							ObjectXMLSerializer<IPFilterList>.Save( fl, Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );
							Settings._IPFilterList = fl;
						}
						catch ( Exception exc )
						{
							EventLogging.WriteEvent( "Save IPFilter: ", exc );
							return false;
						}
					}
				}	
			}
			catch ( Exception exc )
			{
				EventLogging.WriteEvent( "Save IPFilter: ", exc );
				return false;
			}										
			return removed;
		}

		public static bool UpdateIPFilter ( IPFilter _IPFilter )
		{
			bool updated = false;
			try
			{
				IPFilterList fl = ObjectXMLSerializer<IPFilterList>.Load( Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );				
				if ( fl != null )
				{
					for ( int i = 0; i < fl.FilterList.Count; i ++ )
					{
						if ( ((IPFilter)fl.FilterList[i]).IP == _IPFilter.IP )
						{
							// The whole entry is replaced, and the match requires equal IPs, so
							// this method can change HideIP but never the address.
							fl.FilterList[i] = _IPFilter;							
							updated = true;
							break;
						}
					}

					if ( updated )
					{					
						try
						{
							ObjectXMLSerializer<IPFilterList>.Save( fl, Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );
							Settings._IPFilterList = fl;
						}
						catch ( Exception exc )
						{
							EventLogging.WriteEvent( "Save IPFilter: ", exc );
							return false;
						}
					}
				}	
			}
			catch ( Exception exc )
			{
				EventLogging.WriteEvent( "Save IPFilter: ", exc );
				return false;
			}										
			return updated;
		}

		/// <summary>
		/// Reads the file without touching Settings._IPFilterList and returns an empty ArrayList on
		/// a null load or an error.
		/// </summary>
		public static ArrayList GetIPFilterList ()
		{						
			try
			{
				IPFilterList fl = ObjectXMLSerializer<IPFilterList>.Load( Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );				
				if ( fl != null )
				{										
					return fl.FilterList;
				}	
			}
			catch ( Exception exc )
			{
				EventLogging.WriteEvent( "Save IPFilter: ", exc );
			}										
			return new ArrayList();
		}

		public static IPFilterList LoadIPFilterList ()
		{						
			try
			{
				IPFilterList fl = ObjectXMLSerializer<IPFilterList>.Load( Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "FilterList.xml" );				
				if ( fl != null )
				{										
					return fl;
				}	
			}
			catch ( Exception exc )
			{
				EventLogging.WriteEvent( "Save IPFilter: ", exc );
			}										
			return new IPFilterList();
		}

	}
}
