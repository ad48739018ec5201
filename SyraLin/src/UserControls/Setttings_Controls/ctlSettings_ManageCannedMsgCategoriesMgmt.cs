/*
 * Lets a user manage canned-message categories in a tree and the messages of the selected category
 * in a grid, all backed by the shared data set CS_ChatGreetings._dsetMessagesCat with its
 * categories and messages tables. The constructor builds the UI, sets branding fields, and then
 * calls LoadCategories, which reloads that set and passes to LoadCategoryTree, which in turn calls
 * LoadMessagesInCategories for the first node. Grid edits go back through SaveMessageCategories,
 * which replaces the selected category's message rows, and tree edits go through SaveCategories,
 * which rebuilds the category rows; both hand the whole set to WriteMsgsCategories. One category,
 * whose name comes from resources, cannot be renamed or deleted and allows only one active
 * message. A new category is held as a pending node whose text and key are both "Edit" until
 * AfterLabelEdit accepts a name.
 */
#region using directives

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Crownwood.DotNetMagic.Controls;

using SyraLin.Objects;
using SyraLin.Objects.CannedResponses;
using SyraLin.Properties;

#endregion

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// The tree supplies category names and their order, while the grid holds the messages of only
    /// one category at a time, so the selected node decides what each save writes.
    /// </summary>
    public class ctlSettings_ManageCannedMsgCategoriesMgmt : System.Windows.Forms.UserControl
    {

        #region Const

        /// <summary>
        /// These names must match the column and table names in the greetings data set. They are
        /// used both as Select filter text and as column indexers.
        /// </summary>
        private const string strCategoryName = "strCategoryName";
        private const string isDefault = "isDefault";
        private const string isChecked = "isChecked";
        private const string message = "message";
        /// <summary>
        /// tblMessages holds one row per message with a category name, an isChecked text flag and
        /// the message text; tblCategories holds one row per category with its name and an
        /// isDefault flag.
        /// </summary>
        private const string tblCategories = "tblCategories";
        private const string tblMessages = "tblMessages";
        #endregion

        #region Designer Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelCannedGreetings;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem3;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMessageCategories;
        private DevComponents.DotNetBar.ButtonX btnAddNewMessage;
        private DevComponents.DotNetBar.ButtonX btnSaveAll;
        private System.Windows.Forms.DataGridViewImageColumn colDeleteGreeting;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colActiveMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessage;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem4;
        private System.Windows.Forms.Panel panel1;
        private Crownwood.DotNetMagic.Controls.TreeControl treeCategories;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        /// <summary>
        /// The ribbon's New Category button; its click handler adds a pending node and starts label
        /// edit on it.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonX1;
        private DevComponents.DotNetBar.ButtonItem btnDeleteCategories;
        private DevComponents.DotNetBar.ButtonItem btnSaveOperatorChanges;
        private DevComponents.DotNetBar.Controls.CheckBoxX chk_EnableCannedMessages;

        #endregion


        /// <summary>
        /// A resource manager kept for the whole life of the control, which LoadCategories reads
        /// for the protected category name; InitializeComponent builds its own local one for label
        /// text.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_ManageCannedMsgCategoriesMgmt));
        #region "Private..."
        /// <summary>
        /// The name of the protected category, loaded from resources in LoadCategories.
        /// </summary>
        private string CannedGreetingMessage = string.Empty;

        /// <summary>
        /// These three fields and the icon below are filled by HandlePrivateLabeling from the
        /// affiliate setting.
        /// </summary>
        private string _html_url = "";
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        #endregion


        /// <summary>
        /// The main window passed to the constructor.
        /// </summary>
        frmMainhWnd MainForm;
        System.Drawing.Icon _CompanyIcon = null;

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base class
        /// release the control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree and ribbon sit in the left panel, and the title, description,
        /// enable checkbox, two buttons and the three-column message grid sit in the right panel;
        /// the event handlers for the grid, tree, buttons and checkbox are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager componentResources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_ManageCannedMsgCategoriesMgmt));
            this.panelCannedGreetings = new System.Windows.Forms.Panel();
            this.chk_EnableCannedMessages = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnAddNewMessage = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveAll = new DevComponents.DotNetBar.ButtonX();
            this.dgMessageCategories = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colDeleteGreeting = new System.Windows.Forms.DataGridViewImageColumn();
            this.colActiveMessage = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.explorerBarGroupItem3 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerBarGroupItem2 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeCategories = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteCategories = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveOperatorChanges = new DevComponents.DotNetBar.ButtonItem();
            this.panelCannedGreetings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMessageCategories)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCannedGreetings
            // 
            this.panelCannedGreetings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCannedGreetings.Controls.Add(this.chk_EnableCannedMessages);
            this.panelCannedGreetings.Controls.Add(this.btnAddNewMessage);
            this.panelCannedGreetings.Controls.Add(this.btnSaveAll);
            this.panelCannedGreetings.Controls.Add(this.dgMessageCategories);
            this.panelCannedGreetings.Controls.Add(this.labelX5);
            this.panelCannedGreetings.Controls.Add(this.labelX3);
            this.panelCannedGreetings.Controls.Add(this.labelX1);
            this.panelCannedGreetings.Location = new System.Drawing.Point(272, 0);
            this.panelCannedGreetings.Name = "panelCannedGreetings";
            this.panelCannedGreetings.Size = new System.Drawing.Size(599, 517);
            this.panelCannedGreetings.TabIndex = 25;
            // 
            // chk_EnableCannedMessages
            // 
            this.chk_EnableCannedMessages.Location = new System.Drawing.Point(12, 100);
            this.chk_EnableCannedMessages.Name = "chk_EnableCannedMessages";
            this.chk_EnableCannedMessages.Size = new System.Drawing.Size(158, 23);
            this.chk_EnableCannedMessages.TabIndex = 59;
            this.chk_EnableCannedMessages.Text = "Enable Canned Messages";
            this.chk_EnableCannedMessages.CheckedChanged += new System.EventHandler(this.chk_EnableCannedMessages_CheckedChanged);
            // 
            // btnAddNewMessage
            // 
            this.btnAddNewMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddNewMessage.Image = SyraLin.Properties.Resources.icon_expand;
            this.btnAddNewMessage.Location = new System.Drawing.Point(15, 134);
            this.btnAddNewMessage.Name = "btnAddNewMessage";
            this.btnAddNewMessage.Size = new System.Drawing.Size(140, 27);
            this.btnAddNewMessage.TabIndex = 56;
            this.btnAddNewMessage.Text = "Add New Message";
            this.btnAddNewMessage.Click += new System.EventHandler(this.btnAddNewMessage_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAll.Image = SyraLin.Properties.Resources.icon_save;
            this.btnSaveAll.Location = new System.Drawing.Point(161, 134);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(85, 27);
            this.btnSaveAll.TabIndex = 55;
            this.btnSaveAll.Text = "Save All";
            this.btnSaveAll.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // dgMessageCategories
            // 
            this.dgMessageCategories.AllowUserToAddRows = false;
            this.dgMessageCategories.AllowUserToDeleteRows = false;
            this.dgMessageCategories.AllowUserToResizeColumns = false;
            this.dgMessageCategories.AllowUserToResizeRows = false;
            this.dgMessageCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMessageCategories.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgMessageCategories.BackgroundColor = System.Drawing.Color.White;
            this.dgMessageCategories.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgMessageCategories.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMessageCategories.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMessageCategories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMessageCategories.ColumnHeadersVisible = false;
            this.dgMessageCategories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeleteGreeting,
            this.colActiveMessage,
            this.colMessage});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMessageCategories.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgMessageCategories.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMessageCategories.Location = new System.Drawing.Point(12, 170);
            this.dgMessageCategories.MultiSelect = false;
            this.dgMessageCategories.Name = "dgMessageCategories";
            this.dgMessageCategories.PaintEnhancedSelection = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMessageCategories.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgMessageCategories.RowHeadersVisible = false;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.dgMessageCategories.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgMessageCategories.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgMessageCategories.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMessageCategories.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgMessageCategories.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgMessageCategories.SelectAllSignVisible = false;
            this.dgMessageCategories.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMessageCategories.ShowEditingIcon = false;
            this.dgMessageCategories.Size = new System.Drawing.Size(568, 318);
            this.dgMessageCategories.TabIndex = 54;
            this.dgMessageCategories.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMessageCategories_CellEnter);
            this.dgMessageCategories.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMessageCategories_CellContentClick);
            // 
            // colDeleteGreeting
            // 
            this.colDeleteGreeting.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.colDeleteGreeting.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDeleteGreeting.FillWeight = 18F;
            this.colDeleteGreeting.Frozen = true;
            this.colDeleteGreeting.HeaderText = "";
            this.colDeleteGreeting.MinimumWidth = 18;
            this.colDeleteGreeting.Name = "colDeleteGreeting";
            this.colDeleteGreeting.ReadOnly = true;
            this.colDeleteGreeting.Width = 18;
            // 
            // colActiveMessage
            // 
            this.colActiveMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.NullValue = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.colActiveMessage.DefaultCellStyle = dataGridViewCellStyle6;
            this.colActiveMessage.HeaderText = "Active Greeting";
            this.colActiveMessage.Name = "colActiveMessage";
            this.colActiveMessage.ToolTipText = "Check To Set As Active";
            this.colActiveMessage.Width = 50;
            // 
            // colMessage
            // 
            this.colMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.colMessage.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMessage.HeaderText = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.TabIndex = 14;
            this.labelX5.Text = "Manage Canned Messages";
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(12, 32);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(442, 64);
            this.labelX3.TabIndex = 10;
            this.labelX3.Text = componentResources.GetString("labelX3.Text");
            this.labelX3.WordWrap = true;
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Location = new System.Drawing.Point(12, 102);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(569, 23);
            this.labelX1.TabIndex = 9;
            // 
            // superTooltip1
            // 
            this.superTooltip1.CheckTooltipPosition = false;
            this.superTooltip1.DelayTooltipHideDuration = 15000;
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.PositionBelowControl = false;
            this.superTooltip1.TooltipDuration = 5;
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
            this.explorerBarGroupItem3.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.SystemColors;
            this.explorerBarGroupItem3.Text = "New Group";
            this.explorerBarGroupItem3.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem3.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem3.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem3.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItem3.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem3.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.explorerBarGroupItem3.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem3.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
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
            this.explorerBarGroupItem2.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.SystemColors;
            this.explorerBarGroupItem2.Text = "New Group";
            this.explorerBarGroupItem2.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem2.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem2.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItem2.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem2.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.explorerBarGroupItem2.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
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
            this.explorerBarGroupItem4.Image = SyraLin.Properties.Resources.greetings_32;
            this.explorerBarGroupItem4.ImageIndex = 0;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.OliveGreen;
            this.explorerBarGroupItem4.Text = "Greetings && Responses";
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
            // panel1
            // 
            this.panel1.Controls.Add(this.treeCategories);
            this.panel1.Controls.Add(this.ribbonBar1);
            this.panel1.Location = new System.Drawing.Point(13, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(265, 517);
            this.panel1.TabIndex = 26;
            // 
            // treeCategories
            // 
            this.treeCategories.BackColor = System.Drawing.Color.White;
            this.treeCategories.BorderColor = System.Drawing.Color.White;
            this.treeCategories.BoxBorderColor = System.Drawing.Color.White;
            this.treeCategories.CheckBorderColor = System.Drawing.Color.White;
            this.treeCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCategories.FocusNode = null;
            this.treeCategories.ForeColor = System.Drawing.Color.Black;
            this.treeCategories.HorizontalScrollbar = Crownwood.DotNetMagic.Controls.ScrollVisibility.Never;
            this.treeCategories.HotBackColor = System.Drawing.Color.Empty;
            this.treeCategories.HotForeColor = System.Drawing.Color.Empty;
            this.treeCategories.ImageIndex = 5;
            this.treeCategories.Location = new System.Drawing.Point(0, 26);
            this.treeCategories.Name = "treeCategories";
            this.treeCategories.SelectedImageIndex = 5;
            this.treeCategories.SelectedNode = null;
            this.treeCategories.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeCategories.Size = new System.Drawing.Size(265, 491);
            this.treeCategories.TabIndex = 119;
            this.treeCategories.DoubleClick += new System.EventHandler(this.treeCategories_DoubleClick);
            this.treeCategories.Click += new System.EventHandler(this.treeCategories_Click);
            this.treeCategories.AfterLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeCategories_AfterLabelEdit);
            this.treeCategories.BeforeLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeCategories_BeforeLabelEdit);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundHoverEnabled = false;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonX1,
            this.btnDeleteCategories});
            this.ribbonBar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBar1.Location = new System.Drawing.Point(0, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(265, 26);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 120;
            this.ribbonBar1.TitleVisible = false;
            // 
            // buttonX1
            // 
            this.buttonX1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonX1.Image = SyraLin.Properties.Resources.operators_18;
            this.buttonX1.ImagePaddingHorizontal = 8;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.SubItemsExpandWidth = 14;
            this.buttonX1.Text = "New Category";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnDeleteCategories
            // 
            this.btnDeleteCategories.Image = SyraLin.Properties.Resources.icon_delete;
            this.btnDeleteCategories.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnDeleteCategories.ImagePaddingHorizontal = 8;
            this.btnDeleteCategories.ImageSmall = SyraLin.Properties.Resources.icon_delete;
            this.btnDeleteCategories.Name = "btnDeleteCategories";
            this.btnDeleteCategories.SubItemsExpandWidth = 14;
            this.btnDeleteCategories.Text = "buttonItem2";
            this.btnDeleteCategories.Click += new System.EventHandler(this.btnDeleteCategories_Click);
            // 
            // btnSaveOperatorChanges
            // 
            this.btnSaveOperatorChanges.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveOperatorChanges.Image = SyraLin.Properties.Resources.icon_save;
            this.btnSaveOperatorChanges.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnSaveOperatorChanges.ImagePaddingHorizontal = 8;
            this.btnSaveOperatorChanges.ImageSmall = SyraLin.Properties.Resources.icon_save;
            this.btnSaveOperatorChanges.Name = "btnSaveOperatorChanges";
            this.btnSaveOperatorChanges.SubItemsExpandWidth = 14;
            this.btnSaveOperatorChanges.Text = "Save";
            // 
            // ctlSettings_ManageCannedMsgCategoriesMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelCannedGreetings);
            this.Name = "ctlSettings_ManageCannedMsgCategoriesMgmt";
            this.Size = new System.Drawing.Size(871, 517);
            this.panelCannedGreetings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMessageCategories)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Form Methods

        /// <summary>
        /// Needs the main window. Because LoadCategories runs last, the first category and its
        /// messages are already showing when the constructor returns.
        /// </summary>
        public ctlSettings_ManageCannedMsgCategoriesMgmt(frmMainhWnd _MainForm)
        {

            // The grid and tree must exist before LoadCategories fills them, so
            // InitializeComponent runs first.
            InitializeComponent();

            MainForm = _MainForm;
            HandlePrivateLabeling();

            LoadCategories();
        }

        /// <summary>
        /// Sets the four branding fields from Settings.PrivateAffilaiteID. Every branch, the
        /// default included, assigns the same URL value, so the branches differ only in the two
        /// texts and the icon.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // Branding is picked by affiliate ID. Any ID not listed falls to the default branding.
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    _html_url = "messenger.example";
                    _ShortCompanyText = "Partner One Chat";
                    _LongCompanyText = "Partner One Chat";
                    _CompanyIcon = Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Partner Two Messenger";
                    _html_url = "messenger.example";
                    _LongCompanyText = "Partner Two Group";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _html_url = "messenger.example";
                    _ShortCompanyText = "Partner Three Messenger ";
                    _LongCompanyText = "Partner Three";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Partner Four Messenger";
                    _LongCompanyText = "Partner Four";
                    _html_url = "messenger.example";
                    _CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _html_url = "messenger.example";
                    _ShortCompanyText = "Partner Five";
                    _LongCompanyText = "Partner Five Systems";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _html_url = "messenger.example";
                    _ShortCompanyText = "Partner Six Messenger";
                    _LongCompanyText = "Partner Six";
                    _CompanyIcon = Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _html_url = "messenger.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }

        }

        /// <summary>
        /// Doubles single quotes so a name can sit inside a quoted DataTable.Select literal, e.g.
        /// O'Brien becomes O''Brien. A null input is returned as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Called by Save All, by a single-message delete and by a category delete. With a null
        /// SelectedNode, the Select filter line throws NullReferenceException, and the catch below
        /// passes it on to the caller.
        /// </summary>
        private void SaveMessageCategories()
        {
            
            try
            {
                // This is a reference to the shared set, not a copy, so the removals and additions
                // below are seen at once by every other method reading _dsetMessagesCat.
                DataSet dsetMessageCategories = CS_ChatGreetings._dsetMessagesCat;

                // When the set is null, both loops are skipped, but WriteMsgsCategories is still
                // called with null.
                if (dsetMessageCategories != null)
                {

                    // The selected category's stored messages are all removed and then rebuilt
                    // from the grid, so the grid is the only record of that category once this
                    // runs. It needs a selected node, and the grid must be showing that node's
                    // messages, or another category's rows are lost.
                    DataRow[] currentMesssageRows = dsetMessageCategories.Tables[tblMessages].Select("strCategoryName='" + EscapeFilterValue(treeCategories.SelectedNode.Text) + "'");
                    // The matching rows are collected first and removed afterwards, so the Rows
                    // collection is not changed while Select produces its result.
                    foreach (DataRow r in currentMesssageRows)
                    {
                        dsetMessageCategories.Tables[tblMessages].Rows.Remove(r);
                    }

                    foreach (DataGridViewRow r in dgMessageCategories.Rows)
                    { 
                        // Blank rows and rows still holding the placeholder text are not stored,
                        // so an unfilled "Add New Message" row disappears on save.
                        if (r != null && r.Cells["colMessage"].Value.ToString() != string.Empty && r.Cells["colMessage"].Value.ToString() != "Double click to enter your message here.")
                        {
                            DataRow dataRow = dsetMessageCategories.Tables[tblMessages].NewRow();
                            // Rows are filed under the node's text, which equals its key once a
                            // rename has completed in AfterLabelEdit.
                            dataRow[strCategoryName] = treeCategories.SelectedNode.Text;
                            // The flag is stored as text: a checked cell gives "True" or "False"
                            // from bool.ToString, and a cell never touched gives "false".
                            dataRow[isChecked] = r.Cells["colActiveMessage"].Value == null ? "false" : r.Cells["colActiveMessage"].Value.ToString();
                            dataRow[message] = r.Cells["colMessage"].Value.ToString();
                            dsetMessageCategories.Tables[tblMessages].Rows.Add(dataRow);
                        }
                    }
                }

                // The whole data set is passed in, tagged "Messages"; SaveCategories passes the
                // same set tagged "Categories".
                CS_ChatGreetings.WriteMsgsCategories(dsetMessageCategories, CS_ChatGreetings.Greetings.canned_msgs_categories, "Messages");

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds tblCategories from the tree and hands the set on tagged "Categories". It runs
        /// after a rename, after a pending node is first named, and after a delete.
        /// </summary>
        private void SaveCategories()
        {
            try
            {
                DataSet dsetMessageCategories = CS_ChatGreetings._dsetMessagesCat;

                // If the set is null and the tree has nodes, NewRow below throws
                // NullReferenceException, and the catch passes it on to the caller.
                if (dsetMessageCategories != null)
                {
                    dsetMessageCategories.Tables[tblCategories].Select();
                    // The categories table is rebuilt from the tree nodes in tree order. Only the
                    // node whose text equals CannedGreetingMessage gets isDefault true.
                    dsetMessageCategories.Tables[tblCategories].Rows.Clear();
                }

                foreach (Node n in treeCategories.Nodes)
                {
                    DataRow dataRow = dsetMessageCategories.Tables[tblCategories].NewRow();
                    dataRow[strCategoryName] = n.Text;
                    // isDefault is stored as a bool, while isChecked in the messages table is
                    // stored as text.
                    dataRow[isDefault] = (n.Text == CannedGreetingMessage);
                    dsetMessageCategories.Tables[tblCategories].Rows.Add(dataRow);
                }
                CS_ChatGreetings.WriteMsgsCategories(dsetMessageCategories, CS_ChatGreetings.Greetings.canned_msgs_categories, "Categories");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Resets the tree and grid settings, reloads the shared set and rebuilds the tree. Any
        /// exception is caught and ignored, so a failure partway through leaves the tree holding
        /// whatever nodes were added before it.
        /// </summary>
        protected void LoadCategories()
        {
            try
            {
                // Single select keeps exactly one SelectedNode, which every save path reads.
                treeCategories.SelectMode = SelectMode.SingleSelect;
                treeCategories.AutoEdit = false;

                dgMessageCategories.Rows.Clear();
                // The protected category's name comes from this control's resources. The tree
                // refuses to edit or delete the category with that name.
                CannedGreetingMessage = resources.GetString("CannedGreetingMessage");

                if (CS_ChatGreetings._dsetMessagesCat != null)
                {
                    // The cached set is dropped before reloading, so LoadCategoryTree shows only
                    // what this load produced. If the load leaves it null, the tree stays empty.
                    CS_ChatGreetings._dsetMessagesCat = null;
                }
                // Loads the canned-message categories; after this the control reads the result
                // only through _dsetMessagesCat.
                CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_msgs_categories);

                LoadCategoryTree();

            }
            catch { }
        }

        /// <summary>
        /// Adds one node per category row with both text and key set to the category name, so
        /// GetNodeFromKey can find a category by its name. Exceptions are caught and ignored.
        /// </summary>
        private void LoadCategoryTree()
        {
            try
            {
                if (CS_ChatGreetings._dsetMessagesCat != null)
                {
                    DataSet dsetMessagesCat = CS_ChatGreetings._dsetMessagesCat;
                    DataTable tblCat = dsetMessagesCat.Tables[tblCategories];
                    if (tblCat.Rows.Count > 0)
                    {
                        Node n;
                        foreach (DataRow r in tblCat.Rows)
                        {
                            n = new Node();
                            // The cast needs a string value. A DBNull name throws
                            // InvalidCastException, the catch ends the method, and only the nodes
                            // added before that row remain.
                            n.Text = (String)r[strCategoryName];
                            n.Key = (String)r[strCategoryName];
                            treeCategories.Nodes.Add(n);
                        }
                        // The first category is selected and its messages are shown, but only when
                        // at least one category exists.
                        treeCategories.Nodes[0].Select();
                        Node nCheck = treeCategories.SelectedNode;
                        if (nCheck != null)
                        {
                            LoadMessagesInCategories(nCheck.Text);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Appends a row built cell by cell in the grid's column order: delete image, active
        /// checkbox, message text. The row exists only in the grid until Save All writes it. If a
        /// message cell's value is null, ToString throws, the catch ends the handler, and no row is
        /// added.
        /// </summary>
        private void btnAddNewMessage_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only one unfilled row is allowed at a time. An existing blank or placeholder row
                // is selected instead of adding another.
                foreach (DataGridViewRow row in dgMessageCategories.Rows)
                {
                    if (row != null)
                        if (row.Cells["colMessage"].Value.ToString() == "Double click to enter your message here." || row.Cells["colMessage"].Value.ToString() == string.Empty)
                        {
                            row.Cells["colMessage"].Selected = true;
                            return;
                        }
                }


                DataGridViewRow r = new DataGridViewRow();
                /*************************** DELETE IMAGE *********************/
                DataGridViewImageCell imgCell = new DataGridViewImageCell();
                imgCell.ImageLayout = DataGridViewImageCellLayout.NotSet;
                imgCell.Style.SelectionBackColor = System.Drawing.Color.White;
                imgCell.Style.SelectionForeColor = System.Drawing.Color.White;
                // The icon is scaled to 15 by 15 so that it fits the 18-pixel first column.
                imgCell.Value = SysImage.ResizeImage(SyraLin.Properties.Resources.icon_delete, new Size(15, 15));
                imgCell.ToolTipText = "Delete";
                r.Cells.Add(imgCell);
                imgCell = null;
                /************************ END DELETE IMAGE ********************/

                /************************ isActive checkbox *******************/
                DataGridViewCheckBoxCell checkCell = new DataGridViewCheckBoxCell();
                checkCell.Style.SelectionBackColor = System.Drawing.Color.White;
                checkCell.Style.SelectionForeColor = System.Drawing.Color.White;
                checkCell.ToolTipText = "Place a checkmark to set as active.";
                r.Cells.Add(checkCell);
                checkCell = null;
                /************************ END isActive checkbox ***************/

                /************************ CannedResponse TextBox ***************/
                DataGridViewTextBoxCell tbCell = new DataGridViewTextBoxCell();
                tbCell.Style.WrapMode = DataGridViewTriState.True;
                tbCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                tbCell.Style.Font = new Font("Tahoma", 9, FontStyle.Regular);
                // This placeholder is a sentinel. The same literal is compared in
                // SaveMessageCategories, btnAddNewMessage_Click and the active-checkbox handler,
                // so all four must change together.
                tbCell.Value = "Double click to enter your message here.";
                r.Cells.Add(tbCell);

                // The new text cell is selected so the user sees where to type.
                dgMessageCategories.Rows.Add(r);
                tbCell.Selected = true;
                r = null;
                tbCell = null;
                /************************ END CannedResponse TextBox ***********/
            }
            catch { }
        }

        /// <summary>
        /// Acts only on the delete column and the checkbox column; clicks in the message column
        /// fall through the switch. Any exception is caught and ignored.
        /// </summary>
        private void dgMessageCategories_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Index 0 is the delete image and index 1 is the active checkbox, following the
                // order given to Columns.AddRange.
                switch (e.ColumnIndex)
                {
                    case 0:
                        if (DialogResult.Yes == MessageBox.Show("Are you sure you would like to delete this message?", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            dgMessageCategories.Rows.Remove(dgMessageCategories.Rows[e.RowIndex]);
                            // A delete is written at once. Because the whole grid is saved, any
                            // other unsaved edits in this category are written with it.
                            SaveMessageCategories();
                        }
                        break;
                    case 1:
                        // SelectedNode is used without a null check. With no selection, n.Text
                        // throws and the catch ends the handler.
                        Node n = treeCategories.SelectedNode;
                        // Only in the category named by CannedGreetingMessage is the active flag
                        // exclusive: every row is cleared and only the clicked row is set. A
                        // placeholder row can't become active. In other categories this handler
                        // does nothing, so several messages may be active.
                        if (n.Text == CannedGreetingMessage)
                        {
                            // Cells[2] is the message column, picked by position. A null value
                            // there skips the exclusive update.
                            if (dgMessageCategories.Rows[e.RowIndex].Cells[2].Value != null &&
                                dgMessageCategories.Rows[e.RowIndex].Cells["colMessage"].Value.ToString() != "Double click to enter your message here."
                            )
                            {
                                foreach (DataGridViewRow row in dgMessageCategories.Rows)
                                {
                                    if (row != null)
                                        row.Cells["colActiveMessage"].Value = false;
                                }
                                // After the clear, only the clicked row is marked active in the
                                // grid. Nothing is written until a save or a delete runs
                                // SaveMessageCategories.
                                dgMessageCategories.Rows[e.RowIndex].Cells["colActiveMessage"].Value = true;
                            }
                        }
                        break;
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Runs each time the current cell changes, so the grid's selection painting follows the
        /// column the user is in. Any exception is turned to text and discarded.
        /// </summary>
        private void dgMessageCategories_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Enhanced selection painting is off on the delete and checkbox cells and on
                // everywhere else, including header cells.
                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    this.dgMessageCategories.PaintEnhancedSelection = false;
                }
                else if (e.ColumnIndex == 1 && e.RowIndex != -1)
                {
                    this.dgMessageCategories.PaintEnhancedSelection = false;
                }
                else
                {
                    this.dgMessageCategories.PaintEnhancedSelection = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Saves only the selected category's messages and not the category list. Exceptions passed
        /// on by SaveMessageCategories are not caught here.
        /// </summary>
        private void btnSaveAll_Click(object sender, System.EventArgs e)
        {
            if (treeCategories.SelectedNode == null)
            {
                return;
            }
            SaveMessageCategories();
        }


        #region add,edit, delete, save event for category

        /// <summary>
        /// Add a new category node in the TreeView
        /// </summary>

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (CheckValidSelectedNode())
            {
                Node n = new Node();
                // "Edit" is both the text and the key of a pending new category.
                // CheckValidSelectedNode uses that key to keep at most one pending node.
                n.Text = "Edit";
                n.Key = "Edit";
                // Any label edit still open on another node is ended before the pending node is
                // added.
                treeCategories.EndEdit(true);
                treeCategories.Nodes.Add(n);
                // The node is found again by its key and put straight into label edit.
                // AfterLabelEdit then checks the name that was typed.
                treeCategories.GetNodeFromKey(n.Key).BeginEdit();
            }
        }


        /// <summary>
        /// Chk if the selected is valid for new category node or renaming
        /// </summary>

        private bool CheckValidSelectedNode()
        {
            Node n = treeCategories.SelectedNode;
            if (n != null)
            {
                // Looking up a node's own key normally returns that same node, so the key test
                // only fires when another node shares the key.
                Node editNode = treeCategories.GetNodeFromKey(n.Key);
                // && binds tighter than ||, so the first test is the key pair alone. No new
                // category or rename is allowed while a node named "Edit" exists, or while the
                // selected node is named "Edit" or empty. With no selection it returns true.
                if (editNode != null && editNode.Key != n.Key || n.Text.Equals("Edit") || n.Text == string.Empty || treeCategories.GetNodeFromKey("Edit") != null)
                {
                    // Example: after New Category adds an Edit node and the user then selects a
                    // node named Sales, GetNodeFromKey("Edit") still finds the pending node, so
                    // this returns false and a second new category or a delete is refused.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Save the category after Edit of category was done 
        /// </summary>
        private void treeCategories_AfterLabelEdit(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.LabelEditEventArgs e)
        {
            // The new label is looked up as a key to find another category already using that
            // name.
            Node editNode = tc.GetNodeFromKey(e.Label);

            // Relabelling a node to its own current name finds that same node, so it passes the
            // duplicate test.
            if (editNode != null && editNode.Key != e.Node.Key || e.Label.Equals("Edit") || e.Label == string.Empty)
            {
                if (editNode != null && editNode.Key != e.Node.Key)
                {
                    MessageBox.Show("Category with the same name already exists");

                }
                else
                {
                    MessageBox.Show("Enter a valid category name");
                }
                // A rejected name puts the node back to "Edit" and reopens editing, so it stays
                // pending until a valid, unique name is given.
                e.Node.Text = "Edit";
                e.Node.Select();
                e.Node.BeginEdit();

            }
            else
            {
                // Key holds the last saved name, so a difference means a rename. Message rows
                // filed under the old key are moved to the new name before the key is updated.
                if (e.Node.Key.ToString() != e.Label.ToString())
                {
                    // For a pending node the key is still Edit, so typing Sales makes this branch
                    // run. No messages are filed under Edit, so no messages are written, and the
                    // node becomes Sales and is saved through SaveCategories.
                    DataSet dsetMessageCategories = CS_ChatGreetings._dsetMessagesCat;
                    // When the shared set is null, the node keeps its old text and key, and
                    // nothing is saved.
                    if (dsetMessageCategories != null)
                    {
                        DataRow[] rows = dsetMessageCategories.Tables[tblMessages].Select("strCategoryName='" + EscapeFilterValue(Convert.ToString(e.Node.Key)) + "'");
                        foreach (DataRow r in rows)
                        {
                            r[strCategoryName] = e.Label;
                        }
                        // AcceptChanges marks every pending change in the whole set as accepted,
                        // not just the renamed rows.
                        dsetMessageCategories.AcceptChanges();
                        // The messages are written only when at least one row was renamed. The
                        // category list is saved in either case.
                        if (rows.Length > 0)
                        {
                            CS_ChatGreetings.WriteMsgsCategories(dsetMessageCategories, CS_ChatGreetings.Greetings.canned_msgs_categories, "Messages");
                        }
                        e.Node.Text = e.Label;
                        // The key is updated together with the text so later renames and duplicate
                        // checks use the new name.
                        e.Node.Key = e.Label;
                        e.Node.Select();
                        SaveCategories();
                    }

                }
                else if (editNode == null)
                {
                    SaveCategories();
                }
            }
        }

        private void treeCategories_DoubleClick(object sender, EventArgs e)
        {
            // The cast assumes the tree raises DoubleClick with MouseEventArgs. Any other
            // EventArgs throws InvalidCastException.
            Node n = treeCategories.GetNodeAt(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y);
            if (n != null)
            {
                // The protected category never enters label edit.
                if (n.Text != CannedGreetingMessage)
                {

                    // Label edit is started directly here. BeforeLabelEdit still runs, and the
                    // result arrives in AfterLabelEdit.
                    n.BeginEdit();
                }
            }

        }

        /// <summary>
        /// Handles single clicks on the tree. A click on empty space finds no node and does
        /// nothing.
        /// </summary>
        private void treeCategories_Click(object sender, EventArgs e)
        {
            Node n = treeCategories.GetNodeAt(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y);
            if (n != null)
            {
                // Clicking the protected category ends any label edit in progress before its
                // messages load.
                if (n.Key.ToString() == CannedGreetingMessage)
                {
                    treeCategories.EndEdit(true);
                }
                LoadMessagesInCategories(n.Text);
            }

        }

        /// <summary>
        /// Get the greeting messages for the selected category
        /// </summary>
        private void LoadMessagesInCategories(string categoryName)
        {
            // The enable checkbox is refreshed from the setting each time a category's messages
            // load.
            chk_EnableCannedMessages.Checked = Settings.boolUseCannedMessages;
            // Setting Checked above raises CheckedChanged when the value differs, and that handler
            // writes the same value back to the setting. These holders are replaced for each
            // message, because a grid cell can belong to only one row.
            DataGridViewRow r = null;
            DataGridViewImageCell imgcell = null;
            DataGridViewTextBoxCell tbcell = null;
            // Clearing first drops any unsaved grid edits whenever another category is shown.
            dgMessageCategories.Rows.Clear();
            // When there is no shared set, the grid is left empty.
            if (CS_ChatGreetings._dsetMessagesCat != null)
            {
                DataSet dsetMessagesCat = CS_ChatGreetings._dsetMessagesCat;
                DataRow[] messageRows = dsetMessagesCat.Tables[tblMessages].Select("strCategoryName='" + EscapeFilterValue(categoryName) + "'");
                foreach (DataRow row in messageRows)
                {
                    r = new DataGridViewRow();
                    imgcell = new DataGridViewImageCell();
                    tbcell = new DataGridViewTextBoxCell();

                    /*************************** DELETE IMAGE *********************/
                    imgcell = new DataGridViewImageCell();
                    imgcell.ImageLayout = DataGridViewImageCellLayout.NotSet;
                    imgcell.Style.SelectionBackColor = System.Drawing.Color.White;
                    imgcell.Style.SelectionForeColor = System.Drawing.Color.White;
                    imgcell.Value = SysImage.ResizeImage(SyraLin.Properties.Resources.icon_delete, new Size(15, 15));
                    imgcell.ToolTipText = "Delete";
                    r.Cells.Add(imgcell);
                    imgcell = null;
                    /************************ END DELETE IMAGE ********************/

                    /************************ isActive checkbox *******************/
                    DataGridViewCheckBoxCell checkCell = new DataGridViewCheckBoxCell();
                    checkCell.Style.SelectionBackColor = System.Drawing.Color.White;
                    checkCell.Style.SelectionForeColor = System.Drawing.Color.White;
                    // The stored text is read back with Convert.ToBoolean, which accepts "true" or
                    // "false" in any case and throws FormatException for any other text.
                    checkCell.Value = System.Convert.ToBoolean(row[isChecked].ToString().ToLower());
                    checkCell.ToolTipText = "Place a checkmark to set as active.";
                    r.Cells.Add(checkCell);
                    checkCell = null;
                    /************************ END isActive checkbox ***************/

                    /************************ CannedResponse TextBox ***************/
                    tbcell = new DataGridViewTextBoxCell();
                    tbcell.Style.WrapMode = DataGridViewTriState.True;
                    tbcell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    tbcell.Style.Font = new Font("Tahoma", 9, FontStyle.Regular);
                    // Stored messages are trimmed for display, so leading and trailing spaces are
                    // dropped on the next save.
                    tbcell.Value = ((string)row[message]).Trim();

                    r.Cells.Add(tbcell);
                    dgMessageCategories.Rows.Add(r);
                    tbcell = null;
                    r = null; 
                    /************************ END CannedResponse TextBox ***********/
                }
            }
        }

        /// <summary>
        /// Delete category
        /// </summary>

        private void btnDeleteCategories_Click(object sender, EventArgs e)
        {

            if (CheckValidSelectedNode())
            {
                treeCategories.EndEdit(true);
                if (MessageBox.Show("Are you sure you want to delete this category?", "Delete selected category?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Node n = treeCategories.SelectedNode;
                    if (n != null)
                    {
                        // The protected category is never deleted, even after the user confirms.
                        if (n.Text != CannedGreetingMessage)
                        {
                            // Order matters here. Clearing the grid first makes
                            // SaveMessageCategories drop every message of this category and re-add
                            // none. It must run before the node is removed because it reads
                            // SelectedNode.Text.
                            dgMessageCategories.Rows.Clear();
                            SaveMessageCategories();
                            // After removal, the categories table is rebuilt without this node.
                            // The grid is then refilled for whichever node the tree now reports as
                            // selected, if any.
                            treeCategories.Nodes.Remove(n);
                            SaveCategories();
                            Node selectedNode = treeCategories.SelectedNode;
                            if (selectedNode != null)
                            {
                                LoadMessagesInCategories(selectedNode.Text);
                            }
                        }
                    }
                }
            }

        }

        #endregion

        /// <summary>
        /// Enable canned messages
        /// </summary>
        private void chk_EnableCannedMessages_CheckedChanged(object sender, EventArgs e)
        {
            // The setting changes as soon as the box is toggled, without any save.
            Settings.boolUseCannedMessages = chk_EnableCannedMessages.Checked;

        }

        /// <summary>
        /// Compares the node's key, not its text, with the protected name. Keys follow text after
        /// each rename, so both match for that category.
        /// </summary>
        private void treeCategories_BeforeLabelEdit(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.LabelEditEventArgs e)
        {
            // Cancels label edit on the protected category. This covers edits started by paths
            // other than double-click.
            if (e.Node.Key.ToString() == CannedGreetingMessage)
            {
                tc.EndEdit(true);

            }

        }
    }
}
