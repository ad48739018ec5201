/*
 * Wraps an OscarLib Session in a simpler chat client. Login creates the session once, hooks its
 * callbacks in InitEvents and connects, and those callbacks are turned into this class's own
 * events. The server-stored contact list arrives in pieces: groups fill the groups list, buddies
 * are placed into their group's array by child position, and when the list finishes each slot
 * becomes a Contact in ContactList, which is then handed out as a copy. Presence, message and
 * file-request callbacks find contacts by case-insensitive name in ContactList, so they reach
 * known contacts only after that list is built. The send, add and remove methods call the session
 * directly and need the session that Login creates.
 */
using System;
using System.Collections.Generic;
using csammisrun.OscarLib;

namespace AIM
{
    public class OscarChatClient
    {
        /// <summary>
        /// Created by Login and set back to null by Logout or a failed login; a null value is what
        /// makes the next Login build a fresh session and wire its events again.
        /// </summary>
        private Session oscarSession;
        /// <summary>
        /// Flat list of contacts built from the groups when the server's list finishes;
        /// LocateContact searches it for every incoming status, message and file request.
        /// </summary>
        private System.Collections.Generic.List<Contact> ContactList = new List<Contact>();
        /// <summary>
        /// Local presence: set to Online as soon as Logon is called, before the login outcome is
        /// known, and back to Offline on logout or failure.
        /// </summary>
        private OscarPresence _Presence = OscarPresence.Offline;
        /// <summary>
        /// Text sent as the away message whenever Presence is set to Away; changing it later has no
        /// effect until Presence is set again.
        /// </summary>
        private string _AwayMessage = "Busy";
        public event LoginStatusHandler LoginStatus;
        public event MessageHandler Message;
        public event PresenceUpdateHandler PresenceUpdate;
        public event ContactListCompletedHandler ContactListCompleted;
        public event FileRequestHandler FileTransferRequest;
        public event FileProgressHandler FileTransferProgress;
        public event FileCompletedHandler FileTransferCompleted;
        public event FileCancelledHandler FileTransferCancelled;
        public event AuthorizationRequestHandler AuthRequest;
        public event AuthorizationResponseHandler AuthResponse;

        public OscarChatClient()
        {
        }

        /// <summary>
        /// The session, groups and contacts are recreated and events attached only when no session
        /// exists, so a second call on an existing session reconnects without subscribing the
        /// handlers twice. The outcome arrives later through LoginStatus.
        /// </summary>
        public void Login(string username, string password)
        {
            if (this.oscarSession == null)
            {
                this.oscarSession = new Session(username, password);
                this.groups.Clear();
                this.ContactList.Clear();
                this.InitEvents();
            }

            this.oscarSession.Logon("login.oscar.aol.com", 5190);
            _Presence = OscarPresence.Online;
        }

        /// <summary>
        /// Does nothing unless the session reports being logged in; dropping the session reference
        /// afterwards lets the next Login start from a new session.
        /// </summary>
        public void Logout()
        {
            if (this.oscarSession != null && this.oscarSession.LoggedIn)
            {
                this.oscarSession.Logoff();
                _Presence = OscarPresence.Offline;
                this.oscarSession = null;
            }
        }

