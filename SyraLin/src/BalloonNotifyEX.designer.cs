namespace SyraLin {
    public partial class BalloonNotifyEX : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblBodyText;
        private System.Windows.Forms.Button btnIgnore;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.PictureBox picIcon;
        private DevComponents.DotNetBar.ButtonX btnStartChat;
        private System.Windows.Forms.Label lblTitle;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblBodyText = new DevComponents.DotNetBar.LabelX();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnStartChat = new DevComponents.DotNetBar.ButtonX();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnIgnore
            // 
            this.btnIgnore.BackColor = System.Drawing.Color.Transparent;
            this.btnIgnore.BackgroundImage = global::SyraLin.Properties.Resources.liveChatIncoming_No;
            this.btnIgnore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIgnore.Location = new System.Drawing.Point(97, 100);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(67, 23);
            this.btnIgnore.TabIndex = 8;
            this.btnIgnore.UseVisualStyleBackColor = false;
            this.btnIgnore.Visible = false;
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.Transparent;
            this.btnAccept.BackgroundImage = global::SyraLin.Properties.Resources.liveChatIncoming_Yes;
            this.btnAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccept.Location = new System.Drawing.Point(21, 100);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(67, 23);
            this.btnAccept.TabIndex = 7;
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::SyraLin.Properties.Resources.liveChatIncoming_X;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(161, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(29, 14);
            this.btnClose.TabIndex = 5;
            this.btnClose.TabStop = false;
            // 
            // lblBodyText
            // 
            this.lblBodyText.BackColor = System.Drawing.Color.Transparent;
            this.lblBodyText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBodyText.ForeColor = System.Drawing.Color.White;
            this.lblBodyText.Location = new System.Drawing.Point(5, 25);
            this.lblBodyText.Name = "lblBodyText";
            this.lblBodyText.Size = new System.Drawing.Size(181, 69);
            this.lblBodyText.TabIndex = 9;
            this.lblBodyText.WordWrap = true;
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picIcon.Location = new System.Drawing.Point(5, 3);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(18, 18);
            this.picIcon.TabIndex = 11;
            this.picIcon.TabStop = false;
            // 
            // btnStartChat
            // 
            this.btnStartChat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartChat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartChat.Location = new System.Drawing.Point(43, 100);
            this.btnStartChat.Name = "btnStartChat";
            this.btnStartChat.Size = new System.Drawing.Size(92, 23);
            this.btnStartChat.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnStartChat.TabIndex = 10;
            this.btnStartChat.Text = "Start Chat";
            this.btnStartChat.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(30, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 16);
            this.lblTitle.TabIndex = 12;
            // 
            // BalloonNotifyEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(191, 129);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnStartChat);
            this.Controls.Add(this.lblBodyText);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BalloonNotifyEX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TaskNotification";
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
