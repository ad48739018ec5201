namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlAuctionSupport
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
            this.cmbHTMLWebsites = new System.Windows.Forms.ComboBox();
            this.txtHTMLSnippet = new System.Windows.Forms.TextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // cmbHTMLWebsites
            this.cmbHTMLWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHTMLWebsites.ForeColor = System.Drawing.Color.Black;
            this.cmbHTMLWebsites.FormattingEnabled = true;
            this.cmbHTMLWebsites.Location = new System.Drawing.Point(16, 85);
            this.cmbHTMLWebsites.Name = "cmbHTMLWebsites";
            this.cmbHTMLWebsites.Size = new System.Drawing.Size(290, 21);
            this.cmbHTMLWebsites.TabIndex = 104;
            this.cmbHTMLWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbHTMLWebsites_SelectionChangeCommitted);
            // txtHTMLSnippet
            this.txtHTMLSnippet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHTMLSnippet.ForeColor = System.Drawing.Color.Black;
            this.txtHTMLSnippet.Location = new System.Drawing.Point(14, 143);
            this.txtHTMLSnippet.Multiline = true;
            this.txtHTMLSnippet.Name = "txtHTMLSnippet";
            this.txtHTMLSnippet.ReadOnly = true;
            this.txtHTMLSnippet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHTMLSnippet.Size = new System.Drawing.Size(694, 471);
            this.txtHTMLSnippet.TabIndex = 101;
            // labelX2
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(16, 114);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(480, 23);
            this.labelX2.TabIndex = 169;
            this.labelX2.Text = "Auction Support HTML Code:";
            // labelX1
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 168;
            this.labelX1.Text = "Auction Support";
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(15, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 13);
            this.label1.TabIndex = 167;
            this.label1.Text = "Select Website to Manage";
            // ctrlAuctionSupport
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbHTMLWebsites);
            this.Controls.Add(this.txtHTMLSnippet);
            this.Name = "ctrlAuctionSupport";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlAuctionSupport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox cmbHTMLWebsites;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHTMLSnippet;
        private DevComponents.DotNetBar.LabelX labelX2;



    }
}
