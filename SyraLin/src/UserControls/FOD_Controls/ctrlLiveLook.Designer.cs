namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlLiveLook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.chkEnableRemoteControl = new System.Windows.Forms.RadioButton();
            this.chkEnableRemoteViewing = new System.Windows.Forms.RadioButton();
            this.lblLiveLookDescription = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 166;
            this.labelX1.Text = "Remote Screen Access";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(69, 185);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(529, 52);
            this.labelX2.TabIndex = 171;
            this.labelX2.Text = "Remote Screen Control - (View-and-control mode) View the screen of your web visitor and take control to move their mouse, click their mouse, and type on their keyboard. (Cost: $40.00 per month)";
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.WordWrap = true;
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(69, 150);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(529, 24);
            this.labelX3.TabIndex = 170;
            this.labelX3.Text = "Remote Screen Sharing - (View-only mode) View the screen of your web visitor. (Cost: $20.00 per month)";
            this.labelX3.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX3.WordWrap = true;
            // 
            // chkEnableRemoteControl
            // 
            this.chkEnableRemoteControl.AutoSize = true;
            this.chkEnableRemoteControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableRemoteControl.ForeColor = System.Drawing.Color.Black;
            this.chkEnableRemoteControl.Location = new System.Drawing.Point(49, 185);
            this.chkEnableRemoteControl.Name = "chkEnableRemoteControl";
            this.chkEnableRemoteControl.Size = new System.Drawing.Size(14, 13);
            this.chkEnableRemoteControl.TabIndex = 169;
            this.chkEnableRemoteControl.UseVisualStyleBackColor = true;
            this.chkEnableRemoteControl.Click += new System.EventHandler(this.chkEnableRemoteControl_Click);
            // 
            // chkEnableRemoteViewing
            // 
            this.chkEnableRemoteViewing.AutoSize = true;
            this.chkEnableRemoteViewing.Checked = true;
            this.chkEnableRemoteViewing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableRemoteViewing.ForeColor = System.Drawing.Color.Black;
            this.chkEnableRemoteViewing.Location = new System.Drawing.Point(49, 150);
            this.chkEnableRemoteViewing.Name = "chkEnableRemoteViewing";
            this.chkEnableRemoteViewing.Size = new System.Drawing.Size(14, 13);
            this.chkEnableRemoteViewing.TabIndex = 168;
            this.chkEnableRemoteViewing.TabStop = true;
            this.chkEnableRemoteViewing.UseVisualStyleBackColor = true;
            this.chkEnableRemoteViewing.Click += new System.EventHandler(this.chkEnableRemoteViewing_Click);
            // 
            // lblLiveLookDescription
            // 
            this.lblLiveLookDescription.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblLiveLookDescription.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblLiveLookDescription.Location = new System.Drawing.Point(34, 102);
            this.lblLiveLookDescription.Name = "lblLiveLookDescription";
            this.lblLiveLookDescription.Size = new System.Drawing.Size(462, 31);
            this.lblLiveLookDescription.TabIndex = 167;
            this.lblLiveLookDescription.Text = "Configure LiveLook Desktop Sharing";
            this.lblLiveLookDescription.WordWrap = true;
            // 
            // ctrlLiveLook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.chkEnableRemoteControl);
            this.Controls.Add(this.chkEnableRemoteViewing);
            this.Controls.Add(this.lblLiveLookDescription);
            this.Controls.Add(this.labelX1);
            this.Name = "ctrlLiveLook";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlLiveLook_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.RadioButton chkEnableRemoteControl;
        private System.Windows.Forms.RadioButton chkEnableRemoteViewing;
        private DevComponents.DotNetBar.LabelX lblLiveLookDescription;
    }
}
