namespace SyraLin
{
    partial class frmUnknownContact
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

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnAddAndTalk = new System.Windows.Forms.Button();
            this.btnJustTalk = new System.Windows.Forms.Button();
            this.btnDeny = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(290, 40);
            this.lblMessage.TabIndex = 0;
            // 
            // btnAddAndTalk
            // 
            this.btnAddAndTalk.Location = new System.Drawing.Point(12, 62);
            this.btnAddAndTalk.Name = "btnAddAndTalk";
            this.btnAddAndTalk.Size = new System.Drawing.Size(90, 23);
            this.btnAddAndTalk.TabIndex = 1;
            this.btnAddAndTalk.Text = "Add and Talk";
            this.btnAddAndTalk.UseVisualStyleBackColor = true;
            this.btnAddAndTalk.Click += new System.EventHandler(this.btnAddAndTalk_Click);
            // 
            // btnJustTalk
            // 
            this.btnJustTalk.Location = new System.Drawing.Point(112, 62);
            this.btnJustTalk.Name = "btnJustTalk";
            this.btnJustTalk.Size = new System.Drawing.Size(90, 23);
            this.btnJustTalk.TabIndex = 2;
            this.btnJustTalk.Text = "Just Talk";
            this.btnJustTalk.UseVisualStyleBackColor = true;
            this.btnJustTalk.Click += new System.EventHandler(this.btnJustTalk_Click);
            // 
            // btnDeny
            // 
            this.btnDeny.Location = new System.Drawing.Point(212, 62);
            this.btnDeny.Name = "btnDeny";
            this.btnDeny.Size = new System.Drawing.Size(90, 23);
            this.btnDeny.TabIndex = 3;
            this.btnDeny.Text = "Deny";
            this.btnDeny.UseVisualStyleBackColor = true;
            this.btnDeny.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // frmUnknownContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 97);
            this.Controls.Add(this.btnDeny);
            this.Controls.Add(this.btnJustTalk);
            this.Controls.Add(this.btnAddAndTalk);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnknownContact";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007Black;
            this.Text = "Unknown Contact";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnAddAndTalk;
        private System.Windows.Forms.Button btnJustTalk;
        private System.Windows.Forms.Button btnDeny;
    }
}
