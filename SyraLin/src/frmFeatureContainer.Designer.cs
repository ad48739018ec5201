namespace SyraLin
{
    partial class frmFeatureContainer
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
            this.explorerBarFeatures = new DevComponents.DotNetBar.ExplorerBar();
            this.grpTasks = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.grpOperatorSeats = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.grpFeatures = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // explorerBarFeatures
            // 
            this.explorerBarFeatures.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerBarFeatures.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.grpTasks,
            this.grpOperatorSeats,
            this.grpFeatures});
            this.explorerBarFeatures.Location = new System.Drawing.Point(0, 0);
            this.explorerBarFeatures.Name = "explorerBarFeatures";
            this.explorerBarFeatures.Size = new System.Drawing.Size(220, 680);
            this.explorerBarFeatures.TabIndex = 0;
            // 
            // grpTasks
            // 
            this.grpTasks.Name = "grpTasks";
            this.grpTasks.Text = "Tasks";
            this.grpTasks.Visible = false;
            // 
            // grpOperatorSeats
            // 
            this.grpOperatorSeats.Name = "grpOperatorSeats";
            this.grpOperatorSeats.Text = "Operators, Sites && Departments";
            // 
            // grpFeatures
            // 
            this.grpFeatures.Name = "grpFeatures";
            this.grpFeatures.Text = "Features On Demand";
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(220, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(760, 680);
            this.panelContent.TabIndex = 1;
            // 
            // frmFeatureContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 680);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.explorerBarFeatures);
            this.Name = "frmFeatureContainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Features On Demand";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFeatureContainer_FormClosed);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ExplorerBar explorerBarFeatures;
        private DevComponents.DotNetBar.ExplorerBarGroupItem grpTasks;
        private DevComponents.DotNetBar.ExplorerBarGroupItem grpOperatorSeats;
        private DevComponents.DotNetBar.ExplorerBarGroupItem grpFeatures;
        private System.Windows.Forms.Panel panelContent;
    }
}
