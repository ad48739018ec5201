/*
 * Shows an administrative notice in a top-most, fixed-size window whose rich text box can be read,
 * selected and copied but not edited. The constructor sets the branding names from the affiliate
 * setting, then stores the main form and the notice. On load, the notice's ParentSiteID picks a
 * heading: the short company name for ID 1, or the domain of the first website when the ID matches
 * that site. UpdateText can later replace the shown notice. Closing the window reports back to the
 * main form through RemoveSyraLinAdminMessageWindow.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

namespace SyraLin.ZALRITO
{
	/// <summary>
	/// Shows important administrative messages to the user.
	/// </summary>
	public class frmZalriToMessage_Received : DotNetMagicForm
	{
		private System.Windows.Forms.RichTextBox txtZalriToMessages;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#region Public and Private Properties
		/// <summary>
		/// Reference back to the main application form object.
		/// </summary>
		protected frmMainhWnd _frmMain;		
		/// <summary>
		/// Our site to page specific admin messages.
		/// </summary>
		protected CSAPIOBJRef.APIObjects.oAdminNotifyMessage _AdminMsgs;
		/// <summary>
		/// Set by HandlePrivateLabeling and used in the title and heading when a notice's
		/// ParentSiteID is 1.
		/// </summary>
		private string _ShortCompanyText = "";
		private string _LongCompanyText = "";

		#endregion

		public frmZalriToMessage_Received(frmMainhWnd parent, CSAPIOBJRef.APIObjects.oAdminNotifyMessage Adminmsgs)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run after InitializeComponent: the CS-CRFL case sets the Office2003 style,
			// which would otherwise be overwritten by the designer's IDE style.
			HandlePrivateLabeling();

			_frmMain = parent;
			_AdminMsgs = Adminmsgs;

		}

		/// <summary>
		/// Returning leaves a key to the text box, while SuppressKeyPress discards it. Ctrl+C,
		/// Shift+Right and the navigation keys pass with any modifiers, so Shift+Left also selects
		/// through the Left check. Other keys, such as Ctrl+V or letters, are suppressed.
		/// </summary>
		private void txtZalriToMessages_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//
			// Check to see if the user pressed ctrl+C (for copying).
			//
			if (e.Control == true && e.KeyCode == Keys.C)
			{
				return;
			}
 
			//
			// check for select text operation.
			//
			if( e.Shift == true && e.KeyCode == Keys.Right)
			{
				return;
			}
			else if ( e.KeyCode ==  Keys.Left || e.KeyCode ==  Keys.Up
				|| e.KeyCode ==  Keys.Down || e.KeyCode ==  Keys.End
				|| e.KeyCode ==  Keys.Home || e.KeyCode ==  Keys.PageDown
				|| e.KeyCode ==  Keys.PageUp )
			{
				return;
			}
			else
			{
				//
				// Suppress the other keys so the user can't change the text in here.
				//
				e.SuppressKeyPress = true;
			}
		}

		private void frmZalriToMessage_Received_Load(object sender, System.EventArgs e)
		{
			try
			{
				// If the ID is neither 1 nor the first website's ParentSiteID, the text box stays
				// empty and the designer's title remains. Any exception, such as an empty Websites
				// list, is discarded, so the window still opens.
				if (_AdminMsgs.ParentSiteID == 1)
				{
					this.Text = "Important Message(s) From " + _ShortCompanyText + " Administrative Team";
					this.txtZalriToMessages.Text = "Important Message From The " +  _ShortCompanyText + " Administration Team.\r\n" +
													"-----------------------------------------------\r\n\r\n";
					this.txtZalriToMessages.AppendText(_AdminMsgs.Message);
				}
				else if (_AdminMsgs.ParentSiteID == ((CSAPIOBJRef.APIObjects.oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[0]).ParentSiteID)
				{
					this.Text = "Important Message(s) From " + ((CSAPIOBJRef.APIObjects.oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[0]).Domain + " Administrative Team";
					this.txtZalriToMessages.Text = "Important " +  ((CSAPIOBJRef.APIObjects.oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[0]).Domain + " Adminstrator Message\r\n" +
					"-----------------------------------------------\r\n\r\n";
					this.txtZalriToMessages.AppendText(_AdminMsgs.Message);
				}
			}
			catch{}
		}

		private void frmZalriToMessage_Received_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				// Any exception from the main form's handler is ignored so that closing cannot
				// fail.
				_frmMain.RemoveSyraLinAdminMessageWindow();
			}
			catch{}
		}

		public void UpdateText(CSAPIOBJRef.APIObjects.oAdminNotifyMessage Adminmsgs)
		{
			try
			{
				// The test uses the notice already stored, not the new one. The new notice is
				// stored only inside a matching branch, so if the old one matched neither case,
				// nothing changes. The box is overwritten, not appended to.
				if (_AdminMsgs.ParentSiteID == 1)
				{
						_AdminMsgs = Adminmsgs;
						this.txtZalriToMessages.Text = "\r\n-----------------------------------------------\r\nImportant Message From The " +  _ShortCompanyText + " Administration Team.\r\n-----------------------------------------------\r\n\r\n";
						this.txtZalriToMessages.AppendText(_AdminMsgs.Message);
				}
				else if (_AdminMsgs.ParentSiteID == ((CSAPIOBJRef.APIObjects.oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[0]).ParentSiteID)
				{
						_AdminMsgs = Adminmsgs;
						this.txtZalriToMessages.Text = "\r\n-----------------------------------------------\r\nImportant " +  ((CSAPIOBJRef.APIObjects.oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[0]).Domain + " Adminstrator Message\r\n-----------------------------------------------\r\n\r\n";
						this.txtZalriToMessages.AppendText(_AdminMsgs.Message);
				}
			}
			catch{}
		}
		 
		/// <summary>
		/// Maps the affiliate setting to the short name used in headings and to a long name. Only
		/// CS-CRFL also changes the visual style.
		/// </summary>
		private void HandlePrivateLabeling()
		{
			// Any unlisted affiliate ID falls to the default SyraLin branding.
			switch(Settings.PrivateAffilaiteID)
			{
				case "CLICKFORACALLCHAT":
					_ShortCompanyText = "Fabrikam Connect";
					_LongCompanyText = "Fabrikam Connect";
					break;
				case "CS-BBBF74":
					_ShortCompanyText = "Contoso IM";
					_LongCompanyText = "Contoso Ltd.";
					break;
				case "CS-CRFL":
					this.Style = VisualStyle.Office2003;
					_ShortCompanyText = "Tailspin IM ";
					_LongCompanyText = "Tailspin Toys";
					break;
				case "CS-EB26C0":
					_ShortCompanyText = "Litware IM";
					_LongCompanyText = "Litware";
					break;
				case "CHATSRVR":
					_ShortCompanyText = "Adatum";
					_LongCompanyText = "Adatum Corporation";
					break;
				case "CS-DD81D6":
					_ShortCompanyText = "Wingtip IM";
					_LongCompanyText = "Wingtip Toys";
					break;
				default:
					_ShortCompanyText = "SyraLin";
					_LongCompanyText = "SyraLin Technologies, Inc.";
					break;
			}
		}

		private void txtZalriToMessages_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try 
			{
				// Make sure we have a sender
				if (sender == null)
					return;
		
				// Make sure we have a link click object
				if (e == null)
					return;

				// An empty link text is ignored; any other text must pass GetWebLink before it is
				// opened.
				if (e.LinkText.Length > 0)
				{
					Uri linkUri = GetWebLink(e.LinkText);
					if (linkUri == null)
						return;

					// Start the act of going to the site
					System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
				}

			} 
			catch
			{
			}
		}

		private static Uri GetWebLink(string linkText)
		{
			Uri uri;
			if (!Uri.TryCreate(linkText, UriKind.Absolute, out uri)
				&& !Uri.TryCreate("http://" + linkText, UriKind.Absolute, out uri))
				return null;

			if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto)
				return uri;

			return null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from a finalizer; the base
			// call runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZalriToMessage_Received));
			this.txtZalriToMessages = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// txtZalriToMessages
			// 
			this.txtZalriToMessages.BackColor = System.Drawing.Color.White;
			this.txtZalriToMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtZalriToMessages.Location = new System.Drawing.Point(0, 0);
			this.txtZalriToMessages.Name = "txtZalriToMessages";
			this.txtZalriToMessages.Size = new System.Drawing.Size(396, 173);
			this.txtZalriToMessages.TabIndex = 0;
			this.txtZalriToMessages.Text = "";
			this.txtZalriToMessages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtZalriToMessages_KeyDown);
			this.txtZalriToMessages.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtZalriToMessages_LinkClicked);
			// 
			// frmZalriToMessage_Received
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(396, 173);
			this.Controls.Add(this.txtZalriToMessages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZalriToMessage_Received";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
			this.Text = "Important Message(s) From SyraLin Administrative Team";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmZalriToMessage_Received_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmZalriToMessage_Received_FormClosed);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
