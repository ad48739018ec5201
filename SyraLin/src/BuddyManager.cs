/*
 * Keeps the user's contact list and contact groups in two shared static lists and mirrors both to
 * one XML file in the Personal folder. Load has to run before the contact methods, since _buddies
 * is null until it does. Load creates a missing file or folder, converts a file lacking the
 * buddiesdetails root through UpdateExistingBuddyList and then reloads, keeps only entries whose
 * acct matches the username Settings holds for that entry's medium, and finally fills the group
 * list through fillGroupList. The contact and group methods edit the in-memory lists, and most of
 * them call Save, which rewrites the whole file from those lists. Each entry's uname attribute
 * carries a medium prefix such as "AIM:", which GetMediumFromUName and GetMediumInfoFromUName
 * split back into a medium and the text stored as medium_info.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using SyraLin;

namespace SyraLin
{
	/// <summary>
	/// All members are static, so the whole program shares one contact list, one group list and one
	/// file path.
	/// </summary>
	public class BuddyManager
	{
		/// <summary>
		/// Kinds of contact decoded from a uname. GetMediumFromUName only ever yields UnknownUsr,
		/// BrowserUsr, YahooUser, MSNUser, AIMUser, SkypeUser, GoogleUser, JabberUser, ICQUser or
		/// SyraLinB2BUser; Department, ChatUsr, OperatorUsr and MessageItem are never produced
		/// here. Values are cast to Buddy.Medium by number, so AIMUser (6) becomes whichever
		/// Buddy.Medium member has the value 6.
		/// </summary>
		public enum Medium
		{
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
		/// Full path of the list file, built as &lt;Personal
		/// folder&gt;\SyraLin\Buddies\cs_BuddyList.xml. Load creates the Buddies folder when it is
		/// missing; fillGroupList and Save expect it to exist.
		/// </summary>
		public static string buddiesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SyraLin", "Buddies", "cs_BuddyList.xml");

		/// <summary>
		/// Buddy objects for the accounts currently configured in Settings. It is null until Load
		/// runs, and each Load replaces it with a fresh list, so references taken earlier keep
		/// pointing to the old list.
		/// </summary>
		public static ArrayList _buddies;
		/// <summary>
		/// BuddyGroups objects read from the group elements of the file. fillGroupList fills it
		/// only while it is empty, so after the first fill the in-memory list, not the file, is
		/// what Save writes back.
		/// </summary>
		public static ArrayList _groupList;

		/// <summary>
		/// Rebuilds both lists from the file, with the outcome set by the file's state: a missing
		/// file yields an empty skeleton file and empty lists; a file without the buddiesdetails
		/// root is converted and loaded again; a readable new-layout file is filtered into _buddies
		/// and its groups are then read; and any exception inside the try replaces the file with an
		/// empty skeleton. Nothing is reported to the caller in any of these cases.
		/// </summary>
		public static void Load()
		{
			_buddies = null;
			_buddies = new ArrayList();
			_groupList = null;
			_groupList = new ArrayList();
			// File.CreateText below throws DirectoryNotFoundException when the folder is missing,
			// so the folder is created first. This call sits outside the try, so a failure here
			// does reach the caller.
			if (!Directory.Exists(Path.GetDirectoryName(buddiesPath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(buddiesPath));
			}
			try
			{
				if (File.Exists(buddiesPath))
				{
					XmlDocument xmlDocument = new XmlDocument();
					// The whole file is read as text and parsed. Malformed XML throws here and
					// lands in the outer catch, which overwrites the file with an empty skeleton.
					xmlDocument.LoadXml(File.ReadAllText(buddiesPath));
					checked
					{
						// Detects the older layout: the markup contains "buddies" but not
						// "buddiesdetails". A file whose root is <buddies> takes this path.
						// Anything written by Save or by the skeleton code contains
						// "buddiesdetails" and goes to the else branch. Both tests are
						// case-sensitive substring searches over the whole markup.
						if (Strings.InStr(xmlDocument.InnerXml, "buddiesdetails", CompareMethod.Binary) == 0 && Strings.InStr(xmlDocument.InnerXml, "buddies", CompareMethod.Binary) > 0)
						{
							UpdateExistingBuddyList(xmlDocument);
							// UpdateExistingBuddyList rewrites the file in the new layout, so this
							// nested Load finds "buddiesdetails" and takes the normal branch. The
							// nested call resets both lists and loads them again, so nothing more
							// is done at this level.
							Load();
						}
						else
						{
							// Only buddy elements under buddies under buddiesdetails are read. The
							// // axes also accept them at any depth in between.
							XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//buddiesdetails//buddies//buddy");
							// With no matching nodes, num is -1 and the loop body never runs. The
							// checked block turns integer overflow in this arithmetic into an
							// OverflowException.
							int num = xmlNodeList.Count - 1;
							for (int i = 0; i <= num; i++)
							{
								// Each branch keeps an entry only when its acct equals the
								// username Settings currently holds for that medium. For example,
								// an AIM entry with acct "user123" loads only while
								// Settings.strAIMUsername is "user123". Entries for other
								// accounts, and entries whose uname decodes to UnknownUsr, are
								// skipped, and because Save writes only _buddies, the next Save
								// leaves them out of the file. A missing uname throws for every
								// entry. A missing acct or blocked attribute throws for an entry
								// that reaches a matching branch.
								if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.AIMUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strAIMUsername)
								{
									Buddy buddy = new Buddy();
									// Only the AIM branch strips "::::w" from the display name;
									// the other branches keep the element text as it is.
									buddy.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText).Replace("::::w", "");
									buddy.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									// Conversions.ToBoolean accepts the "True"/"False" text that
									// Save writes. Any other text throws InvalidCastException,
									// which ends in the outer catch and resets the file.
									buddy.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
									// The uname is parsed a second time here. The enum cast keeps
									// the number, so AIMUser (6) is stored as the Buddy.Medium
									// value 6.
									buddy.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									// groupname is optional; an entry without it is ungrouped,
									// which is shown by an empty GroupNameCS.
									if (xmlNodeList[i].Attributes["groupname"] != null)
									{
										buddy.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
									}
									else
									{
										buddy.GroupNameCS = "";
									}
									// phone_number is optional too. When it is missing, Attributes
									// returns null, reading Value throws NullReferenceException,
									// and this catch swallows it, so phone_number stays as the new
									// Buddy has it.
									try
									{
										buddy.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
									}
									catch (Exception ex)
									{
										ProjectData.SetProjectError(ex);
										ProjectData.ClearProjectError();
									}
									// Each accepted entry becomes its own Buddy, so an entry
									// repeated in the file is loaded twice.
									_buddies.Add(buddy);
									buddy = null;
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.MSNUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strMSNUsername)
								{
									Buddy buddy2 = new Buddy();
									buddy2.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
									buddy2.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									buddy2.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
									buddy2.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									if (xmlNodeList[i].Attributes["groupname"] != null)
									{
										buddy2.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
									}
									else
									{
										buddy2.GroupNameCS = "";
									}
									try
									{
										buddy2.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
									}
									catch (Exception ex2)
									{
										ProjectData.SetProjectError(ex2);
										ProjectData.ClearProjectError();
									}
									_buddies.Add(buddy2);
									buddy2 = null;
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.YahooUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strYahooUsername)
								{
									Buddy buddy3 = new Buddy();
									buddy3.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
									buddy3.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									buddy3.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
									buddy3.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									if (xmlNodeList[i].Attributes["groupname"] != null)
									{
										buddy3.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
									}
									else
									{
										buddy3.GroupNameCS = "";
									}
									try
									{
										buddy3.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
									}
									catch (Exception ex3)
									{
										ProjectData.SetProjectError(ex3);
										ProjectData.ClearProjectError();
									}
									_buddies.Add(buddy3);
									buddy3 = null;
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.SkypeUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strSkypeUsername)
								{
									Buddy buddy4 = new Buddy();
									buddy4.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
									buddy4.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									buddy4.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
									buddy4.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									if (xmlNodeList[i].Attributes["groupname"] != null)
									{
										buddy4.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
									}
									else
									{
										buddy4.GroupNameCS = "";
									}
									try
									{
										buddy4.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
									}
									catch (Exception ex4)
									{
										ProjectData.SetProjectError(ex4);
										ProjectData.ClearProjectError();
									}
									_buddies.Add(buddy4);
									buddy4 = null;
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.JabberUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strJabberUsername)
								{
									Buddy buddy5 = new Buddy();
									buddy5.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
									buddy5.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									buddy5.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
									buddy5.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									if (xmlNodeList[i].Attributes["groupname"] != null)
									{
										buddy5.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
									}
									else
									{
										buddy5.GroupNameCS = "";
									}
									try
									{
										buddy5.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
									}
									catch (Exception ex5)
									{
										ProjectData.SetProjectError(ex5);
										ProjectData.ClearProjectError();
									}
									_buddies.Add(buddy5);
									buddy5 = null;
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.GoogleUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strGoogleUsername)
								{
									// Google entries also need the element text not to occur
									// inside the configured Google username, which drops an entry
									// for the account itself. With username "user123" and text
									// "user", InStr returns 1 and the entry is skipped. The raw
									// InnerText is compared here, while the stored display name is
									// HTML-decoded.
									if (Strings.InStr(Settings.strGoogleUsername, xmlNodeList[i].InnerText, CompareMethod.Binary) == 0)
									{
										Buddy buddy6 = new Buddy();
										buddy6.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
										buddy6.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
										buddy6.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
										buddy6.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
										if (xmlNodeList[i].Attributes["groupname"] != null)
										{
											buddy6.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
										}
										else
										{
											buddy6.GroupNameCS = "";
										}
										try
										{
											buddy6.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
										}
										catch (Exception ex6)
										{
											ProjectData.SetProjectError(ex6);
											ProjectData.ClearProjectError();
										}
										_buddies.Add(buddy6);
										buddy6 = null;
									}
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.BrowserUsr && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strSyraLinUsername)
								{
									Buddy buddy7 = new Buddy();
									buddy7.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
									buddy7.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									buddy7.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
									buddy7.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									if (xmlNodeList[i].Attributes["groupname"] != null)
									{
										buddy7.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
									}
									else
									{
										buddy7.GroupNameCS = "";
									}
									try
									{
										buddy7.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
									}
									catch (Exception ex7)
									{
										ProjectData.SetProjectError(ex7);
										ProjectData.ClearProjectError();
									}
									_buddies.Add(buddy7);
									buddy7 = null;
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.ICQUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strICQUsername)
								{
									// ICQ applies the same self-exclusion test as Google, but on
									// the HTML-decoded text.
									if (Strings.InStr(Settings.strICQUsername, HttpUtility.HtmlDecode(xmlNodeList[i].InnerText), CompareMethod.Binary) == 0)
									{
										Buddy buddy8 = new Buddy();
										buddy8.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
										buddy8.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
										buddy8.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
										buddy8.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
										if (xmlNodeList[i].Attributes["groupname"] != null)
										{
											buddy8.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
										}
										else
										{
											buddy8.GroupNameCS = "";
										}
										try
										{
											buddy8.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
										}
										catch (Exception ex8)
										{
											ProjectData.SetProjectError(ex8);
											ProjectData.ClearProjectError();
										}
										_buddies.Add(buddy8);
										buddy8 = null;
									}
								}
								else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.SyraLinB2BUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strSyraLinUsername && Strings.InStr(Settings.strSyraLinUsername, HttpUtility.HtmlDecode(xmlNodeList[i].InnerText), CompareMethod.Binary) == 0)
								{
									Buddy buddy9 = new Buddy();
									buddy9.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
									buddy9.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									buddy9.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
									buddy9.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
									if (xmlNodeList[i].Attributes["groupname"] != null)
									{
										buddy9.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
									}
									else
									{
										buddy9.GroupNameCS = "";
									}
									try
									{
										buddy9.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
									}
									catch (Exception ex9)
									{
										ProjectData.SetProjectError(ex9);
										ProjectData.ClearProjectError();
									}
									_buddies.Add(buddy9);
									buddy9 = null;
								}
							}
							// Groups are read only on this normal path. _groupList was replaced
							// with an empty list at the top, so fillGroupList reloads it from
							// disk.
							fillGroupList();
						}
					}
				}
				else
				{
					// No file exists yet, so an empty skeleton with empty buddies and
					// buddiesgroups sections is written. Both lists stay empty, and fillGroupList
					// is not called on this path.
					StreamWriter streamWriter = File.CreateText(buddiesPath);
					streamWriter.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
					streamWriter.WriteLine("<buddiesdetails>");
					streamWriter.WriteLine("<buddies>");
					streamWriter.WriteLine("</buddies>");
					streamWriter.WriteLine("<buddiesgroups>");
					streamWriter.WriteLine("</buddiesgroups>");
					streamWriter.WriteLine("</buddiesdetails>");
					streamWriter.Close();
					streamWriter = null;
				}
			}
			catch (Exception ex10)
			{
				// Reached on a parse error, a missing required attribute, a bad blocked value or
				// an I/O failure. The file is replaced by an empty skeleton, discarding all stored
				// contacts and groups. _buddies keeps whatever entries were added before the
				// failure, and _groupList stays empty.
				ProjectData.SetProjectError(ex10);
				// A failure while rewriting the skeleton is swallowed too, so failures after the
				// folder check never reach the caller.
				try
				{
					if (File.Exists(buddiesPath))
					{
						File.Delete(buddiesPath);
						StreamWriter streamWriter2 = File.CreateText(buddiesPath);
						streamWriter2.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
						streamWriter2.WriteLine("<buddiesdetails>");
						streamWriter2.WriteLine("<buddies>");
						streamWriter2.WriteLine("</buddies>");
						streamWriter2.WriteLine("<buddiesgroups>");
						streamWriter2.WriteLine("</buddiesgroups>");
						streamWriter2.WriteLine("</buddiesdetails>");
						streamWriter2.Close();
						streamWriter2 = null;
					}
					else
					{
						StreamWriter streamWriter3 = File.CreateText(buddiesPath);
						streamWriter3.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
						streamWriter3.WriteLine("<buddiesdetails>");
						streamWriter3.WriteLine("<buddies>");
						streamWriter3.WriteLine("</buddies>");
						streamWriter3.WriteLine("<buddiesgroups>");
						streamWriter3.WriteLine("</buddiesgroups>");
						streamWriter3.WriteLine("</buddiesdetails>");
						streamWriter3.Close();
						streamWriter3 = null;
					}
				}
				catch (Exception ex11)
				{
					ProjectData.SetProjectError(ex11);
					ProjectData.ClearProjectError();
				}
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Reads group names from disk into _groupList and sorts them. Unlike Load, it has no try
		/// block, so a missing or malformed file throws to the caller; inside Load, such a throw
		/// lands in Load's catch.
		/// </summary>
		public static void fillGroupList()
		{
			XmlDocument xmlDocument = new XmlDocument();
			// The file is read again instead of reusing Load's document, so the names come from
			// what is on disk at this call. The read happens even when the list is already filled.
			xmlDocument.LoadXml(File.ReadAllText(buddiesPath));
			if (_groupList == null)
			{
				_groupList = new ArrayList();
			}
			// Only an empty list is filled, so repeated calls add no duplicates, and groups added
			// in memory are not replaced by the file's copy.
			if (_groupList.Count <= 0)
			{
				// //group matches group elements anywhere in the document, not only under
				// buddiesgroups. Each element's decoded text becomes one BuddyGroups.
				XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//group");
				checked
				{
					int num = xmlNodeList.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						BuddyGroups buddyGroups = new BuddyGroups();
						buddyGroups.GroupName = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
						_groupList.Add(buddyGroups);
					}
					xmlNodeList = null;
					xmlDocument = null;
				}
			}
			if (_groupList != null && _groupList.Count > 0)
			{
				// ArrayList.Sort uses the default comparer, so the order comes from how
				// BuddyGroups compares itself.
				_groupList.Sort();
			}
		}

		/// <summary>
		/// Writes the whole file from _buddies and _groupList, in the layout Load reads back: one
		/// buddy element per contact inside buddies, then an optional buddiesgroups section.
		/// _buddies must already have been created by Load.
		/// </summary>
		public static void Save()
		{
			try
			{
				// append: false truncates the existing file, so every Save is a full rewrite.
				StreamWriter streamWriter = new StreamWriter(buddiesPath, append: false);
				streamWriter.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
				streamWriter.WriteLine("<buddiesdetails>");
				streamWriter.WriteLine("<buddies>");
				checked
				{
					int num = _buddies.Count - 1;
					// Contacts are written in list order, so the file's order follows _buddies.
					for (int num2 = 0; num2 <= num; num2++)
					{
						// Only the nine IM kinds listed here are written. A contact with any other
						// im_client value produces no line and is missing from the file after this
						// Save.
						switch (((Buddy)_buddies[num2]).im_client)
						{
						case Buddy.Medium.AIMUser:
							// acct comes from the current Settings username, not from the Buddy,
							// so Load accepts the line for as long as the same username is
							// configured. For a contact with medium_info "user123", blocked false,
							// a null phone number and an empty group, the line reads
							// uname="AIM:user123" blocked="False" phone_number="" groupname="".
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strAIMUsername) + "\" uname=\"AIM:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.MSNUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strMSNUsername) + "\" uname=\"MSN:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.YahooUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strYahooUsername) + "\" uname=\"YAHOO:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.SkypeUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strSkypeUsername) + "\" uname=\"SKYPE:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.JabberUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strJabberUsername) + "\" uname=\"JABBER:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.GoogleUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strGoogleUsername) + "\" uname=\"GOOGLE:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						// BrowserUsr and SyraLinB2BUser both write strSyraLinUsername as acct,
						// which matches the tests Load applies to them.
						case Buddy.Medium.BrowserUsr:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strSyraLinUsername) + "\" uname=\"BROWSER:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.ICQUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strICQUsername) + "\" uname=\"ICQ:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.SyraLinB2BUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(Settings.strSyraLinUsername) + "\" uname=\"SYRALINB2B:" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)_buddies[num2]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)_buddies[num2]).display_name) + "</buddy>");
							break;
						}
					}
					streamWriter.WriteLine("</buddies>");
					// With no groups, the buddiesgroups section is left out. Load still finds
					// "buddiesdetails", so such a file is not treated as the older layout.
					if (_groupList.Count > 0)
					{
						// Sorting here also reorders the shared _groupList in memory.
						_groupList.Sort();
						streamWriter.WriteLine("<buddiesgroups>");
						int num3 = _groupList.Count - 1;
						for (int i = 0; i <= num3; i++)
						{
							streamWriter.WriteLine("  <group>" + HttpUtility.HtmlEncode(((BuddyGroups)_groupList[i]).GroupName) + "</group>");
						}
						streamWriter.WriteLine("</buddiesgroups>");
					}
					streamWriter.WriteLine("</buddiesdetails>");
					streamWriter.Close();
					streamWriter = null;
				}
			}
			catch (Exception ex)
			{
				// Any failure is swallowed, so callers cannot tell whether the file was written.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Adds a group name and saves, but only when the list file exists; otherwise it does
		/// nothing. No check is made for an existing group of the same name, so adding a name twice
		/// gives two entries. After the save, the name is passed to AddToRightClickMenu.
		/// </summary>
		public static void AddGroup(string groupName)
		{
			if (File.Exists(buddiesPath))
			{
				BuddyGroups buddyGroups = new BuddyGroups();
				buddyGroups.GroupName = groupName;
				// Called before the add so that, when _groupList is still empty, the groups on
				// disk are loaded first and are not lost when Save rewrites the file. It also
				// creates _groupList when it is null.
				fillGroupList();
				_groupList.Add(buddyGroups);
				Save();
				BuddySystem.mainFrmBuddySystem.AddToRightClickMenu(groupName);
			}
		}

		/// <summary>
		/// Renames a group, moves its contacts to the new name, then saves and returns true. It
		/// returns false without changes when _groupList is null or empty, when newGroupName
		/// already exists, or when groupName is not found. With groups "Work" and "Home", renaming
		/// "Work" to "Home" returns false, while renaming "Work" to "Office" updates the group and
		/// every contact whose GroupNameCS is "Work".
		/// </summary>
		public static bool RenameGroup(string groupName, string newGroupName)
		{
			if (_groupList == null)
			{
				return false;
			}
			checked
			{
				if (_groupList.Count > 0)
				{
					int num = _groupList.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						// The duplicate test runs first and compares case-sensitively, so renaming
						// a group to its own name also returns false, while renaming "Work" to
						// "work" is allowed.
						if (newGroupName == ((BuddyGroups)_groupList[i]).GroupName)
						{
							return false;
						}
					}
					int num2 = _groupList.Count - 1;
					for (int num3 = 0; num3 <= num2; num3++)
					{
						// Only the first group with this name is renamed. Contacts are matched by
						// their exact GroupNameCS text.
						if (groupName == ((BuddyGroups)_groupList[num3]).GroupName)
						{
							((BuddyGroups)_groupList[num3]).GroupName = newGroupName;
							int num4 = _buddies.Count - 1;
							for (int i = 0; i <= num4; i++)
							{
								if (groupName == ((Buddy)_buddies[i]).GroupNameCS)
								{
									((Buddy)_buddies[i]).GroupNameCS = newGroupName;
								}
							}
							Save();
							return true;
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Removes a group, leaves its contacts without a group (empty GroupNameCS), then saves and
		/// returns true. It returns false without saving when _groupList is null or empty.
		/// </summary>
		public static bool DeleteGroup(string groupName)
		{
			if (_groupList == null)
			{
				return false;
			}
			checked
			{
				int index = 0;
				if (_groupList.Count > 0)
				{
					int num = _groupList.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						if (groupName == ((BuddyGroups)_groupList[i]).GroupName)
						{
							index = i;
							int num2 = _buddies.Count - 1;
							for (int j = 0; j <= num2; j++)
							{
								// The contacts are kept and only their group link is cleared, so
								// they show as ungrouped after the next Load.
								if (groupName == ((Buddy)_buddies[j]).GroupNameCS)
								{
									((Buddy)_buddies[j]).GroupNameCS = "";
								}
							}
							break;
						}
					}
					_groupList.RemoveAt(index);
					Save();
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Adds a contact unless one with the same type, display name and medium_info already
		/// exists, then saves. It returns true whether the contact was added or a duplicate was
		/// found. It returns false only when an exception occurs, and then nothing is saved.
		/// GroupNameCS and phone_number are not set here.
		/// </summary>
		public static bool AddContact(string name, string mediuminfo, bool blocked, Buddy.Medium type)
		{
			try
			{
				bool flag = false;
				int num = _buddies.Count - 1;
				for (int i = 0; i <= num; i++)
				{
					// All three values must match exactly, so the same medium_info under a
					// different display name counts as a new contact.
					if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).display_name == name && ((Buddy)_buddies[i]).medium_info == mediuminfo)
					{
						flag = true;
					}
				}
				if (!flag)
				{
					Buddy buddy = new Buddy();
					buddy.display_name = name;
					buddy.medium_info = mediuminfo;
					buddy.blocked = blocked;
					buddy.im_client = type;
					_buddies.Add(buddy);
					buddy = null;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return false;
			}
			Save();
			return true;
		}

		/// <summary>
		/// Sets the group of the first contact matching type, display name and medium_info, and
		/// returns whether one was found. It works for any type passed in. It does not call Save,
		/// so the change reaches the file only through a later Save from another method.
		/// </summary>
		public static bool UpdateSyraLinB2BOperatorGroup(string name, string mediuminfo, string group, Buddy.Medium type)
		{
			bool result = false;
			try
			{
				checked
				{
					int num = _buddies.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).display_name == name && ((Buddy)_buddies[i]).medium_info == mediuminfo)
						{
							((Buddy)_buddies[i]).GroupNameCS = group;
							result = true;
							break;
						}
					}
					return result;
				}
			}
			catch (Exception ex)
			{
				// On an exception, the value of result at that point is returned, which is false
				// unless a match had already been set.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Removes contacts of the given type whose display name or medium_info equals name, then
		/// saves. It returns false only on an exception, in which case nothing is saved; finding no
		/// match still saves and returns true.
		/// </summary>
		public static bool RemoveContact(string name, Buddy.Medium type)
		{
			try
			{
				checked
				{
					for (int i = 0; i < _buddies.Count; i++)
					{
						if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).display_name == name)
						{
							_buddies.RemoveAt(i);
						}
						else if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).medium_info == name)
						{
							_buddies.RemoveAt(i);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return false;
			}
			Save();
			return true;
		}

		/// <summary>
		/// Marks as blocked every contact of the given type whose display name or medium_info
		/// equals name, then saves. Like RemoveContact, it returns true even when nothing matched.
		/// </summary>
		public static bool BlockContact(string name, Buddy.Medium type)
		{
			try
			{
				checked
				{
					int num = _buddies.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).display_name == name)
						{
							((Buddy)_buddies[i]).blocked = true;
						}
						else if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).medium_info == name)
						{
							((Buddy)_buddies[i]).blocked = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return false;
			}
			Save();
			return true;
		}

		/// <summary>
		/// Clears blocked for contacts of the given type, matching only on medium_info. A display
		/// name passed in matches nothing here, unlike in BlockContact.
		/// </summary>
		public static bool UnblockContact(string name, Buddy.Medium type)
		{
			try
			{
				checked
				{
					int num = _buddies.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).medium_info == name)
						{
							((Buddy)_buddies[i]).blocked = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return false;
			}
			Save();
			return true;
		}

		/// <summary>
		/// Returns the first contact with the given type and medium_info. It returns null when none
		/// matches, or when _buddies is null, because that exception is swallowed. The object
		/// returned is the one held in _buddies, so changes made to it appear in the next Save.
		/// </summary>
		public static Buddy FindBuddy(string mediuminfo, Buddy.Medium type)
		{
			try
			{
				checked
				{
					int num = _buddies.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						if (((Buddy)_buddies[i]).im_client == type && ((Buddy)_buddies[i]).medium_info == mediuminfo)
						{
							return (Buddy)_buddies[i];
						}
					}
					return null;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return null;
		}

		/// <summary>
		/// Changes the display name of the first contact with the given medium_info and type, then
		/// saves. When no contact matches, nothing is saved.
		/// </summary>
		public static void UpdateBuddyName(string mediuminfo, Buddy.Medium type, string new_display_name)
		{
			try
			{
				checked
				{
					int num = _buddies.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						if (((Buddy)_buddies[i]).medium_info == mediuminfo && ((Buddy)_buddies[i]).im_client == type)
						{
							((Buddy)_buddies[i]).display_name = new_display_name;
							Save();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Uses the same lookup as UpdateBuddyName but stores a new phone number, saving only on a
		/// match.
		/// </summary>
		public static void UpdateBuddyPhone(string mediuminfo, Buddy.Medium type, string phonenumber)
		{
			try
			{
				checked
				{
					int num = _buddies.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						if (((Buddy)_buddies[i]).medium_info == mediuminfo && ((Buddy)_buddies[i]).im_client == type)
						{
							((Buddy)_buddies[i]).phone_number = phonenumber;
							Save();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Public wrapper over GetMediumFromUName; it gives the same result for the same uname.
		/// </summary>
		public static Medium GetMediumNameForGroups(string uname)
		{
			return GetMediumFromUName(uname);
		}

		/// <summary>
		/// Public wrapper over GetMediumInfoFromUName; it gives the same result for the same uname.
		/// </summary>
		public static string GetMediumNameInfoForGroups(string uname)
		{
			return GetMediumInfoFromUName(uname);
		}

		/// <summary>
		/// Finds the medium by a case-sensitive substring search anywhere in uname, in the fixed
		/// order YAHOO, MSN, AIM, JABBER, SKYPE, GOOGLE, BROWSER, ICQ, SYRALINB2B, and the first
		/// hit wins. So "ICQ:YAHOOFAN" yields YahooUser, and "aim:x" yields UnknownUsr because the
		/// case differs. Text containing none of the tokens gives UnknownUsr.
		/// </summary>
		private static Medium GetMediumFromUName(string uname)
		{
			checked
			{
				if (Strings.InStr(uname, "YAHOO", CompareMethod.Binary) > 0)
				{
					return Medium.YahooUser;
				}
				if (Strings.InStr(uname, "MSN", CompareMethod.Binary) > 0)
				{
					return Medium.MSNUser;
				}
				if (Strings.InStr(uname, "AIM", CompareMethod.Binary) > 0)
				{
					return Medium.AIMUser;
				}
				if (Strings.InStr(uname, "JABBER", CompareMethod.Binary) > 0)
				{
					return Medium.JabberUser;
				}
				if (Strings.InStr(uname, "SKYPE", CompareMethod.Binary) > 0)
				{
					return Medium.SkypeUser;
				}
				if (Strings.InStr(uname, "GOOGLE", CompareMethod.Binary) > 0)
				{
					return Medium.GoogleUser;
				}
				if (Strings.InStr(uname, "BROWSER", CompareMethod.Binary) > 0)
				{
					return Medium.BrowserUsr;
				}
				if (Strings.InStr(uname, "ICQ", CompareMethod.Binary) > 0)
				{
					return Medium.ICQUser;
				}
				if (Strings.InStr(uname, "SYRALINB2B", CompareMethod.Binary) > 0)
				{
					return Medium.SyraLinB2BUser;
				}
				return Medium.UnknownUsr;
			}
		}

		/// <summary>
		/// Removes every medium prefix, with its colon, wherever it occurs, then HTML-decodes and
		/// URL-decodes the rest. "AIM:first%20last" becomes "first last", "MSN:AIM:x" becomes "x"
		/// because Replace removes all occurrences, and a '+' in the text becomes a space.
		/// </summary>
		private static string GetMediumInfoFromUName(string uname)
		{
			string text = uname;
			text = text.Replace("YAHOO:", "");
			text = text.Replace("MSN:", "");
			text = text.Replace("AIM:", "");
			text = text.Replace("JABBER:", "");
			text = text.Replace("SKYPE:", "");
			text = text.Replace("GOOGLE:", "");
			text = text.Replace("BROWSER:", "");
			text = text.Replace("ICQ:", "");
			text = text.Replace("SYRALINB2B:", "");
			text = HttpUtility.HtmlDecode(text);
			return HttpUtility.UrlDecode(text);
		}

		/// <summary>
		/// Converts a list file in the older layout to the new one and writes it to buddiesPath. It
		/// keeps each entry's acct by copying it into contact_object, and it writes the same
		/// element and attribute layout Save uses, with an empty buddiesgroups section. Load calls
		/// it and then reloads, and that reload applies the account filter.
		/// </summary>
		public static void UpdateExistingBuddyList(XmlDocument _xmlDoc)
		{
			try
			{
				// A null document leaves the file untouched.
				if (_xmlDoc == null)
				{
					return;
				}
				checked
				{
					XmlNodeList xmlNodeList = default(XmlNodeList);
					ArrayList arrayList = new ArrayList();
					// CreateText truncates the existing file here, before any entry is read, so
					// from this point the old content exists only in _xmlDoc.
					StreamWriter streamWriter = File.CreateText(buddiesPath);
					streamWriter.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
					streamWriter.WriteLine("<buddiesdetails>");
					streamWriter.WriteLine("<buddies>");
					// Unlike Load, this reads entries for every account: no acct filter is applied
					// here except for SyraLinB2B.
					xmlNodeList = _xmlDoc.SelectNodes("//buddies//buddy");
					int num = xmlNodeList.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						// Entries without blocked or acct cannot be converted and are skipped.
						if (xmlNodeList[i].Attributes["blocked"] == null || xmlNodeList[i].Attributes["acct"] == null)
						{
							continue;
						}
						if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.AIMUser)
						{
							Buddy buddy = new Buddy();
							// The entry's own acct is kept in contact_object and written back
							// unchanged, unlike Save, which writes the current Settings username.
							buddy.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
							buddy.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText).Replace("::::w", "");
							buddy.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							buddy.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
							buddy.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							if (xmlNodeList[i].Attributes["groupname"] != null)
							{
								buddy.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
							}
							else
							{
								buddy.GroupNameCS = "";
							}
							try
							{
								buddy.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								ProjectData.ClearProjectError();
							}
							arrayList.Add(buddy);
							buddy = null;
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.MSNUser)
						{
							Buddy buddy2 = new Buddy();
							buddy2.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
							buddy2.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
							buddy2.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							buddy2.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
							buddy2.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							if (xmlNodeList[i].Attributes["groupname"] != null)
							{
								buddy2.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
							}
							else
							{
								buddy2.GroupNameCS = "";
							}
							try
							{
								buddy2.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
							}
							catch (Exception ex2)
							{
								ProjectData.SetProjectError(ex2);
								ProjectData.ClearProjectError();
							}
							arrayList.Add(buddy2);
							buddy2 = null;
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.YahooUser)
						{
							Buddy buddy3 = new Buddy();
							buddy3.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
							buddy3.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
							buddy3.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							buddy3.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
							buddy3.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							if (xmlNodeList[i].Attributes["groupname"] != null)
							{
								buddy3.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
							}
							else
							{
								buddy3.GroupNameCS = "";
							}
							try
							{
								buddy3.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
							}
							catch (Exception ex3)
							{
								ProjectData.SetProjectError(ex3);
								ProjectData.ClearProjectError();
							}
							arrayList.Add(buddy3);
							buddy3 = null;
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.SkypeUser)
						{
							Buddy buddy4 = new Buddy();
							buddy4.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
							buddy4.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
							buddy4.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							buddy4.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
							buddy4.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							if (xmlNodeList[i].Attributes["groupname"] != null)
							{
								buddy4.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
							}
							else
							{
								buddy4.GroupNameCS = "";
							}
							try
							{
								buddy4.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
							}
							catch (Exception ex4)
							{
								ProjectData.SetProjectError(ex4);
								ProjectData.ClearProjectError();
							}
							arrayList.Add(buddy4);
							buddy4 = null;
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.JabberUser)
						{
							Buddy buddy5 = new Buddy();
							buddy5.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
							buddy5.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
							buddy5.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							buddy5.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
							buddy5.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							if (xmlNodeList[i].Attributes["groupname"] != null)
							{
								buddy5.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
							}
							else
							{
								buddy5.GroupNameCS = "";
							}
							try
							{
								buddy5.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
							}
							catch (Exception ex5)
							{
								ProjectData.SetProjectError(ex5);
								ProjectData.ClearProjectError();
							}
							arrayList.Add(buddy5);
							buddy5 = null;
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.GoogleUser)
						{
							// This is the same self-exclusion test as in Load, but here it runs on
							// the decoded text: an entry whose text occurs inside the configured
							// Google username is dropped.
							if (Strings.InStr(Settings.strGoogleUsername, HttpUtility.HtmlDecode(xmlNodeList[i].InnerText), CompareMethod.Binary) == 0)
							{
								Buddy buddy6 = new Buddy();
								buddy6.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
								buddy6.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
								buddy6.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
								buddy6.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
								buddy6.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
								if (xmlNodeList[i].Attributes["groupname"] != null)
								{
									buddy6.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
								}
								else
								{
									buddy6.GroupNameCS = "";
								}
								try
								{
									buddy6.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
								}
								catch (Exception ex6)
								{
									ProjectData.SetProjectError(ex6);
									ProjectData.ClearProjectError();
								}
								arrayList.Add(buddy6);
								buddy6 = null;
							}
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.BrowserUsr)
						{
							Buddy buddy7 = new Buddy();
							buddy7.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
							buddy7.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
							buddy7.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							buddy7.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
							buddy7.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							if (xmlNodeList[i].Attributes["groupname"] != null)
							{
								buddy7.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
							}
							else
							{
								buddy7.GroupNameCS = "";
							}
							try
							{
								buddy7.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
							}
							catch (Exception ex7)
							{
								ProjectData.SetProjectError(ex7);
								ProjectData.ClearProjectError();
							}
							arrayList.Add(buddy7);
							buddy7 = null;
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.ICQUser)
						{
							if (Strings.InStr(Settings.strICQUsername, HttpUtility.HtmlDecode(xmlNodeList[i].InnerText), CompareMethod.Binary) == 0)
							{
								Buddy buddy8 = new Buddy();
								buddy8.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
								buddy8.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
								buddy8.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
								buddy8.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
								buddy8.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
								if (xmlNodeList[i].Attributes["groupname"] != null)
								{
									buddy8.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
								}
								else
								{
									buddy8.GroupNameCS = "";
								}
								try
								{
									buddy8.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
								}
								catch (Exception ex8)
								{
									ProjectData.SetProjectError(ex8);
									ProjectData.ClearProjectError();
								}
								arrayList.Add(buddy8);
								buddy8 = null;
							}
						}
						else if (GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value)) == Medium.SyraLinB2BUser && HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value) == Settings.strSyraLinUsername && Strings.InStr(Settings.strSyraLinUsername, HttpUtility.HtmlDecode(xmlNodeList[i].InnerText), CompareMethod.Binary) == 0)
						{
							Buddy buddy9 = new Buddy();
							buddy9.contact_object = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["acct"].Value);
							buddy9.display_name = HttpUtility.HtmlDecode(xmlNodeList[i].InnerText);
							buddy9.medium_info = GetMediumInfoFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							buddy9.blocked = Conversions.ToBoolean(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["blocked"].Value));
							buddy9.im_client = (Buddy.Medium)GetMediumFromUName(HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["uname"].Value));
							if (xmlNodeList[i].Attributes["groupname"] != null)
							{
								buddy9.GroupNameCS = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["groupname"].Value);
							}
							else
							{
								buddy9.GroupNameCS = "";
							}
							try
							{
								buddy9.phone_number = HttpUtility.HtmlDecode(xmlNodeList[i].Attributes["phone_number"].Value);
							}
							catch (Exception ex9)
							{
								ProjectData.SetProjectError(ex9);
								ProjectData.ClearProjectError();
							}
							arrayList.Add(buddy9);
							buddy9 = null;
						}
					}
					// Writes the collected entries in the layout Save uses, except that acct comes
					// from contact_object.ToString() instead of Settings.
					int num2 = arrayList.Count - 1;
					for (int num3 = 0; num3 <= num2; num3++)
					{
						switch (((Buddy)arrayList[num3]).im_client)
						{
						case Buddy.Medium.AIMUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"AIM:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.MSNUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"MSN:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.YahooUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"YAHOO:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.SkypeUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"SKYPE:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.JabberUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"JABBER:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.GoogleUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"GOOGLE:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.BrowserUsr:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"BROWSER:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.ICQUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"ICQ:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						case Buddy.Medium.SyraLinB2BUser:
							streamWriter.WriteLine("  <buddy acct=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).contact_object.ToString()) + "\" uname=\"SYRALINB2B:" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).medium_info) + "\" blocked=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).blocked)) + "\" phone_number=\"" + HttpUtility.HtmlEncode(Conversions.ToString(((Buddy)arrayList[num3]).phone_number)) + "\" groupname=\"" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).GroupNameCS) + "\">" + HttpUtility.HtmlEncode(((Buddy)arrayList[num3]).display_name) + "</buddy>");
							break;
						}
					}
					streamWriter.WriteLine("</buddies>");
					// The converted file gets an empty groups section, so group elements of the
					// old file are not carried over, and fillGroupList finds none after the
					// reload.
					streamWriter.WriteLine("<buddiesgroups>");
					streamWriter.WriteLine("</buddiesgroups>");
					streamWriter.WriteLine("</buddiesdetails>");
					streamWriter.Close();
					streamWriter = null;
				}
			}
			catch (Exception ex)
			{
				// Any exception is swallowed, so Load continues straight into its nested reload.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
