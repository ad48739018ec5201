/*
 * Shows the stored IP filter list in a grid inside a ribbon window, and lets the user add, delete
 * and toggle entries and turn filtering on or off. The constructor fills the grid from
 * IPFilterManager.GetIPFilterList. A new row lives only in the grid, holding a placeholder text,
 * until Save All sends the rows not yet stored to IPFilterManager.AddIPFilter. Deleting a row or
 * ticking its Hide box goes to the store at once, through RemoveIPFilter and UpdateIPFilter. The
 * Enable checkbox writes Settings.boolFilterIPs and asks the owning main window to refilter its
 * grid. Most handlers discard any exception in an empty catch, so a failure ends the handler with
 * no message.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SyraLin;

namespace SyraLin.UserControls
{
	public class frmIpFilterList : DevComponents.DotNetBar.Office2007RibbonForm
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.RibbonControl ribbonControl1;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		private DevComponents.DotNetBar.ButtonItem buttonItem2;
		private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
		private DevComponents.DotNetBar.ItemContainer itemContainer1;
		private DevComponents.DotNetBar.ItemContainer itemContainer2;
		private DevComponents.DotNetBar.ItemContainer itemContainer3;
		private DevComponents.DotNetBar.ButtonItem ToolStripMenuSave;
		private DevComponents.DotNetBar.ItemContainer itemContainer5;
		private DevComponents.DotNetBar.ButtonItem ToolStripMenuItemExit;
		private System.Windows.Forms.Panel panel1;
		private DevComponents.DotNetBar.ButtonX btnAddNewIP;
		private DevComponents.DotNetBar.ButtonX btnSaveAll;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX3;
		private System.Windows.Forms.CheckBox chkFilterIPs;
		private DevComponents.DotNetBar.Controls.DataGridViewX dgIPFilterList;
		private System.Windows.Forms.DataGridViewImageColumn colDeleteIP;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colHideIP;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIPAddress;

		/// <summary>
		/// Set once in the constructor and read only by chkFilterIPs_Click, to ask the main window
		/// to refilter. A null value would make that call throw, and the catch there would hide it.
		/// </summary>
		private frmMainhWnd MainForm;

		/// <summary>
		/// Only the designer container is disposed here; the controls in this.Controls are left to
		/// base.Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIpFilterList));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
			this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
			this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
			this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
			this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
			this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
			this.ToolStripMenuSave = new DevComponents.DotNetBar.ButtonItem();
			this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
			this.ToolStripMenuItemExit = new DevComponents.DotNetBar.ButtonItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkFilterIPs = new System.Windows.Forms.CheckBox();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.btnAddNewIP = new DevComponents.DotNetBar.ButtonX();
			this.btnSaveAll = new DevComponents.DotNetBar.ButtonX();
			this.dgIPFilterList = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.colDeleteIP = new System.Windows.Forms.DataGridViewImageColumn();
			this.colHideIP = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgIPFilterList)).BeginInit();
			this.SuspendLayout();
			// ribbonControl1
			this.ribbonControl1.CanCustomize = false;
			this.ribbonControl1.CaptionVisible = true;
			this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
			this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
			this.ribbonControl1.Location = new System.Drawing.Point(4, 1);
			this.ribbonControl1.Name = "ribbonControl1";
			this.ribbonControl1.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
			this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1});
			this.ribbonControl1.Size = new System.Drawing.Size(356, 71);
			this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonControl1.TabGroupHeight = 14;
			this.ribbonControl1.TabIndex = 129;
			this.ribbonControl1.TitleText = "IP Filter List";
			// buttonItem1
			this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem1.Image = global::SyraLin.Properties.Resources.icon_help;
			this.buttonItem1.ImagePaddingHorizontal = 8;
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2});
			this.buttonItem1.Text = "&Help";
			// buttonItem2
			this.buttonItem2.ImagePaddingHorizontal = 8;
			this.buttonItem2.Name = "buttonItem2";
			this.buttonItem2.Text = "Help Filtering IPs";
			this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
			// office2007StartButton1
			this.office2007StartButton1.AutoExpandOnClick = true;
			this.office2007StartButton1.CanCustomize = false;
			this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.office2007StartButton1.Image = global::SyraLin.Properties.Resources.icon_add_website;
			this.office2007StartButton1.ImagePaddingHorizontal = 2;
			this.office2007StartButton1.ImagePaddingVertical = 2;
			this.office2007StartButton1.Name = "office2007StartButton1";
			this.office2007StartButton1.ShowSubItems = false;
			this.office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
			this.office2007StartButton1.Text = "&File";
			// itemContainer1
			this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
			this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer1.MinimumSize = new System.Drawing.Size(0, 0);
			this.itemContainer1.Name = "itemContainer1";
			this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer5});
			// itemContainer2
			this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
			this.itemContainer2.ItemSpacing = 0;
			this.itemContainer2.MinimumSize = new System.Drawing.Size(0, 0);
			this.itemContainer2.Name = "itemContainer2";
			this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
			// itemContainer3
			this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
			this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
			this.itemContainer3.Name = "itemContainer3";
			this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolStripMenuSave});
			// ToolStripMenuSave
			this.ToolStripMenuSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.ToolStripMenuSave.Image = global::SyraLin.Properties.Resources.icon_save;
			this.ToolStripMenuSave.ImagePaddingHorizontal = 8;
			this.ToolStripMenuSave.Name = "ToolStripMenuSave";
			this.ToolStripMenuSave.SubItemsExpandWidth = 24;
			this.ToolStripMenuSave.Text = "&Save && Exit";
			this.ToolStripMenuSave.Click += new System.EventHandler(this.ToolStripMenuSave_Click);
			// itemContainer5
			this.itemContainer5.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
			this.itemContainer5.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
			this.itemContainer5.MinimumSize = new System.Drawing.Size(0, 0);
			this.itemContainer5.Name = "itemContainer5";
			this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolStripMenuItemExit});
			// ToolStripMenuItemExit
			this.ToolStripMenuItemExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.ToolStripMenuItemExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.ToolStripMenuItemExit.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemExit.Image")));
			this.ToolStripMenuItemExit.ImagePaddingHorizontal = 8;
			this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
			this.ToolStripMenuItemExit.SubItemsExpandWidth = 24;
			this.ToolStripMenuItemExit.Text = "E&xit";
			this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
			// panel1
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.chkFilterIPs);
			this.panel1.Controls.Add(this.labelX5);
			this.panel1.Controls.Add(this.labelX3);
			this.panel1.Controls.Add(this.btnAddNewIP);
			this.panel1.Controls.Add(this.btnSaveAll);
			this.panel1.Controls.Add(this.dgIPFilterList);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(4, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(356, 416);
			this.panel1.TabIndex = 130;
			// chkFilterIPs
			this.chkFilterIPs.AutoSize = true;
			this.chkFilterIPs.Location = new System.Drawing.Point(225, 95);
			this.chkFilterIPs.Name = "chkFilterIPs";
			this.chkFilterIPs.Size = new System.Drawing.Size(111, 17);
			this.chkFilterIPs.TabIndex = 62;
			this.chkFilterIPs.Text = "Enable IP Filtering";
			this.chkFilterIPs.UseVisualStyleBackColor = true;
			this.chkFilterIPs.Click += new System.EventHandler(this.chkFilterIPs_Click);
			// labelX5
			this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelX5.Location = new System.Drawing.Point(3, 6);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(332, 23);
			this.labelX5.TabIndex = 61;
			this.labelX5.Text = "Manage IP Filter List";
			// labelX3
			this.labelX3.Location = new System.Drawing.Point(10, 32);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(334, 39);
			this.labelX3.TabIndex = 60;
			this.labelX3.Text = "Configure how IP addresses are displayed when visitng your site.  You can also ent" +
				"er wild cards for your filter shuch as, 127* to filter all 127 IP addresses";
			this.labelX3.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.labelX3.WordWrap = true;
			// btnAddNewIP
			this.btnAddNewIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAddNewIP.Image = global::SyraLin.Properties.Resources.icon_expand;
			this.btnAddNewIP.Location = new System.Drawing.Point(3, 90);
			this.btnAddNewIP.Name = "btnAddNewIP";
			this.btnAddNewIP.Size = new System.Drawing.Size(112, 27);
			this.btnAddNewIP.TabIndex = 58;
			this.btnAddNewIP.Text = "Add IP to Filter";
			this.btnAddNewIP.Click += new System.EventHandler(this.btnAddNewIP_Click);
			// btnSaveAll
			this.btnSaveAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSaveAll.Image = global::SyraLin.Properties.Resources.icon_save;
			this.btnSaveAll.Location = new System.Drawing.Point(121, 90);
			this.btnSaveAll.Name = "btnSaveAll";
			this.btnSaveAll.Size = new System.Drawing.Size(85, 27);
			this.btnSaveAll.TabIndex = 57;
			this.btnSaveAll.Text = "Save All";
			this.btnSaveAll.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
			// dgIPFilterList
			this.dgIPFilterList.AllowUserToAddRows = false;
			this.dgIPFilterList.AllowUserToDeleteRows = false;
			this.dgIPFilterList.AllowUserToResizeColumns = false;
			this.dgIPFilterList.AllowUserToResizeRows = false;
			this.dgIPFilterList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgIPFilterList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.dgIPFilterList.BackgroundColor = System.Drawing.Color.White;
			this.dgIPFilterList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgIPFilterList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgIPFilterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgIPFilterList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeleteIP,
            this.colHideIP,
            this.colIPAddress});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgIPFilterList.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgIPFilterList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dgIPFilterList.Location = new System.Drawing.Point(0, 124);
			this.dgIPFilterList.MultiSelect = false;
			this.dgIPFilterList.Name = "dgIPFilterList";
			this.dgIPFilterList.RowHeadersVisible = false;
			dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.dgIPFilterList.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgIPFilterList.SelectAllSignVisible = false;
			this.dgIPFilterList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgIPFilterList.ShowEditingIcon = false;
			this.dgIPFilterList.Size = new System.Drawing.Size(356, 292);
			this.dgIPFilterList.TabIndex = 55;
			this.dgIPFilterList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgIPFilterList_CellClick);
			this.dgIPFilterList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgIPFilterList_CellContentClick);
			this.dgIPFilterList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgIPFilterList_CellContentClick);
			// colDeleteIP
			this.colDeleteIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colDeleteIP.HeaderText = "";
			this.colDeleteIP.Name = "colDeleteIP";
			this.colDeleteIP.Width = 30;
			// colHideIP
			this.colHideIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colHideIP.HeaderText = "Hide";
			this.colHideIP.Name = "colHideIP";
			this.colHideIP.ToolTipText = "Check To Hide IP";
			this.colHideIP.Width = 50;
			// colIPAddress
			this.colIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colIPAddress.HeaderText = "IP Address";
			this.colIPAddress.Name = "colIPAddress";
			this.colIPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// frmIpFilterList
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(364, 490);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ribbonControl1);
			this.EnableGlass = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIpFilterList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "frmIpFilterList";
			this.Load += new System.EventHandler(this.frmIpFilterList_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgIPFilterList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both start empty and are set by HandlePrivateLabeling during construction.
		/// </summary>
		private string _ShortCompanyText = "";
		private string _LongCompanyText = "";


		/// <summary>
		/// The main window is required so the filter checkbox can ask it to refilter its grid.
		/// </summary>
		public frmIpFilterList(frmMainhWnd _MainForm)
		{	
			InitializeComponent();
			this.MainForm = _MainForm;
			// This must run after InitializeComponent because one label case recolours
			// ribbonControl1.
			HandlePrivateLabeling();
			// The grid is filled from the store when the form is built and is not refreshed
			// afterwards, so it shows the list as it was when the window opened.
			LoadIPFilterList();
		}

		/// <summary>
		/// Runs when the form first loads, after the constructor has already filled the grid.
		/// </summary>
		private void frmIpFilterList_Load(object sender, EventArgs e)
		{
			try
			{
				// Setting Checked in code does not raise Click, so loading the form does not write
				// the setting back or refilter the main grid.
				chkFilterIPs.Checked = Settings.boolFilterIPs;
			}
			catch {}
		}

		/// <summary>
		/// Builds each row by hand, with its cells in the same order as the columns: delete icon,
		/// Hide box, then IP text. The click handlers find cells by column index, so this order
		/// must match the column order. If an exception occurs partway, the rows added so far stay
		/// in the grid.
		/// </summary>
		private void LoadIPFilterList()
		{
			try
			{
				ArrayList myFilterList = IPFilterManager.GetIPFilterList();

				// Clearing first means repeated loads replace the rows instead of adding them
				// again.
				dgIPFilterList.Rows.Clear();

				for(int i=0;i<myFilterList.Count;i++)
				{
					IPFilter _IPFilter = (IPFilter)myFilterList[i];

					DataGridViewRow dgRow = null;
					DataGridViewImageCell dgIC = null;
					DataGridViewTextBoxCell dgTBC = null;

					dgRow = new DataGridViewRow();
					dgIC = new DataGridViewImageCell();
					dgTBC = new DataGridViewTextBoxCell();

					// White selection colours on a white grid keep the icon and check cells from
					// showing a highlight when clicked.
					dgIC.ImageLayout= DataGridViewImageCellLayout.NotSet;
					dgIC.Style.SelectionBackColor = Color.White;
					dgIC.Style.SelectionForeColor = Color.White;
					dgIC.Value = SyraLin.Properties.Resources.icon_delete;
					dgRow.Cells.Add(dgIC);
					dgIC = null;

					DataGridViewCheckBoxCell dgCBC = new DataGridViewCheckBoxCell();
					dgCBC.Style.SelectionBackColor = Color.White;
					dgCBC.Style.SelectionForeColor = Color.White;
					// The stored HideIP becomes a plain bool cell value, which the save, delete
					// and toggle handlers read back with Convert.ToBoolean.
					if(_IPFilter.HideIP){dgCBC.Value = true;}
					else{dgCBC.Value = false;}
					dgRow.Cells.Add(dgCBC);
					dgCBC = null;

					dgTBC = new DataGridViewTextBoxCell();
					dgTBC.Style.WrapMode = DataGridViewTriState.True;
					dgTBC.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
					// Each row gets its own 9 point Tahoma font on the cell style, which overrides
					// the grid's default 8.25 point font for the IP column.
					dgTBC.Style.Font = new System.Drawing.Font("Tahoma",9,FontStyle.Regular);
					dgTBC.Value = _IPFilter.IP;
					dgRow.Cells.Add(dgTBC);
					dgIPFilterList.Rows.Add(dgRow);
					dgTBC = null;
					dgRow = null;
				}
			}
			catch{}
		}

		/// <summary>
		/// Adds one editable row that exists only in the grid until Save All stores it; closing the
		/// window first discards it.
		/// </summary>
		private void btnAddNewIP_Click(object sender, EventArgs e)
		{
			try
			{
				// A row still showing the placeholder text, or a blank one, is selected again
				// instead of adding a second empty row. A null cell value throws, and the catch
				// below swallows it, so nothing is added.
				foreach(DataGridViewRow dg in dgIPFilterList.Rows)
				{
					if(dg != null)
					{
						if(dg.Cells["colIPAddress"].Value.ToString() == "Enter the IP here.")
						{
							dg.Cells["colIPAddress"].Selected = true;
							return;
						}
						else if(dg.Cells["colIPAddress"].Value.ToString().Trim(' ') == "")
						{
							dg.Cells["colIPAddress"].Selected = true;
							return;
						}
					}
				}

				// Cells are built in the same order as in LoadIPFilterList, plus tooltips on the
				// icon and check cells.
				DataGridViewRow dgRow = null;
				DataGridViewImageCell dgIC = null;
				DataGridViewTextBoxCell dgTBC = null;

				dgRow = new DataGridViewRow();
				dgIC = new DataGridViewImageCell();
				dgTBC = new DataGridViewTextBoxCell();

				dgIC.ImageLayout= DataGridViewImageCellLayout.NotSet;
				dgIC.Style.SelectionBackColor = Color.White;
				dgIC.Style.SelectionForeColor = Color.White;
				dgIC.Value = SyraLin.Properties.Resources.icon_delete;
				dgIC.ToolTipText = "Delete";
				dgRow.Cells.Add(dgIC);
				dgIC = null;

				DataGridViewCheckBoxCell dgCBC = new DataGridViewCheckBoxCell();
				dgCBC.Style.SelectionBackColor = Color.White;
				dgCBC.Style.SelectionForeColor = Color.White;
				// New entries start as hidden, so a row saved without touching the box is stored
				// with HideIP true.
				dgCBC.Value = true;
				dgCBC.ToolTipText = "Check to Hide IP";
				dgRow.Cells.Add(dgCBC);
				dgCBC = null;

				dgTBC = new DataGridViewTextBoxCell();
				dgTBC.Style.WrapMode = DataGridViewTriState.True;
				dgTBC.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
				dgTBC.Style.Font = new System.Drawing.Font("Tahoma",9,FontStyle.Regular);
				// This exact text marks an unfilled row. The add, save and toggle handlers all
				// compare against it, so any change here must be made in every one of those
				// places.
				dgTBC.Value = "Enter the IP here.";
				dgRow.Cells.Add(dgTBC);
				dgIPFilterList.Rows.Add(dgRow);
				// Selecting the placeholder cell points the user at the cell to overwrite with a
				// real IP.
				dgTBC.Selected = true;
				dgTBC = null;
				dgRow = null;
			}
			catch{}
		}

		/// <summary>
		/// Saves only rows whose IP is not already in the stored list. Rows that are already stored
		/// are skipped even if their Hide box changed, because those changes are written
		/// immediately in dgIPFilterList_CellContentClick. Blank rows and rows still showing the
		/// placeholder text are ignored.
		/// </summary>
		private void btnSaveAll_Click(object sender, EventArgs e)
		{
			try
			{
				// The current store is read once, before the loop, and each grid row is checked
				// against it.
				ArrayList myFilterList = IPFilterManager.GetIPFilterList();

				int filterCounter = 0;
				// The array starts with one empty slot and grows by one for each new entry after
				// the first. For example, three new rows give lengths 1, 1, 2 and then 3.
				IPFilter[] _FilterList = new IPFilter[1];
				foreach(DataGridViewRow dg in dgIPFilterList.Rows)
				{
					if(dg != null)
					{
						// The blank test trims spaces, while the placeholder test compares the
						// untrimmed text exactly.
						if(dg.Cells["colIPAddress"].Value.ToString().Trim(' ') != "" && dg.Cells["colIPAddress"].Value.ToString() != "Enter the IP here.")
						{
							IPFilter _NewIPFilter = new IPFilter();
							_NewIPFilter.IP = dg.Cells["colIPAddress"].Value.ToString().Trim(' ');
							// A null Hide value converts to false.
							_NewIPFilter.HideIP = Convert.ToBoolean(dg.Cells["colHideIP"].Value);
							bool AlreadyFiltered = false;
							// The match is an exact string comparison with each stored IP; the
							// first hit stops the scan.
							for(int j=0;j<myFilterList.Count;j++)
							{
								if(((IPFilter)myFilterList[j]).IP == dg.Cells["colIPAddress"].Value.ToString())
								{
									AlreadyFiltered = true;
									break;
								}
							}

							if(!AlreadyFiltered)
							{
								if(filterCounter == 0){
									_FilterList[filterCounter] = _NewIPFilter;
								}
								else
								{
									IPFilter[] _NewFilterList = new IPFilter[_FilterList.Length + 1];
									// The new array is always one longer, so Math.Min picks the
									// old length and every existing entry is copied.
									Array.Copy(_FilterList, _NewFilterList, Math.Min(_FilterList.Length,_NewFilterList.Length));
									_FilterList = _NewFilterList;
									_FilterList[filterCounter] = _NewIPFilter;
								}
								filterCounter++;
							}
							_NewIPFilter = null;
						}
					}
				}
				// The array is never empty, so when no new row was found its only slot is still
				// null. This check stops AddIPFilter from being called in that case.
				if(_FilterList.Length > 0 && _FilterList[0] != null){IPFilterManager.AddIPFilter(_FilterList);}
			}
			catch{}
		}

		/// <summary>
		/// Any click in the delete column, not only on the icon itself, asks for confirmation.
		/// Clicks in the other columns match no case and do nothing here.
		/// </summary>
		private void dgIPFilterList_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// The case numbers are the column positions set in InitializeComponent: 0 is
				// colDeleteIP, 1 is colHideIP and 2 is colIPAddress. Reordering the columns
				// changes which action a click triggers.
				switch(e.ColumnIndex)
				{
					case 0:
					{
						if(DialogResult.Yes == MessageBox.Show("Are you sure you would like to delete this IP?","Delete?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
						{
							IPFilter _New = new IPFilter();
							// The removal request carries the row's current IP text and Hide value
							// as shown in the grid.
							_New.IP = dgIPFilterList.Rows[e.RowIndex].Cells["colIPAddress"].Value.ToString();
							_New.HideIP = Convert.ToBoolean(dgIPFilterList.Rows[e.RowIndex].Cells["colHideIP"].Value);
							// The row leaves the grid whether or not the store removed it. Rows
							// that were added but never saved exist only in the grid.
							if(IPFilterManager.RemoveIPFilter(_New)){dgIPFilterList.Rows.Remove(dgIPFilterList.Rows[e.RowIndex]);}
							else{dgIPFilterList.Rows.Remove(dgIPFilterList.Rows[e.RowIndex]);}
							_New = null;
						}
						break;
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Raised only for a click on the Hide box itself, after the box has toggled. The pending
		/// checkbox edit is committed first so the cell holds the state the user just selected.
		/// </summary>
		private void dgIPFilterList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Cells[2] is colIPAddress. Placeholder rows are not written to the store
				// because no real IP has been entered yet.
				if(e.ColumnIndex == 1 && dgIPFilterList.Rows[e.RowIndex].Cells[2].Value != null && 
					dgIPFilterList.Rows[e.RowIndex].Cells["colIPAddress"].Value.ToString() != "Enter the IP here.")
				{
					// The IP is read before CommitEdit, and only the Hide value is read after it,
					// so the update pairs the row's IP with the new Hide state.
					IPFilter _New = new IPFilter();
					_New.IP = dgIPFilterList.Rows[e.RowIndex].Cells["colIPAddress"].Value.ToString();
					dgIPFilterList.CommitEdit(DataGridViewDataErrorContexts.Commit);
					_New.HideIP = Convert.ToBoolean(dgIPFilterList.Rows[e.RowIndex].Cells["colHideIP"].Value);
					// This handler is also attached to CellContentDoubleClick, so a double click
					// on the box sends one more update with the cell's state at that moment.
					IPFilterManager.UpdateIPFilter(_New);
				}
			}
			catch{}
		}

		private void ToolStripMenuSave_Click(object sender, EventArgs e)
		{
			try
			{
				// btnSaveAll_Click catches its own errors, so the window closes even when saving
				// fails.
				this.btnSaveAll_Click(null, null);
				this.Close();
			}
			catch{}
		}

		private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
		{
			try
			{
				// Closes without saving. Unsaved added rows are lost, but deletes and Hide changes
				// were already written when they were made.
				this.Close();
			}
			catch{}
		}

		private void chkFilterIPs_Click(object sender, EventArgs e)
		{
			try
			{
				// Click fires after Checked has toggled, so this stores the new state. The main
				// form's grid is then refiltered to match.
				Settings.boolFilterIPs = chkFilterIPs.Checked;
				this.MainForm.SetGridPanelFiltering();
			}
			catch{}
		}

		private void buttonItem2_Click(object sender, EventArgs e)
		{
			// Passes this form and a topic key. Each click opens another non-modal help window,
			// because no existing one is kept or reused.
			frmFODHelp _Help = new frmFODHelp(this, "IPFiltering");
			_Help.Show();
		}

		/// <summary>
		/// This lets other windows resync the checkbox after the filter setting changes elsewhere,
		/// again without raising Click.
		/// </summary>
		public void SetIPFiltering()
		{
			try
			{
				chkFilterIPs.Checked = Settings.boolFilterIPs;
			}
			catch{}
		}

		# region Private Lable Functions

		/// <summary>
		/// Sets company text and, for one ID, the ribbon colour scheme from the reseller setting.
		/// Any ID not listed gets the default labels.
		/// </summary>
		private void HandlePrivateLabeling()
		{
			// The ID is matched exactly and case-sensitively; a null ID falls to the default case.
			switch(Settings.PrivateAffilaiteID)
			{
				case "CLICKFORACALLCHAT":
					{
						_ShortCompanyText = "Lakeside Voice Desk";
						_LongCompanyText = "Lakeside Voice Desk";
						break;
					}
				case "CS-BBBF74":
					{
						_ShortCompanyText = "Contoso Talk";
						_LongCompanyText = "Contoso Linguistics, Inc.";
						break;
					}
				case "CS-CRFL":
					{
						// Only this case changes the ribbon colour, replacing the Black scheme set
						// in InitializeComponent.
						ribbonControl1.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue;
						_ShortCompanyText = "Fabrikam Desk ";
						_LongCompanyText = "Fabrikam Commerce";
						break;
					}
				case "CS-EB26C0":
					{
						_ShortCompanyText = "Tailspin Interpreting Desk";
						_LongCompanyText = "Tailspin Interpreting";
						break;
					}
				case "SELSANOR":
					{
						_ShortCompanyText = "SelsaNor";
						_LongCompanyText = "SelsaNor Technologies, Inc.";
						break;
					}
				case "CS-DD81D6":
					{
						_ShortCompanyText = "Woodgrove Desk";
						_LongCompanyText = "Woodgrove Hosting";
						break;
					}
				// Covers every ID not matched above, including an empty or null setting.
				default:
					{
						_ShortCompanyText = "SyraLin";
						_LongCompanyText = "SyraLin Technologies, Inc.";
						break;
					}
			}
		}

		#endregion

	}
}
