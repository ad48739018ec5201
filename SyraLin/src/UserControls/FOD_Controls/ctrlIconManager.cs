/*
 * Lets an operator manage icon template image pairs (online and offline) for their websites: list,
 * preview, upload, delete, and set one as active. Every server request goes through the parent's
 * client GetIconTemplates, with an oIconItem whose IconItemAction names the operation. Replies
 * arrive on the AddIconTemplateItem and UploadIconTemplateCompleted events, which Load subscribes
 * and which are marshalled onto the UI thread. Received items live in _IconItems while the
 * template combo holds only their names, so each lookup maps a name back to the first item with
 * that TemplateName.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;


namespace SyraLin.UserControls.FOD_Controls
{
	/// <summary>
	/// Summary description for ctrlIconManager.
	/// </summary>
	public class ctrlIconManager : System.Windows.Forms.UserControl
	{
		#region Members ************************************************************************ 
		private bool bolLoadedSitesIconImages = false;
		/// <summary>
		/// Kept from the constructor argument.
		/// </summary>
		private CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD = null;
		/// <summary>
		/// Owning container. It supplies the website list and, through MainForm, the client that
		/// sends requests and raises the template events.
		/// </summary>
		private frmFeatureContainer _frmParent = null;
		/// <summary>
		/// oIconItem objects received for the currently selected website. Entries are added only
		/// when their ID is not already present; the list is replaced with a new empty one on a
		/// website change or a delete.
		/// </summary>
		ArrayList _IconItems=new ArrayList(); // Holds the current list of images
		/// <summary>
		/// Mirrors the template combo's SelectedIndex through the SelectedIndexChanged handler;
		/// Back and Next use it to decide when to jump to the first or last item.
		/// </summary>
		int CurrentIndex=0; // tracks the currently selected index in the templates dropdown

		/// <summary>
		/// This stores the company icon used for private labeling.
		/// </summary>
		private System.Drawing.Icon _CompanyIcon;
		/// <summary>
		/// Set by HandlePrivateLabeling, together with _LongCompanyText and _CompanyIcon.
		/// </summary>
		private string _ShortCompanyText = "";
		private string _LongCompanyText = "";
		#endregion ******************************************************************************	

		#region Windows Form Designer Controls	***********************************************
			private DevComponents.DotNetBar.SuperTooltip superTooltip1;
			private System.Windows.Forms.Panel panelManageTemplate;
			private System.Windows.Forms.PictureBox picSyraLinIconImageOfflineExample;
			private System.Windows.Forms.Label label26;
			private System.Windows.Forms.PictureBox picSyraLinIconImageExample;
			private System.Windows.Forms.Label label100;
			private System.Windows.Forms.Label label88;
			private DevComponents.DotNetBar.LabelX labelX1;
			private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSiteIconManagerWebsites;
			private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSyraLinIconAvailableTemplates;
			private System.Windows.Forms.Label label105;
			private System.Windows.Forms.Label label101;
			private System.Windows.Forms.Label label102;
			private System.Windows.Forms.Label label103;
			private System.Windows.Forms.TextBox txtSyraLinIconTemplateOffline;
			private System.Windows.Forms.TextBox txtSyraLinIconTemplateName;
			private System.Windows.Forms.TextBox txtSyraLinIconTemplateOnline;
			private DevComponents.DotNetBar.ButtonX btnSyraLinIconDeleteSelected;
			private DevComponents.DotNetBar.ButtonX btnSyraLinIconSetAsActive;
			private DevComponents.DotNetBar.ButtonX btnSyraLinIconTemplateOffline;
			private DevComponents.DotNetBar.ButtonX btnSyraLinIconTemplateOnline;
			private DevComponents.DotNetBar.ButtonX btnSyraLinIconTemplateUpload;
			private DevComponents.DotNetBar.ButtonX btnNext;
			private DevComponents.DotNetBar.ButtonX btnBack;
			private DevComponents.DotNetBar.ButtonX btnEnd;
			private DevComponents.DotNetBar.ButtonX btnStart;
			private System.Windows.Forms.Label lblSizeOffline;
			private System.Windows.Forms.Label lblSizeOnline;
		private System.Windows.Forms.Panel panelLoadingImages;
		private DevComponents.DotNetBar.LabelX lblProgress;
		private DevComponents.DotNetBar.LabelX labelX51;
		private DevComponents.DotNetBar.LabelX labelX54;
		private DevComponents.DotNetBar.LabelX labelX57;
		private DevComponents.DotNetBar.Controls.ProgressBarX progressBarUpload;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDisableOfflineImage;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion ******************************************************************************	

		#region Primary Form Functionality ******************************************************	
		/// <summary>
		/// Builds the designer controls first, then applies the labeling choice and the display
		/// members, and keeps fod and parent. Load reads _frmParent, so the parent must be supplied
		/// here before the control is shown.
		/// </summary>
		public ctrlIconManager(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod, frmFeatureContainer parent)
		{
			// This call is required by the Windows.Forms Designer.
			//
			InitializeComponent();
			// Runs after InitializeComponent so the designer setup is already complete before the
			// labeling fields are chosen.
			this.HandlePrivateLabeling();

			// Attach the combo boxes to the correct property to show. 
			// This gives us the ability to define ToString outside the class.
			this.cmbSiteIconManagerWebsites.DisplayMember = "Domain";
			// These override the designer's "Text" display member. The website combo holds
			// oWebsite objects and shows each one's Domain.
			this.cmbSyraLinIconAvailableTemplates.DisplayMember = "TemplateName";
            
			// Store the current FOD info for the mangement area.
			this._FOD = fod;
			this._frmParent = parent;
		}
		
		/// <summary>
		/// When this control loads, populate all of the combo boxes and display
		/// current availabl Template images for the first site added.
		/// </summary>
		private void ctrlIconManager_Load(object sender, System.EventArgs e)
		{
			// Replies to GetIconTemplates arrive through these two events, so they are wired
			// before the first request below is sent.
			this._frmParent.MainForm.CS_AGSXMPP_Client.AddIconTemplateItem +=new SyraLin.ClientAPI.ClientP.dgAddIconTemplateItem(CS_AGSXMPP_Client_AddIconTemplateItem);
			this._frmParent.MainForm.CS_AGSXMPP_Client.UploadIconTemplateCompleted +=new SyraLin.ClientAPI.ClientP.dgUploadIconTemplate_Completed(CS_AGSXMPP_Client_UploadIconTemplateCompleted);

			// Populate the sites dropdowns with the websites from the main form.
			foreach(CSAPIOBJRef.APIObjects.oWebsite _website in this._frmParent._WebsiteList)
			{
				// Websites are added in list order, so a combo index equals the same index in
				// _frmParent._WebsiteList. The delete handler depends on this when it indexes that
				// list by SelectedIndex.
				this.cmbSiteIconManagerWebsites.Items.Add(_website);
			}
			// Default the combo boxes to the 0 index
			this.cmbSiteIconManagerWebsites.SelectedIndex=0;
			// Create new IconItem to send to the server.

			CSAPIOBJRef.APIObjects.oIconItem _icon = new oIconItem();
			// Setting SelectedIndex to 0 throws if the website list is empty. With items present,
			// the first website's ID is the one requested here.
			_icon.WebsiteID=((oWebsite)this._frmParent._WebsiteList[cmbSiteIconManagerWebsites.SelectedIndex]).ID;
			_icon.IconItemAction=IconItemAction.Get; 
			this._frmParent.MainForm.CS_AGSXMPP_Client.GetIconTemplates(_icon);
			// Covers the management panel while the template items stream in through
			// AddIconTemplateItem.
			this.panelLoadingImages.BringToFront();
		}

		/// <summary>
		/// This method handles the request to navigate to the inner tab windows
		/// within the overall FOD page.

		/// This method reads the BaseItem name and brings the template management
		/// panel to the front so the operator can manage the icon templates.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void MnuNavigate_Click(object sender,System.EventArgs e)
		{
			// The sender must be a DotNetBar ButtonItem; any other type throws at this cast.
			string strTabName = ((DevComponents.DotNetBar.ButtonItem)sender).Name;
			this.panelManageTemplate.BringToFront();  // brings the syralin manage tab to front and refreshes it.
		}


		/// <summary>
		/// Public hook for the container: once loading is done it swaps the loading panel for the
		/// management panel.
		/// </summary>
		public void TemplatesLoaded()
		{
			this.panelManageTemplate.BringToFront();  // brings the syralin manage tab to front and refreshes it.
		}
		/// <summary>
		/// This method is called when the UI Button SYRALIN ICON TEMPLATE
		/// sends a message back to the server asking for the attached icon images
		/// to be added to the server.

		/// It does not check to see if the images already exist on the server, that
		/// will be done by the back-end server code.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSyraLinIconTemplateUpload_Click(object sender, System.EventArgs e)
		{
			// The catch below covers both the validation chain and the image file reads. Any
			// exception restores the upload button and the panel.
			try
			{
				// -1 means no website has been resolved yet. The test below uses <=0, so an ID of
				// 0 is also treated as no website.
				int _selectedWebsiteID=-1;
				// Get the website object ID
				if(this.cmbSiteIconManagerWebsites.SelectedIndex==-1)
				{
					MessageBox.Show("Please Select a website","Bad File Type Selected");
				}
				// Resolves the website ID by matching the selected combo item's Domain against the
				// parent's list. If nothing is selected, SelectedItem is null, the cast throws,
				// and the catch reports it.
				foreach(oWebsite _website in this._frmParent._WebsiteList)
				{
					if(_website!=null && _website.Domain==((oWebsite)this.cmbSiteIconManagerWebsites.SelectedItem).Domain.ToString())
					{
						_selectedWebsiteID =_website.ID;
						break;
					}
				}
				// Checks run in order and only the first failing one shows a message. The upload
				// proceeds only when all of them pass.
				if(_selectedWebsiteID<=0)
				{
					MessageBox.Show("Please Select a website","Bad File Type Selected");
				}
				else if(this.txtSyraLinIconTemplateOnline.Text.ToLower().IndexOf(".gif")<0)
				{
					// The .gif test is a case-insensitive substring search, so a path such as
					// C:\img\Logo.GIF passes.
					MessageBox.Show("Your Online Image is NOT a gif. Upload refused.",
						"Bad File Type Selected");
				}
				else if(this.txtSyraLinIconTemplateOffline.Text.ToLower().IndexOf(".gif")<0)
				{
					// The spacer path that chkDisableOfflineImage_Click writes into this box
					// contains ".gif", so it passes this check.
					MessageBox.Show("Your Offline Image is NOT a gif. Upload refused.",
						"Bad File Type Selected");
				}
				else if(this.txtSyraLinIconTemplateName.Text.Length<=0)
				{
					// Only emptiness is checked here. Uniqueness is not tested against _IconItems.
					MessageBox.Show("You must supply a UNIQUE name for this template",
						"Bad Template Name Given");
					this.txtSyraLinIconTemplateName.Focus();
				}
				else if(this.txtSyraLinIconTemplateName.Text.IndexOf("\\")>-1 
				|| this.txtSyraLinIconTemplateName.Text.IndexOf("/")>-1
				|| this.txtSyraLinIconTemplateName.Text.IndexOf("*")>-1
				|| this.txtSyraLinIconTemplateName.Text.IndexOf("?")>-1 
				|| this.txtSyraLinIconTemplateName.Text.IndexOf("\"")>-1 
				|| this.txtSyraLinIconTemplateName.Text.IndexOf("<")>-1 
				|| this.txtSyraLinIconTemplateName.Text.IndexOf(">")>-1 
				|| this.txtSyraLinIconTemplateName.Text.IndexOf("|")>-1)
				{
					// Each listed character is tested with IndexOf. For example, the name
					// "my/icons" finds "/" at index 2, which is greater than -1, so it is
					// rejected.
					MessageBox.Show("Your template name can not contain characters \\/:*?\"<>",
						"Bad Template Name Given");
					this.txtSyraLinIconTemplateName.Focus();
				}
				else if(this.txtSyraLinIconTemplateName.Text.ToLower().IndexOf("syralin")>-1)
				{
					// Lower-casing first makes the test case-insensitive, so "MySyraLinSet" is
					// rejected as well.
					MessageBox.Show("Your template can not have the word SYRALIN in it.\r\nPlease try another Template name.",
						"Bad Template Name Given");
					this.txtSyraLinIconTemplateName.Focus();
				}
				else
				{
				
				// These inputs stay disabled until UploadIconTemplateCompleted re-enables them.
				// If the request cannot be built, the catch below turns the panel and button back on.
				this.panelManageTemplate.Enabled = false;
				// The caption and enabled state are restored either by UploadIconTemplateCompleted
				// or by the catch below.
				this.btnSyraLinIconTemplateUpload.Text="Uploading";
				this.btnSyraLinIconTemplateUpload.Enabled=false;
				this.txtSyraLinIconTemplateOnline.Enabled=false;
				this.txtSyraLinIconTemplateOffline.Enabled=false;

				// Pack the information to send to the server in 
				// the oIconItem for processing
				CSAPIOBJRef.APIObjects.oIconItem _icon = new oIconItem();
				_icon.IconItemAction=IconItemAction.Upload;
				// A new template carries ID 0 and starts with Error status. The IconItemStatus of
				// the reply is what UploadIconTemplateCompleted switches on.
				_icon.IconItemStatus = IconItemAction.Error;
				_icon.ID = 0;
				_icon.WebsiteID = _selectedWebsiteID;
				_icon.TemplateName = this.txtSyraLinIconTemplateName.Text;
				if(this.chkDisableOfflineImage.Checked)
				{
					// With the box checked, the offline image is the embedded spacer resource and
					// the offline path is not read at all.
					_icon.OfflineBinaryData = Globals.ImageToByteArray(SyraLin.Properties.Resources.spacer);
				}
				else
				{
					// Image.FromFile throws for a missing or unreadable file. The catch below
					// reports it and re-enables the panel and upload button.
					_icon.OfflineBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(this.txtSyraLinIconTemplateOffline.Text));
				}
				// Image.FromFile throws for a missing or unreadable online file as well, and the
				// catch handles it the same way.
				_icon.OnlineBinaryData  = Globals.ImageToByteArray(System.Drawing.Image.FromFile(this.txtSyraLinIconTemplateOnline.Text));

				// Send Next to server, when the upload is complete this window will be refreshed automatically.
				this._frmParent.MainForm.CS_AGSXMPP_Client.GetIconTemplates(_icon);
				}
			}
			catch(Exception Exp)
			{
				MessageBox.Show("An Error occurred during file upload.\r\nError: " +  Exp.Message,"Upload Error");
				this.panelManageTemplate.Enabled = true;
				this.btnSyraLinIconTemplateUpload.Enabled=true;
				this.btnSyraLinIconTemplateUpload.Text="Upload Template";
			}

		}
		/// <summary>
		/// Toggles the offline path box. When Checked reads false, the box is filled with the
		/// spacer path and locked; otherwise it is cleared and unlocked so a file can be chosen.
		/// </summary>
		private void chkDisableOfflineImage_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.chkDisableOfflineImage.Checked==false)
				{
					this.txtSyraLinIconTemplateOffline.Text = @"\AppImages\spacer.gif";
					this.txtSyraLinIconTemplateOffline.Enabled = false;
				}
				else
				{
					this.txtSyraLinIconTemplateOffline.Text  = string.Empty;
					this.txtSyraLinIconTemplateOffline.Enabled = true;
				}
			}
			catch{}
		}

		/// <summary>
		/// Called for each template the server returns. It records the item, adds its name to the
		/// combo, and previews it if it is the selected website's active template.
		/// </summary>
		private void CS_AGSXMPP_Client_AddIconTemplateItem(CSAPIOBJRef.APIObjects.oIconItem IconTemplateItem)
		{
			
			// The client raises this from another thread. Invoke re-enters this same method on the
			// UI thread with the same item, and the return stops the off-thread pass.
			if (this.InvokeRequired)
			{
				// We're not in the UI thread, so we need to call Invoke
				SyraLin.ClientAPI.ClientP.dgAddIconTemplateItem _AddIconTemplateItem = 
					new SyraLin.ClientAPI.ClientP.dgAddIconTemplateItem(CS_AGSXMPP_Client_AddIconTemplateItem);
				this.Invoke(_AddIconTemplateItem,new object[] {IconTemplateItem});
				return;
			}
			// Deduplicates by ID. An item whose ID is already held is not added to _IconItems a
			// second time.
			bool bolFound = false;
			foreach(CSAPIOBJRef.APIObjects.oIconItem _item in this._IconItems)
			{
				if(_item.ID == IconTemplateItem.ID)
				{
					bolFound = true;
					break;
				}
			}	
			if(!bolFound)
			{
				this._IconItems.Add(IconTemplateItem);
			}
			// The first name is appended. Later names with WebsiteID 0 go just before the last
			// entry, and all others go to the top. Example: with the combo [A], a WebsiteID 0 item
			// B is inserted at Count-1 = 0, giving [B, A].
			if(this.cmbSyraLinIconAvailableTemplates.Items.Count <= 0 )
			{
				this.cmbSyraLinIconAvailableTemplates.Items.Add(IconTemplateItem.TemplateName);
			}
			else
			{
				if(IconTemplateItem.WebsiteID==0)
				{
					this.cmbSyraLinIconAvailableTemplates.Items.Insert(this.cmbSyraLinIconAvailableTemplates.Items.Count - 1 , IconTemplateItem.TemplateName);
				}
				else
				{
					this.cmbSyraLinIconAvailableTemplates.Items.Insert(0 , IconTemplateItem.TemplateName);
				}
			}
			// Compares the item with the Active_Icon_Template_ID of the website currently selected
			// in the first combo. The cast throws if no website is selected.
			if(IconTemplateItem.ID == ((oWebsite)this.cmbSiteIconManagerWebsites.SelectedItem).Active_Icon_Template_ID)
			{
				// A start index of -1 makes FindStringExact search from the first entry. It
				// returns -1 when the name is absent, in which case the selection is left
				// unchanged.
				int actIndex = this.cmbSyraLinIconAvailableTemplates.FindStringExact(IconTemplateItem.TemplateName,-1);
				if(actIndex > -1 )
				{
					this.cmbSyraLinIconAvailableTemplates.SelectedIndex = actIndex;
				}
				SetImageExamples(IconTemplateItem.OnlineBinaryData,IconTemplateItem.OfflineBinaryData);
			}
		}

		/// <summary>
		/// Handles the reply to an upload. It always restores the inputs and clears the name and
		/// both paths, then merges the new item on Done or reports Error.
		/// </summary>
		private void CS_AGSXMPP_Client_UploadIconTemplateCompleted(CSAPIOBJRef.APIObjects.oIconItem IconTemplateItem)
		{
			
			// Same thread marshalling as in CS_AGSXMPP_Client_AddIconTemplateItem.
			if (this.InvokeRequired)
			{
				// We're not in the UI thread, so we need to call Invoke
				SyraLin.ClientAPI.ClientP.dgUploadIconTemplate_Completed _UploadIconTemplateCompleted = 
					new SyraLin.ClientAPI.ClientP.dgUploadIconTemplate_Completed(CS_AGSXMPP_Client_UploadIconTemplateCompleted);
				this.Invoke(_UploadIconTemplateCompleted,new object[] {IconTemplateItem});
				return;
			}
			this.panelManageTemplate.Enabled = true;
			this.btnSyraLinIconTemplateUpload.Enabled=true;
			this.btnSyraLinIconTemplateUpload.Enabled=true;
			this.txtSyraLinIconTemplateOnline.Enabled=true;
			this.txtSyraLinIconTemplateOffline.Enabled=true;

			this.btnSyraLinIconTemplateUpload.Text="Upload Template";
			this.txtSyraLinIconTemplateOnline.Text="";
			this.txtSyraLinIconTemplateOffline.Text=""; this.txtSyraLinIconTemplateOffline.Enabled=true;
			this.txtSyraLinIconTemplateOnline.Enabled=true;
			this.txtSyraLinIconTemplateName.Text = "";
			
			
			// Only Done and Error are handled. Any other status just leaves the form reset.
			switch(IconTemplateItem.IconItemStatus)
			{
				case IconItemAction.Done:
				{

					// Same merge rules as in CS_AGSXMPP_Client_AddIconTemplateItem: dedupe by ID,
					// then insert the name by WebsiteID.
					bool bolFound = false;
					foreach(CSAPIOBJRef.APIObjects.oIconItem _item in this._IconItems)
					{
						if(_item.ID == IconTemplateItem.ID)
						{
							bolFound = true;
							break;
						}
					}	
					if(!bolFound)
					{
						this._IconItems.Add(IconTemplateItem);
					}
					if(this.cmbSyraLinIconAvailableTemplates.Items.Count <= 0 )
					{
						this.cmbSyraLinIconAvailableTemplates.Items.Add(IconTemplateItem.TemplateName);
					}
					else
					{
						if(IconTemplateItem.WebsiteID==0)
						{
							this.cmbSyraLinIconAvailableTemplates.Items.Insert(this.cmbSyraLinIconAvailableTemplates.Items.Count - 1 , IconTemplateItem.TemplateName);
						}
						else
						{
							this.cmbSyraLinIconAvailableTemplates.Items.Insert(0 , IconTemplateItem.TemplateName);
						}
					}
					// This local hides the CurrentIndex field. The field is updated only when
					// setting SelectedIndex raises SelectedIndexChanged.
					int CurrentIndex = this.cmbSyraLinIconAvailableTemplates.FindStringExact(IconTemplateItem.TemplateName,-1);
					if(CurrentIndex > -1 )
					{
						this.cmbSyraLinIconAvailableTemplates.SelectedIndex=CurrentIndex;
					}
					// Previews the images carried back in the reply item.
					SetImageExamples(IconTemplateItem.OnlineBinaryData,IconTemplateItem.OfflineBinaryData);
					break;
				}
				case IconItemAction.Error:
				{
					MessageBox.Show("Error occured during upload and the image set was not saved.");
					break;
				}
			}
		}

		/// <summary>
		/// This method fires when the FIRST combobox is changed by the operator,
		/// this causes the server to be asked for any of the custom icon templates
		/// already set for transfer back to this user control.

		/// This combobox lists all of the websites that this operator manages.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbSiteIconManagerWebsites_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Any exception here, such as no selected website, is swallowed and leaves whatever
			// state was reached.
			try
			{
				// Drops the previous website's items and names before requesting the new set, so
				// the incoming events rebuild both from empty.
				this._IconItems=null;
				this._IconItems=new ArrayList();
				this.cmbSyraLinIconAvailableTemplates.Items.Clear();
				// Create new IconItem to send to the server.
				CSAPIOBJRef.APIObjects.oIconItem _icon = new oIconItem();
				_icon.WebsiteID=((oWebsite)this.cmbSiteIconManagerWebsites.SelectedItem).ID;
				_icon.IconItemAction =IconItemAction.Get; 
				this._frmParent.MainForm.CS_AGSXMPP_Client.GetIconTemplates(_icon);
				// The loading panel stays in front until TemplatesLoaded or MnuNavigate_Click
				// brings panelManageTemplate back.
				this.panelLoadingImages.BringToFront();
			}
			catch{}
		}

		/// <summary>
        /// This method fires when the SECOND combobox is changed by the operator,
		/// this causes the block of images to transfer the Icon object to the
		/// proper method call to load the two image controls.

		/// This combobox lists all of the icon templates that have been added or 
		/// are already usable as the templates.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbSyraLinIconAvailableTemplates_SelectionChangeCommitted(object sender, System.EventArgs e)
		{

			try
			{
				if(this.cmbSyraLinIconAvailableTemplates.SelectedItem==null)
				{
					return;
				}

				oIconItem _item =null;
				// Looks up by name: the first item with a matching TemplateName wins. If no item
				// matches, the previews stay as they were.
				foreach(CSAPIOBJRef.APIObjects.oIconItem _test in this._IconItems)
				{
					if(_test.TemplateName==this.cmbSyraLinIconAvailableTemplates.SelectedItem.ToString())
					{
						_item=_test;
						break;
					}
				}
				if(_item!=null)
				{
					SetImageExamples(_item.OnlineBinaryData,_item.OfflineBinaryData);
				}
				_item=null;

			}
			catch{}
		}


		/// <summary>
		/// This method lets the operator pick a .gif file and then moves the focus
		/// to the template name.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSyraLinIconTemplateCallBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				// The Filter pairs a display label with a pattern, separated by "|", so only .gif
				// files are listed in the dialog.
				dlg.Filter = "Gif / Animated Gif (*.gif)|*.gif";
				dlg.Title = "Select your .GIF file";
				if(dlg.ShowDialog()==DialogResult.OK)
				{
					this.txtSyraLinIconTemplateName.Focus();
				}
            }
			catch{}
		}

		/// <summary>
		/// This method lets the operator pick the offline image file and stores
		/// its path in the offline text box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSyraLinIconTemplateOffline_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = "Gif / Animated Gif (*.gif)|*.gif";
				dlg.Title = "Select your .GIF file";
				if(dlg.ShowDialog()==DialogResult.OK)
				{
					this.txtSyraLinIconTemplateOffline.Text = dlg.FileName;
					// Once a file is picked, the box is locked. UploadIconTemplateCompleted clears
					// and unlocks it again.
					this.txtSyraLinIconTemplateOffline.Enabled = false;
				}
			}
			catch{}

		}

		/// <summary>
		/// This method lets the operator pick the online image file and stores
		/// its path in the online text box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSyraLinIconTemplateOnline_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();	
				dlg.Filter = "Gif / Animated Gif (*.gif)|*.gif";
				dlg.Title = "Select your .GIF file";
				if(dlg.ShowDialog()==DialogResult.OK)
				{
					this.txtSyraLinIconTemplateOnline.Text = dlg.FileName;
					this.txtSyraLinIconTemplateOnline.Enabled = false;
					
					// Focus moves on only when the offline box is still editable, that is, when it
					// was not locked by an earlier Browse or by the disable-offline checkbox.
					if(this.txtSyraLinIconTemplateOffline.Enabled)
					{
						this.txtSyraLinIconTemplateOffline.Focus();
					}
				}
			}
			catch{}

		}
		/// <summary>
		/// Handles a call when the operator wants to remove the currently selected
		/// Template from the server and the combobox list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSyraLinIconDeleteSelected_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both values stay -1 when no item's name matches the combo text.
				int SelectedIconTemplateID=-1;
				int SelectedWebsite=-1;
				foreach(CSAPIOBJRef.APIObjects.oIconItem _item in this._IconItems)
				{
					if(_item!=null && _item.TemplateName==this.cmbSyraLinIconAvailableTemplates.Text)
					{
						SelectedWebsite = _item.WebsiteID;
						SelectedIconTemplateID = _item.ID;
						break;
					}
				}
				CSAPIOBJRef.APIObjects.oIconItem _icon = new CSAPIOBJRef.APIObjects.oIconItem();
				_icon.ID=SelectedIconTemplateID;
				_icon.WebsiteID=SelectedWebsite;
				_icon.TemplateName=this.cmbSyraLinIconAvailableTemplates.Text;
				// Refuses templates whose WebsiteID is 0 or less. That covers items with WebsiteID
				// 0 and the -1 left when no name matched.
				if(_icon.WebsiteID<=0)
				{
					MessageBox.Show("You are not able to delete default Templates or non-existant Tempaltes!",
						"Error Deleteing default templates");
					return;
				}
				if(MessageBox.Show("Are you sure you want to delete template: " +
					this.cmbSyraLinIconAvailableTemplates.Text,
					"Delete selected template?",
					MessageBoxButtons.YesNo)==DialogResult.Yes)
				{
					// After the confirmation, the Delete request is sent. The local list and combo
					// are then emptied and a Get for the current website is issued, so the
					// remaining templates reload through AddIconTemplateItem.
					if(_icon.ID >-1 && _icon.WebsiteID>0)
					{
						_icon.IconItemAction =IconItemAction.Delete;
						this._frmParent.MainForm.CS_AGSXMPP_Client.GetIconTemplates(_icon);
						// Now that it is gone from the server, clear the 
						// tracking lists and reload the same information
						this.cmbSyraLinIconAvailableTemplates.Items.Clear();
						this.cmbSyraLinIconAvailableTemplates.Text="";
						this._IconItems=null;
						this._IconItems=new ArrayList();
						_icon=null;
						// Create new IconItem to send to the server.
						_icon = new oIconItem();
						// Indexing _frmParent._WebsiteList by the combo's SelectedIndex relies on
						// both having the same order, as set up in Load.
						_icon.WebsiteID=((oWebsite)this._frmParent._WebsiteList[cmbSiteIconManagerWebsites.SelectedIndex]).ID;
						_icon.IconItemAction =IconItemAction.Get; 
						this._frmParent.MainForm.CS_AGSXMPP_Client.GetIconTemplates(_icon);
					}
				}
			}
			catch{}			
		}

		/// <summary>
		/// This method sends the request to change the current active icon
		/// set for a website that belongs to the logged in operator.

		/// This method does NOT change the management site currently selected.
		/// The Icon manager could be current on site A and the operator could
		/// select a new icon set for the selected icon to use on currently selected
		/// syralin website B for use on website C in the dropdown.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSyraLinIconSetAsActive_Click(object sender, System.EventArgs e)
		{
			// Sends SetActive for the template named in the combo, after a confirmation. Image
			// data is copied from the matching item in _IconItems.
			string strIconTemplate = string.Empty;
			try
			{
                if (this.cmbSyraLinIconAvailableTemplates.Text.Length<0)
				{
					MessageBox.Show("You have not selected a template to active!","No template selected for activation.");
				}
				else
				{
					strIconTemplate=this.cmbSyraLinIconAvailableTemplates.Text;
					CSAPIOBJRef.APIObjects.oIconItem _icon = new oIconItem();
					// Sentinels. If no item in _IconItems matches the name, ID stays -1 and the
					// operator is asked to pick an item.
					_icon.ID=-1;
					_icon.WebsiteID=-1;
					_icon.TemplateName=this.cmbSyraLinIconAvailableTemplates.Text;
				
					foreach(CSAPIOBJRef.APIObjects.oIconItem _item in this._IconItems)
					{
						if(_item!=null && _item.TemplateName==this.cmbSyraLinIconAvailableTemplates.Text)
						{
							_icon.WebsiteID=_item.WebsiteID;
							_icon.ID = _item.ID;
							_icon.OnlineBinaryData = _item.OnlineBinaryData;
							_icon.OfflineBinaryData = _item.OfflineBinaryData;
							break;
						}
					}
				
					if(_icon.ID > -1)
					{
						// If the chat key is 0, which means the operator accidently selected the
						// sample item, replace the chat key with the currently selected site so
						// as not to cause an error
						if(_icon.WebsiteID==0)
						{
							// Uses MainForm._WebsiteList at the website combo's SelectedIndex to
							// substitute the selected site's ID.
							_icon.WebsiteID=((oWebsite)this._frmParent.MainForm._WebsiteList[cmbSiteIconManagerWebsites.SelectedIndex]).ID;
						}
						if(MessageBox.Show("Are you sure you want to set this template ( " + this.cmbSyraLinIconAvailableTemplates.Text +
							" ) as active",
							"Activate selected template?",
							MessageBoxButtons.YesNo)==DialogResult.Yes)
						{
							_icon.IconItemAction =IconItemAction.SetActive;
							this._frmParent.MainForm.CS_AGSXMPP_Client.GetIconTemplates(_icon);
						}
						_icon=null;
					}
					else
					{
						MessageBox.Show("Please select an item to set as active");
					}
				}
			}
			catch{}			
		}

		/// <summary>
		/// Runs whenever SelectedIndex changes, including when the navigation buttons and event
		/// handlers set it in code, which keeps CurrentIndex current.
		/// </summary>
		private void cmbSyraLinIconAvailableTemplates_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.CurrentIndex = this.cmbSyraLinIconAvailableTemplates.SelectedIndex;
		}

		/// <summary>
		/// Selects and previews the first combo entry. It does nothing on an empty combo, or when
		/// that name has no matching item in _IconItems.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
            try
			{
				if(this.cmbSyraLinIconAvailableTemplates.Items==null)
				{
					return;
				}
				if(this.cmbSyraLinIconAvailableTemplates.Items.Count == 0)
				{
					return;
				}
				oIconItem _icon = this.GetIconItemFromDropDown(this.cmbSyraLinIconAvailableTemplates.Items[0]);
				if(_icon !=null)
				{
					this.CurrentIndex = this.cmbSyraLinIconAvailableTemplates.FindStringExact(_icon.TemplateName,-1);
					if(this.CurrentIndex > -1)
					{
						this.cmbSyraLinIconAvailableTemplates.SelectedIndex=this.CurrentIndex;
						SetImageExamples(_icon.OnlineBinaryData,_icon.OfflineBinaryData);
					}
				}
				_icon=null;
			}
			catch(Exception Exp)
			{
				// The string from ToString is discarded, so any exception ends the handler without
				// a message. The same applies to Back, Next and End.
				Exp.ToString();
			}
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.cmbSyraLinIconAvailableTemplates.Items==null)
				{
					return;
				}
				if(this.cmbSyraLinIconAvailableTemplates.Items.Count == 0)
				{
					return;
				}
				// Already at index 0, or with nothing selected, Back falls through to
				// btnStart_Click and stays on the first entry.
				if(this.CurrentIndex -1 <0)
				{
					btnStart_Click(null,null);
				}
				else
				{
                    // The previous entry is taken from SelectedIndex - 1. Example: with index 3
                    // selected, entry 2 becomes selected and previewed.
                    oIconItem _icon = this.GetIconItemFromDropDown(this.cmbSyraLinIconAvailableTemplates.Items[this.cmbSyraLinIconAvailableTemplates.SelectedIndex - 1]);
					if(_icon !=null)
					{
						this.CurrentIndex = this.cmbSyraLinIconAvailableTemplates.FindStringExact(_icon.TemplateName,-1);
						if(this.CurrentIndex > -1)
						{
							this.cmbSyraLinIconAvailableTemplates.SelectedIndex=this.CurrentIndex;
							SetImageExamples(_icon.OnlineBinaryData,_icon.OfflineBinaryData);
						}
					}
					_icon=null;
				}
			}
			catch(Exception Exp)
			{
				Exp.ToString();
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.cmbSyraLinIconAvailableTemplates.Items==null)
				{
					return;
				}
				if(this.cmbSyraLinIconAvailableTemplates.Items.Count == 0)
				{
					return;
				}
				// At or past the last entry, Next falls through to btnEnd_Click. Example: with 5
				// entries and CurrentIndex 4, 4+1 = 5 is greater than 4, so End runs.
				if((this.CurrentIndex + 1) > this.cmbSyraLinIconAvailableTemplates.Items.Count - 1)
				{
					btnEnd_Click(null,null);
				}
				else
				{
                    oIconItem _icon = this.GetIconItemFromDropDown(this.cmbSyraLinIconAvailableTemplates.Items[this.cmbSyraLinIconAvailableTemplates.SelectedIndex + 1]);
					if(_icon !=null)
					{
						this.CurrentIndex = this.cmbSyraLinIconAvailableTemplates.FindStringExact(_icon.TemplateName,-1);
						if(this.CurrentIndex > -1)
						{
							this.cmbSyraLinIconAvailableTemplates.SelectedIndex=this.CurrentIndex;
							SetImageExamples(_icon.OnlineBinaryData,_icon.OfflineBinaryData);
						}
					}
					_icon=null;
				}
			}
			catch(Exception Exp)
			{
				Exp.ToString();
			}
		}

		private void btnEnd_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.cmbSyraLinIconAvailableTemplates.Items==null)
				{
					return;
				}
				if(this.cmbSyraLinIconAvailableTemplates.Items.Count == 0)
				{
					return;
				}
                // Takes the entry at Items.Count - 1 and selects it only if its name maps to an
                // item in _IconItems.
                oIconItem _icon = this.GetIconItemFromDropDown(this.cmbSyraLinIconAvailableTemplates.Items[this.cmbSyraLinIconAvailableTemplates.Items.Count - 1]);
				if(_icon !=null)
				{
					this.CurrentIndex = this.cmbSyraLinIconAvailableTemplates.FindStringExact(_icon.TemplateName,-1);
					if(this.CurrentIndex > -1)
					{
						this.cmbSyraLinIconAvailableTemplates.SelectedIndex=this.CurrentIndex;
						SetImageExamples(_icon.OnlineBinaryData,_icon.OfflineBinaryData);
					}
				}
				_icon=null;
			}
			catch(Exception Exp)
			{
				Exp.ToString();
			}
		}
		/// <summary>
		/// Maps a combo entry, which is a template name, to the first oIconItem with that
		/// TemplateName. It returns null for a null entry or when there is no match.
		/// </summary>
		private oIconItem GetIconItemFromDropDown(Object ComboItem)
		{
			if(ComboItem==null)
			{
				return null;
			}
			oIconItem _icon = null;
			foreach(oIconItem _tmp in this._IconItems)
			{
				if(_tmp.TemplateName == ComboItem.ToString())
				{
					_icon=_tmp;
					break;
				}
			}
			return _icon;
		}

		#endregion ******************************************************************************	
        
		#region Support Methods ******************************************************************
		/// <summary>
		/// This method simply takes the incoming images and displays them in the custom
		/// icon test site area.

		/// It simply converts the binary data into an actual image file so it
		/// can be displayed in an image object in the layout.
		/// </summary>
		/// <param name="OnlineData"></param>
		/// <param name="OfflineData"></param>
		/// 
		private void SetImageExamples(Byte[] OnlineData, Byte[] OfflineData)
		{
			// The two halves are independent: null or empty data leaves that picture box and its
			// label unchanged. Any exception is swallowed, and one thrown while decoding the
			// online data also skips the offline half.
			try
			{
				if(OnlineData!=null && OnlineData.Length >0)
				{
					using( MemoryStream stream = new MemoryStream(OnlineData))
					{
						Image img = Image.FromStream(stream);
						
						this.picSyraLinIconImageExample.BackgroundImage =  img;
						// Shows the decoded dimensions. A 16 by 16 gif, for example, gives "Size (
						// 16x16 )".
						this.lblSizeOnline.Text = "Size ( " + img.Width.ToString() + "x" + img.Height.ToString() + " )";
						img=null;
					}
				}
				{
					if(OfflineData!=null && OfflineData.Length >0)
					{
						using( MemoryStream stream = new MemoryStream(OfflineData))
						{
							Image img = Image.FromStream(stream);
						
							this.picSyraLinIconImageOfflineExample.BackgroundImage=img;
							this.lblSizeOffline.Text = "Size ( " + img.Width.ToString() + "x" + img.Height.ToString() + " )";
							img=null;
						}
					}
				}
			}
			catch{}
		}
		#endregion *******************************************************************************	

		#region Privte Labelling Management ******************************************************
		/// <summary>
		/// This method determines the logo and any other label changes that should be
		/// applied no this custom control when SyraLin is loaded.
		/// </summary>
		private void HandlePrivateLabeling()
		{

			// Chooses the labeling text and icon by Settings.PrivateAffilaiteID. Each case sets
			// all three fields, and any unlisted ID falls to the default case.
			switch(Settings.PrivateAffilaiteID)
			{
				case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Ringlet Talk";
					_LongCompanyText = "Ringlet Talk";
					_CompanyIcon = Properties.Resources.clickforcall;
					break;
				case "CS-BBBF74":
					_ShortCompanyText = "Lumora Desk";	
					_LongCompanyText = "Lumora Partners, Ltd.";
					_CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
					break;
				case "CS-CRFL":
					_ShortCompanyText = "Cartwell Desk ";	
					_LongCompanyText = "Cartwell Commerce";
					_CompanyIcon = SyraLin.Properties.Resources.cre;
					break;
				case "CS-EB26C0":
					_ShortCompanyText = "Polyglot Line Desk";	
					_LongCompanyText = "Polyglot Line";
					_CompanyIcon = SyraLin.Properties.Resources._talleRa;
					break;
				case "SELSANOR":
					_ShortCompanyText = "SelsaNor";	
					_LongCompanyText = "SelsaNor Technologies, Inc.";
					_CompanyIcon = SyraLin.Properties.Resources.selsanor;
					break;
				case "CS-DD81D6":
					_ShortCompanyText = "SolvaBex Messenger";
					_LongCompanyText = "Northgate Hosting";
					_CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
					break;	
				default:
					_ShortCompanyText = "SyraLin";	
					_LongCompanyText = "SyraLin Technologies, Inc.";
					_CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
					break;
			}
		}
		#endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer components; both paths then reach the
			// base Dispose.
			if( disposing )
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlIconManager));
			this.panelManageTemplate = new System.Windows.Forms.Panel();
			this.lblSizeOffline = new System.Windows.Forms.Label();
			this.lblSizeOnline = new System.Windows.Forms.Label();
			this.btnNext = new DevComponents.DotNetBar.ButtonX();
			this.btnBack = new DevComponents.DotNetBar.ButtonX();
			this.btnEnd = new DevComponents.DotNetBar.ButtonX();
			this.btnStart = new DevComponents.DotNetBar.ButtonX();
			this.btnSyraLinIconDeleteSelected = new DevComponents.DotNetBar.ButtonX();
			this.btnSyraLinIconSetAsActive = new DevComponents.DotNetBar.ButtonX();
			this.btnSyraLinIconTemplateOffline = new DevComponents.DotNetBar.ButtonX();
			this.btnSyraLinIconTemplateOnline = new DevComponents.DotNetBar.ButtonX();
			this.btnSyraLinIconTemplateUpload = new DevComponents.DotNetBar.ButtonX();
			this.label105 = new System.Windows.Forms.Label();
			this.label101 = new System.Windows.Forms.Label();
			this.label102 = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.txtSyraLinIconTemplateOffline = new System.Windows.Forms.TextBox();
			this.txtSyraLinIconTemplateName = new System.Windows.Forms.TextBox();
			this.txtSyraLinIconTemplateOnline = new System.Windows.Forms.TextBox();
			this.cmbSiteIconManagerWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbSyraLinIconAvailableTemplates = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.picSyraLinIconImageOfflineExample = new System.Windows.Forms.PictureBox();
			this.label26 = new System.Windows.Forms.Label();
			this.picSyraLinIconImageExample = new System.Windows.Forms.PictureBox();
			this.label100 = new System.Windows.Forms.Label();
			this.label88 = new System.Windows.Forms.Label();
			this.panelLoadingImages = new System.Windows.Forms.Panel();
			this.lblProgress = new DevComponents.DotNetBar.LabelX();
			this.labelX51 = new DevComponents.DotNetBar.LabelX();
			this.labelX54 = new DevComponents.DotNetBar.LabelX();
			this.labelX57 = new DevComponents.DotNetBar.LabelX();
			this.progressBarUpload = new DevComponents.DotNetBar.Controls.ProgressBarX();
			this.chkDisableOfflineImage = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.panelManageTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyraLinIconImageOfflineExample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSyraLinIconImageExample)).BeginInit();
			this.panelLoadingImages.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelManageTemplate
			// 
			this.panelManageTemplate.Controls.Add(this.chkDisableOfflineImage);
			this.panelManageTemplate.Controls.Add(this.lblSizeOffline);
			this.panelManageTemplate.Controls.Add(this.lblSizeOnline);
			this.panelManageTemplate.Controls.Add(this.btnNext);
			this.panelManageTemplate.Controls.Add(this.btnBack);
			this.panelManageTemplate.Controls.Add(this.btnEnd);
			this.panelManageTemplate.Controls.Add(this.btnStart);
			this.panelManageTemplate.Controls.Add(this.btnSyraLinIconDeleteSelected);
			this.panelManageTemplate.Controls.Add(this.btnSyraLinIconSetAsActive);
			this.panelManageTemplate.Controls.Add(this.btnSyraLinIconTemplateOffline);
			this.panelManageTemplate.Controls.Add(this.btnSyraLinIconTemplateOnline);
			this.panelManageTemplate.Controls.Add(this.btnSyraLinIconTemplateUpload);
			this.panelManageTemplate.Controls.Add(this.label105);
			this.panelManageTemplate.Controls.Add(this.label101);
			this.panelManageTemplate.Controls.Add(this.label102);
			this.panelManageTemplate.Controls.Add(this.label103);
			this.panelManageTemplate.Controls.Add(this.txtSyraLinIconTemplateOffline);
			this.panelManageTemplate.Controls.Add(this.txtSyraLinIconTemplateName);
			this.panelManageTemplate.Controls.Add(this.txtSyraLinIconTemplateOnline);
			this.panelManageTemplate.Controls.Add(this.cmbSiteIconManagerWebsites);
			this.panelManageTemplate.Controls.Add(this.cmbSyraLinIconAvailableTemplates);
			this.panelManageTemplate.Controls.Add(this.labelX1);
			this.panelManageTemplate.Controls.Add(this.picSyraLinIconImageOfflineExample);
			this.panelManageTemplate.Controls.Add(this.label26);
			this.panelManageTemplate.Controls.Add(this.picSyraLinIconImageExample);
			this.panelManageTemplate.Controls.Add(this.label100);
			this.panelManageTemplate.Controls.Add(this.label88);
			this.panelManageTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelManageTemplate.Location = new System.Drawing.Point(0, 0);
			this.panelManageTemplate.Name = "panelManageTemplate";
			this.panelManageTemplate.Size = new System.Drawing.Size(726, 635);
			this.panelManageTemplate.TabIndex = 109;
			// 
			// lblSizeOffline
			// 
			this.lblSizeOffline.AutoSize = true;
			this.lblSizeOffline.ForeColor = System.Drawing.Color.Black;
			this.lblSizeOffline.Location = new System.Drawing.Point(293, 432);
			this.lblSizeOffline.Name = "lblSizeOffline";
			this.lblSizeOffline.Size = new System.Drawing.Size(0, 13);
			this.lblSizeOffline.TabIndex = 192;
			this.lblSizeOffline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSizeOnline
			// 
			this.lblSizeOnline.AutoSize = true;
			this.lblSizeOnline.ForeColor = System.Drawing.Color.Black;
			this.lblSizeOnline.Location = new System.Drawing.Point(94, 432);
			this.lblSizeOnline.Name = "lblSizeOnline";
			this.lblSizeOnline.Size = new System.Drawing.Size(0, 13);
			this.lblSizeOnline.TabIndex = 191;
			this.lblSizeOnline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnNext.Location = new System.Drawing.Point(345, 465);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(59, 23);
			this.btnNext.TabIndex = 190;
			this.btnNext.Text = "Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnBack
			// 
			this.btnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnBack.Location = new System.Drawing.Point(98, 465);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(59, 23);
			this.btnBack.TabIndex = 189;
			this.btnBack.Text = "< Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnEnd
			// 
			this.btnEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEnd.Location = new System.Drawing.Point(414, 465);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(37, 23);
			this.btnEnd.TabIndex = 188;
			this.btnEnd.Text = ">>";
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// btnStart
			// 
			this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnStart.Location = new System.Drawing.Point(51, 465);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(37, 23);
			this.btnStart.TabIndex = 187;
			this.btnStart.Text = "<<";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnSyraLinIconDeleteSelected
			// 
			this.btnSyraLinIconDeleteSelected.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSyraLinIconDeleteSelected.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSyraLinIconDeleteSelected.Location = new System.Drawing.Point(51, 540);
			this.btnSyraLinIconDeleteSelected.Name = "btnSyraLinIconDeleteSelected";
			this.btnSyraLinIconDeleteSelected.Size = new System.Drawing.Size(75, 23);
			this.btnSyraLinIconDeleteSelected.TabIndex = 186;
			this.btnSyraLinIconDeleteSelected.Text = "Delete";
			this.btnSyraLinIconDeleteSelected.Click += new System.EventHandler(this.btnSyraLinIconDeleteSelected_Click);
			// 
			// btnSyraLinIconSetAsActive
			// 
			this.btnSyraLinIconSetAsActive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSyraLinIconSetAsActive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSyraLinIconSetAsActive.Location = new System.Drawing.Point(51, 511);
			this.btnSyraLinIconSetAsActive.Name = "btnSyraLinIconSetAsActive";
			this.btnSyraLinIconSetAsActive.Size = new System.Drawing.Size(75, 23);
			this.btnSyraLinIconSetAsActive.TabIndex = 185;
			this.btnSyraLinIconSetAsActive.Text = "Set Active";
			this.btnSyraLinIconSetAsActive.Click += new System.EventHandler(this.btnSyraLinIconSetAsActive_Click);
			// 
			// btnSyraLinIconTemplateOffline
			// 
			this.btnSyraLinIconTemplateOffline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSyraLinIconTemplateOffline.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSyraLinIconTemplateOffline.Location = new System.Drawing.Point(362, 181);
			this.btnSyraLinIconTemplateOffline.Name = "btnSyraLinIconTemplateOffline";
			this.btnSyraLinIconTemplateOffline.Size = new System.Drawing.Size(74, 23);
			this.btnSyraLinIconTemplateOffline.TabIndex = 183;
			this.btnSyraLinIconTemplateOffline.Text = "Browse";
			this.btnSyraLinIconTemplateOffline.Click += new System.EventHandler(this.btnSyraLinIconTemplateOffline_Click);
			// 
			// btnSyraLinIconTemplateOnline
			// 
			this.btnSyraLinIconTemplateOnline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSyraLinIconTemplateOnline.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSyraLinIconTemplateOnline.Location = new System.Drawing.Point(362, 157);
			this.btnSyraLinIconTemplateOnline.Name = "btnSyraLinIconTemplateOnline";
			this.btnSyraLinIconTemplateOnline.Size = new System.Drawing.Size(74, 23);
			this.btnSyraLinIconTemplateOnline.TabIndex = 182;
			this.btnSyraLinIconTemplateOnline.Text = "Browse";
			this.btnSyraLinIconTemplateOnline.Click += new System.EventHandler(this.btnSyraLinIconTemplateOnline_Click);
			// 
			// btnSyraLinIconTemplateUpload
			// 
			this.btnSyraLinIconTemplateUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSyraLinIconTemplateUpload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSyraLinIconTemplateUpload.Location = new System.Drawing.Point(362, 133);
			this.btnSyraLinIconTemplateUpload.Name = "btnSyraLinIconTemplateUpload";
			this.btnSyraLinIconTemplateUpload.Size = new System.Drawing.Size(102, 23);
			this.btnSyraLinIconTemplateUpload.TabIndex = 181;
			this.btnSyraLinIconTemplateUpload.Text = "Upload Template";
			this.btnSyraLinIconTemplateUpload.Click += new System.EventHandler(this.btnSyraLinIconTemplateUpload_Click);
			// 
			// label105
			// 
			this.label105.AutoSize = true;
			this.label105.ForeColor = System.Drawing.Color.Black;
			this.label105.Location = new System.Drawing.Point(23, 235);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(383, 13);
			this.label105.TabIndex = 180;
			this.label105.Text = "(Only normal and animated .gif\'s are supported. All other types will be discarded" +
				".)";
			// 
			// label101
			// 
			this.label101.AutoSize = true;
			this.label101.ForeColor = System.Drawing.Color.Black;
			this.label101.Location = new System.Drawing.Point(39, 141);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(85, 13);
			this.label101.TabIndex = 168;
			this.label101.Text = "Template Name:";
			// 
			// label102
			// 
			this.label102.AutoSize = true;
			this.label102.ForeColor = System.Drawing.Color.Black;
			this.label102.Location = new System.Drawing.Point(52, 164);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(72, 13);
			this.label102.TabIndex = 169;
			this.label102.Text = "Online Image:";
			// 
			// label103
			// 
			this.label103.AutoSize = true;
			this.label103.ForeColor = System.Drawing.Color.Black;
			this.label103.Location = new System.Drawing.Point(52, 187);
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size(72, 13);
			this.label103.TabIndex = 170;
			this.label103.Text = "Offline Image:";
			// 
			// txtSyraLinIconTemplateOffline
			// 
			this.txtSyraLinIconTemplateOffline.ForeColor = System.Drawing.Color.Black;
			this.txtSyraLinIconTemplateOffline.Location = new System.Drawing.Point(137, 183);
			this.txtSyraLinIconTemplateOffline.Name = "txtSyraLinIconTemplateOffline";
			this.txtSyraLinIconTemplateOffline.Size = new System.Drawing.Size(219, 20);
			this.txtSyraLinIconTemplateOffline.TabIndex = 174;
			// 
			// txtSyraLinIconTemplateName
			// 
			this.txtSyraLinIconTemplateName.ForeColor = System.Drawing.Color.Black;
			this.txtSyraLinIconTemplateName.Location = new System.Drawing.Point(137, 136);
			this.txtSyraLinIconTemplateName.Name = "txtSyraLinIconTemplateName";
			this.txtSyraLinIconTemplateName.Size = new System.Drawing.Size(219, 20);
			this.txtSyraLinIconTemplateName.TabIndex = 172;
			// 
			// txtSyraLinIconTemplateOnline
			// 
			this.txtSyraLinIconTemplateOnline.ForeColor = System.Drawing.Color.Black;
			this.txtSyraLinIconTemplateOnline.Location = new System.Drawing.Point(137, 160);
			this.txtSyraLinIconTemplateOnline.Name = "txtSyraLinIconTemplateOnline";
			this.txtSyraLinIconTemplateOnline.Size = new System.Drawing.Size(219, 20);
			this.txtSyraLinIconTemplateOnline.TabIndex = 173;
			// 
			// cmbSiteIconManagerWebsites
			// 
			this.cmbSiteIconManagerWebsites.DisplayMember = "Text";
			this.cmbSiteIconManagerWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSiteIconManagerWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSiteIconManagerWebsites.FormattingEnabled = true;
			this.cmbSiteIconManagerWebsites.ItemHeight = 14;
			this.cmbSiteIconManagerWebsites.Location = new System.Drawing.Point(29, 95);
			this.cmbSiteIconManagerWebsites.Name = "cmbSiteIconManagerWebsites";
			this.cmbSiteIconManagerWebsites.Size = new System.Drawing.Size(328, 20);
			this.cmbSiteIconManagerWebsites.TabIndex = 167;
			this.cmbSiteIconManagerWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbSiteIconManagerWebsites_SelectionChangeCommitted);
			// 
			// cmbSyraLinIconAvailableTemplates
			// 
			this.cmbSyraLinIconAvailableTemplates.DisplayMember = "Text";
			this.cmbSyraLinIconAvailableTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSyraLinIconAvailableTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSyraLinIconAvailableTemplates.FormattingEnabled = true;
			this.cmbSyraLinIconAvailableTemplates.ItemHeight = 14;
			this.cmbSyraLinIconAvailableTemplates.Location = new System.Drawing.Point(163, 467);
			this.cmbSyraLinIconAvailableTemplates.Name = "cmbSyraLinIconAvailableTemplates";
			this.cmbSyraLinIconAvailableTemplates.Size = new System.Drawing.Size(176, 20);
			this.cmbSyraLinIconAvailableTemplates.TabIndex = 166;
			this.cmbSyraLinIconAvailableTemplates.WatermarkText = "Select Icon Set";
			this.cmbSyraLinIconAvailableTemplates.SelectionChangeCommitted += new System.EventHandler(this.cmbSyraLinIconAvailableTemplates_SelectionChangeCommitted);
			this.cmbSyraLinIconAvailableTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbSyraLinIconAvailableTemplates_SelectedIndexChanged);
			// 
			// labelX1
			// 
			this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.DashLine;
			this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelX1.Location = new System.Drawing.Point(14, 26);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(482, 23);
			this.labelX1.TabIndex = 163;
			this.labelX1.Text = "Icon Editor && Operator Awareness";
			// 
			// picSyraLinIconImageOfflineExample
			// 
			this.picSyraLinIconImageOfflineExample.BackgroundImage = SyraLin.Properties.Resources.noimage;
			this.picSyraLinIconImageOfflineExample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picSyraLinIconImageOfflineExample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSyraLinIconImageOfflineExample.Location = new System.Drawing.Point(252, 304);
			this.picSyraLinIconImageOfflineExample.Name = "picSyraLinIconImageOfflineExample";
			this.picSyraLinIconImageOfflineExample.Size = new System.Drawing.Size(175, 125);
			this.picSyraLinIconImageOfflineExample.TabIndex = 156;
			this.picSyraLinIconImageOfflineExample.TabStop = false;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(293, 288);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(112, 13);
			this.label26.TabIndex = 155;
			this.label26.Text = "Example Offline Image";
			// 
			// picSyraLinIconImageExample
			// 
			this.picSyraLinIconImageExample.BackgroundImage = SyraLin.Properties.Resources.noimage;
			this.picSyraLinIconImageExample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picSyraLinIconImageExample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSyraLinIconImageExample.InitialImage = ((System.Drawing.Image)(resources.GetObject("picSyraLinIconImageExample.InitialImage")));
			this.picSyraLinIconImageExample.Location = new System.Drawing.Point(62, 304);
			this.picSyraLinIconImageExample.Name = "picSyraLinIconImageExample";
			this.picSyraLinIconImageExample.Size = new System.Drawing.Size(175, 125);
			this.picSyraLinIconImageExample.TabIndex = 148;
			this.picSyraLinIconImageExample.TabStop = false;
			// 
			// label100
			// 
			this.label100.AutoSize = true;
			this.label100.ForeColor = System.Drawing.Color.Black;
			this.label100.Location = new System.Drawing.Point(94, 288);
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size(112, 13);
			this.label100.TabIndex = 149;
			this.label100.Text = "Example Online Image";
			// 
			// label88
			// 
			this.label88.AutoSize = true;
			this.label88.ForeColor = System.Drawing.Color.Black;
			this.label88.Location = new System.Drawing.Point(25, 78);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(133, 13);
			this.label88.TabIndex = 139;
			this.label88.Text = "Select Website to Manage";
			// 
			// panelLoadingImages
			// 
			this.panelLoadingImages.BackColor = System.Drawing.Color.White;
			this.panelLoadingImages.Controls.Add(this.lblProgress);
			this.panelLoadingImages.Controls.Add(this.labelX51);
			this.panelLoadingImages.Controls.Add(this.labelX54);
			this.panelLoadingImages.Controls.Add(this.labelX57);
			this.panelLoadingImages.Controls.Add(this.progressBarUpload);
			this.panelLoadingImages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLoadingImages.Location = new System.Drawing.Point(0, 0);
			this.panelLoadingImages.Name = "panelLoadingImages";
			this.panelLoadingImages.Size = new System.Drawing.Size(726, 635);
			this.panelLoadingImages.TabIndex = 185;
			// 
			// lblProgress
			// 
			this.lblProgress.Location = new System.Drawing.Point(18, 113);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(496, 50);
			this.lblProgress.TabIndex = 18;
			this.lblProgress.Text = "<div align=\"center\">Loading default and custom Icon Templates, this may take a few" +
				" moments.</div>";
			this.lblProgress.WordWrap = true;
			// 
			// labelX51
			// 
			this.labelX51.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelX51.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelX51.Location = new System.Drawing.Point(14, 26);
			this.labelX51.Name = "labelX51";
			this.labelX51.Size = new System.Drawing.Size(482, 23);
			this.labelX51.TabIndex = 17;
			this.labelX51.Text = "Loading Icon Items";
			// 
			// labelX54
			// 
			this.labelX54.Location = new System.Drawing.Point(18, 51);
			this.labelX54.Name = "labelX54";
			this.labelX54.Size = new System.Drawing.Size(482, 23);
			this.labelX54.TabIndex = 16;
			// 
			// labelX57
			// 
			this.labelX57.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelX57.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelX57.BorderType = DevComponents.DotNetBar.eBorderType.DashLine;
			this.labelX57.Location = new System.Drawing.Point(18, 84);
			this.labelX57.Name = "labelX57";
			this.labelX57.Size = new System.Drawing.Size(496, 23);
			this.labelX57.TabIndex = 15;
			this.labelX57.Text = "Icon Editor";
			// 
			// progressBarUpload
			// 
			this.progressBarUpload.ForeColor = System.Drawing.SystemColors.ControlText;
			this.progressBarUpload.Location = new System.Drawing.Point(82, 169);
			this.progressBarUpload.Name = "progressBarUpload";
			this.progressBarUpload.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
			this.progressBarUpload.Size = new System.Drawing.Size(369, 23);
			this.progressBarUpload.TabIndex = 0;
			this.progressBarUpload.Text = "Loading templates, please wait.";
			this.progressBarUpload.TextVisible = true;
			this.progressBarUpload.Value = 60;
			// 
			// chkDisableOfflineImage
			// 
			this.chkDisableOfflineImage.Location = new System.Drawing.Point(55, 209);
			this.chkDisableOfflineImage.Name = "chkDisableOfflineImage";
			this.chkDisableOfflineImage.Size = new System.Drawing.Size(301, 23);
			this.superTooltip1.SetSuperTooltip(this.chkDisableOfflineImage, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "When checked your visitors will be unable to leave messages while you are offlin" +
						"e.", null, null, DevComponents.DotNetBar.eTooltipColor.Silver, false, false, new System.Drawing.Size(250, 30)));
			this.chkDisableOfflineImage.TabIndex = 193;
			this.chkDisableOfflineImage.Text = "Disable offline image.";
			this.chkDisableOfflineImage.Click += new System.EventHandler(this.chkDisableOfflineImage_Click);
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// ctrlIconManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panelLoadingImages);
			this.Controls.Add(this.panelManageTemplate);
			this.Name = "ctrlIconManager";
			this.Size = new System.Drawing.Size(726, 635);
			this.Load += new System.EventHandler(this.ctrlIconManager_Load);
			this.panelManageTemplate.ResumeLayout(false);
			this.panelManageTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyraLinIconImageOfflineExample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSyraLinIconImageExample)).EndInit();
			this.panelLoadingImages.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
