/*
 * Keeps canned greetings, canned responses and categorized messages in three XML files in the
 * user's Personal folder, and mirrors them in shared static fields for the UI.
 * LoadGreetingResponses reads a file into _Greetings, _Responses or _dsetMessagesCat. When the
 * file is missing, it first writes a default file and then reads that back. The write methods go
 * the other way: list box items are copied into the static lists and rewritten to file, a caller's
 * list is written directly, or a DataSet's rows replace the messages or custom categories in the
 * existing file. The string helpers keep list box text and attribute text in step: loading wraps
 * each item in line breaks, and saving strips them and HTML-encodes the rest.
 */
using System;
using System.Xml;
using System.Web;
using System.Collections;
using System.IO;
using System.Data;

namespace SyraLin.Objects.CannedResponses
{
	internal class CS_ChatGreetings
	{
		/// <summary>
		/// Greetings as shown in the list box, each wrapped in CRLF by FormatListBoxItem. Each load
		/// or GetGreetingResponses call replaces it, and WriteGreetingResponses empties it after
		/// saving.
		/// </summary>
		public static ArrayList _Greetings = null;
		/// <summary>
		/// Index in the greeting file of the last entry equal to Settings.strGreetingMessage. It
		/// stays -1 until a load finds a match, and a load with no match leaves the earlier value
		/// in place.
		/// </summary>
		public static int _greetings_selectionIndex = -1;

		/// <summary>
		/// Counterpart of _Greetings for canned responses, with the same load, copy and clear
		/// cycle.
		/// </summary>
		public static ArrayList _Responses = null;
		public static int _responses_selectionIndex = -1;
		
		/// <summary>
		/// Holds tblCategories and tblMessages after a categories load, or null if that load
		/// failed.
		/// </summary>
		public static DataSet _dsetMessagesCat = null;
		
		/// <summary>
		/// This selects which of the three XML files under Documents\SyraLin\CannedResponses a
		/// method reads or writes.
		/// </summary>
		public enum Greetings
		{
			canned_responses,
			canned_greetings,
			canned_msgs_categories,
		}
		
