/*
 * Keeps per-contact chat history as plain text files and shows it on request. Every method except
 * ShowSkypeHistory finds its file through GetLogFilePath, which builds logs\<name>.txt under the
 * documents folder's SyraLin directory and rejects names that resolve outside that folder.
 * WriteToLog and WriteConversation write whole blocks of lines per call. WriteHistory writes one
 * message per call and treats certain exact strings as markers that open or close a conversation
 * section. Each writer creates the file when it is missing and appends otherwise, and its writes
 * sit in empty catch blocks, so write failures are discarded. showHistory, DeleteLog and
 * ShowSkypeHistory serve the user, opening a frmWebExplorer form or showing a message box.
 */
#region Using directives

using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

#region CS File Description
///////////////////////////////////////////////////////////////
// File:        Logger.cs		                             //
// Environment: C# .NET 1.1                                  //
//                                                           //
// Deals with Logging and History records in C Sharp     	 //
///////////////////////////////////////////////////////////////
#endregion

#endregion

namespace SyraLin.Objects.Chat_Logger
{
    /// <summary>
    /// Per-contact text files in the documents folder's SyraLin\logs directory, one file per user
    /// name with a .txt extension.
    /// </summary>
    class Logger
    {
        /// <summary>
        /// Nothing to initialise: every member is static, so instances hold no state.
        /// </summary>
        public Logger()
        {
        }

        /// <summary>
        /// Maps a contact name to its log file path and keeps that path inside the logs folder. It
        /// throws ArgumentException otherwise, and the callers differ in whether they catch it.
        /// </summary>
        private static string GetLogFilePath(string strUserName)
        {
            // The raw folder string is Personal + \SyraLin\\logs\ with a doubled separator, which
            // GetFullPath collapses. For the name "bob" the result therefore ends in
            // \SyraLin\logs\bob.txt, and the folder keeps its trailing separator for the prefix
            // test.
            string strLogFolder = Path.GetFullPath(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs\");
            string strLogFile = Path.GetFullPath(strLogFolder + strUserName + ".txt");
            // A name such as "..\notes" resolves to SyraLin\notes.txt, which lacks the logs\
            // prefix and is rejected. The trailing separator on the folder keeps a sibling such as
            // logs2 from passing. Names with characters invalid in a path make GetFullPath throw
            // before this test.
            if (!strLogFile.StartsWith(strLogFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The user name does not form a valid log file name.", "strUserName");
            }
            return strLogFile;
        }

        //added 12-12-2005
        public static void WriteToLog(string strUserName, string strChatSessionMsgs)
        {
            // Writes one dated block per call: a header with the name and current time, then each
            // '~'-separated piece of the message on its own line, then a footer. The path lookup
            // below is outside any try, so an invalid name reaches the caller as
            // ArgumentException, while failures inside the try are discarded.
            ArrayList objArrayList = new ArrayList();

            // Creating the logs folder first lets CreateText succeed on first use, and
            // CreateDirectory also creates a missing SyraLin parent.
            if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs");
            }

            FileInfo objFileNames = new FileInfo(GetLogFilePath(strUserName));
            StreamWriter objStreamWriter;
            // Split always returns at least one element, so an empty message still writes one
            // empty line, and "a~b" writes the lines a and b.
            System.Array arrLogLines = strChatSessionMsgs.Split('~');
            if (arrLogLines.Length > 0)
            {
                objArrayList.AddRange(arrLogLines);
            }

            // A missing file is created with CreateText and an existing one is opened with
            // AppendText. Both branches write identical text, so any change to the layout must be
            // made in both.
            if (objFileNames.Exists == false)
            {//create file
                try
                {
                    // The name "Error" gets a bare header of the name and time and a footer of
                    // blank lines. Any other name gets a "Conversation with" header and a "***Next
                    // Conversation***" footer that separates it from the next block.
                    if (strUserName == "Error")
                    {
                        objStreamWriter = objFileNames.CreateText();
                        objStreamWriter.WriteLine(Environment.NewLine + strUserName + ":" + Environment.NewLine + System.DateTime.Now + Environment.NewLine);
                        foreach (string strLogMessage in objArrayList)
                        {
                            objStreamWriter.WriteLine(strLogMessage);
                        }
                        objStreamWriter.WriteLine(Environment.NewLine + Environment.NewLine);
                        objStreamWriter.Flush();	//clean up the stream
                        objStreamWriter.Close();		//close the file
                    }
                    else
                    {
                        objStreamWriter = objFileNames.CreateText();
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + System.DateTime.Now + Environment.NewLine);
                        foreach (string strLogMessage in objArrayList)
                        {
                            objStreamWriter.WriteLine(strLogMessage);
                        }
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                        objStreamWriter.Flush();	//clean up the stream
                        objStreamWriter.Close();		//close the file
                    }
                }
                catch
                {
                }
            }
            else
            {//append file if found
                try
                {
                    if (strUserName == "Error")
                    {
                        objStreamWriter = objFileNames.AppendText();
                        objStreamWriter.WriteLine(Environment.NewLine + strUserName + ":" + Environment.NewLine + System.DateTime.Now + Environment.NewLine);
                        foreach (string strLogMessage in objArrayList)
                        { objStreamWriter.WriteLine(strLogMessage); }
                        objStreamWriter.WriteLine(Environment.NewLine + Environment.NewLine);
                        objStreamWriter.Flush();	//clean up the stream
                        objStreamWriter.Close();		//close the file
                    }
                    else
                    {
                        objStreamWriter = objFileNames.AppendText();
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + System.DateTime.Now + Environment.NewLine);
                        foreach (string strLogMessage in objArrayList)
                        { objStreamWriter.WriteLine(strLogMessage); }
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                        objStreamWriter.Flush();	//clean up the stream
                        objStreamWriter.Close();		//close the file
                    }
                }
                catch
                {
                }
            }
            objArrayList = null;
            arrLogLines = null;
        }

