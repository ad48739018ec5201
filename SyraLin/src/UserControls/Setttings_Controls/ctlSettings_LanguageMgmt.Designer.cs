namespace SyraLin.UserControls.Setttings_Controls
{
    public partial class ctlSettings_LanguageMgmt
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem4;
        private DevComponents.DotNetBar.ButtonItem btnLanguageTranslation;
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        private System.Windows.Forms.Panel panelELDELIATranslation;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ListViewEx listChooseLanguagePair;
        private System.Windows.Forms.ColumnHeader colChooseLanguage;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.Controls.ListViewEx listInstalledLanguagePairs;
        private System.Windows.Forms.ColumnHeader colInstalledLanguages;
        private System.Windows.Forms.PictureBox picEldeliaLogo;
        private DevComponents.DotNetBar.ButtonX btnAddLanguagePair;
        private DevComponents.DotNetBar.ButtonX btnAddAllEnglish;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.ComponentModel.BackgroundWorker bgworker_GetLanguages;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_LanguageMgmt));
            this.panelELDELIATranslation = new System.Windows.Forms.Panel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.listChooseLanguagePair = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colChooseLanguage = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listInstalledLanguagePairs = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colInstalledLanguages = new System.Windows.Forms.ColumnHeader();
            this.picEldeliaLogo = new System.Windows.Forms.PictureBox();
            this.btnAddLanguagePair = new DevComponents.DotNetBar.ButtonX();
            this.btnAddAllEnglish = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnLanguageTranslation = new DevComponents.DotNetBar.ButtonItem();
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.bgworker_GetLanguages = new System.ComponentModel.BackgroundWorker();
            this.panelELDELIATranslation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEldeliaLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.SuspendLayout();
            // 
            // panelELDELIATranslation
            // 
            this.panelELDELIATranslation.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelELDELIATranslation.Controls.Add(this.labelX2);
            this.panelELDELIATranslation.Controls.Add(this.labelX3);
            this.panelELDELIATranslation.Controls.Add(this.labelX4);
            this.panelELDELIATranslation.Controls.Add(this.listChooseLanguagePair);
            this.panelELDELIATranslation.Controls.Add(this.listInstalledLanguagePairs);
            this.panelELDELIATranslation.Controls.Add(this.picEldeliaLogo);
            this.panelELDELIATranslation.Controls.Add(this.btnAddLanguagePair);
            this.panelELDELIATranslation.Controls.Add(this.btnAddAllEnglish);
            this.panelELDELIATranslation.Controls.Add(this.labelX1);
            this.panelELDELIATranslation.Location = new System.Drawing.Point(200, 0);
            this.panelELDELIATranslation.Name = "panelELDELIATranslation";
            this.panelELDELIATranslation.Size = new System.Drawing.Size(543, 517);
            this.panelELDELIATranslation.TabIndex = 26;
            // 
            // labelX2
            // 
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(12, 10);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(482, 23);
            this.labelX2.TabIndex = 15;
            this.labelX2.Text = "ELDELIA Language Translation Settings";
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(12, 39);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(485, 28);
            this.labelX3.TabIndex = 12;
            this.labelX3.Text = "Configure ELDELIA Language Translation that will be used during operator to operator" +
                " and web conversations.";
            this.labelX3.WordWrap = true;
            // 
            // labelX4
            // 
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX4.Location = new System.Drawing.Point(12, 79);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(513, 23);
            this.labelX4.TabIndex = 11;
            this.labelX4.Text = "ELDELIA Language Configuration";
            // 
            // listChooseLanguagePair
            // 
            this.listChooseLanguagePair.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listChooseLanguagePair.Border.Class = "ListViewBorder";
            this.listChooseLanguagePair.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChooseLanguage});
            this.listChooseLanguagePair.FullRowSelect = true;
            this.listChooseLanguagePair.Location = new System.Drawing.Point(17, 112);
            this.listChooseLanguagePair.Name = "listChooseLanguagePair";
            this.listChooseLanguagePair.Size = new System.Drawing.Size(501, 146);
            this.listChooseLanguagePair.SmallImageList = this.imageList1;
            this.listChooseLanguagePair.TabIndex = 8;
            this.listChooseLanguagePair.UseCompatibleStateImageBehavior = false;
            this.listChooseLanguagePair.View = System.Windows.Forms.View.Details;
            // 
            // colChooseLanguage
            // 
            this.colChooseLanguage.Text = "Choose Language Pair";
            this.colChooseLanguage.Width = 473;
            // 
            // imageList1
            // 
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(16 * 1, 16)); // blank placeholders: the list art is missing
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_world.png");
            // 
            // listInstalledLanguagePairs
            // 
            this.listInstalledLanguagePairs.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listInstalledLanguagePairs.Border.Class = "ListViewBorder";
            this.listInstalledLanguagePairs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colInstalledLanguages});
            this.listInstalledLanguagePairs.FullRowSelect = true;
            this.listInstalledLanguagePairs.Location = new System.Drawing.Point(16, 307);
            this.listInstalledLanguagePairs.Name = "listInstalledLanguagePairs";
            this.listInstalledLanguagePairs.Size = new System.Drawing.Size(502, 193);
            this.listInstalledLanguagePairs.SmallImageList = this.imageList1;
            this.listInstalledLanguagePairs.TabIndex = 7;
            this.listInstalledLanguagePairs.UseCompatibleStateImageBehavior = false;
            this.listInstalledLanguagePairs.View = System.Windows.Forms.View.Details;
            this.listInstalledLanguagePairs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listInstalledLanguagePairs_MouseUp);
            this.listInstalledLanguagePairs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listInstalledLanguagePairs_KeyDown);
            // 
            // colInstalledLanguages
            // 
            this.colInstalledLanguages.Text = "View installed language pairs here:";
            this.colInstalledLanguages.Width = 473;
            // 
            // picEldeliaLogo
            // 
            this.picEldeliaLogo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picEldeliaLogo.BackgroundImage = global::SyraLin.Properties.Resources.eldelia;
            this.picEldeliaLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picEldeliaLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEldeliaLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picEldeliaLogo.Location = new System.Drawing.Point(17, 264);
            this.picEldeliaLogo.Name = "picEldeliaLogo";
            this.picEldeliaLogo.Size = new System.Drawing.Size(55, 37);
            this.picEldeliaLogo.TabIndex = 6;
            this.picEldeliaLogo.TabStop = false;
            this.picEldeliaLogo.Click += new System.EventHandler(this.picTranslationPoweredBy_Click);
            // 
            // btnAddLanguagePair
            // 
            this.btnAddLanguagePair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddLanguagePair.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddLanguagePair.Location = new System.Drawing.Point(345, 271);
            this.btnAddLanguagePair.Name = "btnAddLanguagePair";
            this.btnAddLanguagePair.Size = new System.Drawing.Size(173, 23);
            this.btnAddLanguagePair.TabIndex = 4;
            this.btnAddLanguagePair.Text = "Add Language Pair";
            this.btnAddLanguagePair.Click += new System.EventHandler(this.btnAddLanguagePair_Click);
            // 
            // btnAddAllEnglish
            // 
            this.btnAddAllEnglish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddAllEnglish.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddAllEnglish.Location = new System.Drawing.Point(177, 271);
            this.btnAddAllEnglish.Name = "btnAddAllEnglish";
            this.btnAddAllEnglish.Size = new System.Drawing.Size(43, 23);
            this.btnAddAllEnglish.TabIndex = 2;
            this.btnAddAllEnglish.Text = "Go";
            this.btnAddAllEnglish.Click += new System.EventHandler(this.btnAddAllEnglish_Click);
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX1.Location = new System.Drawing.Point(84, 271);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(100, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "Add My Language";
            // 
            // explorerBarGroupItem4
            // 
            this.explorerBarGroupItem4.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (240)))), ((int) (((byte) (241)))), ((int) (((byte) (245)))));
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
            this.explorerBarGroupItem4.Image = global::SyraLin.Properties.Resources.language_36;
            this.explorerBarGroupItem4.ImageIndex = 0;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.SimpleWithBackgroundImage;
            this.explorerBarGroupItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLanguageTranslation});
            this.explorerBarGroupItem4.Text = "Language Settings";
            this.explorerBarGroupItem4.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int) (((byte) (214)))), ((int) (((byte) (215)))), ((int) (((byte) (224)))));
            this.explorerBarGroupItem4.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (126)))), ((int) (((byte) (124)))), ((int) (((byte) (124)))));
            this.explorerBarGroupItem4.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int) (((byte) (214)))), ((int) (((byte) (215)))), ((int) (((byte) (224)))));
            this.explorerBarGroupItem4.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (63)))), ((int) (((byte) (61)))), ((int) (((byte) (61)))));
            // 
            // btnLanguageTranslation
            // 
            this.btnLanguageTranslation.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLanguageTranslation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLanguageTranslation.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (63)))), ((int) (((byte) (61)))), ((int) (((byte) (61)))));
            this.btnLanguageTranslation.HotFontUnderline = true;
            this.btnLanguageTranslation.HotForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (126)))), ((int) (((byte) (124)))), ((int) (((byte) (124)))));
            this.btnLanguageTranslation.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnLanguageTranslation.ImagePaddingHorizontal = 8;
            this.btnLanguageTranslation.Name = "btnLanguageTranslation";
            this.btnLanguageTranslation.Text = "ELDELIA Language Translation";
            this.btnLanguageTranslation.Visible = false;
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (83)))), ((int) (((byte) (83)))), ((int) (((byte) (83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(((int) (((byte) (83)))), ((int) (((byte) (83)))), ((int) (((byte) (83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.BackStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = null;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem4});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 517);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.SimpleWithBackgroundImage;
            this.explorerFeatureOnDemand.TabIndex = 28;

            // 
            // bgworker_GetLanguages
            // 
            this.bgworker_GetLanguages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_GetLanguages_DoWork);
            this.bgworker_GetLanguages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_GetLanguages_RunWorkerCompleted);
            // 
            // ctlSettings_LanguageMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelELDELIATranslation);
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Name = "ctlSettings_LanguageMgmt";
            this.Size = new System.Drawing.Size(743, 517);
            this.panelELDELIATranslation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEldeliaLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
