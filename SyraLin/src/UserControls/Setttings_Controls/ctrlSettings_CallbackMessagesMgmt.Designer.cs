namespace SyraLin.UserControls.Setttings_Controls
{
    partial class ctrlSettings_CallbackMessagesMgmt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && MainForm != null && MainForm.CS_AGSXMPP_Client != null)
                MainForm.CS_AGSXMPP_Client.GetDeletedCallBackList -= new SyraLin.ClientAPI.ClientP.dgGetDeletedCallBackList(CS_AGSXMPP_Client_GetDeletedCallBackList);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.explorerBarGroupItem3 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerBarGroupItem2 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnSaveOperatorChanges = new DevComponents.DotNetBar.ButtonItem();
            this.dgCallback = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtCallbackNotes = new System.Windows.Forms.TextBox();
            this.lblCallBackMessages = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cbWebsites = new System.Windows.Forms.ComboBox();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelLocalList = new System.Windows.Forms.Panel();
            this.btnLoadMessages = new DevComponents.DotNetBar.ButtonX();
            this.explorerBarGroupItem1 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnLocallyBlocked = new DevComponents.DotNetBar.ButtonItem();
            this.explorerBarGroupItem5 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerBarGroupItem6 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem7 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgCallback)).BeginInit();
            this.panelLocalList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBarGroupItem3
            // 
            this.explorerBarGroupItem3.BackStyle.BackColor = System.Drawing.Color.FromArgb(214, 223, 247);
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
            this.explorerBarGroupItem3.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Custom;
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
            this.explorerBarGroupItem2.BackStyle.BackColor = System.Drawing.Color.FromArgb(214, 223, 247);
            this.explorerBarGroupItem2.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem2.Expanded = true;
            this.explorerBarGroupItem2.Name = "explorerBarGroupItem2";
            this.explorerBarGroupItem2.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Custom;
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
            this.explorerBarGroupItem4.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 241, 245);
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
            this.explorerBarGroupItem4.Image = global::SyraLin.Properties.Resources.greetings_32;
            this.explorerBarGroupItem4.ImageIndex = 0;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBarGroupItem4.Text = "Greetings && Responses";
            this.explorerBarGroupItem4.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem4.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.explorerBarGroupItem4.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem4.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.TextColor = System.Drawing.Color.FromArgb(63, 61, 61);
            // 
            // btnSaveOperatorChanges
            // 
            this.btnSaveOperatorChanges.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveOperatorChanges.Image = global::SyraLin.Properties.Resources.icon_save;
            this.btnSaveOperatorChanges.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnSaveOperatorChanges.ImagePaddingHorizontal = 8;
            this.btnSaveOperatorChanges.ImageSmall = global::SyraLin.Properties.Resources.icon_save;
            this.btnSaveOperatorChanges.Name = "btnSaveOperatorChanges";
            this.btnSaveOperatorChanges.SubItemsExpandWidth = 14;
            this.btnSaveOperatorChanges.Text = "Save";
            // 
            // dgCallback
            // 
            this.dgCallback.AllowUserToAddRows = false;
            this.dgCallback.AllowUserToResizeRows = false;
            this.dgCallback.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCallback.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCallback.BackgroundColor = System.Drawing.Color.White;
            this.dgCallback.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCallback.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colDelete,
            this.colName,
            this.colPreference,
            this.colDate});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCallback.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgCallback.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgCallback.Location = new System.Drawing.Point(14, 103);
            this.dgCallback.Name = "dgCallback";
            this.dgCallback.ReadOnly = true;
            this.dgCallback.RowHeadersVisible = false;
            this.dgCallback.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgCallback.SelectAllSignVisible = false;
            this.dgCallback.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCallback.Size = new System.Drawing.Size(453, 217);
            this.dgCallback.TabIndex = 191;
            this.dgCallback.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCallback_CellClick_1);
            // 
            // colID
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colID.DefaultCellStyle = dataGridViewCellStyle2;
            this.colID.FillWeight = 15F;
            this.colID.HeaderText = "ID";
            this.colID.MinimumWidth = 15;
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Visible = false;
            // 
            // colDelete
            // 
            this.colDelete.FillWeight = 15F;
            this.colDelete.HeaderText = "";
            this.colDelete.MinimumWidth = 27;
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
            // colPreference
            // 
            this.colPreference.FillWeight = 115.8286F;
            this.colPreference.HeaderText = "Email / Number";
            this.colPreference.Name = "colPreference";
            this.colPreference.ReadOnly = true;
            // 
            // colDate
            // 
            this.colDate.FillWeight = 115.8286F;
            this.colDate.HeaderText = "Date Received";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.ForeColor = System.Drawing.Color.Black;
            this.lblNotes.Location = new System.Drawing.Point(257, 347);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(91, 14);
            this.lblNotes.TabIndex = 190;
            this.lblNotes.Text = "Operator Notes";
            this.lblNotes.Visible = false;
            // 
            // txtCallbackNotes
            // 
            this.txtCallbackNotes.BackColor = System.Drawing.Color.White;
            this.txtCallbackNotes.ForeColor = System.Drawing.Color.Black;
            this.txtCallbackNotes.Location = new System.Drawing.Point(14, 373);
            this.txtCallbackNotes.Multiline = true;
            this.txtCallbackNotes.Name = "txtCallbackNotes";
            this.txtCallbackNotes.ReadOnly = true;
            this.txtCallbackNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCallbackNotes.Size = new System.Drawing.Size(212, 103);
            this.txtCallbackNotes.TabIndex = 188;
            // 
            // lblCallBackMessages
            // 
            this.lblCallBackMessages.AutoSize = true;
            this.lblCallBackMessages.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCallBackMessages.ForeColor = System.Drawing.Color.Black;
            this.lblCallBackMessages.Location = new System.Drawing.Point(11, 347);
            this.lblCallBackMessages.Name = "lblCallBackMessages";
            this.lblCallBackMessages.Size = new System.Drawing.Size(107, 14);
            this.lblCallBackMessages.TabIndex = 187;
            this.lblCallBackMessages.Text = "Callback Message";
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.White;
            this.txtNotes.ForeColor = System.Drawing.Color.Black;
            this.txtNotes.Location = new System.Drawing.Point(260, 373);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(223, 103);
            this.txtNotes.TabIndex = 189;
            this.txtNotes.Visible = false;
            // 
            // labelX3
            // 
            this.labelX3.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelX3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX3.Location = new System.Drawing.Point(14, 35);
            this.labelX3.Name = "labelX3";
            this.labelX3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelX3.Size = new System.Drawing.Size(253, 23);
            this.labelX3.TabIndex = 185;
            this.labelX3.Text = "Website Selection:";
            // 
            // cbWebsites
            // 
            this.cbWebsites.DropDownHeight = 50;
            this.cbWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWebsites.FormattingEnabled = true;
            this.cbWebsites.IntegralHeight = false;
            this.cbWebsites.Location = new System.Drawing.Point(14, 59);
            this.cbWebsites.Name = "cbWebsites";
            this.cbWebsites.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbWebsites.Size = new System.Drawing.Size(198, 21);
            this.cbWebsites.TabIndex = 184;
            // 
            // superTooltip1
            // 
            this.superTooltip1.CheckTooltipPosition = false;
            this.superTooltip1.DelayTooltipHideDuration = 15000;
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.PositionBelowControl = false;
            this.superTooltip1.TooltipDuration = 5;
            // 
            // panelLocalList
            // 
            this.panelLocalList.Controls.Add(this.btnLoadMessages);
            this.panelLocalList.Controls.Add(this.dgCallback);
            this.panelLocalList.Controls.Add(this.lblNotes);
            this.panelLocalList.Controls.Add(this.txtCallbackNotes);
            this.panelLocalList.Controls.Add(this.lblCallBackMessages);
            this.panelLocalList.Controls.Add(this.txtNotes);
            this.panelLocalList.Controls.Add(this.labelX3);
            this.panelLocalList.Controls.Add(this.cbWebsites);
            this.panelLocalList.Location = new System.Drawing.Point(206, 0);
            this.panelLocalList.Name = "panelLocalList";
            this.panelLocalList.Size = new System.Drawing.Size(520, 619);
            this.panelLocalList.TabIndex = 135;
            // 
            // btnLoadMessages
            // 
            this.btnLoadMessages.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLoadMessages.Location = new System.Drawing.Point(228, 58);
            this.btnLoadMessages.Name = "btnLoadMessages";
            this.btnLoadMessages.Size = new System.Drawing.Size(120, 23);
            this.btnLoadMessages.TabIndex = 192;
            this.btnLoadMessages.Text = "Load Messages";
            this.btnLoadMessages.Click += new System.EventHandler(this.btnLoadMessages_Click_1);
            // 
            // explorerBarGroupItem1
            // 
            this.explorerBarGroupItem1.BackStyle.BackColor = System.Drawing.Color.FromArgb(214, 223, 247);
            this.explorerBarGroupItem1.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem1.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem1.Expanded = true;
            this.explorerBarGroupItem1.Name = "explorerBarGroupItem1";
            this.explorerBarGroupItem1.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Custom;
            this.explorerBarGroupItem1.Text = "New Group";
            this.explorerBarGroupItem1.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem1.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem1.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItem1.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem1.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.explorerBarGroupItem1.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // btnLocallyBlocked
            // 
            this.btnLocallyBlocked.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLocallyBlocked.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLocallyBlocked.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnLocallyBlocked.HotFontUnderline = true;
            this.btnLocallyBlocked.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnLocallyBlocked.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnLocallyBlocked.ImagePaddingHorizontal = 8;
            this.btnLocallyBlocked.Name = "btnLocallyBlocked";
            this.btnLocallyBlocked.Text = "Deleted messages";
            // 
            // explorerBarGroupItem5
            // 
            this.explorerBarGroupItem5.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 241, 245);
            this.explorerBarGroupItem5.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem5.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem5.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem5.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem5.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem5.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem5.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem5.CanCustomize = false;
            this.explorerBarGroupItem5.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem5.DropShadow = false;
            this.explorerBarGroupItem5.ExpandButtonVisible = false;
            this.explorerBarGroupItem5.Expanded = true;
            this.explorerBarGroupItem5.Image = global::SyraLin.Properties.Resources.callcenter_18;
            this.explorerBarGroupItem5.Name = "explorerBarGroupItem5";
            this.explorerBarGroupItem5.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBarGroupItem5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLocallyBlocked});
            this.explorerBarGroupItem5.Text = "Deleted Callback Messages";
            this.explorerBarGroupItem5.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem5.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem5.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem5.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem5.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem5.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.explorerBarGroupItem5.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem5.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem5.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem5.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem5.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem5.TitleStyle.TextColor = System.Drawing.Color.FromArgb(63, 61, 61);
            // 
            // explorerBarGroupItem6
            // 
            this.explorerBarGroupItem6.BackStyle.BackColor = System.Drawing.Color.FromArgb(214, 223, 247);
            this.explorerBarGroupItem6.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem6.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem6.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem6.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem6.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem6.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem6.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem6.Expanded = true;
            this.explorerBarGroupItem6.Name = "explorerBarGroupItem6";
            this.explorerBarGroupItem6.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Custom;
            this.explorerBarGroupItem6.Text = "New Group";
            this.explorerBarGroupItem6.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem6.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem6.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem6.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem6.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem6.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItem6.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem6.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.explorerBarGroupItem6.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem6.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem6.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem6.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.BackStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Tile;
            this.explorerFeatureOnDemand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = null;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem5});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 635);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerFeatureOnDemand.TabIndex = 134;
            // 
            // explorerBarGroupItem7
            // 
            this.explorerBarGroupItem7.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 241, 245);
            this.explorerBarGroupItem7.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem7.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem7.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem7.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem7.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem7.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem7.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem7.CanCustomize = false;
            this.explorerBarGroupItem7.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem7.DropShadow = false;
            this.explorerBarGroupItem7.ExpandButtonVisible = false;
            this.explorerBarGroupItem7.Expanded = true;
            this.explorerBarGroupItem7.Image = global::SyraLin.Properties.Resources.greetings_32;
            this.explorerBarGroupItem7.ImageIndex = 0;
            this.explorerBarGroupItem7.Name = "explorerBarGroupItem7";
            this.explorerBarGroupItem7.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBarGroupItem7.Text = "Greetings && Responses";
            this.explorerBarGroupItem7.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem7.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem7.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem7.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem7.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem7.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.explorerBarGroupItem7.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem7.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem7.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem7.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem7.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem7.TitleStyle.TextColor = System.Drawing.Color.FromArgb(63, 61, 61);
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Image = global::SyraLin.Properties.Resources.icon_save;
            this.buttonItem1.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.ImageSmall = global::SyraLin.Properties.Resources.icon_save;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItemsExpandWidth = 14;
            this.buttonItem1.Text = "Save";
            // 
            // ctrlSettings_CallbackMessagesMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Controls.Add(this.panelLocalList);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ctrlSettings_CallbackMessagesMgmt";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlOperatorManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgCallback)).EndInit();
            this.panelLocalList.ResumeLayout(false);
            this.panelLocalList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem3;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem4;
        private DevComponents.DotNetBar.ButtonItem btnSaveOperatorChanges;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgCallback;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPreference;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtCallbackNotes;
        private System.Windows.Forms.Label lblCallBackMessages;
        private System.Windows.Forms.TextBox txtNotes;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.ComboBox cbWebsites;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.Windows.Forms.Panel panelLocalList;
        private DevComponents.DotNetBar.ButtonX btnLoadMessages;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem1;
        private DevComponents.DotNetBar.ButtonItem btnLocallyBlocked;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem5;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem6;
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
    }
}
