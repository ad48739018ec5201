namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlFeatureManagement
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
            this.btnConfigure = new DevComponents.DotNetBar.ButtonX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnCancelFODConfigure = new System.Windows.Forms.Button();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnAddAnotherFOD = new System.Windows.Forms.Button();
            this.picFODImage = new System.Windows.Forms.PictureBox();
            this.lblSettingValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btn7DayTrial = new System.Windows.Forms.Button();
            this.btnCancelSubscription = new System.Windows.Forms.Button();
            this.btnBuyNow = new System.Windows.Forms.Button();
            this.lblCostPerDay = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCostPerMonth = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFODDescription = new DevComponents.DotNetBar.LabelX();
            this.lblTitleFODName = new DevComponents.DotNetBar.LabelX();
            this.lblFODHeaderName = new System.Windows.Forms.Label();
            this.lblNoSettings = new System.Windows.Forms.Label();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFODImage)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfigure
            // 
            this.btnConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigure.BackColor = System.Drawing.Color.White;
            this.btnConfigure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConfigure.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfigure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigure.FadeEffect = false;
            this.btnConfigure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnConfigure.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnConfigure.Image = global::SyraLin.Properties.Resources.configure;
            this.btnConfigure.Location = new System.Drawing.Point(28, 308);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(175, 38);
            this.btnConfigure.StopPulseOnMouseOver = false;
            this.btnConfigure.TabIndex = 43;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.Location = new System.Drawing.Point(321, 384);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(220, 29);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(210)))), ((int)(((byte)(212)))));
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(161)))), ((int)(((byte)(164)))));
            this.panelEx3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 42;
            this.panelEx3.Visible = false;
            // 
            // btnCancelFODConfigure
            // 
            this.btnCancelFODConfigure.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelFODConfigure.Location = new System.Drawing.Point(17, 102);
            this.btnCancelFODConfigure.Name = "btnCancelFODConfigure";
            this.btnCancelFODConfigure.Size = new System.Drawing.Size(187, 23);
            this.btnCancelFODConfigure.TabIndex = 33;
            this.btnCancelFODConfigure.Text = "Back";
            this.btnCancelFODConfigure.UseVisualStyleBackColor = true;
            this.btnCancelFODConfigure.Click += new System.EventHandler(this.btnCancelFODConfigure_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.Controls.Add(this.btnAddAnotherFOD);
            this.panelEx2.Location = new System.Drawing.Point(321, 239);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(220, 29);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(210)))), ((int)(((byte)(212)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(161)))), ((int)(((byte)(164)))));
            this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 41;
            this.panelEx2.Visible = false;
            // 
            // btnAddAnotherFOD
            // 
            this.btnAddAnotherFOD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAnotherFOD.Location = new System.Drawing.Point(17, 3);
            this.btnAddAnotherFOD.Name = "btnAddAnotherFOD";
            this.btnAddAnotherFOD.Size = new System.Drawing.Size(187, 23);
            this.btnAddAnotherFOD.TabIndex = 28;
            this.btnAddAnotherFOD.Text = "Add Another Feature On Demand";
            this.btnAddAnotherFOD.UseVisualStyleBackColor = true;
            this.btnAddAnotherFOD.Visible = false;
            this.btnAddAnotherFOD.Click += new System.EventHandler(this.btnAddAnotherFOD_Click);
            // 
            // picFODImage
            // 
            this.picFODImage.Location = new System.Drawing.Point(382, 14);
            this.picFODImage.Name = "picFODImage";
            this.picFODImage.Size = new System.Drawing.Size(128, 128);
            this.picFODImage.TabIndex = 40;
            this.picFODImage.TabStop = false;
            // 
            // lblSettingValue
            // 
            this.lblSettingValue.AutoSize = true;
            this.lblSettingValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingValue.Location = new System.Drawing.Point(140, 286);
            this.lblSettingValue.Name = "lblSettingValue";
            this.lblSettingValue.Size = new System.Drawing.Size(0, 13);
            this.lblSettingValue.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(36, 286);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Setting/Seats:";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.btnCancelFODConfigure);
            this.panelEx1.Controls.Add(this.btn7DayTrial);
            this.panelEx1.Controls.Add(this.btnCancelSubscription);
            this.panelEx1.Controls.Add(this.btnBuyNow);
            this.panelEx1.Location = new System.Drawing.Point(321, 239);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(220, 139);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(210)))), ((int)(((byte)(212)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(161)))), ((int)(((byte)(164)))));
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 37;
            // 
            // btn7DayTrial
            // 
            this.btn7DayTrial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7DayTrial.Location = new System.Drawing.Point(17, 14);
            this.btn7DayTrial.Name = "btn7DayTrial";
            this.btn7DayTrial.Size = new System.Drawing.Size(187, 23);
            this.btn7DayTrial.TabIndex = 29;
            this.btn7DayTrial.Text = "30 day FREE Trial";
            this.btn7DayTrial.UseVisualStyleBackColor = true;
            this.btn7DayTrial.Click += new System.EventHandler(this.btn7DayTrial_Click);
            // 
            // btnCancelSubscription
            // 
            this.btnCancelSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelSubscription.Location = new System.Drawing.Point(17, 73);
            this.btnCancelSubscription.Name = "btnCancelSubscription";
            this.btnCancelSubscription.Size = new System.Drawing.Size(187, 23);
            this.btnCancelSubscription.TabIndex = 31;
            this.btnCancelSubscription.Text = "Cancel Subscription";
            this.btnCancelSubscription.UseVisualStyleBackColor = true;
            this.btnCancelSubscription.Click += new System.EventHandler(this.btnCancelSubscription_Click);
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuyNow.Location = new System.Drawing.Point(17, 44);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(187, 23);
            this.btnBuyNow.TabIndex = 30;
            this.btnBuyNow.Text = "Buy Subscription";
            this.btnBuyNow.UseVisualStyleBackColor = true;
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // lblCostPerDay
            // 
            this.lblCostPerDay.AutoSize = true;
            this.lblCostPerDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostPerDay.Location = new System.Drawing.Point(140, 267);
            this.lblCostPerDay.Name = "lblCostPerDay";
            this.lblCostPerDay.Size = new System.Drawing.Size(35, 13);
            this.lblCostPerDay.TabIndex = 36;
            this.lblCostPerDay.Text = "$0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(36, 267);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Cost Per Day:";
            // 
            // lblCostPerMonth
            // 
            this.lblCostPerMonth.AutoSize = true;
            this.lblCostPerMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostPerMonth.Location = new System.Drawing.Point(140, 246);
            this.lblCostPerMonth.Name = "lblCostPerMonth";
            this.lblCostPerMonth.Size = new System.Drawing.Size(35, 13);
            this.lblCostPerMonth.TabIndex = 34;
            this.lblCostPerMonth.Text = "$0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Cost Per Month:";
            // 
            // lblFODDescription
            // 
            this.lblFODDescription.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFODDescription.ForeColor = System.Drawing.Color.Black;
            this.lblFODDescription.Location = new System.Drawing.Point(26, 45);
            this.lblFODDescription.Name = "lblFODDescription";
            this.lblFODDescription.Size = new System.Drawing.Size(354, 107);
            this.lblFODDescription.TabIndex = 32;
            this.lblFODDescription.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblFODDescription.WordWrap = true;
            // 
            // lblTitleFODName
            // 
            this.lblTitleFODName.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTitleFODName.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblTitleFODName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleFODName.ForeColor = System.Drawing.Color.Black;
            this.lblTitleFODName.Location = new System.Drawing.Point(26, 210);
            this.lblTitleFODName.Name = "lblTitleFODName";
            this.lblTitleFODName.Size = new System.Drawing.Size(515, 23);
            this.lblTitleFODName.TabIndex = 31;
            this.lblTitleFODName.Text = " Options:";
            // 
            // lblFODHeaderName
            // 
            this.lblFODHeaderName.AutoSize = true;
            this.lblFODHeaderName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFODHeaderName.Location = new System.Drawing.Point(14, 26);
            this.lblFODHeaderName.Name = "lblFODHeaderName";
            this.lblFODHeaderName.Size = new System.Drawing.Size(144, 16);
            this.lblFODHeaderName.TabIndex = 30;
            this.lblFODHeaderName.Text = "Feature On Demand: ";
            // 
            // lblNoSettings
            // 
            this.lblNoSettings.AutoSize = true;
            this.lblNoSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoSettings.Location = new System.Drawing.Point(25, 351);
            this.lblNoSettings.Name = "lblNoSettings";
            this.lblNoSettings.Size = new System.Drawing.Size(219, 13);
            this.lblNoSettings.TabIndex = 44;
            this.lblNoSettings.Text = "There are no settings for this feature.";
            this.lblNoSettings.Visible = false;
            // 
            // ctrlFeatureManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblNoSettings);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.picFODImage);
            this.Controls.Add(this.lblSettingValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCostPerDay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCostPerMonth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFODDescription);
            this.Controls.Add(this.lblTitleFODName);
            this.Controls.Add(this.lblFODHeaderName);
            this.Name = "ctrlFeatureManagement";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlFeatureManagement_Load);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFODImage)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.ButtonX btnConfigure;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private System.Windows.Forms.Button btnCancelFODConfigure;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.Button btnAddAnotherFOD;
        private System.Windows.Forms.PictureBox picFODImage;
        private System.Windows.Forms.Label lblSettingValue;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Button btn7DayTrial;
        private System.Windows.Forms.Button btnCancelSubscription;
        private System.Windows.Forms.Button btnBuyNow;
        private System.Windows.Forms.Label lblCostPerDay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCostPerMonth;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.LabelX lblFODDescription;
        private DevComponents.DotNetBar.LabelX lblTitleFODName;
        private System.Windows.Forms.Label lblFODHeaderName;
        private System.Windows.Forms.Label lblNoSettings;
    }
}
