/*
 * Shows a settings page for callbacks, where a left navigation bar switches between a grid of
 * cached callback requests and two check boxes that save callback options to Settings. The
 * constructor builds the controls, copies Settings into the check boxes, fills the grid from
 * call.dat in the user's Personal folder and picks branding values, with the Skip flag holding
 * back the check box handlers until all of that is done. Each grid row keeps its request object in
 * Row.Tag. The mouse-down handler reads it to show the message and owner notes, and the delete
 * handler reads it to remove the matching callback_id from call.dat and the row from the grid. The
 * two check boxes share one tooltip provider, whose Source field records which box owns the open
 * tooltip.
 */
#region " Imports "
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using System.Web;
using System.Data.SqlClient;
#endregion
namespace SyraLin.UserControls.Setttings_Controls
{
	/// <summary>
	/// Settings page with two panels. One lists cached callback requests from call.dat and lets the
	/// operator read and delete them. The other toggles callback caching and auto switching to the
	/// call center.
	/// </summary>
	public class ctlSettings_CallbackMgmt : UserControl
	{

#region " Windows Forms Designer generated code "
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem3;
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem4;
        private DevComponents.DotNetBar.ButtonItem btnCallbackSettings;
        private Panel panelManageCallbacks;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private Label lblNotes;
        private TextBox txtCallbackNotes;
        private Label label38;
        private TextBox txtNotes;
        private DevComponents.DotNetBar.ButtonItem btnCallbackManager;
        private Panel panelCallbackSettings;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutoSwitchToCallCenter;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCacheCallbacks;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgCallbackCache;
        private DataGridViewTextBoxColumn colCallbackID;
        private DataGridViewImageColumn colDelete;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colDateReceived;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created together with the control and shared by both check boxes. Its Source field marks
        /// which box the open tooltip belongs to, and its ComponentRectangle is where
        /// superTooltip1_BeforeTooltipDisplay places the tooltip.
        /// </summary>
        private SuperToolTipProviderEX ToolTipProvider = new SuperToolTipProviderEX();