		/// <summary>
		/// Rebuilds the shared state for one file type. For the two list types the list is replaced
		/// before the try block. A read error therefore leaves it empty or holding the entries read
		/// before the failing node, and the error is swallowed.
		/// </summary>
		public static void LoadGreetingResponses(Greetings _type)
		{
			switch (_type)
			{
				case Greetings.canned_greetings:
					_Greetings = null;
					_Greetings = new ArrayList();
					
					try
					{
						// The directory is created before the file check, so File.CreateText in
						// the default branch has a folder to write into.
						if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses") == false)
						{
							Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses");
						}
											
						if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Greetings.xml") == true)
						{
							XmlDocument doc = new XmlDocument();
							doc.LoadXml(File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Greetings.xml"));
							
							XmlNodeList nodes = doc.SelectNodes("//greetingresponses//response");
							for (int k = 0; k < nodes.Count; k++)
							{
								// The comparison runs before AddSpecialCharsBack, so the setting
								// must equal the attribute text exactly as XmlDocument returns it.
								// If several entries match, the last one's index wins.
								if (nodes[k].Attributes["strGreeting"].InnerText.ToString() == Settings.strGreetingMessage)
								{
									_greetings_selectionIndex = k;
								}
								
								// A response without strGreeting makes the attribute indexer
								// return null and throws here. The empty catch then ends the load
								// with only the entries read so far.
								_Greetings.Add(FormatListBoxItem(AddSpecialCharsBack(nodes[k].Attributes["strGreeting"].InnerText.ToString())));
							}
							
							doc = null;
							nodes = null;
						}
						else
						{
							// When there is no file yet, a default with three greetings is written
							// and closed. The recursive call then reads it back, so the defaults
							// go through the same parsing path as a saved file.
							StreamWriter fileContents = File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Greetings.xml");
							
							fileContents.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
							fileContents.WriteLine("<greetingresponses>");
							fileContents.WriteLine("  <response strGreeting=\"Hello, how can I help you today?\"></response>");
							fileContents.WriteLine("  <response strGreeting=\"Hello, thank you for visiting.  Is there anything I would be able to assist you with?\"></response>");
							fileContents.WriteLine("  <response strGreeting=\"Hello, is there anything I could help you with during your visit?\"></response>");
							fileContents.WriteLine("</greetingresponses>");
							
							fileContents.Close();
							fileContents = null;
							
							LoadGreetingResponses(_type);
						}
					}
					catch
					{
					}
					
					break;
				case Greetings.canned_responses:
					_Responses = null;
					_Responses = new ArrayList();
					
					try
					{
						if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses") == false)
						{
							Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses");
						}
											
						if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Responses.xml") == true)
						{
							XmlDocument doc = new XmlDocument();
							doc.LoadXml(File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Responses.xml"));
							
							XmlNodeList nodes = doc.SelectNodes("//cannedresponses//response");
							for (int k = 0; k < nodes.Count; k++)
							{			
								// Uses the same decode-and-wrap as greetings, but responses track
								// no selection index.
								_Responses.Add(FormatListBoxItem(AddSpecialCharsBack(nodes[k].Attributes["strResponse"].InnerText.ToString())));
							}

							doc = null;
							nodes = null;
						}
						else
						{
							StreamWriter fileContents = File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Responses.xml");
							
							fileContents.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
							fileContents.WriteLine("<cannedresponses>");
							fileContents.WriteLine("  <response strResponse=\"Hello, and thank you for your question.  Please hold one moment while I gather some information for you.\"></response>");
							fileContents.WriteLine("  <response strResponse=\"Is there anything else that I could assist you with?\"></response>");
							fileContents.WriteLine("  <response strResponse=\"Thank you for visiting\"></response>");
							fileContents.WriteLine("</cannedresponses>");
							
							fileContents.Close();
							fileContents = null;
							
							LoadGreetingResponses(_type);
						}
					}
					catch
					{
					}
					break;
					
				case Greetings.canned_msgs_categories:
					try
					{
						_dsetMessagesCat = new DataSet();
						
						DataTable dtblCategories = new DataTable("tblCategories");

						DataColumn dcol;
						DataRow drow;
						
						// No DataType is set, so every column holds strings. The true and false
						// assigned below are stored as "True" and "False", and isChecked keeps the
						// attribute text as it is.
						dcol = new DataColumn();
						dcol.ColumnName = "strCategoryName";
						dtblCategories.Columns.Add(dcol);
						
						dcol = new DataColumn();
						dcol.ColumnName = "isDefault";
						dtblCategories.Columns.Add(dcol);
						
						DataTable dtblMessages = new DataTable("tblMessages");
						dcol = new DataColumn();
						dcol.ColumnName = "strCategoryName";
						dtblMessages.Columns.Add(dcol);
						
						dcol = new DataColumn();
						dcol.ColumnName = "isChecked";
						dtblMessages.Columns.Add(dcol);
						
						dcol = new DataColumn();
						dcol.ColumnName = "message";
						dtblMessages.Columns.Add(dcol);
						
						if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses") == false)
						{
							Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses");
						}
											
						if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml") == true)
						{
							XmlDocument doc = new XmlDocument();
							doc.LoadXml(File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml"));
							
							// LOAD DEFAULT CATEGORIES
							XmlNodeList nodesDefaultCategories = doc.SelectNodes("//messageslist//categories//defaultcategories//category");
							
							// Rows from defaultcategories get isDefault true and those from
							// customcategories get false. WriteMsgsCategories later writes back
							// only the false ones.
							foreach (XmlNode nd in nodesDefaultCategories)
							{
								drow = dtblCategories.NewRow();
								drow["strCategoryName"] = nd.Attributes["strCategoryName"].Value;
								drow["isDefault"] = true;
								dtblCategories.Rows.Add(drow);
							}
							
							// LOAD CUSTOM CATEGORIES
							XmlNodeList nodesCustomCategories = doc.SelectNodes("//messageslist//categories//customcategories//category");
							
							foreach (XmlNode nd in nodesCustomCategories)
							{
								drow = dtblCategories.NewRow();
								drow["strCategoryName"] = nd.Attributes["strCategoryName"].Value;
								drow["isDefault"] = false;
								dtblCategories.Rows.Add(drow);
							}
							
							// LOAD MESSAGES
							XmlNodeList nodesMessages = doc.SelectNodes("//messageslist//messages//message");
							foreach (XmlNode nd in nodesMessages)
							{
								drow = dtblMessages.NewRow();
								drow["strCategoryName"] = nd.Attributes["strCategoryName"].Value;
								drow["isChecked"] = nd.Attributes["isChecked"].Value;
								// The message text is the element's content rather than an
								// attribute, and it is stored without HTML decoding, unlike the
								// two list files.
								drow["message"] = nd.InnerText;
								dtblMessages.Rows.Add(drow);
							}							
							
							// WriteMsgsCategories looks these tables up by name, so the names
							// given to them above must match the ones used there.
							_dsetMessagesCat.Tables.Add(dtblCategories);
							_dsetMessagesCat.Tables.Add(dtblMessages);
							
							doc = null;
							nodesDefaultCategories = null;
							nodesCustomCategories = null;
							nodesMessages = null;
						}
						else
						{
							// The default file lists six messages under one messages element and
							// marks the first of each category as checked. It files Canned
							// Greetings as a default category and Canned Responses as a custom
							// one.
							StreamWriter fileContents = File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml");
							
							fileContents.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
							fileContents.WriteLine("<messageslist>");
							
							fileContents.WriteLine("    <messages>");
							fileContents.WriteLine("        <message isChecked=\"true\" strCategoryName=\"Canned Greetings\">Hello, how can I help you today?</message>");
							fileContents.WriteLine("        <message isChecked=\"false\" strCategoryName=\"Canned Greetings\">Hello, thank you for visiting.  Is there anything I would be able to assist you with?</message>");
							fileContents.WriteLine("        <message isChecked=\"false\" strCategoryName=\"Canned Greetings\">Hello, is there anything I could help you with during your visit?</message>");
							fileContents.WriteLine("        <message isChecked=\"true\" strCategoryName=\"Canned Responses\">Hello, and thank you for your question.  Please hold one moment while I gather some information for you.</message>");
							fileContents.WriteLine("        <message isChecked=\"false\" strCategoryName=\"Canned Responses\">Is there anything else that I could assist you with?</message>");
							fileContents.WriteLine("        <message isChecked=\"false\" strCategoryName=\"Canned Responses\">Thank you for visiting</message>");
							fileContents.WriteLine("    </messages>");
							
							fileContents.WriteLine("    <categories>");    
							fileContents.WriteLine("        <defaultcategories>");
							fileContents.WriteLine("            <category strCategoryName=\"Canned Greetings\">");
							fileContents.WriteLine("            </category>");
							fileContents.WriteLine("        </defaultcategories>");
							fileContents.WriteLine("        <customcategories>");
							fileContents.WriteLine("            <category strCategoryName=\"Canned Responses\">");
							fileContents.WriteLine("            </category>");
							fileContents.WriteLine("        </customcategories>");
							fileContents.WriteLine("    </categories>");
							fileContents.WriteLine("</messageslist>");
							
							fileContents.Close();
							fileContents = null;
							
							LoadGreetingResponses(_type);
						}
					}
					catch
					{
						// Null tells callers the load failed. Any parse error, missing attribute
						// or I/O error lands here, so the message box names the file.
						_dsetMessagesCat = null;
						System.Windows.Forms.MessageBox.Show("File corrupted. File path:" + Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml");
					}
					break;
			}
		}
		
		/// <summary>
		/// Saves the list box contents for greetings or responses. GetGreetingResponses must run
		/// first, because the loop reads the static list that call fills. Any other _type only
		/// creates the directory.
		/// </summary>
		public static void WriteGreetingResponses(MultiLineListBox multiLineListBox1, Greetings _type)
		{
			if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses") == false)
			{
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses");
			}

			switch (_type)
			{
				case Greetings.canned_greetings:
					try
					{
						GetGreetingResponses(multiLineListBox1, _type);
						
						StreamWriter fileContents = File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Greetings.xml");
							
						fileContents.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
						fileContents.WriteLine("<greetingresponses>");
											
						for (int i = 0; i < _Greetings.Count; i++)
						{
							// RemoveSpecialChars strips the CRLF that FormatListBoxItem added on
							// load and encodes the rest. An item "\r\nHi\r\n" is therefore written
							// as strGreeting="Hi".
							fileContents.WriteLine("  <response strGreeting=\"" + RemoveSpecialChars(_Greetings[i].ToString()) + "\"></response>");
						}
						
						fileContents.WriteLine("</greetingresponses>");
							
						fileContents.Close();
						fileContents = null;
						
						// Clearing leaves _Greetings empty after a save, so LoadGreetingResponses
						// must be called to show the list again. A failure before this line leaves
						// the list holding the copied items.
						_Greetings.Clear();						
					}
					catch
					{
					}
					
					break;
				case Greetings.canned_responses:
					try
					{					
						GetGreetingResponses(multiLineListBox1, _type);
						
						StreamWriter fileContents = File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Responses.xml");
							
						fileContents.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
						fileContents.WriteLine("<cannedresponses>");
		
						for (int i = 0; i < _Responses.Count; i++)
						{
							fileContents.WriteLine("  <response strResponse=\"" + RemoveSpecialChars(_Responses[i].ToString()) + "\"></response>");
						}
						
						fileContents.WriteLine("</cannedresponses>");
							
						fileContents.Close();
						fileContents = null;
						
						// As with greetings, the list stays empty until the next load.
						_Responses.Clear();
					}
					catch
					{

					}
					
					break;
			}
		}
		
		/// <summary>
		/// Writes a caller-supplied list straight to the greetings or responses file, replacing its
		/// contents, without reading or changing _Greetings or _Responses. Items need not be
		/// wrapped in line breaks, and any they carry are removed.
		/// </summary>
		public static void WriteNewGreetings(ArrayList NewGreetings, Greetings _type)
		{
			if (NewGreetings == null)
				return;
			
			if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses") == false)
			{
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses");
			}

			switch (_type)
			{
				case Greetings.canned_greetings:
					try
					{						
						StreamWriter fileContents = File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Greetings.xml");
							
						fileContents.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
						fileContents.WriteLine("<greetingresponses>");
											
						for (int i = 0; i < NewGreetings.Count; i++)
						{
							fileContents.WriteLine("  <response strGreeting=\"" + RemoveSpecialChars(NewGreetings[i].ToString()) + "\"></response>");
						}
						
						fileContents.WriteLine("</greetingresponses>");
							
						fileContents.Close();
						fileContents = null;
					}
					catch
					{
					}
					
					break;
				case Greetings.canned_responses:
					try
					{
						StreamWriter fileContents = File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_Responses.xml");
							
						fileContents.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
						fileContents.WriteLine("<cannedresponses>");
		
						for (int i = 0; i < NewGreetings.Count; i++)
						{
							fileContents.WriteLine("  <response strResponse=\"" + RemoveSpecialChars(NewGreetings[i].ToString()) + "\"></response>");
						}
						
						fileContents.WriteLine("</cannedresponses>");
							
						fileContents.Close();
						fileContents = null;
					}
					catch
					{

					}
					
					break;
			}
		}
		
		/// <summary>
		/// Rewrites one section of the categories file from ds, chosen by msgOrCat as "Messages" or
		/// "Categories". Any other value, a missing file or a null ds does nothing, and _type is
		/// not read. Only the final Save overwrites the file, so an error before it leaves the file
		/// unchanged and shows the same corrupted-file message as the loader.
		/// </summary>
		public static void WriteMsgsCategories(DataSet ds, Greetings _type, string msgOrCat)
		{
			try
			{
				string strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml";
				switch (msgOrCat)
				{
					case "Messages":
						if (File.Exists(strPath) == true && ds != null)
						{
							XmlDocument docm = new XmlDocument();
							docm.LoadXml(File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml"));
							
							XmlNodeList msgNodes = docm.SelectNodes("//messageslist//messages//message");
							
							foreach (XmlNode n in msgNodes)
							{
								// All existing messages are dropped so that tblMessages becomes
								// the whole list, which also carries deletions made in the table.
								n.ParentNode.RemoveChild(n);
							}
							
							XmlNode msgsNodes = docm.SelectSingleNode("//messageslist//messages");
							
							// An empty table leaves the messages element with no children.
							if (ds.Tables["tblMessages"].Rows.Count > 0)
							{
								foreach (DataRow dr in ds.Tables["tblMessages"].Rows)
								{
									// Each element is built in a scratch document and then
									// imported, because a node owned by one XmlDocument cannot be
									// appended to another.
									XmlDocument xmlString = new XmlDocument();
									
									XmlElement message = xmlString.CreateElement("message");
									
									XmlAttribute strCategoryName = xmlString.CreateAttribute("strCategoryName");
									// The casts need string values. A DBNull cell throws and ends
									// in the catch before anything is saved.
									strCategoryName.InnerText = (string)dr["strCategoryName"];
									
									XmlAttribute isChecked = xmlString.CreateAttribute("isChecked");
									isChecked.InnerText = (string)dr["isChecked"];
									
									message.Attributes.Append(strCategoryName);
									message.Attributes.Append(isChecked);
									message.InnerText = (string)dr["message"];
									
									msgsNodes.AppendChild(docm.ImportNode(message, true));
								}
							}
							
							docm.Save(strPath);
						} 
						break;
						
					case "Categories":
						if (File.Exists(strPath) == true && ds != null)
						{
							XmlDocument doc = new XmlDocument();
							doc.LoadXml(File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml"));
							XmlNodeList customcatNodes = doc.SelectNodes("//messageslist//categories//customcategories//category");

							foreach (XmlNode n in customcatNodes)
							{
								n.ParentNode.RemoveChild(n);
							}
							
							XmlNode customcatsNodes = doc.SelectSingleNode("//messageslist//categories//customcategories");
							
							// Only custom categories are replaced, so default categories remain as
							// they are in the file whatever ds holds. The column holds strings,
							// and DataTable string comparison ignores case unless the table is set
							// case-sensitive, so 'false' matches the "False" stored by the loader.
							foreach (DataRow dr in ds.Tables["tblCategories"].Select("isDefault='false'"))
							{
								XmlDocument xmlString = new XmlDocument();
								
								XmlElement category = xmlString.CreateElement("category");
								
								XmlAttribute strCategoryName = xmlString.CreateAttribute("strCategoryName");
								strCategoryName.InnerText = (string)dr["strCategoryName"];
								
								category.Attributes.Append(strCategoryName);

								customcatsNodes.AppendChild(doc.ImportNode(category, true));
							}
							
							doc.Save(strPath);
						} 
						break;
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("File corrupted. File path:" + Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml");
			}
		}
		
		/// <summary>
		/// Copies the list box items, as displayed, into a new _Greetings or _Responses list. Other
		/// types leave both lists untouched.
		/// </summary>
		public static void GetGreetingResponses(MultiLineListBox multiLineListBox1, Greetings _type)
		{
			switch (_type)
			{
				case Greetings.canned_greetings:
					try
					{
						_Greetings = null;
						_Greetings = new ArrayList();
						
						for (int k = 0; k < multiLineListBox1.Items.Count; k++)
						{								
							_Greetings.Add(multiLineListBox1.Items[k]);
						}
					}
					catch
					{
					}
					
					break;
				case Greetings.canned_responses:
					try
					{
						_Responses = null;
						_Responses = new ArrayList();
						for (int j = 0; j < multiLineListBox1.Items.Count; j++)
						{
							_Responses.Add(multiLineListBox1.Items[j]);
						}
					}
					catch
					{
					}
					break;
			}
		}
		
		public static string RemoveSpecialChars(string text)
		{
			// CRLF is removed before lone LF. The other order would leave a stray carriage return
			// from each CRLF pair.
			text = text.Replace("\r\n", "");
			text = text.Replace("\n", "");
			
			// The text is HTML-encoded because writers splice it straight into a double-quoted XML
			// attribute. Encoding turns quotes, ampersands and angle brackets into entities. For
			// example, say "hi" becomes say &quot;hi&quot;. Without it the file would not parse on
			// the next load.
			return HttpUtility.HtmlEncode(text);
		}
		
		public static string AddSpecialCharsBack(string text)
		{
			// On load, XmlDocument has already resolved one level of entities. This resolves the
			// second level added by RemoveSpecialChars. For example, &amp;quot; in the file reads
			// as &quot; and decodes here to a double quote.
			return HttpUtility.HtmlDecode(text);
		}
		
		/// <summary>
		/// Does the same newline stripping as FormatListBoxItem without the wrapping. An empty
		/// string returns empty, and null throws at the first Replace.
		/// </summary>
		public static string RemoveLines(string text)
		{
			if (text != "")
			{
				text = text.Replace("\r\n", "");
				text = text.Replace("\n", "");
				return text;
			}
			return "";
		}
		
		/// <summary>
		/// Removes inner line breaks and then wraps the text in CRLF on both sides for the
		/// multi-line list box: "Hi\nthere" becomes "\r\nHithere\r\n". Empty text stays empty, so
		/// no blank two-line item is made.
		/// </summary>
		public static string FormatListBoxItem(string text)
		{
			if (text != "")
			{
				text = text.Replace("\r\n", "");
				text = text.Replace("\n", "");
				return "\r\n" + text + "\r\n";
			}
			return "";
		}
	}
}
