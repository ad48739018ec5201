/*
 * Menu handlers on the main form that connect to, disconnect from and set presence on each chat
 * network (MSN, Yahoo, AIM, ICQ, Skype, Jabber and Google Talk), plus the context-menu actions for
 * the buddy selected in treeItems. Connect handlers create the network's client object only while
 * its field is null, attach its events through the matching Load*Hooks call, then log in and
 * switch the menu items to the connected state. Disconnect handlers undo this: log out or close,
 * detach hooks, clear that network's tree items, null the client field so the next connect builds
 * a fresh one, reset the menus and report the medium offline through ChangeMediumStatus. Buddy
 * handlers cast the selected node's Key to Buddy and choose what to do from its im_client value.
 * Many handlers catch and discard every exception, so failures leave no trace in the UI.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Web;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using SyraLin.ClientAPI;
using SyraLin.Objects;
using SyraLin.Objects.Chat_Logger;
using CSAPIOBJRef.APIObjects;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.FileTree;


using System.Xml.Serialization;
using System.Runtime.Remoting;
using System.Resources;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using System.Web.Services.Protocols;
using System.CodeDom;
using System.CodeDom.Compiler;


using RapidSpell;

using agsXMPP;
using DevComponents.DotNetBar;
using DevComponents.Editors;


namespace SyraLin
{
	public partial class frmMainhWnd: DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Suspends and then resumes layout of treeItems and repaints it; any exception is
		/// swallowed.
		/// </summary>
		private void ClearSyraLinTreeItems()
		{
			try
			{
				treeItems.SuspendLayout();
				treeItems.ResumeLayout();
				treeItems.Refresh();
			}
			catch
			{

			}
		}

		/// <summary>
		/// Empty body, so calling it changes nothing.
		/// </summary>
		private void ClearSyraLinSTATMenuItems()
		{
		}

		private void mnuSyraLinNotAvailable_Click( object sender, EventArgs e )
		{
			// A call from a worker thread re-runs this same handler on the UI thread through
			// Invoke, which blocks until it finishes; the return stops the worker-thread call from
			// also running ChangePresence.
			if ( InvokeRequired == true )
			{
				mnuSyraLinNotAvailable_Click_BG objDelegate = new mnuSyraLinNotAvailable_Click_BG( this.mnuSyraLinNotAvailable_Click );
				this.Invoke( objDelegate, new object[] { sender, e } );
				return;
			}

			ChangePresence( CSAPIOBJRef.UserPresence.NotAvailable );
		}
			
		private void mnuSyraLinAvailable_Click(object sender, EventArgs e)
		{
			// Same marshalling as the Not Available handler, so ChangePresence only ever runs on
			// the UI thread.
			if ( InvokeRequired == true )
			{
				mnuSyraLinAvailable_Click_BG objDelegate = new mnuSyraLinAvailable_Click_BG( this.mnuSyraLinAvailable_Click );
				this.Invoke( objDelegate, new object[] { sender, e} );
				return;
			}
			
			ChangePresence(CSAPIOBJRef.UserPresence.Available);
		}
			
		private void mnuSyraLinAwayToWeb_Click(object sender, EventArgs e)
		{
			if ( InvokeRequired == true )
			{
				// Marshals to the UI thread before ChangePresence, like the other SyraLin
				// presence handlers.
				mnuSyraLinAwayToWeb_Click_BG objDelegate = new mnuSyraLinAwayToWeb_Click_BG( this.mnuSyraLinAwayToWeb_Click );
				this.Invoke( objDelegate, new object[] { sender, e } );
				return;
			}

			ChangePresence(CSAPIOBJRef.UserPresence.AwayToWeb);
		}

		private void mnuSampleMovingGraph_Click( object sender, EventArgs e )
		{
			try
			{
				// Starts StatGraph.exe from the application folder with the sample data file path
				// as its argument; if the program is missing or fails to start, nothing is shown.
				string sPath = Application.StartupPath + "\\StatGraph.exe";
				System.Diagnostics.Process.Start(sPath, "\"" + Application.StartupPath + "\\MovingGraph_Sample.txt");
			}
			catch
			{ }
		}
			
		private void mnuSyraLinAddContact_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the add-contact dialog modally, passing this form so the dialog can call
				// back into it.
				frmAddContact objAddContact = new frmAddContact( this );
				objAddContact.ShowDialog();
			}
			catch { }
		}

		private void mnuMSNConnect_Click(object sender, EventArgs e)
		{
			// Both MSN credentials must be non-empty; otherwise the click does nothing at all.
			if ( Settings.strMSNUsername.Length > 0 && Settings.strMSNPassword.Length > 0 )
			{
				// The messenger and its event hooks are created once per connection cycle;
				// disconnect sets the field back to null, so hooks are loaded again on the next
				// connect rather than stacked.
				if ( messenger == null )
				{
					messenger = new XihSolutions.DotMSN.Messenger();
					LoadMsnHooks();
				}
				try
				{	
					// An open session is dropped first, so Connect always starts with the
					// credentials currently in Settings.
					if ( messenger.Connected )
						messenger.Disconnect();
					if ( Settings.strMSNUsername != "" && Settings.strMSNPassword != "" )
					{
						// Only an email-shaped account name is used; any other value skips
						// connecting and leaves the menus and medium status in the disconnected
						// state.
						if ( Globals.IsEmail( Settings.strMSNUsername ) )
						{
							messenger.Credentials.Account = Settings.strMSNUsername;
							messenger.Credentials.Password = Settings.strMSNPassword;
							
							messenger.Connect();

							// Menus, bMSNConnected and the online status are set right after
							// Connect returns; nothing here waits for sign-in to complete.
							mnuMSNConnect.Enabled = false;
							mnuMSNDisconnect.Enabled = true;
							mnuMSNSetStatus.Enabled = true;
							mnuMSNAddContact.Enabled = true;
							bMSNConnected = true;

							ChangeMediumStatus( TreeItem.Item_Type.MSNUser, Medium_Status.Online );
						}
						else
						{
							mnuMSNConnect.Enabled = true;
							mnuMSNDisconnect.Enabled = false;
							mnuMSNAddContact.Enabled = false;
							mnuMSNSetStatus.Enabled = true;
							bMSNConnected = false;

							ChangeMediumStatus( TreeItem.Item_Type.MSNUser, Medium_Status.Offline );
						}
					}
				}
				catch( Exception )
				{
					// Any failure during disconnect or connect resets the same disconnected state
					// as the non-email branch.
					mnuMSNConnect.Enabled = true;
					mnuMSNDisconnect.Enabled = false;
					mnuMSNAddContact.Enabled = false;
					mnuMSNSetStatus.Enabled = true;
					bMSNConnected = false;

					ChangeMediumStatus( TreeItem.Item_Type.MSNUser, Medium_Status.Offline );
				}
			}
		}

		private void mnuMSNDisconnect_Click(object sender, EventArgs e)
		{
			// Teardown order: flag cleared, session dropped, MSN tree items cleared, hooks
			// removed, then the messenger discarded so the next connect creates a new one.
			bMSNConnected = false;
			if ( messenger.Connected ) messenger.Disconnect();
			ClearMSNTreeItems();

			UnloadMsnHooks();
			messenger = null;

			mnuMSNConnect.Enabled = true;
			mnuMSNDisconnect.Enabled = false;
			mnuMSNAddContact.Enabled = false;
			mnuMSNSetStatus.Enabled = false;

			ChangeMediumStatus( TreeItem.Item_Type.MSNUser, Medium_Status.Offline );
		}

		private void mnuMSNAvailable_Click(object sender, EventArgs e)
		{
			// Acts only on a live connection; otherwise the menu checks and Settings stay as they
			// were.
			if ( messenger != null && messenger.Connected )
			{
				try
				{
					messenger.Owner.Status = XihSolutions.DotMSN.PresenceStatus.Online;

					// The checks and the saved away flag follow the status assignment, so if
					// setting the status throws they keep their old values.
					mnuMSNAvailable.Checked = true;
					mnuMSNAway.Checked = false;
					Settings.boolMSNAway = false;
				 }
				catch { }
			}
		}

		private void mnuMSNAway_Click(object sender, EventArgs e)
		{
			if ( messenger != null && messenger.Connected )
			{
				try
				{
					// Mirror of the Available handler: status Away, Away item checked,
					// Settings.boolMSNAway recorded as true.
					messenger.Owner.Status = XihSolutions.DotMSN.PresenceStatus.Away;

					mnuMSNAvailable.Checked = false;
					mnuMSNAway.Checked = true;
					Settings.boolMSNAway = true;
				}
				catch { }
			}
		}

		private void mnuMSNAddContact_Click(object sender, EventArgs e)
		{
			// Same dialog as the other add-contact items, but without a try, so an exception here
			// reaches the caller.
			frmAddContact objAddContact = new frmAddContact(this);
			objAddContact.ShowDialog();
		}

		private void mnuYahooConnect_Click(object sender, EventArgs e)
		{
			if ( Settings.strYahooUsername.Length > 0 && Settings.strYahooPassword.Length > 0 )
			{
				try
				{
					// The Yahoo client and its hooks are created only while the field is null,
					// then login is followed by joining the room named "Yahoo".
					if ( yahoo == null )
					{
						yahoo = new Yahoo.Ymsg.YmsgClient();
						LoadYahooHooks();
					}
					yahoo.Login( Settings.strYahooUsername, Settings.strYahooPassword );
					yahoo.JoinRoom( "Yahoo" );

					mnuYahooConnect.Enabled = false;
					mnuYahooDisconnect.Enabled = true;
					mnuYahooAddContact.Enabled = true;
					mnuYahooSetStatus.Enabled = true;

					// A successful login clears bYahooReconnecting; the failure path below sets it
					// to true.
					bYahooReconnecting = false;

					ChangeMediumStatus( TreeItem.Item_Type.YahooUser, Medium_Status.Online );
				}
				catch (Exception)
				{
					mnuYahooConnect.Enabled = true;
					mnuYahooDisconnect.Enabled = false;
					// On failure the hooks are removed and the client discarded, so the next click
					// rebuilds both.
					UnloadYahooHooks();
					yahoo = null;
					bYahooReconnecting = true;
					mnuYahooSetStatus.Enabled = false;

					ChangeMediumStatus( TreeItem.Item_Type.YahooUser, Medium_Status.Offline );
				}
			}
		}

		private void mnuYahooDisconnect_Click(object sender, EventArgs e)
		{
			try
			{
				// Logout errors are ignored so the rest of the teardown still runs.
				yahoo.Logout();
			}
			catch { }

			UnloadYahooHooks();

			// bYahooDisconnecting is set before the tree items are cleared and is not reset
			// anywhere in these handlers.
			bYahooDisconnecting = true;
			ClearYahooTreeItems();

			mnuYahooConnect.Enabled = true;
			mnuYahooDisconnect.Enabled = false;
			mnuYahooAddContact.Enabled = false;

			yahoo = null;

			mnuYahooSetStatus.Enabled = false;

			ChangeMediumStatus( TreeItem.Item_Type.YahooUser, Medium_Status.Offline );
		}

		private void mnuYahooAddContact_Click(object sender, EventArgs e)
		{
			frmAddContact objAddContact = new frmAddContact(this);
			objAddContact.ShowDialog();
		}

		private void mnuYahooAvailable_Click(object sender, EventArgs e)
		{
			try
			{
				// isYahooConnected gates the change; the menu checks and Settings.boolYahooAway
				// are updated before the presence is sent to the client.
				if ( isYahooConnected() )
				{
					mnuYahooAway.Checked = false;
					mnuYahooAvailable.Checked = true;
					Settings.boolYahooAway = false;

					if ( yahoo != null ) yahoo.ClientPresence = Yahoo.YPresence.Online;
				}
			}
			catch (Exception err)
			{
				err.ToString();
			}
		}

		private void mnuYahooAway_Click(object sender, EventArgs e)
		{
			// Mirror of Yahoo Available, setting Away; unlike that handler it has no try.
			if ( isYahooConnected() )
			{
				mnuYahooAway.Checked = true;
				mnuYahooAvailable.Checked = false;
				Settings.boolYahooAway = true;

				if ( yahoo != null ) yahoo.ClientPresence = Yahoo.YPresence.Away;
			}
		}

		private void mnuAIMConnect_Click(object sender, EventArgs e)
		{
			try
			{
				// AIM connect only creates, hooks and logs in; unlike MSN and Yahoo it changes no
				// menu items, connection flag or medium status here.
				if ( Settings.strAIMUsername.Length > 0 && Settings.strAIMPassword.Length > 0 )
				{
					if ( AIMClient == null )
					{
						AIMClient = new AIM.OscarChatClient();
						LoadAIMHooks();
					}
					AIMClient.Login( Settings.strAIMUsername, Settings.strAIMPassword );
				}
			}
			catch { }
		}

		private void mnuAIMDisconnect_Click(object sender, EventArgs e)
		{
			try
			{
				// Logout runs only if a client exists, but hooks are unloaded and menus reset
				// either way.
				if ( AIMClient != null )
					AIMClient.Logout();
				UnloadAIMHooks();
				AIMClient = null;

				mnuAIMConnect.Enabled = true;
				mnuAIMDisconnect.Enabled = false;
				mnuAIMAddContact.Enabled = false;

				bAIMConnected = false;

				ChangeMediumStatus( TreeItem.Item_Type.AIMUser, Medium_Status.Offline );
				ClearAIMTreeItems();
				mnuAIMSetStatus.Enabled = false;
			}
			catch { }
		}

		private void mnuAIMAddContact_Click(object sender, EventArgs e)
		{
			frmAddContact objAddContact = new frmAddContact(this);
			objAddContact.ShowDialog();
		}

		private void mnuAIMAvailable_Click(object sender, EventArgs e)
		{
			// Needs both a client object and isAIMConnected to be true before changing presence.
			if  ( AIMClient != null && isAIMConnected() )
			{
				AIMClient.Presence = AIM.OscarPresence.Online;
				mnuAIMAvailable.Checked = true;
				mnuAIMNotAvailable.Checked = false;
			}
		}

		private void mnuAIMNotAvailable_Click(object sender, EventArgs e)
		{
			if  ( AIMClient != null && isAIMConnected() )
			{
				// Going away also sets a fixed away message on the client before the checks are
				// flipped.
				AIMClient.Presence = AIM.OscarPresence.Away;
				AIMClient.AwayMessage = "I am currently away";
				mnuAIMAvailable.Checked = false;
				mnuAIMNotAvailable.Checked = true;
			}
		}

		private void mnuICQConnect_Click(object sender, EventArgs e)
		{
			try
			{
				if ( Settings.strICQUsername.Length > 0 && Settings.strICQPassword.Length > 0 )
				{
					if ( ICQClient == null )
					{
						// ICQ uses the same OscarChatClient type as AIM, with its own field,
						// credentials and hooks.
						ICQClient = new AIM.OscarChatClient();
						LoadICQHooks();
					}
					ICQClient.Login( Settings.strICQUsername, Settings.strICQPassword );
				}
			}
			catch { }

		}

		private void mnuICQDisconnect_Click(object sender, EventArgs e)
		{
			try
			{
				// Same teardown as AIM: logout if present, unhook, discard client, reset menus and
				// flag, report offline and clear ICQ tree items.
				if ( ICQClient != null )
					ICQClient.Logout();
				
				UnloadICQHooks();
				ICQClient = null;

				mnuICQSetStatus.Enabled = false;
				mnuICQConnect.Enabled = true;
				mnuICQDisconnect.Enabled = false;
				mnuICQAddContact.Enabled = false;
				bICQConnected = false;

				ChangeMediumStatus( TreeItem.Item_Type.ICQUser, Medium_Status.Offline );		
				ClearICQTreeItems();
			}
			catch { }
		}

		private void mnuICQAddContact_Click(object sender, EventArgs e)
		{
			frmAddContact objAddContact = new frmAddContact(this);
			objAddContact.ShowDialog();
		}

		private void mnuICQAvailable_Click(object sender, EventArgs e)
		{
			// Same gating as the AIM presence handlers, applied to the ICQ client.
			if  ( ICQClient != null && isICQConnected() )
			{
				ICQClient.Presence = AIM.OscarPresence.Online;
				mnuICQAvailable.Checked = true;
				mnuICQNotAvailable.Checked = false;
			}
		}

		private void mnuICQNotAvailable_Click(object sender, EventArgs e)
		{
			if  ( ICQClient != null && isICQConnected() )
			{
				// Away sets the same fixed away message used for AIM.
				ICQClient.Presence = AIM.OscarPresence.Away;
				ICQClient.AwayMessage = "I am currently away";
				mnuICQAvailable.Checked = false;
				mnuICQNotAvailable.Checked = true;
			}

		}
		
		private void mnuSkypeConnect_Click(object sender, EventArgs e)
		{
			try
			{
				// The Skype credentials only gate the attempt; the shown code does not pass them
				// to the Skype object.
				if ( Settings.strSkypeUsername.Length > 0 && Settings.strSkypePassword.Length > 0 )
				{
					if ( m_objSkype == null )
					{
						try
						{
							// If the COM object cannot be created the error is logged and the
							// handler returns before hooks load, leaving m_objSkype null so a
							// later click tries again.
							m_objSkype = new SKYPEAPILib.AccessClass();
						}
						catch ( Exception skype_err )
						{
							EventLogging.WriteEvent( "mnuSkypeConnect_Click", skype_err );
							return;
						}							
						LoadSkypeHooks();
					}
					// Menus and the online status are set right after Connect returns, without the
					// try/catch that guards creation.
					m_objSkype.Connect();
						
					mnuSkypeConnect.Enabled = false;
					mnuSkypeDisconnect.Enabled = true;
					mnuSkypeSetStatus.Enabled = true;

					ChangeMediumStatus( TreeItem.Item_Type.SkypeUser, Medium_Status.Online );
				}
			}
			catch {}
		}

		private void mnuSkypeDisconnect_Click(object sender, EventArgs e)
		{
			// The Skype tree items are cleared before the hooks are removed and the access object
			// released.
			ClearSkypeTreeItems();

			try
			{
				UnloadSkypeHooks();
				m_objSkype = null;
			}
			catch ( Exception )
			{ }

			mnuSkypeConnect.Enabled = true;
			mnuSkypeDisconnect.Enabled = false;
			mnuSkypeSetStatus.Enabled = false;

			ChangeMediumStatus( TreeItem.Item_Type.SkypeUser, Medium_Status.Offline );
		}

		private void mnuSkypeNotAvailable_Click(object sender, EventArgs e)
		{
			// Only the menu checks and Settings.boolSkypeAway change; these lines send no presence
			// to Skype.
			mnuSkypeAvailable.Checked = false;
			mnuSkypeNotAvailable.Checked = true;
			Settings.boolSkypeAway = true;
		}

		private void mnuSkypeAvailable_Click(object sender, EventArgs e)
		{
			mnuSkypeAvailable.Checked = true;
			mnuSkypeNotAvailable.Checked = false;
			Settings.boolSkypeAway = false;
		}

		private void mnuJabberConnect_Click(object sender, EventArgs e)
		{
			if ( Settings.strJabberUsername.Length > 0 && Settings.strJabberPassword.Length > 0 )
			{
				// The Jabber connection is built only while the field is null; its account and
				// server values are reassigned from Settings on every connect.
				if ( jabber == null )
				{
					jabber = new agsXMPP.XmppClientConnection( true );
					LoadJabberHooks();
				}
				jabber.Username = Settings.strJabberUsername;
				jabber.Password = Settings.strJabberPassword;
				jabber.ConnectServer = Settings._jabber_connect_server;
				jabber.Resource = @"Jabber Messenger Desktop";
				jabber.Server = Settings._jabber_server;
				jabber.Port = Settings._jabber_port;
				
				// Open has no try here, so a failure propagates; the menus and bJabberConnected
				// are set without waiting for the login to finish.
				jabber.Open();

				mnuJabberConnect.Enabled = false;
				mnuJabberDisconnect.Enabled = true;
				mnuJabberSetStatus.Enabled = true;
				addRemoveJabberContact.Enabled = true;
			
				bJabberConnected = true;
			}
		}

		private void mnuJabberDisconnect_Click(object sender, EventArgs e)
		{
			// Subscribers of the remove-buddies event run first, before the tree is cleared and
			// the hooks detached.
			if ( _remove_buddies_jabber_event != null )
				_remove_buddies_jabber_event();
			
			ClearJabberTreeItems_BG();

			UnloadJabberHooks();

			mnuJabberConnect.Enabled = true;
			mnuJabberDisconnect.Enabled = false;
			mnuJabberSetStatus.Enabled = false;
			addRemoveJabberContact.Enabled = false;
			bJabberConnected = false;

			// The stream is closed too, so contacts see the account go offline. The field is
			// cleared first, so the close event finds no connection to act on.
			XmppClientConnection closing = jabber;
			jabber = null;
			try { if (closing != null) closing.Close(); } catch { }

			ChangeMediumStatus( TreeItem.Item_Type.JabberUser, Medium_Status.Offline );
		}

		private void mnuJabberNotAvailable_Click(object sender, EventArgs e)
		{
			// Only the menu checks and Settings.boolJabberAway change; no presence stanza is sent
			// from here.
			mnuJabberAvailable.Checked = false;
			mnuJabberNotAvailable.Checked = true;
			Settings.boolJabberAway = true;
		}

		private void mnuJabberAvailable_Click(object sender, EventArgs e)
		{
			mnuJabberAvailable.Checked = true;
			mnuJabberNotAvailable.Checked = false;
			Settings.boolJabberAway = false;
		}
		
		private void addRemoveJabberContact_Click(object sender, EventArgs e)
		{
			frmAddContact objAddContact = new frmAddContact( this );
			objAddContact.ShowDialog();
			
			// m_nStatus 1 ends the handler with nothing more to do; 2 removes the user name
			// entered in the dialog from the Jabber list; any other value does nothing.
			if ( objAddContact.m_nStatus == 1 )
			{
				return;
			}
			else if ( objAddContact.m_nStatus == 2 )
				RemoveJabberUserFromList_BG( objAddContact.m_strUserName );
		}

		private void mnuGoogleConnect_Click(object sender, EventArgs e)
		{
			try
			{
				if ( Settings.strGoogleUsername.Length > 0 && Settings.strGooglePassword.Length > 0 )
				{
					if ( gmail == null )
					{
						gmail = new agsXMPP.XmppClientConnection( true );
						LoadGoogleHooks();
					}

					// An account name without a domain gets "@" plus Settings._google_server
					// appended, so "alice" becomes alice@ followed by that server; an email-shaped
					// name is used as is, and the Jid is then split into user and server.
					Jid jidLogin = null;
					if ( Globals.IsEmail( Settings.strGoogleUsername ) )
						jidLogin = new Jid( Settings.strGoogleUsername );
					else
					{
						jidLogin = new Jid( Settings.strGoogleUsername + "@" + Settings._google_server );
					}

					gmail.Username = jidLogin.User;
					gmail.Server = jidLogin.Server;
					gmail.Password = Settings.strGooglePassword;
					// The connect host is resolved automatically from the account's domain instead
					// of a ConnectServer from Settings as the Jabber handler uses.
					gmail.AutoResolveConnectServer = true;
					
					gmail.Open();
					jidLogin = null;

					mnuGoogleConnect.Enabled = false;
					mnuGoogleDisconnect.Enabled = true;
					mnuGoogleSetStatus.Enabled = true;
					bGoogleConnected = true;
					addRemoveGoogleContact.Enabled = true;
				}
			}
			catch (Exception err)
			{
				err.ToString();
			}
		}

		private void mnuGoogleDisconnect_Click(object sender, EventArgs e)
		{
			// Remove-buddies subscribers run first; close errors are ignored so unhooking,
			// clearing and the menu reset still happen.
			if ( _remove_buddies_google_event != null )
				_remove_buddies_google_event();

			try
			{
				gmail.Close();
			}
			catch { }

			UnloadGoogleHooks();

			ClearGoogleTreeItems_BG();
			
			mnuGoogleConnect.Enabled = true;
			mnuGoogleDisconnect.Enabled = false;
			mnuGoogleSetStatus.Enabled = false;
			addRemoveGoogleContact.Enabled = false;
			bGoogleConnected = false;
			
			gmail = null;

			ChangeMediumStatus( TreeItem.Item_Type.GoogleUser, Medium_Status.Offline );
		}

		private void mnuGoogleNotAvailable_Click(object sender, EventArgs e)
		{
			mnuGoogleAvailable.Checked = false;
			mnuGoogleNotAvailable.Checked = true;
			Settings.boolGoogleAway = true;
		}
		
		private void mnuGoogleAvailable_Click(object sender, EventArgs e)
		{
			mnuGoogleAvailable.Checked = true;
			mnuGoogleNotAvailable.Checked = false;
			Settings.boolGoogleAway = false;
		}

		private void addRemoveGoogleContact_Click(object sender, EventArgs e)
		{
			frmAddContact objAddContact = new frmAddContact( this );
			objAddContact.ShowDialog();
			
			if ( objAddContact.m_nStatus == 1 )
			{
				return;
			}
			else if ( objAddContact.m_nStatus == 2 )
				RemoveGoogleUserFromList_BG( objAddContact.m_strUserName );
		}
		
		private void mnuBuddyCall_Click(object sender, EventArgs e)
		{
			// Nothing happens without a selected node or without a contact object on its Buddy,
			// even for the phone-number path.
			Node node = treeItems.SelectedNode;

			if ( node == null )
				return;
			
			if ( node.Key != null )
			{
				try
				{
					if ( ((Buddy)node.Key).contact_object != null )
					{
						// Skype contacts are called by the handle stored as their contact object;
						// all other media fall back to the stored phone number through Skype.
						if (((Buddy)node.Key).im_client == Buddy.Medium.SkypeUser)
						{
							string strSkypeHandle = (string)((Buddy)node.Key).contact_object;

							if (strSkypeHandle != null)
							{
								try
								{
									m_objSkypeCall = m_objSkype.PlaceCall(strSkypeHandle);
								}
								catch { }
							}
						}
						else if ( ((Buddy)node.Key).phone_number != null )
						{
							// A number without a leading plus gets one prepended, so "15551234567"
							// is dialled as "+15551234567"; numbers already starting with "+" go
							// unchanged.
							if ( ! ((Buddy)node.Key).phone_number.StartsWith( "+" ) )
							{
								try
								{
									m_objSkypeCall = m_objSkype.PlaceCall( "+" + ((Buddy)node.Key).phone_number );
								}
								catch { }
							}
							else
							{
								if ( ((Buddy)node.Key).phone_number != null )
								{
									try
									{
										m_objSkypeCall = m_objSkype.PlaceCall( ((Buddy)node.Key).phone_number );
									}
									catch { }
								}
							}
						}
					}
				}
				catch ( Exception err )
				{
					err.ToString();
				}
			}
		}

		private void mnuBuddySendInstantMessage_Click(object sender, EventArgs e)
		{
			Node node = treeItems.SelectedNode;

			if ( node == null )
				return;

			try
			{
				// A buddy without a contact object is ignored; media not listed in the switch,
				// such as Skype and SyraLin B2B, fall through with no action.
				if ( ((Buddy)node.Key).contact_object == null )
					return;

				switch ( ((Buddy)node.Key).im_client )
				{
					case Buddy.Medium.MSNUser:
					{
						HandleMSN_TreeItems( node );
						break;
					}
					case Buddy.Medium.JabberUser:
					{
						HandleJabber_TreeItems( node );
						break;
					}
					case Buddy.Medium.AIMUser:
					{
						HandleAIM_TreeItems( node );
						break;
					}
					case Buddy.Medium.GoogleUser:
					{
						HandleGoogle_TreeItems( node );
						break;
					}
					case Buddy.Medium.YahooUser:
					{
						HandleYahoo_TreeItems( node );
						break;
					}
					case Buddy.Medium.ICQUser:
					{
						HandleICQ_TreeItems( node );
						break;
					}
				}
			}
			catch ( Exception err )
			{
				err.ToString();
			}
		}

		private void mnuBuddyBlock_Click(object sender, EventArgs e)
		{
			try
			{
				Node node = treeItems.SelectedNode;
	
				if ( node == null )
					return;
				
				// SyraLin B2B operators cannot be blocked from this menu.
				if ( ((Buddy)node.Key).im_client == Buddy.Medium.SyraLinB2BUser )
					return;

				if ( node.Key != null )
				{
					MessageBoxEx.EnableGlass = false;
					if ( MessageBoxEx.Show("Are you sure you want to block this buddy?", "Block buddy?", MessageBoxButtons.YesNo) == DialogResult.Yes )
						BlockBuddy( (Buddy)node.Key );
				}
			}
			catch { }
		}

		private void mnuBuddyDelete_Click(object sender, EventArgs e)
		{
			try
			{
				Node node = treeItems.SelectedNode;
				
				if ( node == null )
					return;
				
				if ( node.Key != null )
				{
					// Both branches call RemoveBuddy; only the wording differs, with non-B2B
					// contacts warned that removal applies only while their IM client is not
					// connected.
					if ( ((Buddy)node.Key).im_client == Buddy.Medium.SyraLinB2BUser )
					{
						MessageBoxEx.EnableGlass = false;
						if ( MessageBoxEx.Show("Are you sure you want to remove this person from your buddy list?", "Remove from buddy list?", MessageBoxButtons.YesNo) == DialogResult.Yes )
							RemoveBuddy( (Buddy)node.Key );
					}
					else
					{
						MessageBoxEx.EnableGlass = false;
						if ( MessageBoxEx.Show("Are you sure you want to remove this person from your buddy list?\r\nThis contact will be removed from SyraLin only when the IM client is not connected", "Remove from buddy list?", MessageBoxButtons.YesNo) == DialogResult.Yes )
							RemoveBuddy( (Buddy)node.Key );
					}
				}
			}
			catch { }
		}

		private void mnuBuddyPhoneNumber_Click(object sender, EventArgs e)
		{
			Node node = treeItems.SelectedNode;

			if ( node == null )
				return;

			// SyraLin B2B operators have no phone-number editing; the form is opened modeless with
			// an empty display name so it edits the phone number.
			if ( ((Buddy)node.Key).im_client == Buddy.Medium.SyraLinB2BUser )
				return;

			try
			{
				frmPhoneNumber objPhoneNumber = new frmPhoneNumber();
				objPhoneNumber.objParent = this;
				objPhoneNumber.SetUserSettings( ((Buddy)node.Key).medium_info, ((Buddy)node.Key).im_client, ((Buddy)node.Key).phone_number, String.Empty );
				objPhoneNumber.Show();
			}
			catch { }
		}

		private void mnuBuddyViewHistory_Click(object sender, EventArgs e)
		{
			try
			{
				string sKeyFormat = "{0}_{1}";
				string username = "";

				Node node = treeItems.SelectedNode;

				if ( node == null )
					return;

				if ( ((Buddy)node.Key).im_client == Buddy.Medium.SkypeUser )
					SyraLin.Objects.Chat_Logger.Logger.ShowSkypeHistory( ((Buddy)node.Key).medium_info );
				else if ( ((Buddy)node.Key).im_client == Buddy.Medium.SyraLinB2BUser )
				{
					username = ((oSyraLinB2BOperator)node.Tag).Email;
					// An email without "@" makes IndexOf return -1 and Substring throw, which the
					// catch swallows.
					username = username.Substring( 0, username.IndexOf("@") );
					SyraLin.Objects.Chat_Logger.Logger.showHistory( string.Format(sKeyFormat, username, "syralin") );
				}
				else
				{
					username = ((Buddy)node.Key).medium_info;
					Logger.showHistory( string.Format( "{0}_{1}", username, ((Buddy)node.Key).im_client.ToString() ) );
				}
			}
			catch { }
		}
		
		private void mnuSendFileTransfer_Click(object sender, EventArgs e)
		{
			try
			{
				Node node = treeItems.SelectedNode;

				if ( node == null )
					return;

				if ( ((Buddy)node.Key).contact_object == null )
					return;
				
				// Cancelling the file dialog does nothing; only AIM and ICQ contacts get a
				// transfer request, using the contact's Name from its AIM.Contact object.
				FileDialog file_dialog = new OpenFileDialog();
				DialogResult ret_code = file_dialog.ShowDialog();
				
				if ( ret_code == DialogResult.OK )
				{
					switch ( ((Buddy)node.Key).im_client )
					{
						case Buddy.Medium.AIMUser:
						{
							AIMClient.SendFileTransferRequest( ((AIM.Contact)((Buddy)node.Key).contact_object).Name, file_dialog.FileName );
							break;
						}
						case Buddy.Medium.ICQUser:
						{
							ICQClient.SendFileTransferRequest( ((AIM.Contact)((Buddy)node.Key).contact_object).Name, file_dialog.FileName );
							break;
						}
					}
				}
			}
			catch { }
		}

		private void mnuSyraLinBuddyDelete_Click(object sender, EventArgs e)
		{
			try
			{
				Node node = treeItems.SelectedNode;

				if ( node == null )
					return;

				MessageBoxEx.EnableGlass = false;
				if ( MessageBoxEx.Show("Are you sure you want to remove this person from your buddy list?", "Remove from buddy list?", MessageBoxButtons.YesNo) == DialogResult.Yes )
				{
					// The operator comes from node.Tag, not node.Key; the update pairs this user's
					// identity from _MyAuthItem with the other operator's, including their current
					// presence.
					oSyraLinB2BOperator objSyraLinB2BOperator = (oSyraLinB2BOperator)node.Tag;		
					oSyraLinB2BUpdate objSyraLinB2BUpdate = new oSyraLinB2BUpdate();
					
					objSyraLinB2BUpdate.UpdateType = CSAPIOBJRef.ObjectUpdateType.Remove;
					objSyraLinB2BUpdate.MyEmail = _MyAuthItem.Email;
					objSyraLinB2BUpdate.MyOperatorID = _MyAuthItem.UserID;
					objSyraLinB2BUpdate.MyUserName = _MyAuthItem.DisplayName;
					
					objSyraLinB2BUpdate.OtherEmail = objSyraLinB2BOperator.Email;
					objSyraLinB2BUpdate.OtherOperatorID = objSyraLinB2BOperator.ID;
					objSyraLinB2BUpdate.OtherUserName = objSyraLinB2BOperator.Username;
					objSyraLinB2BUpdate.Presence = objSyraLinB2BOperator.Presence;
					
					// The removal is only sent to the server here; the tree itself is not changed
					// by this handler.
					_Client.Business2BusinessBuddyUpdate( objSyraLinB2BUpdate );
					
					objSyraLinB2BUpdate = null;
					objSyraLinB2BOperator = null;
				}
			}
			catch { }
		}

		private void mnuRenameBuddy_Click(object sender, EventArgs e)
		{
			try
			{
				Node node = treeItems.SelectedNode;

				if ( node == null )
					return;
				
				// Reuses the phone-number form for renaming by passing an empty phone number and
				// the current display name.
				frmPhoneNumber objPhoneNumber = new frmPhoneNumber();
				objPhoneNumber.objParent = this;
				objPhoneNumber.SetUserSettings( ((Buddy)node.Key).medium_info, ((Buddy)node.Key).im_client, String.Empty, ((Buddy)node.Key).display_name );
				objPhoneNumber.Show();

				objPhoneNumber = null;
				node = null;
			}
			catch { }
		}

		public void HandleBuddy_RenameChange( string medium_info, string display_name, Buddy.Medium _type )
		{
			try
			{
				// Looks for the buddy under both the offline and online contact nodes by medium
				// info and type; if none is found nothing changes.
				Node node = BuddySystem.GetBuddyFromTree( _OfflineContactsNode, _ContactsNode, medium_info, _type );
				if ( node != null )
				{
					// Both the visible node text and the Buddy's display_name are updated so the
					// tree and the stored buddy agree.
					node.Text = display_name;
					((Buddy)node.Key).display_name = display_name;
				}
				node = null;
			}
			catch ( Exception err )
			{
				err.ToString();
			}
		}
	}
}