        private frmMainhWnd MainForm;
        private frmMainhWnd MainConsole;
        /// <summary>
        /// This field and the three after it, apart from Skip, are filled by HandlePrivateLabeling
        /// during construction and are not changed anywhere else in this class.
        /// </summary>
        private string _html_url = "";
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        /// <summary>
        /// Starts false. The constructor sets it to true for the whole setup and clears it at the
        /// end, so the check box handlers act only on changes the user makes.
        /// </summary>
        private bool Skip;
        private Icon _CompanyIcon;
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null, and this check
            // keeps Dispose from being called on null. The child controls are still disposed by
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// The explorer bar is docked left at 200 pixels wide, and both panels start at x = 200
		/// with the same size, so they cover each other. Controls added earlier sit higher in the
		/// z-order, so panelManageCallbacks shows in front until a navigation button is clicked.
		/// The notes label and box start hidden, the grid is read-only with full-row selection, and
		/// the ID column is hidden but still holds index 0.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.explorerBarGroupItem2 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerBarGroupItem3 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnCallbackManager = new DevComponents.DotNetBar.ButtonItem();
            this.btnCallbackSettings = new DevComponents.DotNetBar.ButtonItem();
            this.panelManageCallbacks = new System.Windows.Forms.Panel();
            this.dgCallbackCache = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colCallbackID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateReceived = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtCallbackNotes = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.panelCallbackSettings = new System.Windows.Forms.Panel();
            this.chkAutoSwitchToCallCenter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCacheCallbacks = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.panelManageCallbacks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCallbackCache)).BeginInit();
            this.panelCallbackSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX6
            // 
            this.labelX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX6.Location = new System.Drawing.Point(12, 10);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(482, 23);
            this.labelX6.TabIndex = 14;
            this.labelX6.Text = "Manage Callbacks";
            // 
            // explorerBarGroupItem2
            // 
            this.explorerBarGroupItem2.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.explorerBarGroupItem2.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem2.Expanded = true;
            this.explorerBarGroupItem2.Name = "explorerBarGroupItem2";
            this.explorerBarGroupItem2.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.VSNET2003_Outlook;
            this.explorerBarGroupItem2.Text = "New Group";
            this.explorerBarGroupItem2.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem2.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem2.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItem2.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem2.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.explorerBarGroupItem2.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // explorerBarGroupItem3
            // 
            this.explorerBarGroupItem3.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.explorerBarGroupItem3.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem3.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem3.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem3.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem3.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem3.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem3.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem3.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem3.Expanded = true;
            this.explorerBarGroupItem3.Name = "explorerBarGroupItem3";
            this.explorerBarGroupItem3.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.VSNET2003_Outlook;
            this.explorerBarGroupItem3.Text = "New Group";
            this.explorerBarGroupItem3.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem3.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem3.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem3.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItem3.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem3.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.explorerBarGroupItem3.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem3.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = null;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem4});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 517);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Office2007;
            this.explorerFeatureOnDemand.TabIndex = 30;
            // 
            // explorerBarGroupItem4
            // 
            this.explorerBarGroupItem4.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.explorerBarGroupItem4.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem4.CanCustomize = false;
            this.explorerBarGroupItem4.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem4.DropShadow = false;
            this.explorerBarGroupItem4.ExpandButtonVisible = false;
            this.explorerBarGroupItem4.Expanded = true;
            this.explorerBarGroupItem4.Image = global::SyraLin.Properties.Resources.callcenter_32;
            this.explorerBarGroupItem4.ImageIndex = 0;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Office2007;
            this.explorerBarGroupItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCallbackManager,
            this.btnCallbackSettings});
            this.explorerBarGroupItem4.Text = "Callback Manager";
            this.explorerBarGroupItem4.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.explorerBarGroupItem4.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            // 
            // btnCallbackManager
            // 
            this.btnCallbackManager.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCallbackManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallbackManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnCallbackManager.HotFontUnderline = true;
            this.btnCallbackManager.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnCallbackManager.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
            this.btnCallbackManager.ImagePaddingHorizontal = 8;
            this.btnCallbackManager.Name = "btnCallbackManager";
            this.btnCallbackManager.Text = "Callback Management";
            this.btnCallbackManager.Click += new System.EventHandler(this.mnuNavigate_Click);
            // 
            // btnCallbackSettings
            // 
            this.btnCallbackSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCallbackSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallbackSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnCallbackSettings.HotFontUnderline = true;
            this.btnCallbackSettings.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnCallbackSettings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
            this.btnCallbackSettings.ImagePaddingHorizontal = 8;
            this.btnCallbackSettings.Name = "btnCallbackSettings";
            this.btnCallbackSettings.Text = "Callback Settings";
            this.btnCallbackSettings.Click += new System.EventHandler(this.mnuNavigate_Click);
            // 
            // panelManageCallbacks
            // 
            this.panelManageCallbacks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelManageCallbacks.Controls.Add(this.dgCallbackCache);
            this.panelManageCallbacks.Controls.Add(this.lblNotes);
            this.panelManageCallbacks.Controls.Add(this.txtCallbackNotes);
            this.panelManageCallbacks.Controls.Add(this.label38);
            this.panelManageCallbacks.Controls.Add(this.txtNotes);
            this.panelManageCallbacks.Controls.Add(this.labelX6);
            this.panelManageCallbacks.Controls.Add(this.labelX2);
            this.panelManageCallbacks.Controls.Add(this.labelX4);
            this.panelManageCallbacks.Location = new System.Drawing.Point(200, 0);
            this.panelManageCallbacks.Name = "panelManageCallbacks";
            this.panelManageCallbacks.Size = new System.Drawing.Size(543, 517);
            this.panelManageCallbacks.TabIndex = 29;
            // 
            // dgCallbackCache
            // 
            this.dgCallbackCache.AllowUserToAddRows = false;
            this.dgCallbackCache.AllowUserToResizeRows = false;
            this.dgCallbackCache.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCallbackCache.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCallbackCache.BackgroundColor = System.Drawing.Color.White;
            this.dgCallbackCache.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCallbackCache.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCallbackID,
            this.colDelete,
            this.colName,
            this.colNumber,
            this.colDateReceived});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCallbackCache.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgCallbackCache.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgCallbackCache.Location = new System.Drawing.Point(12, 132);
            this.dgCallbackCache.Name = "dgCallbackCache";
            this.dgCallbackCache.ReadOnly = true;
            this.dgCallbackCache.RowHeadersVisible = false;
            this.dgCallbackCache.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgCallbackCache.SelectAllSignVisible = false;
            this.dgCallbackCache.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCallbackCache.Size = new System.Drawing.Size(513, 183);
            this.dgCallbackCache.TabIndex = 78;
            this.dgCallbackCache.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgCallbackCache_MouseDown);
            this.dgCallbackCache.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCallbackCache_CellContentClick);
            // 
            // colCallbackID
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCallbackID.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCallbackID.FillWeight = 15F;
            this.colCallbackID.HeaderText = "ID";
            this.colCallbackID.MinimumWidth = 15;
            this.colCallbackID.Name = "colCallbackID";
            this.colCallbackID.ReadOnly = true;
            this.colCallbackID.Visible = false;
            // 
            // colDelete
            // 
            this.colDelete.FillWeight = 15F;
            this.colDelete.HeaderText = "";
            this.colDelete.MinimumWidth = 15;
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.ToolTipText = "Delete";
            // 
            // colName
            // 
            this.colName.FillWeight = 77.21906F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colNumber
            // 
            this.colNumber.FillWeight = 115.8286F;
            this.colNumber.HeaderText = "Email / Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            // 
            // colDateReceived
            // 
            this.colDateReceived.FillWeight = 115.8286F;
            this.colDateReceived.HeaderText = "Date Received";
            this.colDateReceived.Name = "colDateReceived";
            this.colDateReceived.ReadOnly = true;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.ForeColor = System.Drawing.Color.Black;
            this.lblNotes.Location = new System.Drawing.Point(273, 327);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(91, 14);
            this.lblNotes.TabIndex = 76;
            this.lblNotes.Text = "Operator Notes";
            this.lblNotes.Visible = false;
            // 
            // txtCallbackNotes
            // 
            this.txtCallbackNotes.BackColor = System.Drawing.Color.White;
            this.txtCallbackNotes.ForeColor = System.Drawing.Color.Black;
            this.txtCallbackNotes.Location = new System.Drawing.Point(15, 344);
            this.txtCallbackNotes.Multiline = true;
            this.txtCallbackNotes.Name = "txtCallbackNotes";
            this.txtCallbackNotes.ReadOnly = true;
            this.txtCallbackNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCallbackNotes.Size = new System.Drawing.Size(238, 103);
            this.txtCallbackNotes.TabIndex = 73;
            this.txtCallbackNotes.MouseLeave += new System.EventHandler(this.txtCallbackNotes_MouseLeave);
            this.txtCallbackNotes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtCallbackNotes_MouseMove);
            this.txtCallbackNotes.MouseEnter += new System.EventHandler(this.txtCallbackNotes_MouseEnter);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(19, 327);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(107, 14);
            this.label38.TabIndex = 72;
            this.label38.Text = "Callback Message";
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.White;
            this.txtNotes.ForeColor = System.Drawing.Color.Black;
            this.txtNotes.Location = new System.Drawing.Point(276, 344);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(249, 103);
            this.txtNotes.TabIndex = 75;
            this.txtNotes.Visible = false;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(12, 39);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(482, 23);
            this.labelX2.TabIndex = 10;
            this.labelX2.Text = "Callback Managment will allow you to manage all Callbacks that have been received" +
                ".";
            // 
            // labelX4
            // 
            this.labelX4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX4.Location = new System.Drawing.Point(12, 72);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(513, 23);
            this.labelX4.TabIndex = 9;
            this.labelX4.Text = "Callback Management";
            // 
            // panelCallbackSettings
            // 
            this.panelCallbackSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCallbackSettings.Controls.Add(this.chkAutoSwitchToCallCenter);
            this.panelCallbackSettings.Controls.Add(this.chkCacheCallbacks);
            this.panelCallbackSettings.Controls.Add(this.labelX7);
            this.panelCallbackSettings.Controls.Add(this.labelX8);
            this.panelCallbackSettings.Controls.Add(this.labelX9);
            this.panelCallbackSettings.Location = new System.Drawing.Point(200, 0);
            this.panelCallbackSettings.Name = "panelCallbackSettings";
            this.panelCallbackSettings.Size = new System.Drawing.Size(543, 517);
            this.panelCallbackSettings.TabIndex = 31;
            // 
            // chkAutoSwitchToCallCenter
            // 
            this.chkAutoSwitchToCallCenter.Location = new System.Drawing.Point(12, 133);
            this.chkAutoSwitchToCallCenter.Name = "chkAutoSwitchToCallCenter";
            this.chkAutoSwitchToCallCenter.Size = new System.Drawing.Size(154, 23);
            this.chkAutoSwitchToCallCenter.TabIndex = 79;
            this.chkAutoSwitchToCallCenter.Text = "Auto Switch To Call Center";
            this.chkAutoSwitchToCallCenter.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkAutoSwitchToCallCenter_CheckedChangedEx);
            this.chkAutoSwitchToCallCenter.MouseLeave += new System.EventHandler(this.chkAutoSwitchToCallCenter_MouseLeave);
            this.chkAutoSwitchToCallCenter.MouseHover += new System.EventHandler(this.chkAutoSwitchToCallCenter_MouseHover);
            // 
            // chkCacheCallbacks
            // 
            this.chkCacheCallbacks.Location = new System.Drawing.Point(12, 109);
            this.chkCacheCallbacks.Name = "chkCacheCallbacks";
            this.chkCacheCallbacks.Size = new System.Drawing.Size(154, 23);
            this.chkCacheCallbacks.TabIndex = 78;
            this.chkCacheCallbacks.Text = "Cache Callbacks";
            this.chkCacheCallbacks.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkCacheCallbacks_CheckedChangedEx);
            this.chkCacheCallbacks.MouseLeave += new System.EventHandler(this.chkCacheCallbacks_MouseLeave);
            this.chkCacheCallbacks.MouseHover += new System.EventHandler(this.chkCacheCallbacks_MouseHover);
            // 
            // labelX7
            // 
            this.labelX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX7.Location = new System.Drawing.Point(12, 10);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(482, 23);
            this.labelX7.TabIndex = 14;
            this.labelX7.Text = "Callbacks Settings";
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(12, 39);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(482, 23);
            this.labelX8.TabIndex = 10;
            this.labelX8.Text = "Callback Settings will allow you to manage how callbacks react when received";
            // 
            // labelX9
            // 
            this.labelX9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX9.Location = new System.Drawing.Point(12, 72);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(513, 23);
            this.labelX9.TabIndex = 9;
            this.labelX9.Text = "Callback Settings";
            // 
            // superTooltip1
            // 
            this.superTooltip1.CheckTooltipPosition = false;
            this.superTooltip1.DelayTooltipHideDuration = 15000;
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.PositionBelowControl = false;
            this.superTooltip1.TooltipDuration = 5;
            this.superTooltip1.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip1_BeforeTooltipDisplay);
            // 
            // ctlSettings_CallbackMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Controls.Add(this.panelManageCallbacks);
            this.Controls.Add(this.panelCallbackSettings);
            this.Name = "ctlSettings_CallbackMgmt";
            this.Size = new System.Drawing.Size(743, 517);
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.panelManageCallbacks.ResumeLayout(false);
            this.panelManageCallbacks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCallbackCache)).EndInit();
            this.panelCallbackSettings.ResumeLayout(false);
            this.ResumeLayout(false);
		}
