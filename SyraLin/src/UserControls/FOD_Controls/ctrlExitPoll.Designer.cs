namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlExitPoll
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbWebsites = new System.Windows.Forms.ComboBox();
            this.dgExitPoll = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chkEnableExitPoll = new System.Windows.Forms.CheckBox();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.colIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperatorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreatedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dgExitPoll)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX4
            // 
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX4.Location = new System.Drawing.Point(25, 122);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(340, 23);
            this.labelX4.TabIndex = 178;
            this.labelX4.Text = "Website Selection:";
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(23, 25);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 177;
            this.labelX1.Text = "Exit Poll Details";
            // 
            // cbWebsites
            // 
            this.cbWebsites.DropDownHeight = 50;
            this.cbWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWebsites.FormattingEnabled = true;
            this.cbWebsites.IntegralHeight = false;
            this.cbWebsites.Location = new System.Drawing.Point(25, 146);
            this.cbWebsites.Name = "cbWebsites";
            this.cbWebsites.Size = new System.Drawing.Size(285, 21);
            this.cbWebsites.TabIndex = 176;
            this.cbWebsites.SelectedIndexChanged += new System.EventHandler(this.cbWebsites_SelectedIndexChanged);
            // 
            // dgExitPoll
            // 
            this.dgExitPoll.AllowUserToAddRows = false;
            this.dgExitPoll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgExitPoll.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgExitPoll.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgExitPoll.BackgroundColor = System.Drawing.Color.White;
            this.dgExitPoll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgExitPoll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colDelete,
            this.colIp,
            this.colName,
            this.colEmail,
            this.colOperatorName,
            this.colCreatedDate,
            this.colComments});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgExitPoll.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgExitPoll.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgExitPoll.Location = new System.Drawing.Point(23, 190);
            this.dgExitPoll.MultiSelect = false;
            this.dgExitPoll.Name = "dgExitPoll";
            this.dgExitPoll.ReadOnly = true;
            this.dgExitPoll.RowHeadersVisible = false;
            this.dgExitPoll.RowHeadersWidth = 70;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dgExitPoll.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgExitPoll.RowTemplate.Height = 35;
            this.dgExitPoll.SelectAllSignVisible = false;
            this.dgExitPoll.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgExitPoll.Size = new System.Drawing.Size(700, 276);
            this.dgExitPoll.TabIndex = 192;
            this.dgExitPoll.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgExitPoll_CellMouseDown);
            this.dgExitPoll.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgExitPoll_CellClick);
            // 
            // chkEnableExitPoll
            // 
            this.chkEnableExitPoll.AutoSize = true;
            this.chkEnableExitPoll.Location = new System.Drawing.Point(25, 58);
            this.chkEnableExitPoll.Name = "chkEnableExitPoll";
            this.chkEnableExitPoll.Size = new System.Drawing.Size(132, 17);
            this.chkEnableExitPoll.TabIndex = 193;
            this.chkEnableExitPoll.Text = "Enable ExitPoll feature";
            this.chkEnableExitPoll.UseVisualStyleBackColor = true;
            this.chkEnableExitPoll.CheckedChanged += new System.EventHandler(this.chkEnableExitPoll_CheckedChanged);
            // 
            // colID
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colID.DefaultCellStyle = dataGridViewCellStyle1;
            this.colID.FillWeight = 15F;
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Visible = false;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "";
            this.colDelete.MinimumWidth = 25;
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            // 
            // colIp
            // 
            this.colIp.FillWeight = 207.5514F;
            this.colIp.HeaderText = "VisitorIp";
            this.colIp.MinimumWidth = 60;
            this.colIp.Name = "colIp";
            this.colIp.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.FillWeight = 50.33121F;
            this.colName.HeaderText = "Name";
            this.colName.MinimumWidth = 70;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colEmail
            // 
            this.colEmail.FillWeight = 75.49682F;
            this.colEmail.HeaderText = "Email";
            this.colEmail.MinimumWidth = 100;
            this.colEmail.Name = "colEmail";
            this.colEmail.ReadOnly = true;
            // 
            // colOperatorName
            // 
            this.colOperatorName.HeaderText = "Operator Attended";
            this.colOperatorName.MinimumWidth = 60;
            this.colOperatorName.Name = "colOperatorName";
            this.colOperatorName.ReadOnly = true;
            // 
            // colCreatedDate
            // 
            this.colCreatedDate.HeaderText = "Created Date";
            this.colCreatedDate.MinimumWidth = 80;
            this.colCreatedDate.Name = "colCreatedDate";
            this.colCreatedDate.ReadOnly = true;
            // 
            // colComments
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.colComments.DefaultCellStyle = dataGridViewCellStyle2;
            this.colComments.FillWeight = 75.49682F;
            this.colComments.HeaderText = "Comments";
            this.colComments.MinimumWidth = 300;
            this.colComments.Name = "colComments";
            this.colComments.ReadOnly = true;
            this.colComments.ToolTipText = "Click to view the comments";
            // 
            // labelX2
            // 
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(25, 81);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(340, 23);
            this.labelX2.TabIndex = 194;
            this.labelX2.Text = "Click on the row to view the exit poll Comments";
            // 
            // ctrlExitPoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.chkEnableExitPoll);
            this.Controls.Add(this.dgExitPoll);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cbWebsites);
            this.Name = "ctrlExitPoll";
            this.Size = new System.Drawing.Size(726, 635);
            ((System.ComponentModel.ISupportInitialize)(this.dgExitPoll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ComboBox cbWebsites;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgExitPoll;
        private System.Windows.Forms.CheckBox chkEnableExitPoll;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperatorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComments;
        private DevComponents.DotNetBar.LabelX labelX2;
    }
}
