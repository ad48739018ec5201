namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlVOIPCallback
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
            this.label69 = new System.Windows.Forms.Label();
            this.cmbCallBackMethod = new System.Windows.Forms.ComboBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(20, 82);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(100, 14);
            this.label69.TabIndex = 35;
            this.label69.Text = "Call Back Collection";
            // 
            // cmbCallBackMethod
            // 
            this.cmbCallBackMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCallBackMethod.ForeColor = System.Drawing.Color.Black;
            this.cmbCallBackMethod.FormattingEnabled = true;
            this.cmbCallBackMethod.Location = new System.Drawing.Point(23, 99);
            this.cmbCallBackMethod.Name = "cmbCallBackMethod";
            this.cmbCallBackMethod.Size = new System.Drawing.Size(278, 21);
            this.cmbCallBackMethod.TabIndex = 34;
            this.cmbCallBackMethod.SelectionChangeCommitted += new System.EventHandler(this.cmbCallBackMethod_SelectionChangeCommitted);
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
            this.labelX1.TabIndex = 170;
            this.labelX1.Text = "VOIP Callback with Skype";
            // 
            // ctrlVOIPCallback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.label69);
            this.Controls.Add(this.cmbCallBackMethod);
            this.Name = "ctrlVOIPCallback";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlVOIPCallback_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.ComboBox cmbCallBackMethod;
        private DevComponents.DotNetBar.LabelX labelX1;
    }
}
