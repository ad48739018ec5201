/*
 * Runs a messenger session over one TCP connection. Login opens the socket, answers the server's
 * challenge with strings from Encryptor, builds the buddy list from the login replies and starts a
 * background thread that reads packets. That thread sends each packet to a handler chosen by its
 * service, and the handlers update the shared Contacts list and raise the ChatClient events.
 * Outgoing calls write to the shared stream s from the caller's thread, so Login must run first.
 * Logout closes the stream, thread and contact state.
 */
namespace Yahoo.Ymsg {
	using System;
	using System.IO;
	using System.Text;
	using System.Net.Sockets;
	using System.Threading;
	using Yahoo.Crypt;
    using XihSolutions.DotMSN.DataTransfer;
    using System.Collections.Generic;
    using System.Configuration;

	/// <summary>
	/// YmsgClient handles the basic operations of Yahoo! Instance Messenger.
	/// </summary>
	public class YmsgClient : ChatClient {
		protected bool justEntered = false;

		protected TcpClient cn;
        /// <summary>
        /// Collects one field from each login reply until the cookie arrives; Login then splits
        /// this text into group names and contact names.
        /// </summary>
        private StringBuilder m_arrContacts;
        /// <summary>
        /// The local buddy list, filled by Login and by the add and new-contact handlers; each
        /// entry's PresenceChange is forwarded through OnPresenceChange.
        /// </summary>
        private List<Contact> Contacts;
		protected NetworkStream s;
		protected Thread responseThread;
		/// <summary>
		/// Only Login, Logout and the ClientPresence setter change this value.
		/// </summary>
		private YPresence _presence = YPresence.Offline;

		public override string Login(string username, string password) {
            // Each login starts with an empty buddy list and an empty text buffer.
            m_arrContacts = new StringBuilder();
            Contacts = new List<Contact>();
			currentUser = username;

			string server = ConfigurationSettings.AppSettings["chatServer"];
			if(server == null) {
				server = "scs.msg.yahoo.com";
			}
			string port = ConfigurationSettings.AppSettings["chatPort"];
			if(port == null) {
				port = "5050";
			}

			cn = new TcpClient(server, Int32.Parse(port));
			s = cn.GetStream();
          			
            // The first packet names the user. The reply carries a session id and, in field 94,
            // the challenge that Encryptor combines with the password into the two strings sent in
            // fields 6 and 96.
            YmsgPacket authReq = new YmsgPacket((byte)YService.VERIFY);
			authReq.Add(1, username);
			authReq.WriteTo(s);          

		    authReq.ReadFrom(s);
			string sessionId = authReq.SessionId;
			string seq = authReq[94];

			Encryptor crypt = new Encryptor();
			string[] temp = crypt.GetEncryptedStrings(password, seq);

			YmsgPacket res = new YmsgPacket((byte)YService.AUTHRESP);
			res.SessionId = sessionId;
			res.Add(0, username)
				.Add(6, temp[0])
				.Add(96, temp[1])
				.Add(2, "1")
                .Add(1, username);

			res.Status = 0;
			res.WriteTo(s);

			string cookie = null;

			// Replies are read until one carries field 59, and any reply with status -1 closes the
			// connection and throws. From each reply read, including the last one, the value under
			// the first key of its Data is added to the buffer.
			while(cookie == null) {
				res.ReadFrom(s);

				if(res.Status == -1) {
                    s.Close();
                    cn.Close();
                    throw new ApplicationException("Login failed");
				}
				m_arrContacts.Append(res[System.Convert.ToInt32(res.Data.AllKeys[0])]);

				cookie = res[59];
			}

            
            // Splitting on ':' and newline puts group names at even indexes and their member lists
            // at odd indexes, and each member list is then split on ',' and carriage return. For
            // example, "Friends:a,b\nWork:c\n" gives ["Friends","a,b","Work","c",""], so a and b
            // are added to Friends and c to Work, all Offline.
            string strContactsList = m_arrContacts.ToString();//grouplist
            char[] sep1 = {':', '\n'};            
            char[] sep2 = {'\r', ','};
            string[] groupSplits = strContactsList.Split(sep1);
                       
            for (int i = 0; i < groupSplits.Length; i++)
            {
                if ( i % 2 != 0)
                {
                    string[] temp2 = groupSplits[i].Split(sep2);
                    for (int j = 0; j < temp2.Length; j++)
                    {
                        if ( i > 0)
                            AddContactToList(temp2[j], YPresence.Offline, groupSplits[i-1]);
                        else
                            AddContactToList(temp2[j], YPresence.Offline, "Friends");
                    }
                }
            }
            
			// The returned string is made from two pieces of the text in field 59: the piece from
			// "v=" to the next ';', and the later piece from "z=" to its ';'. For "v=1&x;z=2&y;"
			// the result is "Y=v=1&x; T=z=2&y".
			int index	= cookie.IndexOf("v=");
			int idx		= cookie.IndexOf(';',index);
			string cookieV = cookie.Substring(index, idx - index);
			index	= cookie.IndexOf("z=", idx);
			idx		= cookie.IndexOf(';',index);
			string cookieT = cookie.Substring(index, idx - index);
			string retVal = "Y=" + cookieV + "; T=" + cookieT;
			// Presence is set to Online before the receive thread starts, so a later request
			// through ClientPresence to set Online sends nothing.
			_presence = YPresence.Online;
			StartResponseThread();

			return retVal;
		}