        /// <summary>
        /// Runs once per new Session, before Logon, so that each session callback is routed to the
        /// handlers below before any server traffic starts.
        /// </summary>
        private void InitEvents()
        {
            this.oscarSession.ClientCapabilities = (Capabilities)1181700;
            this.oscarSession.LoginCompleted += new LoginCompletedHandler(sess_LoginCompleted);
            this.oscarSession.ErrorMessage += new ErrorMessageHandler(sess_ErrorMessage);
            this.oscarSession.WarningMessage += new WarningMessageHandler(sess_WarningMessage);
            this.oscarSession.StatusUpdate += new InformationMessageHandler(sess_StatusUpdate);
            this.oscarSession.LoginFailed += new LoginFailedHandler(sess_LoginFailed);
            this.oscarSession.Messages.MessageReceived += new MessageReceivedHandler(sess_MessageReceived);
            this.oscarSession.Statuses.UserOffline += new UserOfflineHandler(sess_UserOffline);
            this.oscarSession.Statuses.UserStatusReceived += new UserStatusReceivedHandler(sess_UserStatusReceived);
            this.oscarSession.Statuses.UserInfoReceived += new UserInfoReceivedHandler(sess_UserInfoReceived);
            this.oscarSession.AuthorizationRequestReceived += new AuthorizationRequestReceivedHandler(sess_AuthorizationRequestReceived);
            this.oscarSession.AuthorizationResponseReceived += new AuthorizationResponseReceivedHandler(sess_AuthorizationResponseReceived);
            this.oscarSession.MasterGroupItemReceived += new MasterGroupItemReceivedHandler(sess_MasterGroupItemReceived);
            this.oscarSession.GroupItemReceived += new GroupItemReceivedHandler(sess_GroupItemReceived);
            this.oscarSession.BuddyItemReceived += new BuddyItemReceivedHandler(sess_BuddyItemReceived);
            this.oscarSession.ContactListFinished += new ContactListFinishedHandler(sess_ContactListFinished);

            this.oscarSession.FileTransferProgress += new FileTransferProgressHandler(sess_FileTransferProgress);
            this.oscarSession.FileTransferCompleted += new FileTransferCompletedHandler(sess_FileTransferCompleted);
            this.oscarSession.FileTransferCancelled += new FileTransferCancelledHandler(sess_FileTransferCancelled);
            this.oscarSession.FileTransferRequestReceived += new FileTransferRequestReceivedHandler(sess_FileTransferRequestReceived);
        }

        /// <summary>
        /// The Away class bit gives Away and anything else gives Online; the ICQ bit can only set
        /// IsICQ to true and never clears it. Each contact sharing the screen name gets its own
        /// PresenceUpdate.
        /// </summary>
        private void sess_UserInfoReceived(object sender, UserInfoResponse info)
        {
            string screenname = info.Info.ScreenName;
            List<Contact> contacts = LocateContact(screenname);

            foreach (Contact c in contacts)
            {
                if ((info.Info.Class & Classification.Away) == Classification.Away)
                {
                    c.Presence = OscarPresence.Away;
                }
                else
                {
                    c.Presence = OscarPresence.Online;
                }

                if ((info.Info.Class & Classification.ICQ) == Classification.ICQ)
                {
                    c.IsICQ = true;
                }

                OnPresenceUpdate(c);
            }
        }

        /// <summary>
        /// Each contact matching the name, ignoring case, is marked Offline and announced; a name
        /// not in ContactList raises no event.
        /// </summary>
        private void sess_UserOffline(object sender, UserInfo userinfo)
        {
            string screenname = userinfo.ScreenName;
            List<Contact> contacts = LocateContact(screenname);

            foreach (Contact c in contacts)
            {
                c.Presence = OscarPresence.Offline;
                OnPresenceUpdate(c);
            }
        }

        /// <summary>
        /// Same bit tests as sess_UserInfoReceived, read from the UserInfo directly; for example, a
        /// class with both the Away and ICQ bits yields Presence Away and IsICQ true.
        /// </summary>
        private void sess_UserStatusReceived(object sender, UserInfo userinfo)
        {
            string screenname = userinfo.ScreenName;
            List<Contact> contacts = LocateContact(screenname);

            foreach (Contact c in contacts)
            {
                if ((userinfo.Class & Classification.Away) == Classification.Away)
                {
                    c.Presence = OscarPresence.Away;
                }
                else
                {
                    c.Presence = OscarPresence.Online;
                }

                if ((userinfo.Class & Classification.ICQ) == Classification.ICQ)
                {
                    c.IsICQ = true;
                }

                OnPresenceUpdate(c);
            }
        }

        /// <summary>
        /// Raises PresenceUpdate once per contact; with no subscribers, the change is kept only on
        /// the Contact object.
        /// </summary>
        protected void OnPresenceUpdate(Contact c)
        {
            if (PresenceUpdate != null)
            {
                PresenceUpdate(c);
            }
        }

