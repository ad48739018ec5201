#region Using Directives
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.MenuStrip;
using Crownwood.DotNetMagic.Forms;
using agsXMPP;
using agsXMPP.Collections;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.extensions.chatstates;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.iq.agent;
using agsXMPP.protocol.iq.version;
using agsXMPP.protocol.iq.time;
using agsXMPP.protocol.extensions.offline;
using Microsoft.Win32;
using System.Security.Cryptography;

using System.Security;
using System.Security.Permissions;
 

#endregion

namespace SyraLin
{
    public class SysRegistry
    {
 
        public SysRegistry()
        {
        }

        /// <summary>
        /// Returns the value of the specified key.  
        /// If key doesn't exist, create key, save it in the registry and return the passed in default value.
        /// </summary>
        public static object GetReg(string key, string strDefaultValue)
        {
            
            CheckForOldRegistryAndBuildNew(); //move from local machine registry to current user registry

            string strRegPath = "";

            RegistryKey MyReg = null;
            object _obj = null;

            if (Settings.PrivateAffilaiteID.Trim().Length > 0)
                strRegPath = Settings.PrivateAffilaiteID.Trim();
            else
                strRegPath = "SYRALIN";

            MyReg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + strRegPath, true);
            if (MyReg != null)
            {
                _obj = MyReg.GetValue(key);
                // A missing value is written with the default, so later reads find it stored; the
                // default is still returned this time.
                if (_obj == null)
                    SysRegistry.SetReg(key, strDefaultValue);
            }
            if (MyReg != null)
            {
                MyReg.Close();
                MyReg = null;
            }
            if (_obj != null)
            {
                return _obj;
            }
            else
                return strDefaultValue;
        }

        /// <summary>
        /// Sets the value of the specified key or creates it if it doesn't exist.
        /// </summary>
        public static void SetReg(string key, string strDefaultValue)
        {
            string strRegPath = "";
            if (Settings.PrivateAffilaiteID.Trim().Length > 0)
                strRegPath = Settings.PrivateAffilaiteID.Trim();
            else
                strRegPath = "SYRALIN";

            RegistryKey MyReg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + strRegPath, true);
            if (MyReg != null)
            {
                MyReg.SetValue(key, strDefaultValue);
                MyReg.Close();
            }
            MyReg = null;

        }

        /// <summary>
        /// Runs the move only when the per-user key did not exist yet; once it exists, this returns
        /// at once on every later call.
        /// </summary>
        protected static void CheckForOldRegistryAndBuildNew()
        {

            string strRegPath = "";

            RegistryKey MyReg = null; //current location
            RegistryKey MyReg2 = null; //old local machine location
            //  if the current user key doesn't exist yet, create it and copy over the values from the old local machine key, then delete the old key
            if (Settings.PrivateAffilaiteID.Trim().Length > 0)
                strRegPath = Settings.PrivateAffilaiteID.Trim();
            else
                strRegPath = "SYRALIN";
 
            MyReg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + strRegPath, true);
            if (MyReg == null)
            {
                Registry.CurrentUser.CreateSubKey(@"SOFTWARE\" + strRegPath);
                MyReg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + strRegPath, true);
                if (MyReg != null)
                {
                    MyReg.Close();
                }
                else
                {
                    return;
                }
            }
            else //we should not need to move any registry info
            {
                return;
            }
             

            // Old values are always read from the fixed syralin machine key, whatever the
            // affiliate ID, and are copied as strings, losing their original registry types.
            MyReg2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\syralin", false);
            if (MyReg2 != null)
            {
                string[] retVals = MyReg2.GetValueNames();
                for (int currentProduct = 0; currentProduct < retVals.Length; currentProduct++)
                {
                    SetReg(retVals[currentProduct], MyReg2.GetValue(retVals[currentProduct]).ToString());
                }
            }

            if (MyReg2 != null)
            {
                MyReg2.Close();
            }
   
            // Deleting with false does not throw when the old key is absent; without the needed
            // permission under LocalMachine the old key is left in place.
            try
            {
                Registry.LocalMachine.DeleteSubKey(@"SOFTWARE\syralin", false); //remove old key
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (SecurityException)
            {
            }
            MyReg = null;
            MyReg2 = null;
        }

    }
    
}
