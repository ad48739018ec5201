/*
 * Keeps the client's preferences and saved logins in static fields, and reads and writes them
 * through ObjectXMLSerializer as a Settings.xml document under the user's Personal folder. Load
 * fills the fields from the document's name/value pairs and rebuilds the login list. Save builds a
 * fresh document from GetSettingsValues and GetUserLogins, writes it, then calls Load so the
 * fields match what is on disk. The login list is shared state, and every method that touches it
 * locks on the list object itself. AddUserLogin, SetActiveLogin, GetActiveLogin and
 * RemoveUserLogin match operator logins by email, and the LastUsed flag marks the active one. Load
 * and Save log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SyraLin.ClientAPI;
using SyraLin.Objects;
using SyraLin.NewObjects.ObjectSerializer;

namespace SyraLin.NewObjects
{
    public class clSettings
    {
        /// <summary>
        /// These initial values stay in force until Load finds a setting with the same name; a
        /// setting missing from the document leaves its field unchanged.
        /// </summary>
        public static bool bRememberMe = false;
        public static bool bCSConnectOnStartup = false;
        /// <summary>
        /// Methods in this class lock on this list instance, so the field must keep referring to
        /// the same object; Load clears and refills it rather than replacing it.
        /// </summary>
        public static List<SyraLin.NewObjects.ObjectSerializer.SearializedObjects.oUserLogin> lstUserLogins = new List<SyraLin.NewObjects.ObjectSerializer.SearializedObjects.oUserLogin>();
        /// <summary>
        /// The presence value is held as an int so it can be written as text and parsed back in
        /// Load.
        /// </summary>
        public static int intSigninAS = Convert.ToInt32(CSAPIOBJRef.UserPresence.Online);
        /// <summary>
        /// Held here in plain form; only the copy written to the document passes through
        /// Encrypt.encrypt.
        /// </summary>
        public static string strClientConnection = "";
        public static int intUpdateCheckInterval = 1; //One day
        public static bool bAutomaticallyCheckForUpdates = true;
        public static bool bDockContactList = true;

        /// <summary>
        /// Loads the settings.
        /// </summary>
        public static void Load()
        {    
            //List resulting in user login settings
            try
            {
                SearializedObjects.oDefaultSettings os = ObjectXMLSerializer<SyraLin.NewObjects.ObjectSerializer.SearializedObjects.oDefaultSettings>.Load(Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "Settings.xml");
                
                // If the serializer gives back null, or either list is missing, Load returns and
                // every field keeps its current value.
                if(os == null)
                {
                    return;
                }

				if(os.DefaultSettings == null)
                {
                    return;
                }

                if(os.UserLogins == null)
                {
                    return;
                }
				
				//Set defaults based on the settings doc										
				foreach(SearializedObjects.oSetting se in os.DefaultSettings)
                {
                    // A null SettingValue throws on ToLower and lands in the catch below, so the
                    // remaining settings and the login list are not loaded.
                    switch(se.SettingName)
                    {
                        case "bRememberMe":
                            bRememberMe = (se.SettingValue.ToLower() == "true") ? true: false;
                            break;
                        case "bCSConnectOnStartup":                            
                            bCSConnectOnStartup = (se.SettingValue.ToLower() == "true") ? true: false;
                            break;
                        case "intSigninAS":
                            // A non-numeric value resets to Online instead of keeping the previous
                            // value.
                            if (VBScript.String.isNumeric(se.SettingValue))
                            {
                                intSigninAS = Convert.ToInt32(se.SettingValue);
                            }
                            else
                            {
                                intSigninAS = Convert.ToInt32(CSAPIOBJRef.UserPresence.Online);
                            }
                            break;
                        case "strClientConnection":
                            // Reverses the Encrypt.encrypt call that GetSettingsValues applies
                            // when saving.
                            strClientConnection = Encrypt.decrypt(se.SettingValue);
                            break;
						case "intUpdateCheckInterval":
                            // A non-numeric interval falls back to 1, the same as the field's
                            // initial value.
                            if (VBScript.String.isNumeric(se.SettingValue))
                            {
                                intUpdateCheckInterval = Convert.ToInt32(se.SettingValue);
                            }
                            else
                            {
                                intUpdateCheckInterval = 1;
                            }
                            break;
						case "bAutomaticallyCheckForUpdates":
							bAutomaticallyCheckForUpdates = (se.SettingValue.ToLower() == "true") ? true: false;
							break;
						case "bDockContactList":
							bDockContactList = (se.SettingValue.ToLower() == "true") ? true: false;
							break;
                    }                    
                }

                //Get UserLogins
                lock (lstUserLogins)
                {
                    lstUserLogins.Clear();
                    foreach(SearializedObjects.oUserLogin ul in os.UserLogins)
                    {
                        lstUserLogins.Add(ul);
                    }
                }
            }
            catch (Exception exc)
            {
                // Fields assigned before the exception keep their new values.
                SyraLin.ClientAPI.EventLogging.WriteEvent("Load: ", exc);
            }
        }

        /// <summary>
        /// Saves the settings.
        /// </summary>
        public static void Save()
        {
            // The snapshot is built outside the try, so an exception while building it reaches the
            // caller and nothing is written.
            SearializedObjects.oDefaultSettings settings = new SearializedObjects.oDefaultSettings();
            settings.DefaultSettings = GetSettingsValues();
            settings.UserLogins = GetUserLogins();

            try
            {
                //Save the settings document
                ObjectXMLSerializer<SyraLin.NewObjects.ObjectSerializer.SearializedObjects.oDefaultSettings>.Save(settings, Environment.SpecialFolder.Personal, SerializedFormat.Document, "SyraLin", "Settings.xml");
            }
            catch (Exception exc)
            {
                // After a failed write, Load still runs and resets the fields from whatever
                // document remains on disk.
                SyraLin.ClientAPI.EventLogging.WriteEvent("Save: ", exc);
            }

            //Load the New Data
            Load();
        }

        /// <summary>
        /// Builds a list of default settings for serialization
        /// </summary>
        /// <returns>Default Settings List</returns>
        public static ArrayList GetSettingsValues()
        {
            // Each setting becomes an oSetting with a name, a text value and a description. The
            // name must match a case label in Load exactly, or the value is ignored on reload.
            ArrayList lstSettings = new ArrayList();
            SearializedObjects.oSetting osValue = new SearializedObjects.oSetting();
            
            //Remember Me setting
            osValue.SettingName = "bRememberMe";
            osValue.SettingValue = bRememberMe.ToString();
            osValue.SettingDescription = "Remembers the last login used.";
            lstSettings.Add(osValue);
            osValue = null;

            //Connect on Startup setting
            osValue = new SearializedObjects.oSetting();
            osValue.SettingName = "bCSConnectOnStartup";
            osValue.SettingValue = bCSConnectOnStartup.ToString();
            osValue.SettingDescription = "Determines if SyraLin should connect when launched.";
            lstSettings.Add(osValue);
            osValue = null;

            //Sign in as status
            osValue = new SearializedObjects.oSetting();
            osValue.SettingName = "intSigninAS";
            osValue.SettingValue = intSigninAS.ToString();
            osValue.SettingDescription = "Describes a status the SyraLin user will login as.";
            lstSettings.Add(osValue);
            osValue = null;

            //Client Connection
            osValue = new SearializedObjects.oSetting();
            osValue.SettingName = "strClientConnection";
            // Encrypted for the document; Load decrypts it back into strClientConnection.
            osValue.SettingValue = Encrypt.encrypt(strClientConnection.ToString());
            osValue.SettingDescription = "The last and or current connection used by the user.";
            lstSettings.Add(osValue);
            osValue = null;

            //Update Check Interval
            osValue = new SearializedObjects.oSetting();
            osValue.SettingName = "intUpdateCheckInterval";
            // Written with int.ToString so that Load's numeric check accepts it on reload.
            osValue.SettingValue = intUpdateCheckInterval.ToString();
            osValue.SettingDescription = "Remembers a specified interval to check for automatic updates.";
            lstSettings.Add(osValue);
            osValue = null;
			
			//Update Check
			osValue = new SearializedObjects.oSetting();
            osValue.SettingName = "bAutomaticallyCheckForUpdates";
            osValue.SettingValue = bAutomaticallyCheckForUpdates.ToString();
            osValue.SettingDescription = "When enabled will automatically check for updates based on the Automatic Update Check Interval.";
            lstSettings.Add(osValue);
            osValue = null;
			
			//bDockContactList
			osValue = new SearializedObjects.oSetting();
			osValue.SettingName = "bDockContactList";
			osValue.SettingValue = bDockContactList.ToString();
			osValue.SettingDescription = "Determines if the main contact list should be docked when moved toward the edge of the screen.";
			lstSettings.Add(osValue);
			osValue = null;

            return lstSettings;
        }

        /// <summary>
        /// Gets a new list of user logins.
        /// </summary>
        /// <returns>ArrayList of User Logins</returns>
        public static ArrayList GetUserLogins()
        {            
            // Copies under the lock so the serializer can enumerate a stable list. The login
            // objects themselves are shared with lstUserLogins, not cloned.
            ArrayList lstLogins = new ArrayList();
            lock(lstUserLogins)
            {
                foreach (SearializedObjects.oUserLogin ul in lstUserLogins)
                {
                    lstLogins.Add(ul);
                }
            }
            return lstLogins;
        }

        /// <summary>
        /// Gets the user login which should be used on the client.
        /// </summary>
        /// <param name="_LoginType">The login type.</param>        
        /// <returns>User Login</returns>
        public static SearializedObjects.oUserLogin GetActiveLogin(TreeItem.Item_Type _LoginType)
        {
            // Returns the first operator login with LastUsed set. Any other login type, or a list
            // with no flagged entry, yields null.
            lock (lstUserLogins)
            {
                foreach (SearializedObjects.oUserLogin ul in lstUserLogins)
                {
                    switch (_LoginType)
                    {
                        case TreeItem.Item_Type.OperatorUsr:
                            if (ul.LastUsed)
                            {
                                return ul;
                            }
                            break;
                    }
                }
            }

            //This really shouldn't happen that often
            return null;
        }

        /// <summary>
        /// Sets the last login to UI true.
        /// </summary>        
        public static void SetActiveLogin(TreeItem.Item_Type _LoginType, string _Email)
        {
            lock (lstUserLogins)
            {
                // For operator logins, the entry whose email matches exactly (case-sensitive) is
                // flagged and every other entry is cleared. For example, with entries a@x and b@x,
                // calling with b@x leaves only b@x flagged. Any other login type changes nothing,
                // and null entries are skipped.
                for (int i = 0; i < lstUserLogins.Count; i++)                 
                {
                    SearializedObjects.oUserLogin ul = (SearializedObjects.oUserLogin)lstUserLogins[i];
                    
                    if (ul == null)
                    {
                        continue;
                    }

                    switch (_LoginType)
                    {
                        case TreeItem.Item_Type.OperatorUsr:
                            if (_Email == ul.UserEmail)
                            {
                                lstUserLogins[i].LastUsed = true;
                            }
                            else
                            {
                                lstUserLogins[i].LastUsed = false;
                            }
                            break;                        
                    }
                }
            }            
        }

        /// <summary>
        /// Adds the user login.
        /// </summary>
        /// <param name="_Login">The login.</param>
        public static void AddUserLogin(SearializedObjects.oUserLogin _Login)
        {
            // Logins that are null, have an empty email or password, or have the unknown type are
            // dropped silently.
            if (_Login == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(_Login.UserEmail))
            {
                return;
            }

            if (string.IsNullOrEmpty(_Login.UserPassword))
            {
                return;
            }

            if (_Login.LoginType == TreeItem.Item_Type.UnknownUsr)
            {
                return;
            }

            lock (lstUserLogins)
            {
                //Verify each login against the login type if credentials exist
                bool bUpdated = false; //Determines if an update was made to an entry already, if not we need to add a new login.
                // The scan stops at the first operator entry with the same email and copies only
                // the new password into it. Its other fields, including LastUsed, are kept.
                for (int i = 0; i < lstUserLogins.Count; i++)
                {
                    SearializedObjects.oUserLogin objLogin = (SearializedObjects.oUserLogin)lstUserLogins[i];    //Old Value

                    if(objLogin != null)
                    {
                        switch (_Login.LoginType)      //New Value
                        {
                            case TreeItem.Item_Type.OperatorUsr:
                                if (_Login.UserEmail == objLogin.UserEmail)
                                {
                                    lstUserLogins[i].UserPassword = _Login.UserPassword;
                                    bUpdated = true;
                                }
                                break;                            
                        }
                    }                    

                    //Update
                    if (bUpdated == true)
                    {
                        break;
                    }
                }

                //Add
                if (bUpdated == false)
                {
                    // Only operator logins can match an existing entry, so a login of any other
                    // type is always appended, even if an identical one is already in the list.
                    lstUserLogins.Add(_Login);
                }
            }
        }        

        /// <summary>
        /// Removes the user login.
        /// </summary>
        /// <param name="_Login">The login.</param>
        public static void RemoveUserLogin(SearializedObjects.oUserLogin _Login)
        {
            if (_Login == null)
            {
                return;
            }

            // Stays -1 when no matching entry is found, which leaves the list unchanged.
            int iResult = -1;

            lock (lstUserLogins)
            {
                //Verify each login against the login type if credentials exist                
                for (int i = 0; i < lstUserLogins.Count; i++)
                {
                    // Matches by email rather than by reference, so a separate object with the
                    // same email removes the stored entry. Logins of other types never match.
                    SearializedObjects.oUserLogin objLogin = (SearializedObjects.oUserLogin)lstUserLogins[i];

                    if (objLogin != null)
                    {
                        switch (_Login.LoginType)      //New Value
                        {                            
                            case TreeItem.Item_Type.OperatorUsr:
                                if (_Login.UserEmail == objLogin.UserEmail)
                                {
                                    iResult = i;                                    
                                }                                
                                break;                            
                        }
                    }           
                    
                    //Remove
                    if (iResult > -1)
                    {
                        break;
                    }
                }                
            }

            //Remove
            if (iResult > -1)
            {
                // Only the first matching entry is removed.
                lstUserLogins.RemoveAt(iResult);
            }
        }

        /// <summary>
        /// Moves the registry settings.
        /// </summary>
        public static void MoveRegistrySettings()
        {
            // Builds the path from the Personal folder and the same "SyraLin" and "Settings.xml"
            // names that Load and Save pass to the serializer.
            string fileLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "Settings.xml";

            if (System.IO.File.Exists(fileLocation))
            {
                return;
            }
        }
        
        // EndOf Class
    }
}