#endregion

        #region " Constructor / Destructor "
        /// <summary>
        /// Skip stays true while LoadSettings sets the check boxes, so their CheckedChangedEx
        /// handlers don't write the loaded values straight back into Settings. It must be set
        /// before InitializeComponent wires those handlers and cleared only after loading ends.
        /// </summary>
        public ctlSettings_CallbackMgmt(frmMainhWnd _MainForm)
        {
            Skip = true;
            // The controls must exist before LoadSettings, LoadCallbacks and HandlePrivateLabeling
            // touch them. HandlePrivateLabeling may change explorerFeatureOnDemand.StockStyle, so
            // it also has to run after this call.
            InitializeComponent();
            LoadSettings();
            // The grid is filled once here. Nothing else in this class reloads it, so later
            // changes to call.dat show up only when a new instance of the control is built.
            LoadCallbacks();
            HandlePrivateLabeling();
            Skip = false;
        }
        #endregion

        #region " Methods "
        /// <summary>
        /// Copies the two Settings flags into the check boxes. Skip is true during this call, so
        /// the CheckedChangedEx handlers return at once and Settings is not written back.
        /// </summary>
        private void LoadSettings()
        {
            if (Settings.CacheCallbacks)
            {
                this.chkCacheCallbacks.Checked = true;
            }
            else
            {
                this.chkCacheCallbacks.Checked = false;
            }

            if (Settings.AutoSwitchToCallCenter)
            {
                this.chkAutoSwitchToCallCenter.Checked = true;
            }
            else
            {
                this.chkAutoSwitchToCallCenter.Checked = false;
            }
        }
        /// <summary>
        /// Both panels sit at (200, 0) with the same size, so bringing one to the front is what
        /// switches the page. The case labels must match the button Names set in the designer.
        /// </summary>
        private void mnuNavigate_Click(object sender, EventArgs e)
        {
            // Layout is suspended while the z-order changes, so both panels are not laid out
            // twice. Refresh then repaints straight away instead of waiting for the next paint
            // message.
            this.SuspendLayout();
            // The sender must be a ButtonItem, or the cast throws. Any name other than the two
            // cases leaves the current panel in front.
            switch (((ButtonItem)sender).Name)
            {
                case "btnCallbackManager":
                    panelManageCallbacks.BringToFront();
                    break;
                case "btnCallbackSettings":
                    panelCallbackSettings.BringToFront();
                    break;
            }
            this.ResumeLayout();
            this.Refresh();
        }
        /// <summary>
        /// Rebuilds the grid from call.dat in the user's Personal folder. A missing file leaves the
        /// grid empty.
        /// </summary>
        private void LoadCallbacks()
        {
            // Any failure, such as a missing attribute or a bad number or date, ends the whole
            // load silently. Rows added before that point stay in the grid.
            try
            {
                // The grid is cleared first so a second call does not add the same callbacks
                // again. If call.dat is missing, the grid ends up empty.
                dgCallbackCache.Rows.Clear();
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat"))
                {
                    // File.OpenText reads the file as UTF-8. The reader is closed before parsing,
                    // so the file is not held open while the grid is built.
                    StreamReader m_streamReader = File.OpenText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat");
                    string m_XMLDocument = m_streamReader.ReadToEnd();
                    m_streamReader.Close();
                    XmlDocument m_loadXML = new XmlDocument();
                    // call.dat holds a run of <callback> elements with no single root. Wrapping
                    // them in <items> is what lets LoadXml parse them.
                    m_loadXML.LoadXml("<items>" + m_XMLDocument + "</items>");

                    // The descendant axis also matches callback elements nested deeper under
                    // items. Elements with any other name are ignored.
                    XmlNodeList _XMLChatSessions = m_loadXML.SelectNodes("//items//callback");
                    // x is the position of the node in the list, and it only decides which
                    // callback fills the message boxes.
                    int x = 0;
                    foreach (XmlNode m_XMLChatSession in _XMLChatSessions)
                    {
                        if (m_XMLChatSession != null)
                        {
                            oCallbackRequest m_ccall = new oCallbackRequest();
                            // Convert.ToInt32 and Convert.ToDateTime parse with the current
                            // culture. A date written under another culture's format can therefore
                            // throw and end the load, or be read as a different date.
                            m_ccall.CallBackID = Convert.ToInt32(m_XMLChatSession.Attributes["callback_id"].Value);
                            m_ccall.HasRead = Convert.ToInt32(m_XMLChatSession.Attributes["has_read"].Value);
                            m_ccall.DatePlaced = Convert.ToDateTime(m_XMLChatSession.Attributes["callback_date"].Value);
                            // HtmlDecode runs on text the XML parser has already unescaped. A raw
                            // attribute of &amp;quot; becomes &quot; after parsing and then a
                            // plain quote mark after decoding.
                            m_ccall.Name = System.Web.HttpUtility.HtmlDecode(Convert.ToString(m_XMLChatSession.Attributes["name"].Value));
                            m_ccall.PhoneNumber = System.Web.HttpUtility.HtmlDecode(Convert.ToString(m_XMLChatSession.Attributes["number"].Value));
                            m_ccall.Question = System.Web.HttpUtility.HtmlDecode(Convert.ToString(m_XMLChatSession.Attributes["callback_message"].Value));
                            m_ccall.OperatorAcceptedMessage = System.Web.HttpUtility.HtmlDecode(Convert.ToString(m_XMLChatSession.Attributes["operator_memo"].Value));
                            m_ccall.OperatorAcceptedEmail = System.Web.HttpUtility.HtmlDecode(Convert.ToString(m_XMLChatSession.Attributes["operator_email"].Value));
                            // An empty operator_id means no operator has accepted the callback
                            // yet, and it is stored as 0.
                            if (m_XMLChatSession.Attributes["operator_id"].Value != "" && m_XMLChatSession.Attributes["operator_id"].Value != null)
                            {
                                m_ccall.OperatorAcceptedID = Convert.ToInt32(m_XMLChatSession.Attributes["operator_id"].Value);
                            }
                            else
                            {
                                m_ccall.OperatorAcceptedID = 0;
                            }
                            if (m_XMLChatSession.Attributes["time_accepted"].Value != "" && m_XMLChatSession.Attributes["time_accepted"].Value != null)
                            {
                                m_ccall.DateAccepted = Convert.ToDateTime(m_XMLChatSession.Attributes["time_accepted"].Value);
                            }
                            else
                            {
                                // With no time_accepted, the "Last Activity" shown later is the
                                // time the list was loaded.
                                m_ccall.DateAccepted = DateTime.Now;
                            }
                            // Only the first callback in the file fills the message boxes. If that
                            // one has a non-positive ID, AddCallbackToGrid rejects it and nothing
                            // is shown.
                            if (x == 0)
                            {
                                AddCallbackToGrid(m_ccall,true);
                            }
                            else
                            {
                                AddCallbackToGrid(m_ccall, false);
                            }
                        }
                        // The counter goes up after every node, so only the node at index 0 is
                        // passed with ShowMessage true.
                        x++;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds one callback as a grid row and keeps the request object in Row.Tag for the click
        /// handlers. Null requests and IDs of zero or less are ignored.
        /// </summary>
        private void AddCallbackToGrid(oCallbackRequest _Callback,bool ShowMessage)
        {
            try
            {
                // Rows for IDs of zero or less would be pointless for delete, which matches on
                // callback_id, so they are never shown. The outer catch also drops the row
                // silently if PhoneNumber or Question is null, because IndexOf is called on them
                // below.
                if ((_Callback == null) || (_Callback.CallBackID <= 0))
                {
                    return;
                }

                DataGridViewTextBoxCell colCallBackIDCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell colDateReceivedCell = new DataGridViewTextBoxCell();
                DataGridViewImageCell colDeleteCell = new DataGridViewImageCell();
                DataGridViewTextBoxCell colNameCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell colNumberCell = new DataGridViewTextBoxCell();
                DataGridViewRow r = new DataGridViewRow();

                colDeleteCell.ImageLayout = DataGridViewImageCellLayout.Zoom;
                // Each row gets its own 15 by 15 copy of the delete icon, shown with Zoom layout
                // inside the narrow Delete column.
                colDeleteCell.Value = SysImage.ResizeImage(SyraLin.Properties.Resources.icon_delete, new Size(15, 15));
                colDeleteCell.ToolTipText = "Delete";
                
                colCallBackIDCell.Value = _Callback.CallBackID;
                colNameCell.Value = _Callback.Name;
                // The Number column shows the phone number unless it contains "None". In that case
                // it shows the first email address found in the message, and "None" if there is
                // none.
                if (_Callback.PhoneNumber.IndexOf("None") == -1)
                {
                    // A number such as "555 0100" contains no "None" and is shown as it is.
                    colNumberCell.Value = _Callback.PhoneNumber;
                }
                else if (_Callback.Question.IndexOf("No email was provided.") >= 0)
                {
                    // When the message says no email was provided, the raw phone text is kept even
                    // though it contains "None", for example "None".
                    colNumberCell.Value = _Callback.PhoneNumber;
                }
                else if (_Callback.Question.IndexOf("Their email is") >= 0)
                {
                    // Line breaks are turned into spaces so that Split(' ') separates an address
                    // from the words on the next line.
                    string _replace = _Callback.Question;
                    _replace = _replace.Replace("\r\n", " ");
                    _replace = _replace.Replace("\n", " ");
                    string _MyString = _replace;
                    foreach (string word in _MyString.Split(' '))
                    {
                        try
                        {
                            string _Word = "";
                            // An empty word, from two spaces in a row, gives -1 here and leaves
                            // _Word empty.
                            if (word.Length - 1 >= 0)
                            {
                                _Word = word.Remove(word.Length - 1, 1);
                            }
                            // The whole word is tested first, so an address with no trailing
                            // punctuation is used as it is. Only if that test fails is the
                            // shortened form tried.
                            if (Globals.IsEmail(word))
                            {
                                colNumberCell.Value = word;
                                break;
                            }
                            if (Globals.IsEmail(_Word))
                            {
                                colNumberCell.Value = _Word;
                                break;
                            }
                        }
                        catch (Exception _x)
                        {
                            _x.ToString();
                        }
                    }
                }
                // This is reached when no branch set a value, for example when the message has
                // "Their email is" but no word passes Globals.IsEmail, or when neither phrase
                // appears.
                if (colNumberCell.Value == null)
                {
                    colNumberCell.Value = "None";
                }
                // The cell holds a DateTime, so the grid formats it with the current culture when
                // it displays the row.
                colDateReceivedCell.Value = _Callback.DatePlaced;
                // Cells must be added in the same order as the grid's columns: ID, Delete, Name,
                // Number, Date.
                r.Cells.Add(colCallBackIDCell);
                r.Cells.Add(colDeleteCell);
                r.Cells.Add(colNameCell);
                r.Cells.Add(colNumberCell);
                r.Cells.Add(colDateReceivedCell);
                // Tag holds the same request object that MouseDown and CellContentClick later cast
                // back to oCallbackRequest, so those handlers don't have to parse call.dat again.
                r.Tag = _Callback;
                dgCallbackCache.Rows.Add(r);

                // Clearing these locals doesn't affect the row. The grid now holds the row and its
                // cells.
                colDeleteCell = null;
                r = null;
                colNameCell = null;
                colNumberCell = null;
                colCallBackIDCell = null;
                colDateReceivedCell = null;
                if (ShowMessage)
                {
                    txtCallbackNotes.Text = _Callback.Question;
                    // The notes box only appears once a callback has been read and has an owner
                    // email. This method never hides it again.
                    if (_Callback.HasRead > 0 && _Callback.OperatorAcceptedEmail.Length > 0)
                    {
                        // DateAccepted is turned into text with the current culture. If
                        // time_accepted was empty, this shows the load time set in LoadCallbacks.
                        txtNotes.Text = "Owner:  " + _Callback.OperatorAcceptedEmail + "\r\nLast Activity:  " + _Callback.DateAccepted + "\r\nMemo:  " + _Callback.OperatorAcceptedMessage;
                        lblNotes.Visible = true;
                        txtNotes.Visible = true;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// A click on a cell shows that row's message. The notes box is shown only when the row has
        /// owner activity. A click outside the cells hides the notes but leaves the message text
        /// unchanged.
        /// </summary>
        private void dgCallbackCache_MouseDown(object sender, MouseEventArgs e)
        {
            bool bHasLastActivity = false;
            // HitTest uses the grid's client coordinates, which MouseEventArgs already supplies.
            DataGridView.HitTestInfo HitTest = dgCallbackCache.HitTest(e.X, e.Y);
            // Clicks on headers or on the empty area below the rows fall through with
            // bHasLastActivity false, which hides the notes.
            if (HitTest.Type == DataGridViewHitTestType.Cell)
            {
                DataGridViewRow Row = dgCallbackCache.Rows[HitTest.RowIndex];
                if (Row.Tag != null)
                {
                    // A row with a non-positive ID is never added by AddCallbackToGrid, so this
                    // check only guards rows from other sources.
                    if (((oCallbackRequest)Row.Tag).CallBackID > 0)
                    {
                        txtCallbackNotes.Text = ((oCallbackRequest)Row.Tag).Question;
                        if (((oCallbackRequest)Row.Tag).HasRead > 0 && ((oCallbackRequest)Row.Tag).OperatorAcceptedEmail.Length > 0)
                        {
                            bHasLastActivity = true;
                            txtNotes.Text = "Owner:  " + ((oCallbackRequest)Row.Tag).OperatorAcceptedEmail + "\r\nLast Activity:  " + ((oCallbackRequest)Row.Tag).DateAccepted + "\r\nMemo:  " + ((oCallbackRequest)Row.Tag).OperatorAcceptedMessage;
                        }
                    }
                }
            }
            // Visibility is set on every mouse-down. When the notes are hidden, txtNotes keeps its
            // previous text but it can't be seen.
            lblNotes.Visible = bHasLastActivity;
            txtNotes.Visible = bHasLastActivity;
        }
        /// <summary>
        /// Reads call.dat again instead of rebuilding it from the grid, so the kept elements keep
        /// every attribute exactly as stored. An exception anywhere before the write, such as an
        /// element with no callback_id, leaves the file unchanged, because the catch swallows it.
        /// </summary>
        private void DeleteCallbackFromCache(oCallbackRequest callback)
        {
            try
            {
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat"))
                {
                    StreamReader m_streamReader = File.OpenText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat");
                    string m_XMLDocument = m_streamReader.ReadToEnd();
                    m_streamReader.Close();
                    m_streamReader = null;
                    XmlDocument m_loadXML = new XmlDocument();
                    // This uses the same <items> wrapping as LoadCallbacks. A file that does not
                    // parse this way throws, and the file is left as it was.
                    m_loadXML.LoadXml("<items>" + m_XMLDocument + "</items>");

                    XmlNodeList _XMLChatSessions = m_loadXML.SelectNodes("//items//callback");
                    // The kept callbacks are gathered in memory first, and call.dat is rewritten
                    // only once all of them are ready.
                    StringWriter m_WriteCache = new StringWriter();
                    foreach (XmlNode m_XMLChatSession in _XMLChatSessions)
                    {
                        if (m_XMLChatSession != null)
                        {
                            // IDs are compared as text. An attribute such as "07" would not match
                            // ID 7.
                            if (m_XMLChatSession.Attributes["callback_id"].Value.ToString() != callback.CallBackID.ToString())
                            {
                                // Each kept callback goes back as a bare element on its own line,
                                // with no <items> wrapper, so the file stays in the rootless form
                                // that LoadCallbacks wraps. Every element whose callback_id
                                // matches is dropped, duplicates included.
                                m_WriteCache.WriteLine(m_XMLChatSession.OuterXml);
                            }
                        }
                    }
                    m_WriteCache.Flush();
                    // The whole file is overwritten. If the deleted callback was the only one, the
                    // file becomes empty, and LoadCallbacks then parses <items></items> and shows
                    // no rows.
                    File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat", m_WriteCache.ToString());
                    m_WriteCache.Close();
                    m_WriteCache = null;
                }
            }
            catch { }
        }
        private void dgCallbackCache_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report an index of -1, so clicks on them are ignored.
            if ((e.ColumnIndex < 0) || (e.RowIndex < 0))
            {
                return;
            }
            // Only rows built by AddCallbackToGrid carry a Tag, and the delete logic needs the
            // request object stored there.
            if (dgCallbackCache.Rows[e.RowIndex].Tag == null)
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                // Index 1 is colDelete. The hidden colCallbackID still counts as column 0, so this
                // index depends on the column order in the designer and in AddCallbackToGrid.
                case 1:
                    // Answering No leaves both the file and the grid unchanged.
                    if (MessageBox.Show("Are you sure you want to delete this callback?", "Delete Callback?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (((oCallbackRequest)dgCallbackCache.Rows[e.RowIndex].Tag).CallBackID > 0)
                        {
                            DeleteCallbackFromCache((oCallbackRequest)dgCallbackCache.Rows[e.RowIndex].Tag);
                        }
                        // The row leaves the grid even when its ID is not positive, in which case
                        // the file is never touched.
                        dgCallbackCache.Rows.Remove(dgCallbackCache.Rows[e.RowIndex]);
                        // The message boxes are cleared even when they showed a different row than
                        // the one deleted.
                        txtCallbackNotes.Text = "";
                        txtNotes.Visible = false;
                        lblNotes.Visible = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// The setting is saved as soon as the box changes, with no separate apply step.
        /// </summary>
        private void chkCacheCallbacks_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            if (Skip)
            {
                return;
            }
            // The sender is cast to CheckBoxX, so this handler only works when wired to a
            // DotNetBar check box, as it is in InitializeComponent.
            Settings.CacheCallbacks = ((CheckBoxX)sender).Checked;
        }
        private void chkAutoSwitchToCallCenter_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            if (Skip)
            {
                return;
            }
            // This works the same way as chkCacheCallbacks_CheckedChangedEx, but for the
            // auto-switch flag.
            Settings.AutoSwitchToCallCenter = ((CheckBoxX)sender).Checked;
        }
        /// <summary>
        /// The message box is repainted straight away on each mouse enter, move and leave. These
        /// three handlers do nothing else.
        /// </summary>
        private void txtCallbackNotes_MouseEnter(object sender, EventArgs e)
        {
            txtCallbackNotes.Refresh();
        }
        private void txtCallbackNotes_MouseLeave(object sender, EventArgs e)
        {
            txtCallbackNotes.Refresh();
        }
        private void txtCallbackNotes_MouseMove(object sender, MouseEventArgs e)
        {
            txtCallbackNotes.Refresh();
        }
        /// <summary>
        /// Chooses branding text and icon from Settings.PrivateAffilaiteID. Any unknown ID, null
        /// included, falls to the default. "CS-DD81D6" leaves _html_url at its empty initial value,
        /// and only "CS-CRFL" changes the explorer bar style.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRIDEX":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Partner One Chat";
                    _LongCompanyText = "Partner One Chat";
                    _CompanyIcon = Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Partner Two Messenger";
                    _html_url = "syralin.example";
                    _LongCompanyText = "Partner Two Company, LLC";
                    _CompanyIcon = Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Partner Three Messenger ";
                    _LongCompanyText = "Partner Three";
                    _CompanyIcon = Properties.Resources.cre;
                    // This replaces the Office2007 style set in InitializeComponent. No other case
                    // touches the explorer bar.
                    explorerFeatureOnDemand.StockStyle = eExplorerBarStockStyle.Office2003;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Partner Four Messenger";
                    _LongCompanyText = "Partner Four";
                    _html_url = "syralin.example";
                    _CompanyIcon = Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Partner Five";
                    _LongCompanyText = "Partner Five Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "Partner Six Messenger";
                    _LongCompanyText = "Partner Six";
                    _CompanyIcon = Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.ico_syralin;
                    break;
            }
        }
        /// <summary>
        /// Moves the tooltip to the provider's rectangle instead of the position SuperTooltip would
        /// pick.
        /// </summary>
        private void superTooltip1_BeforeTooltipDisplay(object sender, SuperTooltipEventArgs e)
        {
            try
            {
                if (ToolTipProvider != null)
                {
                    // The catch swallows any exception thrown while reading ComponentRectangle,
                    // and the tooltip then appears where SuperTooltip would put it.
                    e.Location = ToolTipProvider.ComponentRectangle.Location;
                }
            }
            catch { }
        }
        /// <summary>
        /// ToolTipProvider.Source records which check box owns the tooltip. It is rebuilt only when
        /// the hovered control changes, and MouseLeave clears it so the next hover builds it again.
        /// The tooltip opens 20 pixels below the cursor.
        /// </summary>
        private void chkCacheCallbacks_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // MouseHover can fire again while the pointer stays on the same box. Comparing
                // Source stops the tooltip from being rebuilt and shown again each time.
                if (ToolTipProvider.Source != sender)
                {
                    ToolTipProvider.Source = sender;
                    SuperTooltipInfo superTooltipInfo = null;
                    superTooltipInfo = new SuperTooltipInfo();
                    superTooltipInfo.HeaderVisible = false;
                    superTooltipInfo.FooterVisible = false;
                    superTooltipInfo.BodyText = "Check this option to keep a record of all callbacks received.";
                    // The width is chosen so the one-line body text fits. The auto-switch tooltip
                    // uses 430 for its longer text.
                    superTooltipInfo.CustomSize = new System.Drawing.Size(295, 18);
                    // This replaces the 15000 set in the designer, so the value from the last
                    // hover is the one in force.
                    superTooltip1.DelayTooltipHideDuration = 25000;
                    superTooltip1.SetSuperTooltip(ToolTipProvider, superTooltipInfo);
                    // Cursor.Position is in screen coordinates, so the tooltip opens 20 pixels
                    // below the pointer wherever the control sits on screen.
                    ToolTipProvider.Show(Cursor.Position.X, Cursor.Position.Y +20);
                }
            }
            catch { }
        }
        /// <summary>
        /// The tooltip is hidden only if this control owns it, so leaving one box doesn't close a
        /// tooltip shown for the other.
        /// </summary>
        private void chkCacheCallbacks_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (ToolTipProvider.Source == sender)
                {
                    // Source is cleared after hiding, so the next hover over either box builds its
                    // tooltip again.
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// This works the same way as chkCacheCallbacks_MouseHover, with its own body text and a
        /// 430-pixel width.
        /// </summary>
        private void chkAutoSwitchToCallCenter_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (ToolTipProvider.Source != sender)
                {
                    ToolTipProvider.Source = sender;
                    SuperTooltipInfo superTooltipInfo = null;
                    superTooltipInfo = new SuperTooltipInfo();
                    superTooltipInfo.HeaderVisible = false;
                    superTooltipInfo.FooterVisible = false;
                    superTooltipInfo.BodyText = "Check this option to automatically switch to the Call Center when a callback is received.";
                    superTooltipInfo.CustomSize = new System.Drawing.Size(430, 18);
                    superTooltip1.DelayTooltipHideDuration = 25000;
                    superTooltip1.SetSuperTooltip(ToolTipProvider, superTooltipInfo);
                    ToolTipProvider.Show(Cursor.Position.X, Cursor.Position.Y + 20);
                }
            }
            catch { }
        }
        /// <summary>
        /// This works the same way as chkCacheCallbacks_MouseLeave. It hides the tooltip only while
        /// this box owns it.
        /// </summary>
        private void chkAutoSwitchToCallCenter_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (ToolTipProvider.Source == sender)
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch { }
        }
        #endregion

        private void superTooltip1_BeforeTooltipDisplay_1(object sender, SuperTooltipEventArgs e)
        {

        }
	}
}