        /// <summary>
        /// Messages from a name not in ContactList still get through, wrapped in a new Contact
        /// built from the screen name; when several contacts match, only the first is used.
        /// </summary>
        private void sess_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            string screenname = e.Message.ScreenName;
            List<Contact> contacts = LocateContact(screenname);

            if (contacts.Count > 0)
            {
                OnMessage(contacts[0], e.Message.Message);
            }
            else
            {
                OnMessage(new Contact(screenname), e.Message.Message);
            }
        }

        protected void OnMessage(Contact c, string message)
        {
            // Removes anything shaped like a tag, matching non-greedily so each tag ends at the
            // first '>'; for example, '<b>hi</b> there' becomes 'hi there'.
            string cleanmessage = System.Text.RegularExpressions.Regex.Replace(message, @"<(.|\n)*?>", string.Empty);
            
            if (Message != null)
            {
                Message(c, cleanmessage);
            }
        }

        public void SendMessage(string dest, string message)
        {
            this.oscarSession.Messages.SendMessage(dest, message);
        }

        #region Groups
        /// <summary>
        /// Pairs a server group with buddy slots indexed the same way as the group's Children list,
        /// so buddies arriving in any order land in their listed position.
        /// </summary>
        class ContactListGroup
        {
            public SSIGroup group;
            public SSIBuddy[] buddies;
        }

        /// <summary>
        /// Filled while the contact list downloads and cleared only when Login creates a new
        /// session; entries can have a null group and null buddies.
        /// </summary>
        private List<ContactListGroup> groups = new List<ContactListGroup>();

        /// <summary>
        /// Adds k entries with no group and no buddies; the later loops pass over them through
        /// their null checks.
        /// </summary>
        void sess_MasterGroupItemReceived(Session sess, int k)
        {
            for (int i = 0; i < k; i++)
            {
                this.groups.Add(new ContactListGroup());
            }
        }

        void sess_GroupItemReceived(Session sess, SSIGroup group)
        {
            ContactListGroup clg = new ContactListGroup();
            clg.group = group;
            // Sized from the group's child count and filled later by sess_BuddyItemReceived; slots
            // that are never matched stay null.
            clg.buddies = new SSIBuddy[group.Children.Count];
            this.groups.Add(clg);
        }