		private void PresenceChangeEvent(object sender, ContactPresenceArgs e)
		{
			OnPresenceChange(e);
		}
		public override void JoinRoom(string roomName) {
			if(currentUser == null) {
				throw new ApplicationException("No current user");
			}
			currentRoom = roomName;
			justEntered = true;

			// Two packets go out in order: the first carries the user in fields 109 and 1, and the
			// second is the conference logon that names the room in field 104.
			YmsgPacket p = new YmsgPacket((byte)YService.P2PS);
			p.Add(109, currentUser).Add(1, currentUser).Add(6, "abcde");
			p.WriteTo(s);

			YmsgPacket q = new YmsgPacket((byte)YService.CONFLOGON);
			q.Add(1, currentUser).Add(104, currentRoom).Add(129, "0").Add(62, "2");
			q.WriteTo(s);
		}

		public override void SendMessage(string message)  {
			if(currentRoom == null) {
				throw new ApplicationException("No current room");
			}
			YmsgPacket p = new YmsgPacket((byte)YService.CONFMSG);
			p.Add(1, currentUser).Add(104, currentRoom).Add(117, message).Add(124, "1");
			p.WriteTo(s);

			// The sender's own message is raised through OnMessage as soon as the packet is
			// written, without waiting for any reply from the server.
			OnMessage(new ChatEventArgs(currentUser, message));
		}

		public override void SendInstantMessage(string message, string target) {
			YmsgPacket p = new YmsgPacket((byte)YService.MESSAGE);
			p.Status = 1515563605;
			p.Add(1, currentUser).Add(5, target).Add(14, message)
                .Add(97, "0").Add(63, ";0").Add(64, "0").Add(1002, "1");
			p.WriteTo(s);
		}

		public override void Ping() {
			YmsgPacket p = new YmsgPacket((byte)YService.PING);
			p.Add(1, currentUser).Add(109, currentUser);
			p.WriteTo(s);
		}

		public override void Logout() {
			YmsgPacket p = new YmsgPacket((byte)YService.LOGOUT);
			p.Add(1, currentUser);
			p.WriteTo(s);

			// Contacts is set to null, so IsBuddy and the packet handlers need a new Login before
			// they can be used again.
			currentUser = null;
			currentRoom = null;
			_presence = YPresence.Offline;
            Contacts.Clear();
            Contacts = null;
            m_arrContacts = null;
			Close();
		}

		public YPresence ClientPresence 
		{
			get
			{
				return _presence;
			}
			set
			{
				YmsgPacket p = null;

				// Offline, Idle and Undefined can't be set here, and setting the current value
				// sends nothing. Away sends an away packet with the Busy status in field 10, and
				// any other accepted value sends a back packet with Available.
				if (_presence == value || value== YPresence.Undefined || value == YPresence.Offline || value == YPresence.Idle)	
				{
					return;
				}
				_presence = value;
				
				if(_presence == YPresence.Away)
				{
					p = new YmsgPacket((byte)YService.ISAWAY);
					p.Add(10, YStatus.Busy.ToString("D"));
				}
				else
				{
					p = new YmsgPacket((byte)YService.ISBACK);
					p.Add(10, YStatus.Available.ToString("D"));
				}
				if(p!=null)
				{
					p.WriteTo(s);
				}
			}
		}

