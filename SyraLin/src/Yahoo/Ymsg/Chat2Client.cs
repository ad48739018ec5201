/*
 * Logs in to a chat server by sending one authentication packet that carries a cookie from
 * LoginCookie, instead of the challenge exchange YmsgClient.Login uses, and then starts the
 * inherited receive thread. Instant messages and room changes are written to the stream that Login
 * opens, so Login must run before them.
 */
namespace Yahoo.Ymsg {
	using System;
	using System.Net.Sockets;
	using System.Configuration;

	public class Chat2Client : YmsgClient {
		public Chat2Client() {

		}

		///<summary>
		/// Login and only join a Yahoo chat server
		/// username = user name to log in as
		/// password = user password
		/// returns auth cookie
		///</summary>
		public override string Login(string username, string password) {
			currentUser = username;

			string cookie = (new LoginCookie(username, password)).ToString();

			// Server and port come from the application settings, with built-in defaults when a
			// key is missing; a port that is not an integer makes Int32.Parse throw before any
			// connection is made.
			string server = ConfigurationSettings.AppSettings["chatServer"];
			if(server == null) {
				server = "dcs.chat.yahoo.com";
			}
			string port = ConfigurationSettings.AppSettings["chatPort"];
			if(port == null) {
				port = "5050";
			}

			cn = new TcpClient(server, Int32.Parse(port));
			s = cn.GetStream();

			YmsgPacket authReq = new YmsgPacket((byte)YService.AUTH);
			authReq.Status = 1515563606;
			authReq.Add(0, username).Add(1, username)
				.Add(6, cookie).Add(2, username);
			authReq.WriteTo(s);

			// The request packet is reused to read the reply, and a status of -1 closes the stream
			// and the socket before the exception is thrown.
			authReq.ReadFrom(s);
			if(authReq.Status == -1) {
				s.Close();
				cn.Close();
				throw new ApplicationException("Login failed");
			}

			StartResponseThread();
            return cookie;
		}

		public override void SendInstantMessage(string message, string target) {
			YmsgPacket p = new YmsgPacket((byte)YService.CHATMSG);
			p.Status = 33;
			p.Add(0, currentUser).Add(5, target).Add(14, message);
			p.WriteTo(s);
		}

        /// <summary>
        /// Unlike the inherited JoinRoom, only the conference logon packet is sent, and justEntered
        /// is left as it is.
        /// </summary>
        public virtual void ChangeRoom(string roomName)
        {
            if (currentUser == null)
            {
                throw new ApplicationException("No current user");
            }
            currentRoom = roomName;

            YmsgPacket q = new YmsgPacket((byte)YService.CONFLOGON);
            q.Add(1, currentUser).Add(104, currentRoom).Add(129, "0").Add(62, "2");
            q.WriteTo(s);
           
        }
		
	}
}