        /// <summary>
        /// Places the buddy in every group entry whose ID matches its GroupID, at each index where
        /// that group's Children holds the buddy's ID; a buddy with no matching group is not
        /// stored.
        /// </summary>
        void sess_BuddyItemReceived(Session sess, SSIBuddy buddy)
        {
            foreach (ContactListGroup clg in this.groups)
            {
                if (clg.group != null && clg.group.ID == buddy.GroupID)
                {
                    for (int i = 0; i < clg.group.Children.Count; i++)
                    {
                        if (clg.group.Children[i] == buddy.ID)
                        {
                            clg.buddies[i] = buddy;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends to ContactList rather than replacing it, one Contact per slot of every group
        /// entry that has a buddy array.
        /// </summary>
        private void AddBuddiesToList()
        {
            foreach (ContactListGroup clg in this.groups)
            {
                if (clg.buddies != null)
                {
                    foreach (SSIBuddy b in clg.buddies)
                    {
                        ContactList.Add(new Contact(clg.group, b));
                    }
                }
            }
        }

        protected void OnContactListCompleted(List<Contact> contacts)
        {
            if (ContactListCompleted != null)
            {
                ContactListCompleted(contacts);
            }
        }

        /// <summary>
        /// Contacts are built first so the list given to subscribers is complete, and the buddy
        /// list is activated on the session only after that.
        /// </summary>
        private void sess_ContactListFinished(Session sess, DateTime lastModificationDate)
        {
            AddBuddiesToList();
            // Subscribers get a copy, so changes they make to it do not alter ContactList.
            OnContactListCompleted(new List<Contact>(ContactList));
            this.oscarSession.ActivateBuddyList();
        }

        #endregion

        /// <summary>
        /// Compares ToUpper on both sides, so matching ignores case; contacts with null or empty
        /// names are skipped. Returns an empty list, not null, when nothing matches.
        /// </summary>
        private List<Contact> LocateContact(string name)
        {
            List<Contact> contacts = new List<Contact>();
            foreach (Contact c in this.ContactList)
            {
                if (c != null && !string.IsNullOrEmpty(c.Name) && c.Name.ToUpper() == name.ToUpper())
                {
                    contacts.Add(c);
                }
            }
            return contacts;
        }

        private void sess_LoginCompleted(Session sess)
        {
            OnLoginStatus(true);
        }

        /// <summary>
        /// Reports failure, then discards the session and the contacts so that the next Login
        /// creates a new Session and wires its events again. The groups list is not cleared here;
        /// that next Login clears it.
        /// </summary>
        void sess_LoginFailed(Session sess, LoginErrorCode reason)
        {
            OnLoginStatus(false);
            this.oscarSession = null;
            this.ContactList = new List<Contact>();
            _Presence = OscarPresence.Offline;
        }

        protected virtual void OnLoginStatus(bool LoggedIn)
        {
            if (LoginStatus != null)
            {
                LoginStatus(LoggedIn);
            }
        }

        private void sess_ErrorMessage(Session sess, ServerErrorCode error)
        {
        }

        private void sess_WarningMessage(Session sess, ServerErrorCode error)
        {
        }

        /// <summary>
        /// Each status text from the session is shown in a modal Windows Forms message box.
        /// </summary>
        private void sess_StatusUpdate(Session sess, string message)
        {
            System.Windows.Forms.MessageBox.Show("Status: " + message);
        }

        #region File Transfers

        /// <summary>
        /// Requests from senders not in ContactList are ignored; otherwise the first matching
        /// contact is reported together with the key that AcceptFileTransfer and CancelFileTransfer
        /// take.
        /// </summary>
        private void sess_FileTransferRequestReceived(Session sess, UserInfo sender, string IP, string filename, uint filesize, string message, Cookie key)
        {
            string screenname = sender.ScreenName;
            List<Contact> contacts = LocateContact(screenname);

            if (contacts.Count > 0 && this.FileTransferRequest != null)
            {
                this.FileTransferRequest(contacts[0], IP, filename, filesize, key);
            }
        }

        private void sess_FileTransferCompleted(Session sess, Cookie cookie)
        {
            if (this.FileTransferCompleted != null)
            {
                this.FileTransferCompleted(cookie);
            }
        }

        private void sess_FileTransferProgress(Session sess, Cookie cookie, uint BytesTransfered, uint BytesTotal)
        {
            if (this.FileTransferProgress != null)
            {
                this.FileTransferProgress(cookie, BytesTransfered, BytesTotal);
            }
        }

        private void sess_FileTransferCancelled(Session sess, UserInfo other, Cookie cookie, string reason)
        {
            if (this.FileTransferCancelled != null)
            {
                this.FileTransferCancelled(cookie, reason);
            }
        }

        /// <summary>
        /// The returned cookie is the value that the progress, completion and cancel events carry
        /// for transfers.
        /// </summary>
        public Cookie SendFileTransferRequest(string dest, string filename)
        {
            return this.oscarSession.SendFileProxied(dest, filename);
        }

        public void CancelFileTransfer(Cookie key)
        {
            this.oscarSession.CancelFileTransfer(key);
        }

        public void AcceptFileTransfer(Cookie key, string SaveLocation)
        {
            this.oscarSession.AcceptFileTransfer(key, SaveLocation);
        }

        #endregion

        /// <summary>
        /// Returns the ID of the first group whose name matches, ignoring case; 0 means no match,
        /// which AddContact and RemoveGroup treat as failure.
        /// </summary>
        private ushort GetGroupIDByName(string name)
        {
            foreach (ContactListGroup clg in this.groups)
            {
                if (clg.group != null && clg.group.Name.ToUpper() == name.ToUpper())
                {
                    return clg.group.ID;
                }
            }
            return 0;
        }

        /// <summary>
        /// Removes the buddy on the server by ID and group, then drops the first local contact with
        /// that ID; the break right after Remove stops the foreach from continuing over a changed
        /// list.
        /// </summary>
        public void RemoveContact(ushort ID, ushort GroupID)
        {
            this.oscarSession.RemoveBuddy(ID, GroupID);
            foreach (Contact c in this.ContactList)
            {
                if (c.ID == ID)
                {
                    this.ContactList.Remove(c);
                    break;
                }
            }
        }

        /// <summary>
        /// The local entry is matched by ID alone, not by group.
        /// </summary>
        public void RemoveContact(Contact c)
        {
            this.oscarSession.RemoveBuddy(c.ID, c.GroupID);
            foreach (Contact contact in this.ContactList)
            {
                if (contact.ID == c.ID)
                {
                    this.ContactList.Remove(contact);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns null when the group name is unknown or when no buddy with this name in that
        /// group is found. The buddy is read back from the session's SSI buddy list right after
        /// AddBuddy.
        /// </summary>
        public Contact AddContact(string name, string group)
        {
            Contact c = null;

            ushort gID = GetGroupIDByName(group);
            if (gID != 0)
            {
                this.oscarSession.AddBuddy(name, gID, "", "", "", "", "", false, "");
                SSIGroup g = this.oscarSession.SSI.GetGroupByID(gID);
                List<SSIBuddy> b = this.oscarSession.SSI.GetSSIBuddyList();
                foreach (SSIBuddy sb in b)
                {
                    if (g.ID == sb.GroupID && sb.Name.ToUpper() == name.ToUpper())
                    {
                        c = new Contact(g, sb);
                        this.ContactList.Add(new Contact(g, sb));
                    }
                }
            }
            return c;
        }

        public void AddGroup(string name)
        {
            this.oscarSession.AddGroup(name);
        }

        /// <summary>
        /// Returns false without calling the server when no group has this name; otherwise it sends
        /// the removal and returns true, so the result reflects only the local lookup.
        /// </summary>
        public bool RemoveGroup(string name)
        {
            ushort gID = GetGroupIDByName(name);

            if (gID == 0)
            {
                return false;
            }

            this.oscarSession.RemoveGroup(gID);
            return true;
        }

        public OscarPresence Presence
        {
            get
            {
                return this._Presence;
            }
            // Away sends the current AwayMessage, and any other value drops the away message. The
            // session is used directly, so this needs a session created by Login.
            set
            {
                _Presence = value;
                if (_Presence == OscarPresence.Away)
                {
                    this.oscarSession.Statuses.SetAwayMessage(_AwayMessage);
                }
                else
                {
                    this.oscarSession.Statuses.DropAwayMessage();
                }
            }
        }

        public string AwayMessage
        {
            get
            {
                return _AwayMessage;
            }
            set
            {
                _AwayMessage = value;
            }
        }

        /// <summary>
        /// Forwards the request only when a handler is attached; with none, it is not kept.
        /// </summary>
        private void sess_AuthorizationRequestReceived(Session sess, string screenname, string reason)
        {
            if (this.AuthRequest != null)
            {
                this.AuthRequest(screenname, reason);
            }
        }

        /// <summary>
        /// Forwards the response only when a handler is attached.
        /// </summary>
        private void sess_AuthorizationResponseReceived(Session sess, string screenname, bool authorizationGranted, string reason)
        {
            if (this.AuthResponse != null)
            {
                this.AuthResponse(screenname, authorizationGranted, reason);
            }
        }

        public void SendAuthRequest(string screenname, string reason)
        {
            this.oscarSession.SendAuthorizationRequest(screenname, reason);
        }

        public void SendAuthResponse(string screenname, bool authorizationGranted, string reason)
        {
            this.oscarSession.SendAuthorizationResponse(screenname, authorizationGranted, reason);
        }

    }
}