		protected virtual void StartResponseThread() 
		{
			// Any earlier receive thread is aborted first, so only one thread reads packets at a
			// time.
			if(responseThread != null) {
				responseThread.Abort();
				responseThread = null;
			}

			responseThread = new Thread(new ThreadStart(Receive));
			// As a background thread, it does not keep the process running after the foreground
			// threads end.
			responseThread.IsBackground = true;
			responseThread.Start();
		}

		protected Stream GetStream() 
		{
			return s;
		}

		private void Close() 
		{
			if(responseThread != null && responseThread.IsAlive) {
				responseThread.Abort();
				responseThread = null;
			}
			if(s != null) {
				s.Close();
			}
			if(cn != null) {
				cn.Close();
			}
		}

		public override void AddBuddy(string username, string group) 
        {
			YmsgPacket p = new YmsgPacket((byte) YService.FRIENDADD);
			p.Status = 1515563605;
            // A null or empty group becomes "Friends"; RemoveBuddy uses the same default.
            if (group == null || group == "") group = "Friends";
			p.Add(1, currentUser).Add(7, username).Add(65, group)
                .Add(97, "0").Add(63, ";0").Add(64, "0").Add(1002, "1");
			p.WriteTo(s);
		}

        /// <summary>
        /// Looks through the list in order and compares names with an exact, case-sensitive match;
        /// index is -1 when no contact has the name.
        /// </summary>
        private bool GetContactIndex(string username, out int index)
        {
            for (int i = 0; i < Contacts.Count; i++)
            {
                Contact c = (Contact)Contacts[i];
                if (username == c.Name)
                {
                    index = i;
                    return true;
                }
            }

            index = -1;
            return false;
        }
        public bool IsBuddy(string username)
        {
            for (int i = 0; i < Contacts.Count; i++)
            {
                Contact c = (Contact)Contacts[i];
                if (username == c.Name)
                {
                    return true;
                }
            }

            return false;
        }
		public override void RemoveBuddy(string username, string group) 
        {
			YmsgPacket p = new YmsgPacket((byte) YService.FRIENDREMOVE);
			p.Status = 1515563605;
            if (group == null || group == "") group = "Friends";
            p.Add(1, currentUser).Add(7, username).Add(65, group)
                .Add(97, "0").Add(63, ";0").Add(64, "0").Add(1002, "1");
			p.WriteTo(s);
		}

		public override void RejectBuddy(string username) 
		{
			YmsgPacket p = new YmsgPacket((byte) YService.FRIENDREJ);
			p.Status = 1515563605;
            p.Add(1, currentUser).Add(7, username).Add(14, "Your request is denied.")
                .Add(97, "0").Add(63, ";0").Add(64, "0").Add(1002, "1");
			p.WriteTo(s);
		}

