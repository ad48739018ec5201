/*
 * A dialog lets the user type a text and broadcast it as an administration notice through the main
 * window's XMPP client. On load it may reword the description label, based on the first website's
 * ID, and then drops the Settings tab. On click it builds an oAdminNotifyMessage whose reach
 * depends on that website's ParentSiteID and passes it to SendAdministrationMessage. Both handlers
 * read Websites[0] afresh each time rather than caching it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Web;
using DevComponents.DotNetBar;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.ZALRITO
{
	/// <summary>
	/// Summary description for frmZalriToTool.
	/// </summary>
	public class frmZalriToTool : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Its whole text, including any leading or trailing whitespace, becomes the message body.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtMessage;
        private System.Windows.Forms.Button btnSendGlobalMessage;
        private Crownwood.DotNetMagic.Controls.TabControl tabControl1;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage1;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageSettings;
        internal System.Windows.Forms.ImageList imgTreeItems;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        /// <summary>
        /// The caller must set this before the form loads; the load and send handlers both read
        /// Websites[0] through it.
        /// </summary>
        public frmMainhWnd frmMainh;
        private DevComponents.DotNetBar.LabelX lblDescription;
        
		/// <summary>
		/// Owns the image list, so disposing it releases those images with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public frmZalriToTool()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZalriToTool));
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.btnSendGlobalMessage = new System.Windows.Forms.Button();
            this.tabControl1 = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tabPage1 = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tabPageSettings = new Crownwood.DotNetMagic.Controls.TabPage();
            this.imgTreeItems = new System.Windows.Forms.ImageList(this.components);
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMessage.Location = new System.Drawing.Point(12, 58);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(491, 179);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.Text = "";
            // 
            // btnSendGlobalMessage
            // 
            this.btnSendGlobalMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendGlobalMessage.Location = new System.Drawing.Point(12, 243);
            this.btnSendGlobalMessage.Name = "btnSendGlobalMessage";
            this.btnSendGlobalMessage.Size = new System.Drawing.Size(491, 23);
            this.btnSendGlobalMessage.TabIndex = 1;
            this.btnSendGlobalMessage.Text = "Send Message";
            this.btnSendGlobalMessage.UseVisualStyleBackColor = true;
            this.btnSendGlobalMessage.Click += new System.EventHandler(this.btnSendGlobalMessage_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(4, 56);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.OfficeDockSides = false;
            this.tabControl1.PositionTop = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowDropSelect = false;
            this.tabControl1.ShrinkPagesToFit = false;
            this.tabControl1.Size = new System.Drawing.Size(523, 294);
            this.tabControl1.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.tabControl1.TabIndex = 2;
            this.tabControl1.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPage1,
            this.tabPageSettings});
            this.tabControl1.TextTips = true;
            this.tabControl1.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tabControl1_SelectionChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.lblDescription);
            this.tabPage1.Controls.Add(this.txtMessage);
            this.tabPage1.Controls.Add(this.btnSendGlobalMessage);
            this.tabPage1.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPage1.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPage1.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPage1.Location = new System.Drawing.Point(1, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPage1.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPage1.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPage1.Size = new System.Drawing.Size(521, 269);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Title = "Send Global Message";
            this.tabPage1.ToolTip = "Page";
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.BackColor = System.Drawing.Color.White;
            this.tabPageSettings.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageSettings.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageSettings.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageSettings.Location = new System.Drawing.Point(1, 24);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageSettings.Selected = false;
            this.tabPageSettings.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageSettings.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageSettings.Size = new System.Drawing.Size(521, 269);
            this.tabPageSettings.TabIndex = 5;
            this.tabPageSettings.Title = "Settings";
            this.tabPageSettings.ToolTip = "Page";
            // 
            // imgTreeItems
            // 
            this.imgTreeItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTreeItems.ImageStream")));
            this.imgTreeItems.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(228)))));
            this.imgTreeItems.Images.SetKeyName(0, "");
            this.imgTreeItems.Images.SetKeyName(1, "");
            this.imgTreeItems.Images.SetKeyName(2, "");
            this.imgTreeItems.Images.SetKeyName(3, "");
            this.imgTreeItems.Images.SetKeyName(4, "msn.gif");
            this.imgTreeItems.Images.SetKeyName(5, "yahoo.gif");
            this.imgTreeItems.Images.SetKeyName(6, "aim.gif");
            this.imgTreeItems.Images.SetKeyName(7, "");
            this.imgTreeItems.Images.SetKeyName(8, "");
            this.imgTreeItems.Images.SetKeyName(9, "msn_offline.gif");
            this.imgTreeItems.Images.SetKeyName(10, "aim_offline.gif");
            this.imgTreeItems.Images.SetKeyName(11, "msn_away.gif");
            this.imgTreeItems.Images.SetKeyName(12, "");
            this.imgTreeItems.Images.SetKeyName(13, "yahoo_offline.gif");
            this.imgTreeItems.Images.SetKeyName(14, "");
            this.imgTreeItems.Images.SetKeyName(15, "");
            this.imgTreeItems.Images.SetKeyName(16, "");
            this.imgTreeItems.Images.SetKeyName(17, "");
            this.imgTreeItems.Images.SetKeyName(18, "");
            this.imgTreeItems.Images.SetKeyName(19, "");
            this.imgTreeItems.Images.SetKeyName(20, "");
            this.imgTreeItems.Images.SetKeyName(21, "");
            this.imgTreeItems.Images.SetKeyName(22, "");
            this.imgTreeItems.Images.SetKeyName(23, "");
            this.imgTreeItems.Images.SetKeyName(24, "");
            this.imgTreeItems.Images.SetKeyName(25, "");
            this.imgTreeItems.Images.SetKeyName(26, "AIM-Blocked.png");
            this.imgTreeItems.Images.SetKeyName(27, "aim_away.gif");
            this.imgTreeItems.Images.SetKeyName(28, "aim_chat.gif");
            this.imgTreeItems.Images.SetKeyName(29, "aim_block.gif");
            this.imgTreeItems.Images.SetKeyName(30, "aim_mail.gif");
            this.imgTreeItems.Images.SetKeyName(31, "icq.gif");
            this.imgTreeItems.Images.SetKeyName(32, "icq_away.gif");
            this.imgTreeItems.Images.SetKeyName(33, "icq_block.gif");
            this.imgTreeItems.Images.SetKeyName(34, "icq_chat.gif");
            this.imgTreeItems.Images.SetKeyName(35, "icq_mail.gif");
            this.imgTreeItems.Images.SetKeyName(36, "icq_offline.gif");
            this.imgTreeItems.Images.SetKeyName(37, "msn_block.gif");
            this.imgTreeItems.Images.SetKeyName(38, "msn_chat.gif");
            this.imgTreeItems.Images.SetKeyName(39, "msn_mail.gif");
            this.imgTreeItems.Images.SetKeyName(40, "yahoo_away.gif");
            this.imgTreeItems.Images.SetKeyName(41, "yahoo_block.gif");
            this.imgTreeItems.Images.SetKeyName(42, "yahoo_chat.gif");
            this.imgTreeItems.Images.SetKeyName(43, "yahoo_mail.gif");
            this.imgTreeItems.Images.SetKeyName(44, "skype_mail.gif");
            this.imgTreeItems.Images.SetKeyName(45, "google_away.gif");
            this.imgTreeItems.Images.SetKeyName(46, "google_block.gif");
            this.imgTreeItems.Images.SetKeyName(47, "google_chat.gif");
            this.imgTreeItems.Images.SetKeyName(48, "google_mail.gif");
            this.imgTreeItems.Images.SetKeyName(49, "jabber_away.gif");
            this.imgTreeItems.Images.SetKeyName(50, "jabber_block.gif");
            this.imgTreeItems.Images.SetKeyName(51, "jabber_chat.gif");
            this.imgTreeItems.Images.SetKeyName(52, "jabber_mail.gif");
            this.imgTreeItems.Images.SetKeyName(53, "skype_away.gif");
            this.imgTreeItems.Images.SetKeyName(54, "skype_block.gif");
            this.imgTreeItems.Images.SetKeyName(55, "skype_chat.gif");
            this.imgTreeItems.Images.SetKeyName(56, "groupSyralin_offline.gif");
            this.imgTreeItems.Images.SetKeyName(57, "folderIcon.gif");
            this.imgTreeItems.Images.SetKeyName(58, "bug.jpg");
            this.imgTreeItems.Images.SetKeyName(59, "helpManual.jpg");
            this.imgTreeItems.Images.SetKeyName(60, "helpQuestion.jpg");
            this.imgTreeItems.Images.SetKeyName(61, "skypeout.gif");
            this.imgTreeItems.Images.SetKeyName(62, "help1.gif");
            this.imgTreeItems.Images.SetKeyName(63, "syralin-away.png");
            this.imgTreeItems.Images.SetKeyName(64, "browser_currently_chatting.png");
            this.imgTreeItems.Images.SetKeyName(65, "browser_previously_chatted.png");
            this.imgTreeItems.Images.SetKeyName(66, "browsuer_unhelped.png");
            this.imgTreeItems.Images.SetKeyName(67, "browser_denied.png");
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(4, 1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1});
            this.ribbonControl1.Size = new System.Drawing.Size(523, 55);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 3;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // office2007StartButton1
            // 
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.CanCustomize = false;
            this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton1.Image = global::SyraLin.Properties.Resources.icon_email;
            this.office2007StartButton1.ImagePaddingHorizontal = 2;
            this.office2007StartButton1.ImagePaddingVertical = 2;
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.ShowSubItems = false;
            this.office2007StartButton1.Text = "&File";
            // 
            // lblDescription
            // 
            this.lblDescription.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblDescription.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblDescription.Location = new System.Drawing.Point(12, 14);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(491, 29);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Enter a message below to send to all  your online operators.";
            // 
            // frmZalriToTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.ClientSize = new System.Drawing.Size(531, 352);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.ribbonControl1);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZalriToTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Administration Message";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmZalriTo_SendGlobalMessage_Load);
            this.Shown += new System.EventHandler(this.frmZalriToTool_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZalriToTool_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region Form Events
        private void frmZalriToTool_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        
       
		/// <summary>
		/// Runs once before the form is first shown, so the label wording and tab set are fixed for
		/// the form's lifetime.
		/// </summary>
		private void frmZalriTo_SendGlobalMessage_Load(object sender, System.EventArgs e)
		{
			try
			{
				// If frmMainh is unset or has no websites, the exception is swallowed before the
				// Remove below runs, so the Settings tab stays visible and the default label text
				// remains.
				if (((oWebsite)frmMainh.CS_AGSXMPP_Client.Websites[0]).ID == 1)
				{
					// With ID 1 the wording says "operator users"; any other ID keeps the designer
					// text.
					lblDescription.Text = "Enter a message below to send to all online operator users";
				}
				
				
				// Removing the page rather than hiding it keeps the Settings tab from ever being
				// selectable.
				tabControl1.TabPages.Remove(tabPageSettings);
			}catch{}
		}
		#endregion
		
		
        private void frmZalriToTool_Shown(object sender, EventArgs e)
        {
        }

		private void btnSendGlobalMessage_Click(object sender, System.EventArgs e)
		{
			// Input is locked during the send so a second click cannot queue a duplicate; both
			// controls are re-enabled below even when the send throws.
			btnSendGlobalMessage.Enabled = false;
			txtMessage.Enabled = false;
			try
			{
				// Only spaces are trimmed, so a message of just tabs or newlines is still sent.
				if (txtMessage.Text.Trim(' ').Length > 0)
				{
					oAdminNotifyMessage oANM = null;

					// When the first website's ParentSiteID is 1, the notice also reaches
					// affiliated and non-paying sites and is sent as Notify; otherwise it reaches
					// only this site's operators, with type None.
					if (((oWebsite)frmMainh.CS_AGSXMPP_Client.Websites[0]).ParentSiteID == 1)
					{
						oANM = new oAdminNotifyMessage();
						// The time is the local clock formatted with the current culture, not UTC
						// or an invariant format.
						oANM.MessageTime = DateTime.Now.ToString();
						oANM.AdminEyesOnly = false;
						oANM.IncludeAffiliates = true;
						oANM.IncludeNonPaying = true;
						// Both branches leave offline users out and AdminEyesOnly false; only the
						// affiliate, non-paying and message-type settings differ.
						oANM.IncludeOfflineUsers = false;
						oANM.Message = txtMessage.Text;
						// The first website's own ID is sent as ParentSiteID, so the broadcast is
						// scoped to this site's tree.
						oANM.ParentSiteID = ((oWebsite)frmMainh.CS_AGSXMPP_Client.Websites[0]).ID;
						oANM.NotifyMessageType = CSAPIOBJRef.AdminMessageType.Notify;

						// A throw here skips the clearing and confirmation and goes straight to
						// the catch.
						frmMainh.CS_AGSXMPP_Client.SendAdministrationMessage(oANM);
					}
					else
					{
						oANM = new oAdminNotifyMessage();
						oANM.MessageTime = DateTime.Now.ToString();
						oANM.AdminEyesOnly = false;
						oANM.IncludeAffiliates = false;
						oANM.IncludeNonPaying = false;
						oANM.IncludeOfflineUsers = false;
						oANM.Message = txtMessage.Text;
						oANM.ParentSiteID = ((oWebsite)frmMainh.CS_AGSXMPP_Client.Websites[0]).ID;
						oANM.NotifyMessageType = CSAPIOBJRef.AdminMessageType.None;

						frmMainh.CS_AGSXMPP_Client.SendAdministrationMessage(oANM);
					}

					oANM = null;

					// The box is cleared and the confirmation shown only after a send returns
					// without throwing, so failed text stays for another try.
					txtMessage.Text = "";
					MessageBox.Show("Administrator message was sent.");
				}

			}catch(Exception ex)
			{
				// Only the exception's Message is shown; the text typed stays in the box.
				MessageBox.Show("Administrator message was not sent: " + ex.Message);
			}

			// Reached after success, empty input or a caught failure, because the catch takes
			// every Exception.
			txtMessage.Enabled = true;
			btnSendGlobalMessage.Enabled = true;
		}

		private void tabControl1_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
		{
			try
			{
				// Repaints the control on each page change; any failure during the repaint is
				// swallowed.
				tabControl1.Refresh();
			}catch{}
		}
	}
}
