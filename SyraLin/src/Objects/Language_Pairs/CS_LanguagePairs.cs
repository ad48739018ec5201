/*
 * Keeps the operator's installed language pair names in a static list and stores them as
 * LanguagePair.xml in the documents folder's SyraLin\LanguagePair directory. LoadLanguagePairs
 * rebuilds the list from each Pair element's name attribute and deletes an older
 * cs_LanguagePair.xml in the same folder. CreateLanguagePair and DeleteLanguageItem rewrite the
 * whole file from the text of every item in a ListView, so the ListView must already hold the
 * wanted items. Neither writer touches the in-memory list; it reflects the file only after the
 * next load.
 */
#region Using directives

using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections;

#region CS File Description
///////////////////////////////////////////////////////////////
// File:        CS_LanguagePairs.cs                          //
// Environment: C# .NET 1.1                                  //
//                                                           //
// Reads and Writes files for language translation per 	     //
// operator in SyraLin's language translation engine        //
///////////////////////////////////////////////////////////////
#endregion

#endregion

namespace SyraLin.Objects.Language_Pairs
{
	/// <summary>
	/// Holds the operator's installed language pairs in memory and stores them as LanguagePair.xml
	/// in the documents folder's SyraLin\LanguagePair directory.
	/// </summary>
	class CS_LanguagePairs
	{
		#region Global Methods and Variables

		/// <summary>
		/// Null until LoadLanguagePairs first runs. Each load replaces it with a new list, so
		/// references kept from an earlier load do not see later changes.
		/// </summary>
		public static ArrayList _LanguagePairList;
		
		public static bool LoadLanguagePairs()
		{
			_LanguagePairList = null;
			_LanguagePairList = new ArrayList();

			#region Create User's Language Pairs Directory

			if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair"))
			{
				Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair");
			}
			#endregion

			try
			{
				#region Delete cs_LanguagePair.xml because we are storing this information in LanguagePair.xml 
				// The old cs_LanguagePair.xml is removed on every load, whether or not
				// LanguagePair.xml exists.
				if (File.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"cs_LanguagePair.xml"))
					File.Delete(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"cs_LanguagePair.xml");
				#endregion

				#region Check to see if LanguagePair.xml exists, if so, we need to load installed languages
				if (File.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"LanguagePair.xml"))
				{
					#region Read LanguagePair.xml - Populate Language Pair
					XmlDocument xmlDocLanguagePairs = new XmlDocument();
					xmlDocLanguagePairs.LoadXml(File.ReadAllText(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"LanguagePair.xml"));
					// The descendant axis finds Pair elements at any depth below any LanguagePair
					// element. Names are added in document order, and the index and selected
					// attributes are not read.
					XmlNodeList nodesLanguagePairs = xmlDocLanguagePairs.SelectNodes("//LanguagePair//Pair");
					for (int i=0;i<nodesLanguagePairs.Count;i++)
					{
                        // A Pair without a name attribute throws here. The catch then returns
                        // false, with the names read before it left in the list.
                        _LanguagePairList.Add(nodesLanguagePairs[i].Attributes["name"].InnerText.ToString());
					}
					return true;
					#endregion					
				}
				else
				{
					// false means either that no file exists yet, leaving the list empty, or that
					// reading or parsing failed.
					return false;
				}
				#endregion
			}
			catch
			{ 
				return false;
			}
		}

		/// <summary>
		/// Used to create the users LanguagePair.xml file, which defines what language translations are
		///	linked to the installed language pairs installed for the operator.
		/// </summary>
		public static void CreateLanguagePair(ListView InstalledLanguagePairs)
		{
			if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair"))
			{
				Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair");
			}
			try
			{
				#region Create LanguagePair.xml since the file doesn't exist
				// Both branches write the same content, since CreateText makes a new file and a
				// StreamWriter with append false truncates an existing one. The UTF-8 declaration
				// matches the default encoding of both writers.
				if (!File.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"LanguagePair.xml"))
				{
					StreamWriter sr;
					sr = File.CreateText(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"LanguagePair.xml");
					sr.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
					sr.WriteLine("<LanguagePair>");				

					for (int i=0;i<InstalledLanguagePairs.Items.Count;i++)
					{
						// Each item becomes one Pair with its position as index and selected set
						// to false. SecurityElement.Escape turns characters such as & and quotes
						// into entities, so A&B is stored as A&amp;B and read back as A&B.
						sr.WriteLine("  <Pair index=\""+i+"\" selected=\"false\" name=\""+ System.Security.SecurityElement.Escape(InstalledLanguagePairs.Items[i].Text) + "\"></Pair>");						
					}	
					sr.WriteLine("</LanguagePair>");
					sr.Close();
					sr = null;
					#endregion
				}
				else
				{
					#region Overwrite Existing LanguagePair.xml
					StreamWriter newxmlsw = new StreamWriter(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"LanguagePair.xml",false);
	
					newxmlsw.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
					newxmlsw.WriteLine("<LanguagePair>");				
	
					for (int i=0;i<InstalledLanguagePairs.Items.Count;i++)
					{
						newxmlsw.WriteLine("  <Pair index=\""+i+"\" selected=\"false\" name=\""+System.Security.SecurityElement.Escape(InstalledLanguagePairs.Items[i].Text)+"\"></Pair>");						

					}	
					newxmlsw.WriteLine("</LanguagePair>");
					newxmlsw.Close();
					newxmlsw = null;
					#endregion
				}
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// Delete the language item from the LanguagePair.xml
		/// </summary>
		public static void DeleteLanguageItem(ListView InstalledLanguagePairs)
		{
			// Rewrites the file only if it already exists, and never creates the directory. The
			// file is rebuilt from the items the ListView holds at the moment of the call.
			try
			{
                if (File.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\SyraLin\\" + @"\LanguagePair\" + "LanguagePair.xml"))
				{
					#region Overwrite LanguagePair.xml
					StreamWriter newxmlsw = new StreamWriter(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\LanguagePair\"+"LanguagePair.xml",false);
	
					newxmlsw.WriteLine("<?xml version='1.0' encoding='UTF-8' ?>");
					newxmlsw.WriteLine("<LanguagePair>");				

					for (int i=0;i<InstalledLanguagePairs.Items.Count;i++)
					{
						newxmlsw.WriteLine("  <Pair index=\""+i+"\" selected=\"false\" name=\""+System.Security.SecurityElement.Escape(InstalledLanguagePairs.Items[i].Text)+"\"></Pair>");						

					}	
					newxmlsw.WriteLine("</LanguagePair>");
					newxmlsw.Close();
					newxmlsw = null;
					#endregion
				}
			}
			catch
			{
				return;
			}
		}
		#endregion
    }
}