		/// <summary>
		/// One packet object is reused for every read. ProcessPacket and all the events it raises
		/// run on this background thread, not the Windows Forms UI thread. An exception thrown
		/// while handling a packet is reported and the loop goes on. An IOException is
		/// reported with the last service read. Any other exception is reported too. Either way
		/// the loop ends.
		/// </summary>
		private void Receive() 
		{
			YmsgPacket response = new YmsgPacket();
			try 
			{
				while(true) 
				{
					response.ReadFrom(s);
					try
					{
						ProcessPacket(response);
					}
					catch(Exception handlerExc)
					{
						// Abort and I/O exceptions are thrown again so the outer handlers end the
						// loop, instead of being reported for a single packet like other errors.
						if (handlerExc is ThreadAbortException || handlerExc is IOException) throw;
						OnError(new ChatEventArgs(response.Service.ToString(), handlerExc));
					}
				}
			} 
			catch(IOException e) 
			{
                OnError(new ChatEventArgs(response.Service.ToString(), e));
			}
			catch(Exception exc) 
			{
                // An abort from Close or StartResponseThread ends the loop without raising
                // OnError.
                if (!(exc is ThreadAbortException))
                {
                    OnError(new ChatEventArgs("0", exc));
                }
			}
		}
        public void WriteToLogFile(string strMessage)
        {
            // Each call opens, writes to and closes the file, so no file handle stays open between
            // calls.
            FileStream sSentLogFile = System.IO.File.Open("C:\\syralin-log.txt", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
            strMessage += "\r\n";
            byte[] bContentBytes = System.Text.Encoding.UTF8.GetBytes(strMessage);
            sSentLogFile.Write(bContentBytes, 0, bContentBytes.Length);
            sSentLogFile.Flush();
            sSentLogFile.Close();
        }
        /// <summary>
        /// A new name gets a Contact whose PresenceChange event is wired to OnPresenceChange. A
        /// name that is already listed keeps its entry and takes the new group.
        /// </summary>
        private void AddContactToList(string Name, YPresence Presence, string Group)
        {
            int index;
            if (!GetContactIndex(Name, out index))
            {
                Contact c = new Contact();
                c.PresenceChange += new ContactPresenceHandler(PresenceChangeEvent);
                c.Name = Name;
                c.Group = Group;
                c.Presence = Presence;
                Contacts.Add(c);
            }
            else
            {

                Contact c2 = (Contact)Contacts[index];
                c2.Group = Group;
                c2.Presence = c2.Presence;
                
            }
        }
		private void ProcessPacket(YmsgPacket response) 
		{
			if(response == null) 
			{
				return;
			}

			// Any service without a case here is passed whole to OnOther.
			switch( (YService)response.Service) 
			{
				case YService.LOGOFF:
					HandleLogOff(response);
					break;
				case YService.LOGON:
					HandleLogon(response);
					break;
                case YService.NEWMAIL:
                    HandleNewMail(response);
                    break;
				case YService.MESSAGE:
					HandleMessage(response);
					break;
                case YService.FRIENDREMOVE:
                    HandleRemoveBuddy(response);
                    break;
                case YService.NEWCONTACT:
                    HandleNewContact(response);
                    break;
                case YService.FRIENDADD:
                    HandleAddBuddy(response);
                    break;
				case YService.ISAWAY:
					HandlePresenceUpdate(response);
					break;
				case YService.ISBACK:
					HandlePresenceUpdate(response);
					break;
				default:
					OnOther(new ChatEventArgs(null, response));
					break;
			}
		}
		private void HandleLogon(YmsgPacket response) 
        {
            
			string contact = null;
            string[] arrayUsers = null;
			char[] comma = {','};
            int i;
            int j = 0;
			// Field 7 holds comma-separated names and field 10 holds comma-separated statuses in
			// the same positions. Only contacts that are Offline change: status 0 makes them
			// Online and any other status makes them Away. For "a,b" with "0,1", a becomes Online
			// and b becomes Away. A status that is not a number makes Convert throw, and Receive
			// reports it.
			contact = response[7];
            string statuses = response[10];
            string[] arrStatuses = statuses != null ? statuses.Split(comma) : new string[0];
           
			if (contact != null)
            {
                if (contact != currentUser)
                    arrayUsers = contact.Split(comma);
                if (arrayUsers == null)
                    return;
                for (i = 0; i < Contacts.Count; i++)
                {

                    Contact c = (Contact)Contacts[i];
                    j= 0;
                   
                    while (j < arrayUsers.Length)
                    {
                        if (c.Name == arrayUsers[j] && c.Presence == YPresence.Offline && j < arrStatuses.Length)
                        {
                            
                            if ((int)Convert.ToInt32(arrStatuses[j]) == 0)
                            {
                                c.Presence = YPresence.Online;
                            }
                            else
                            {
                                c.Presence = YPresence.Away;
                            }
                        }
                        j++;
                    }
                   
                }
            }
		}

        private void HandleLogOff(YmsgPacket response)
        {
            string contact = null;
            string[] arrayUsers = null;
            char[] comma = { ',' };
            int i;
            int j = 0;
            contact = response[7];

            // A logon or logoff whose field 7 is exactly the current user is ignored. Otherwise
            // each listed name that matches a contact becomes Offline.
            if (contact != null && contact != currentUser)
                arrayUsers = contact.Split(comma);
            if (arrayUsers == null)
                return;
            for (i = 0; i < Contacts.Count; i++)
            {

                Contact c = (Contact)Contacts[i];
                j = 0;
                while (j < arrayUsers.Length)
                {
                    if (c.Name == arrayUsers[j] && c.Presence != YPresence.Offline)
                    {
                        c.Presence = YPresence.Offline;
                    }
                    j++;
                }

            }
        }
        private void HandleNewMail(YmsgPacket response)
        {
            string strNewMessageCount = null;
            // Field 9 is passed on as text and may be null.
            strNewMessageCount = response[9];
            OnNewMailReceived(new ChatEventArgs("New Email", strNewMessageCount));
        }
		private void HandleMessage(YmsgPacket response) 
		{
			string sender = null;

			// The packet is dropped unless it has both a sender in field 4 and text in field 14,
			// and the text goes through RemoveTags before OnPrivateMessage.
			sender = response[4];
			if(sender == null) 
			{
				return;
			}
			
			if(response[14] == null) 
			{
				return;
			}

			string message = RemoveTags(response[14]);

			OnPrivateMessage(new ChatEventArgs(sender, message));
		}
        private void HandleNewContact(YmsgPacket response)
        {
            string contact = null;
            contact = response[7];
            string strFrom = response[1];
            string strName = response[3];
            string strMessage = response[14];
            // When field 7 has a name and field 8 is "1", the contact is added with an empty
            // group, Online when field 10 is 0 and Away otherwise; a name already listed only has
            // its group set to empty. Otherwise, if fields 1 and 3 are both present, a friend
            // request is raised with field 3 and the text in field 14.
            if (contact != null && response[8] == "1")
            {
                int nStatus = System.Convert.ToInt32( response[10]);
                if (nStatus == 0)
                {
                    AddContactToList(contact, YPresence.Online, String.Empty);
                }
                else
                {
                    AddContactToList(contact, YPresence.Away, String.Empty);
                }
            }
            else if(strFrom != null && strName != null)
            {
                OnFriendRequest(new ChatEventArgs(strName, strMessage));
            }
        }

        private void HandleAddBuddy(YmsgPacket response)
        {
            string contact = null;
            contact = response[7];
            if (contact == null)
                return;
            else if (response[66] == "0")
            {
                OnAddBuddyConfirm(new ChatEventArgs(contact, "Y"));
                AddContactToList(contact, YPresence.Offline, response[65]);
            }
            else
            {
                OnAddBuddyConfirm(new ChatEventArgs(contact, "N"));
            }
        }

        private void HandleRemoveBuddy(YmsgPacket response)
        {
            string contact = null;
            contact = response[7];
            if (contact == null)
                return;
            else if (response[66] == "0")
            {
                OnRemoveBuddyConfirm(new ChatEventArgs(contact, "Y"));
            }
            else
            {
                OnRemoveBuddyConfirm(new ChatEventArgs(contact, "N"));
                return;
            }

            foreach (Contact c in Contacts)
            {
                if (c.Name == contact)
                {
                    Contacts.Remove(c);
                    break;
                }
            }
        }
		private void HandlePresenceUpdate(YmsgPacket response) 
		{
			string contact = null;

			contact = response[7];
            // Field 10 is converted before the null checks, so a missing status counts as 0 and a
            // status that is not a number throws.
            int nStatus = System.Convert.ToInt32(response[10]);
            if (contact == null)
            {
                return;
            }

            if (contact == currentUser)
            {
                return;
            }
            // Each contact with the matching name becomes Online for status 0 and Away for any
            // other status, whatever its current presence.
            for (int i = 0; i < Contacts.Count; i++)
            {
                Contact c = (Contact)Contacts[i];
                if (c.Name == contact && nStatus == 0)// Available
                {
                    c.Presence = YPresence.Online;
                }
                else if (c.Name == contact && nStatus != 0)//busy
                {
                    c.Presence = YPresence.Away;
                }
            }
		}

       
	}
}
