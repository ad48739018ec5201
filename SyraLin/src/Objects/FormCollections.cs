/*
 * Keeps a list of open application windows of several form types, built on CollectionBase, and
 * finds, removes, focuses, restores and updates them by name or index. Entries are added as
 * DotNetMagicForm or Office2007RibbonForm. Most methods branch on the exact runtime type name of
 * each entry, so in those methods a subclass with another class name is passed over. Chat
 * containers are also searched through their conversation controls and their file-transfer lists.
 * Almost every method swallows exceptions, so a failing entry yields null, false or a silent stop
 * instead of an error, and whether the loop goes on afterwards differs by method.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Rendering;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
// Namespace refrences.
using SyraLin.UserControls;
using Microsoft.Win32;
namespace SyraLin.Objects
{
    /// <summary>
    /// Entries live as plain objects in the inherited List, so the same form can be added twice;
    /// lookups then return the earlier of the two.
    /// </summary>
    public class FormCollections : System.Collections.CollectionBase
    {
        #region "Add/Remove/Clear"
        /// <summary>
        /// Returns the very form it was given, so a caller can add and keep the reference in one
        /// expression; the form is not shown or otherwise touched.
        /// </summary>
        public Crownwood.DotNetMagic.Forms.DotNetMagicForm Add(Crownwood.DotNetMagic.Forms.DotNetMagicForm FormObject)
        {
            List.Add(FormObject);
            return FormObject;
        } //EOM 
        /// <summary>
        /// Ribbon-form counterpart of the overload above, also returning its argument unchanged.
        /// </summary>
        public DevComponents.DotNetBar.Office2007RibbonForm Add(DevComponents.DotNetBar.Office2007RibbonForm FormObject)
        {
            List.Add(FormObject);
            return FormObject;
        } //EOM 
        /// <summary>
        /// Closes the form before taking it out of the list, so if Close throws the form stays in
        /// the collection. RemoveFormByName, by contrast, drops an entry without closing it.
        /// </summary>
        public void Remove(Crownwood.DotNetMagic.Forms.DotNetMagicForm FormObject)
        {
            FormObject.Close();
            List.Remove(FormObject);
        } //EOM
        /// <summary>
        /// Ribbon-form counterpart of Remove above, with the same close-then-remove order.
        /// </summary>
        public void Remove(DevComponents.DotNetBar.Office2007RibbonForm FormObject)
        {
            FormObject.Close();
            List.Remove(FormObject);
        } //EOM  		
        public void ClearCollection()
        {
            // Entries are closed in list order, and an error from one Close is swallowed so the
            // rest are still tried.
            for (int i = 0; i < List.Count; i++)
            {
                try
                {
                    // Only these exact type names are closed. Any other
                    // type is dropped by Clear without being closed.
                    switch (List[i].GetType().Name)
                    {
                        case "DotNetMagicForm":
                            ((Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i]).Close();
                            break;
                        case "frmChatContainer":
                            ((frmChatContainer)List[i]).Close();
                            break;
                        case "Office2007RibbonForm":
                            ((DevComponents.DotNetBar.Office2007RibbonForm)List[i]).Close();
                            break;
                    }
                }
                catch
                {
                }
            }
            // Clear runs after the loop, so every entry is removed even when its Close failed or
            // its type matched none of the cases.
            List.Clear();
        } //EOM 
        #endregion

        #region "GetForm"

        /// <summary>
        /// Matches case-insensitively. Every entry is cast to DotNetMagicForm, so an entry
        /// of another type throws and is skipped while the search goes on. A
        /// null name also gives null.
        /// </summary>
        public Crownwood.DotNetMagic.Forms.DotNetMagicForm GetFormByName(string name)
        {
            for (int i = 0; i < List.Count; i++)
            {
                try
                {
                    // The first entry in list order whose name matches is returned, so with two
                    // forms of the same name the earlier-added one is found.
                    if ((((Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i]).Name).ToLower() == name.ToLower())
                    {
                        return (Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i];
                    }
                }
                catch
                {
                    continue;
                }
            }
            return null;
        } //EOM 
        /// <summary>
        /// Finds a ribbon form by its own name, or a chat container holding a conversation control
        /// with that name. Unlike GetFormByName, any exception, whether from a null entry, a null
        /// name or a failed cast, ends the whole search with null instead of moving to the next
        /// entry. DotNetMagicForm entries are never matched here.
        /// </summary>
        public DevComponents.DotNetBar.Office2007RibbonForm GetRibbonFormByName(string name)
        {
            for (int i = 0; i < List.Count; i++)
            {
                try
                {
                    switch (List[i].GetType().Name)
                    {
                        case "Office2007RibbonForm":
                            if ((((DevComponents.DotNetBar.Office2007RibbonForm)List[i]).Name).ToLower() == name.ToLower())
                            {
                                return (DevComponents.DotNetBar.Office2007RibbonForm)List[i];
                            }
                            break;
                        // A chat container matches when one of its conversation controls, not the
                        // container itself, carries the name; the container is then returned, cast
                        // to the ribbon-form type.
                        case "frmChatContainer":
                            if (List[i] != null)
                            {
                                if (((frmChatContainer)(List[i])).ConversationControls != null)
                                {
                                    foreach (Control item in ((frmChatContainer)(List[i])).ConversationControls)
                                    {
                                        if (item != null)
                                        {
                                            // Null conversation controls are skipped, and the
                                            // first control whose lowered name equals the lowered
                                            // search name ends the search.
                                            if (item.Name.ToLower() == name.ToLower())
                                                return (DevComponents.DotNetBar.Office2007RibbonForm)List[i];
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                catch
                {
                    return null;
                }
            }
            return null;
        } //EOM 
        /// <summary>
        /// Drops the first entry whose own name matches, case-insensitively. RemoveAt takes it out
        /// of the list without closing it, so the window stays open and the caller still owns it.
        /// Any exception stops the method silently, leaving later entries unchecked.
        /// </summary>
        public void RemoveFormByName(string name)
        {
            for (int i = 0; i < List.Count; i++)
            {
                try
                {
                    switch (List[i].GetType().Name)
                    {
                        case "DotNetMagicForm":
                            if ((((Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i]).Name).ToLower() == name.ToLower())
                            {
                                // Returning straight after RemoveAt matters: the removal shifts
                                // later entries down by one, so going on with the next i would
                                // skip an entry.
                                RemoveAt(i);
                                return;
                            }
                            break;
                        case "Office2007RibbonForm":
                            if ((((DevComponents.DotNetBar.Office2007RibbonForm)List[i]).Name).ToLower() == name.ToLower())
                            {
                                RemoveAt(i);
                                return;
                            }
                            break;
                        // Here a chat container is matched by its own Name, not by its
                        // conversation controls as in FormExists and GetRibbonFormByName.
                        case "frmChatContainer":
                            if (List[i] != null)
                            {
                                if ((((frmChatContainer)(List[i])).Name.ToLower() == name.ToLower()))
                                {
                                    RemoveAt(i);
                                    return;
                                }
                            }
                            break;
                    }
                }
                catch
                {
                    return;
                }
            }
        } //EOM 
        /// <summary>
        /// Reports whether any entry answers to the name under the same rules as the lookups: forms
        /// by their own name, chat containers by a conversation control's name. The try wraps the
        /// whole loop, so the first exception, such as from a null name or a null entry, gives
        /// false even if a later entry would have matched.
        /// </summary>
        public bool FormExists(string name)
        {
            try
            {
                for (int i = 0; i < List.Count; i++)
                {

                    switch (List[i].GetType().Name)
                    {
                        case "DotNetMagicForm":
                            if (List[i] != null)
                            {
                                if (((Crownwood.DotNetMagic.Forms.DotNetMagicForm)(List[i])).Name.ToLower() == name.ToLower()) return true;
                            }
                            break;
                        case "Office2007RibbonForm":
                            if (List[i] != null)
                            {
                                if (((DevComponents.DotNetBar.Office2007RibbonForm)(List[i])).Name.ToLower() == name.ToLower()) return true;
                            }
                            break;
                        case "frmChatContainer":
                            if (List[i] != null)
                            {
                                if (((frmChatContainer)(List[i])).ConversationControls != null)
                                {
                                    foreach (Control item in ((frmChatContainer)(List[i])).ConversationControls)
                                    {
                                        if (item != null)
                                        {
                                            if ((item.Name.ToLower() == name.ToLower()))
                                                return true;
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        } //EOM

        /// <summary>
        /// True when any chat window holds the input focus, either itself or in one of its child
        /// controls.
        /// </summary>
        public bool frmChathWnd_HasFocus()
        {
            try
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (List[i] != null)
                    {
                        switch (List[i].GetType().Name)
                        {
                            case "Office2007RibbonForm":
                                // The lowered name is searched for "frmchatcontainer", so a ribbon
                                // form named "frmChatContainer_2" counts while one named "frmMain"
                                // does not.
                                if ((((DevComponents.DotNetBar.Office2007RibbonForm)(List[i])).Name.ToLower().IndexOf("frmchatcontainer") > -1))
                                {
                                    if (((DevComponents.DotNetBar.Office2007RibbonForm)(List[i])).ContainsFocus)
                                        return true;
                                }
                                break;
                            case "frmChatContainer":
                                if (List[i] != null)
                                {
                                    if (((frmChatContainer)(List[i])).ContainsFocus)
                                        return true;
                                }
                                break;
                        }
                    }
                }
                // False also covers an empty collection and, through the catch, any error along
                // the way.
                return false;
            }
            catch
            {
                return false;
            }
        } //EOM 
        /// <summary>
        /// A negative index gives null without touching the list. An index at or past Count, or an
        /// entry that is not a ribbon form, throws inside the try and also gives null. With three
        /// entries, for example, 0 to 2 can return forms while 3 and -1 give null.
        /// </summary>
        public DevComponents.DotNetBar.Office2007RibbonForm GetRibbonFormByIndex(int i)
        {
            try
            {
                if (i > -1)
                {
                    return (DevComponents.DotNetBar.Office2007RibbonForm)List[i];
                }
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Same index rules as GetRibbonFormByIndex, but the entry must cast to DotNetMagicForm
        /// instead.
        /// </summary>
        public Crownwood.DotNetMagic.Forms.DotNetMagicForm GetByIndex(int i)
        {
            try
            {
                if (i > -1)
                {
                    return (Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i];
                }
            }
            catch { }
            return null;
        }  //EOM
        #endregion  
                 
        /// <summary>
        /// Calls SetChatFormOpacity on each chat container that does not hold the focus, leaving
        /// the focused one as it is; its name must also contain "frmchatcontainer" once lowered.
        /// The try sits outside the loop, so one failing container stops every container after it
        /// from being updated.
        /// </summary>
        public void SetChatWindowOpacity()
        {
            try
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (List[i] != null)
                    {

                        switch (List[i].GetType().Name)
                        {
                            case "frmChatContainer":
                                // The container is read through the ribbon-form type for its name
                                // and focus; if that cast fails, the catch ends the whole pass.
                                if ((((DevComponents.DotNetBar.Office2007RibbonForm)(List[i])).Name.ToLower().IndexOf("frmchatcontainer") > -1))
                                {
                                    if (!(((DevComponents.DotNetBar.Office2007RibbonForm)(List[i])).ContainsFocus))
                                    {
                                        ((frmChatContainer)(List[i])).SetChatFormOpacity();
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        } //EOM 

        /// <summary>
        /// Refreshes the language-pair choices only in chat containers that have translation
        /// switched on and a name containing "frmchatcontainer"; other containers keep their
        /// current lists. An error in one container ends the pass for the rest.
        /// </summary>
        public void UpdateLanguages()
        {
            try
            {
                for (int i = 0; i < List.Count; i++)
                {
                    switch (List[i].GetType().Name)
                    {
                        case "frmChatContainer":
                            if (List[i] != null)
                            {
                                if ((((DevComponents.DotNetBar.Office2007RibbonForm)(List[i])).Name.ToLower().IndexOf("frmchatcontainer") > -1))
                                {
                                    if (((frmChatContainer)(List[i])).boolTranslationOn)
                                    {
                                        ((frmChatContainer)(List[i])).UpdateComboBoxLanguagePairs();
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
        } //EOM 
        /// <summary>
        /// Restores, activates and repaints every tracked window of the three known types, one
        /// after another in list order, so the last entry in the list is activated last. A
        /// minimized window is set to Normal before Activate so there is a visible window to raise.
        /// An exception stops the loop and leaves the later windows untouched.
        /// </summary>
        public void BringAllWindowsToFront()
        {
            try
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (List[i] != null)
                    {
                        switch (List[i].GetType().Name)
                        {
                            case "DotNetMagicForm":
                                if (((Crownwood.DotNetMagic.Forms.DotNetMagicForm)(List[i])).WindowState == FormWindowState.Minimized)
                                {
                                    ((Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i]).WindowState = FormWindowState.Normal;
                                }
                                ((Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i]).Activate();
                                ((Crownwood.DotNetMagic.Forms.DotNetMagicForm)List[i]).Refresh();
                                break;
                            case "Office2007RibbonForm":
                                if (((DevComponents.DotNetBar.Office2007RibbonForm)List[i]).WindowState == FormWindowState.Minimized)
                                {
                                    ((DevComponents.DotNetBar.Office2007RibbonForm)List[i]).WindowState = FormWindowState.Normal;
                                }
                                ((DevComponents.DotNetBar.Office2007RibbonForm)List[i]).Activate();
                                ((DevComponents.DotNetBar.Office2007RibbonForm)List[i]).Refresh();
                                break;
                            case "frmChatContainer":
                                if (((frmChatContainer)List[i]).WindowState == FormWindowState.Minimized)
                                {
                                    ((frmChatContainer)List[i]).WindowState = FormWindowState.Normal;
                                }
                                ((frmChatContainer)List[i]).Activate();
                                ((frmChatContainer)List[i]).Refresh();
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        } //EOM 
        #region " GetFileTransferRequestForm "
        /// <summary>
        /// Finds the file-transfer control whose stored key has the same text as the given cookie.
        /// It walks each chat container's ListFileTransfers by position and returns the first
        /// match. Keys are compared through ToString rather than by reference, so an equal cookie
        /// built elsewhere still matches.
        /// </summary>
        public ctrlFileTransfer GetFileTransferRequestForm(csammisrun.OscarLib.Cookie key)
        {
            ctrlFileTransfer le_return = null;
            try
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (List[i] != null)
                    {
                        switch (List[i].GetType().Name)
                        {
                            case "frmChatContainer":
                                if (List[i] != null)
                                {
                                    if (((frmChatContainer)(List[i])).ListFileTransfers != null)
                                    {
                                        for (int x = 0; x < ((frmChatContainer)(List[i])).ListFileTransfers.Count; x++)
                                        {
                                            // The chat type decides how a stored key is read, and
                                            // chat types outside these four cases never match.
                                            switch (((frmChatContainer)(List[i])).ChatType)
                                            {
                                                // For ICQ and AIM chats the stored key is cast to
                                                // Cookie first. A key of another type throws, and
                                                // the catch ends the entire search with null, not
                                                // just the search of this container.
                                                case TreeItem.Item_Type.ICQUser:
                                                    if ((((csammisrun.OscarLib.Cookie)(((frmChatContainer)(List[i])).ListFileTransfers.GetKey(x))).ToString() == key.ToString()))
                                                    {
                                                        // GetByIndex at the same position x gives the value
                                                        // paired with the key just compared.
                                                        le_return = (SyraLin.UserControls.ctrlFileTransfer)((frmChatContainer)(List[i])).ListFileTransfers.GetByIndex(x);
                                                        return le_return;
                                                    }
                                                    break;
                                                case TreeItem.Item_Type.AIMUser:
                                                    if ((((csammisrun.OscarLib.Cookie)(((frmChatContainer)(List[i])).ListFileTransfers.GetKey(x))).ToString() == key.ToString()))
                                                    {
                                                        le_return = (SyraLin.UserControls.ctrlFileTransfer)((frmChatContainer)(List[i])).ListFileTransfers.GetByIndex(x);
                                                        return le_return;
                                                    }
                                                    break;
                                                case TreeItem.Item_Type.SyraLinB2BUser:
                                                    // SyraLinB2BUser and OperatorUsr chats compare the
                                                    // stored key's text without a cast, so a key of any
                                                    // type works here.
                                                    if (((frmChatContainer)(List[i])).ListFileTransfers.GetKey(x).ToString() == key.ToString())
                                                    {
                                                        le_return = (SyraLin.UserControls.ctrlFileTransfer)((frmChatContainer)(List[i])).ListFileTransfers.GetByIndex(x);
                                                        return le_return;
                                                    }
                                                    break;
                                                case TreeItem.Item_Type.OperatorUsr:
                                                    if (((frmChatContainer)(List[i])).ListFileTransfers.GetKey(x).ToString() == key.ToString())
                                                    {
                                                        le_return = (SyraLin.UserControls.ctrlFileTransfer)((frmChatContainer)(List[i])).ListFileTransfers.GetByIndex(x);
                                                        return le_return;
                                                    }
                                                    break;                                        
                                            }
                                        }
                                    }
                                }

                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached when nothing matched, when the collection is empty, or when any exception
            // was caught, such as from a null key once a stored key is compared.
            return null;
        } //EOF 
        #endregion 
    } //EOF 
} //EONS 