        //added 12-12-2005
        public static void WriteConversation(string strUserName, RichTextBox _TextBox, string optional_start_text, string optional_end_text)
        {
            // Dumps the text box's current lines to the contact's file, framed by the optional
            // start and end lines. Passing an empty string for either omits that line.
            if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs");
            }

            try
            {//try and see if the file exists.. then we'll just append it
                // An empty name or a box with no lines writes nothing and creates no file. These
                // checks are inside the try, so a null name or box throws into the empty catch and
                // also writes nothing.
                if (strUserName.Length <= 0) { return; }
                if (_TextBox.Lines == null) { return; }
                if (_TextBox.Lines.Length <= 0) { return; }

                // Here GetLogFilePath is inside the try, so an invalid name is silently ignored
                // instead of reaching the caller.
                FileInfo objFileNames = new FileInfo(GetLogFilePath(strUserName));
                StreamWriter objStreamWriter;	//only need to create the object one time here.
                // Both branches write the same lines. CreateText starts a new file, while
                // AppendText adds to the end of the existing log.
                if (objFileNames.Exists == false)
                {	//if the user log file was not found, create a new file and then write the messages in
                    objStreamWriter = objFileNames.CreateText();
                    if (optional_start_text.Length > 0)
                        objStreamWriter.WriteLine(optional_start_text);

                    foreach (string strLogMessage in _TextBox.Lines)
                        objStreamWriter.WriteLine(strLogMessage);

                    if (optional_end_text.Length > 0)
                        objStreamWriter.WriteLine(optional_end_text);

                    objStreamWriter.Flush();	//clean up the stream
                    objStreamWriter.Close();		//close the file
                }
                else
                {	
                    objStreamWriter = objFileNames.AppendText();
                    if (optional_start_text.Length > 0)
                        objStreamWriter.WriteLine(optional_start_text);

                    foreach (string strLogMessage in _TextBox.Lines)
                        objStreamWriter.WriteLine(strLogMessage);

                    if (optional_end_text.Length > 0)
                        objStreamWriter.WriteLine(optional_end_text);

                    objStreamWriter.Flush();	//clean up the stream
                    objStreamWriter.Close();		//close the file
                }
            }
            catch
            {
            }
        }

        //added 12-12-2005
        public static void showHistory(string strUserName)
        {
            // Opens the contact's log in a frmWebExplorer form when the file exists. Otherwise it
            // tells the user that no history has been recorded yet.
            if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs");
            }

            // Not inside a try, so a name rejected by GetLogFilePath throws ArgumentException to
            // the caller.
            string strLogFile = GetLogFilePath(strUserName);
            FileInfo objFileNames = new FileInfo(strLogFile);

            if (objFileNames.Exists)
            {
                try
                {
                    // If constructing or showing the form throws, the path goes to Process.Start,
                    // which opens the file with the shell's default program for .txt files.
                    frmWebExplorer browser = new frmWebExplorer(strLogFile);
                    browser.Show();
                }
                catch
                {
                    System.Diagnostics.Process.Start(strLogFile);
                }
            }
            else
            {
                MessageBox.Show("No History exists for user.\r\nHistory of the conversation is recorded when a message is sent or received", "No History Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //added 12-12-2005
        public static void WriteHistory(string strUserName, string strChatSessionMsgs)
        {
            // Appends a single chat message, matching it against fixed marker strings. Opening
            // markers write a "Conversation with" header with the time before the message. Closing
            // markers write an end line with the time and the "***Next Conversation***" separator.
            // Any other text is written unchanged, or word-wrapped when longer than 80 characters.
            if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\SyraLin\\"+@"\logs");
            }

            // Unlike WriteToLog and showHistory, an invalid name here returns quietly without
            // writing.
            FileInfo objFileNames;
            try
            {
                objFileNames = new FileInfo(GetLogFilePath(strUserName));
            }
            catch
            {
                return;
            }
            StreamWriter objStreamWriter;
            // The time is read once per call, so the header and any timestamp on the marker line
            // show the same value.
            System.DateTime sdatetodaysDate = DateTime.Now;
            if (objFileNames.Exists == false)
            {//create file
                try
                {
                    objStreamWriter = objFileNames.CreateText();

                    // Comparisons are exact and case-sensitive, including the trailing space in
                    // "INCOMING WEB CHAT REQUEST ". A marker with different spacing or casing
                    // falls through to the plain or wrapped output instead.
                    if (strChatSessionMsgs == "Hello may I assist you with anything today?")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                    }
                    else if (strChatSessionMsgs == "INCOMING WEB CHAT REQUEST ")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "INCOMING WEB TRANSFER")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "System: Operator->Operator Chat Initated.")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "The visitor has ended the Chat Session.")
                    {
                        // Closing markers keep the message text and add a "Session Ended:" line,
                        // with the \r\n leaving a blank line before it. The separator then ends
                        // the section, so the next opening marker starts a fresh block.
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                        objStreamWriter.WriteLine("\r\nSession Ended:  " + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    //added further validation to if statement to solve error: CUST-1196 
                    else if (strChatSessionMsgs == Settings.strSyraLinDisplayName + ":  has ended chat session.")
                    {
                        // The expected text is built from Settings.strSyraLinDisplayName at call
                        // time, so whether this case matches depends on that setting's current
                        // value.
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                        objStreamWriter.WriteLine("\r\nSession Ended:  " + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    else if (strChatSessionMsgs == "has left the conversation. *Operator Session Ended*")
                    {
                        // The marker's own text is not written. Only "*Operator Session Ended*"
                        // with the time is written, followed by the separator.
                        objStreamWriter.WriteLine("*Operator Session Ended* " + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    else if (strChatSessionMsgs == "has entered the chat.")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "System says:  User joined the conversation")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                    }
                    else if (strChatSessionMsgs == "System says: * Session was closed")
                    {
                        // The marker is rewritten with the time appended instead of being written
                        // as received.
                        objStreamWriter.WriteLine("System says: * Session was closed " + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    else if (strChatSessionMsgs.Length > 80)
                    {//msg length is too long
                        // Word wrap: strtempoutput holds the line being built, while
                        // strNewTempOutput rebuilds the whole message word by word. A line is
                        // written once it reaches 80 characters, so a line can exceed 80 by part
                        // of a word. For example, nine 10-letter words joined by single spaces (98
                        // characters) produce one line of eight words (87 characters), then the
                        // ninth word alone.
                        string strtempoutput = "";
                        //new checks for message size
                        string strNewTempOutput = "";
                        foreach (string strWord in strChatSessionMsgs.Split(' '))
                        {
                            if (strtempoutput != "")
                                strtempoutput = strtempoutput + " " + strWord;
                            else
                                strtempoutput = strWord;

                            if (strNewTempOutput != "")
                                strNewTempOutput = strNewTempOutput + " " + strWord;
                            else
                                strNewTempOutput = strWord;

                            if (strtempoutput.Length >= 80)
                            {
                                objStreamWriter.WriteLine(strtempoutput);
                                strtempoutput = "";
                            }
                            else
                            {
                                // The rebuilt text equals the original only after the last word,
                                // so this writes the leftover partial line. If the last word
                                // pushes the line to 80 or more, the branch above writes it
                                // instead.
                                if (strNewTempOutput == strChatSessionMsgs)
                                {
                                    objStreamWriter.WriteLine(strtempoutput);
                                    strtempoutput = "";
                                    strNewTempOutput = "";
                                }
                            }
                        }
                    }
                    else
                    {//regular message output
                        // A message of 80 characters or fewer that matches no marker is written as
                        // one line.
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                    }
                    objStreamWriter.Flush();	//clean up the stream
                    objStreamWriter.Close();		//close the file
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // The append branch repeats the create branch's marker cases one by one, so a
                    // change to any case has to be made in both places.
                    objStreamWriter = objFileNames.AppendText();

                    if (strChatSessionMsgs == "Hello may I assist you with anything today?")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                    }
                    else if (strChatSessionMsgs == "INCOMING WEB CHAT REQUEST ")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "INCOMING WEB TRANSFER")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "System: Operator->Operator Chat Initated.")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "The visitor has ended the Chat Session.")
                    {
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                        objStreamWriter.WriteLine("\r\nSession Ended:  " + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    //added further validation to if statement to solve error: CUST-1196 
                    else if (strChatSessionMsgs == Settings.strSyraLinDisplayName + ":  has ended chat session.")
                    {
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                        objStreamWriter.WriteLine("\r\nSession Ended:  " + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    else if (strChatSessionMsgs == "has left the conversation. *Operator Session Ended*")
                    {
                        objStreamWriter.WriteLine("*Operator Session Ended*" + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    else if (strChatSessionMsgs == "has entered the chat.")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs + " " + sdatetodaysDate);
                    }
                    else if (strChatSessionMsgs == "System says:  User joined the conversation")
                    {
                        objStreamWriter.WriteLine(Environment.NewLine + "Conversation with  " + strUserName + ":" + Environment.NewLine + sdatetodaysDate + Environment.NewLine);
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                    }
                    else if (strChatSessionMsgs == "System says: * Session was closed")
                    {
                        objStreamWriter.WriteLine("System says: * Session was closed " + sdatetodaysDate);
                        objStreamWriter.WriteLine(Environment.NewLine + "***Next Conversation***" + Environment.NewLine);
                    }
                    else if (strChatSessionMsgs.Length > 80)
                    {//msg length is too long
                        string strtempoutput = "";
                        //new checks for message size
                        string strNewTempOutput = "";
                        foreach (string strWord in strChatSessionMsgs.Split(' '))
                        {
                            if (strtempoutput != "")
                                strtempoutput = strtempoutput + " " + strWord;
                            else
                                strtempoutput = strWord;

                            if (strNewTempOutput != "")
                                strNewTempOutput = strNewTempOutput + " " + strWord;
                            else
                                strNewTempOutput = strWord;

                            if (strtempoutput.Length >= 80)
                            {
                                objStreamWriter.WriteLine(strtempoutput);
                                strtempoutput = "";
                            }
                            else
                            {
                                if (strNewTempOutput == strChatSessionMsgs)
                                {
                                    objStreamWriter.WriteLine(strtempoutput);
                                    strtempoutput = "";
                                    strNewTempOutput = "";
                                }
                            }
                        }
                    }
                    else
                    {//regular message output
                        objStreamWriter.WriteLine(strChatSessionMsgs);
                    }
                    objStreamWriter.Flush();	//clean up the stream
                    objStreamWriter.Close();		//close the file
                }
                catch
                {
                }
            }
        }

        //added 12-12-2005
        public static void DeleteLog(string strUserName)
        {
            // Deletes the contact's log file. FileInfo.Delete does not throw for a missing file,
            // so the message box appears only when GetLogFilePath rejects the name or the delete
            // itself fails, for instance because the file is in use.
            try
            {
                FileInfo objDelFile = new FileInfo(GetLogFilePath(strUserName));
                objDelFile.Delete();
                objDelFile = null;
            }
            catch
            {
                MessageBox.Show("No History exists for user." + "\r\n" + "Was Unable to remove History for the selected file", "Unable to Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //added 12-09-2005
        public static void ShowSkypeHistory(string strUserName)
        {
            // Looks for an HTML history file under the current Windows user's Application Data
            // tree, in the IMHistory folder of the account named by Settings.strSkypeUsername
            // (lowercased). The contact's file name is the contact name lowercased with spaces
            // removed, so "Ab Cd" becomes abcd.html. Any exception, including a null setting, is
            // discarded.
            try
            {
                // The root is fixed to C:\Documents and Settings. A missing base folder, IMHistory
                // folder or contact file each ends in the same "no history" message.
                if (Directory.Exists(@"C:\Documents and Settings\" + SystemInformation.UserName + @"\Application Data\Skype"))
                {
                    if (Directory.Exists(@"C:\Documents and Settings\" + SystemInformation.UserName + @"\Application Data\Skype\" + Settings.strSkypeUsername.ToLower() + @"\IMHistory\"))
                    {
                        string strImHistoryFolder = Path.GetFullPath(@"C:\Documents and Settings\" + SystemInformation.UserName + @"\Application Data\Skype\" + Settings.strSkypeUsername.ToLower() + @"\IMHistory\");
                        FileInfo skypeHistory = new FileInfo(@"C:\Documents and Settings\" + SystemInformation.UserName + @"\Application Data\Skype\" + Settings.strSkypeUsername.ToLower() + @"\IMHistory\" + strUserName.ToLower().Replace(" ", "") + ".html");
                        // The prefix test keeps a contact name containing path segments from
                        // resolving outside IMHistory. FileInfo gives a normalized FullName, and
                        // the folder string ends with a separator, so a sibling folder cannot
                        // match.
                        if (skypeHistory.Exists && skypeHistory.FullName.StartsWith(strImHistoryFolder, StringComparison.OrdinalIgnoreCase))
                        {
                            string strSkypeHistoryFile = "file:///C:/Documents%20and%20Settings/";
                            strSkypeHistoryFile = strSkypeHistoryFile + SystemInformation.UserName + "/Application%20Data/Skype/";
                            strSkypeHistoryFile = strSkypeHistoryFile + Settings.strSkypeUsername.ToLower() + "/IMHistory/" + strUserName.ToLower().Replace(" ", "");
                            strSkypeHistoryFile = strSkypeHistoryFile + ".html#end_of_document";

                            frmWebExplorer browser = new frmWebExplorer(strSkypeHistoryFile);
                            browser.Show();
                        }
                        else
                        {
                            MessageBox.Show("No Skype history for this user exists.", "No History Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("No Skype history for this user exists.", "No History Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("No Skype history for this user exists.", "No History Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {

            }
        }
    }
}
