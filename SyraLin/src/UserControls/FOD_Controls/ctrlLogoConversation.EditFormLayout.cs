/*
 * Sets layout, captions, colors and click handlers for the logo tab and template-editing tab
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {

        #region Dynamically Generated Class Components

        /// <summary>
        /// Only assigns properties, so every control field it touches must already be constructed
        /// before it runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
                       
            //
            // picColor_Global_Font
            //
            this.picColor_Global_Font.BackColor = System.Drawing.Color.Black;
            this.picColor_Global_Font.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picColor_Global_Font.Location = new System.Drawing.Point(19, 150);
            this.picColor_Global_Font.Name = "picColor_Global_Font";
            this.picColor_Global_Font.Size = new System.Drawing.Size(22, 22);
            this.picColor_Global_Font.TabIndex = 132;
            this.picColor_Global_Font.TabStop = false;                       
            // 
            // btnBodySelectColor
            // 
            this.btnBodySelectColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBodySelectColor.Location = new System.Drawing.Point(47, 39);
            this.btnBodySelectColor.Name = "btnBodySelectColor";
            this.btnBodySelectColor.Size = new System.Drawing.Size(86, 23);
            this.btnBodySelectColor.TabIndex = 113;
            this.btnBodySelectColor.Text = "Select Color";
            this.btnBodySelectColor.Click += new System.EventHandler(this.btnBodySelectColor_Click);
            // 
            // labelX43
            // 
            this.labelX43.BackColor = System.Drawing.Color.Transparent;
            this.labelX43.Location = new System.Drawing.Point(360, 9);
            this.labelX43.Name = "labelX43";
            this.labelX43.Size = new System.Drawing.Size(174, 23);
            this.labelX43.TabIndex = 112;
            this.labelX43.Text = "Background Image Repeat:";
            this.labelX43.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX42
            // 
            this.labelX42.BackColor = System.Drawing.Color.Transparent;
            this.labelX42.Location = new System.Drawing.Point(177, 11);
            this.labelX42.Name = "labelX42";
            this.labelX42.Size = new System.Drawing.Size(133, 23);
            this.labelX42.TabIndex = 111;
            this.labelX42.Text = "Background Image URL:";
            this.labelX42.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX41
            // 
            this.labelX41.BackColor = System.Drawing.Color.Transparent;
            this.labelX41.Location = new System.Drawing.Point(19, 11);
            this.labelX41.Name = "labelX41";
            this.labelX41.Size = new System.Drawing.Size(133, 23);
            this.labelX41.TabIndex = 110;
            this.labelX41.Text = "Background Color:";
            this.labelX41.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmbBodyBGImageRepeat
            // 
            this.cmbBodyBGImageRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBodyBGImageRepeat.FormattingEnabled = true;
            this.cmbBodyBGImageRepeat.Items.AddRange(new object[] {
            "repeat",
            "repeat-x",
            "repeat-y",
            "no-repeat"});
            this.cmbBodyBGImageRepeat.Location = new System.Drawing.Point(363, 38);
            this.cmbBodyBGImageRepeat.Name = "cmbBodyBGImageRepeat";
            this.cmbBodyBGImageRepeat.Size = new System.Drawing.Size(170, 21);
            this.cmbBodyBGImageRepeat.TabIndex = 109;
            // 
            // txtAddBGImage
            // 
            this.txtAddBGImage.Location = new System.Drawing.Point(177, 38);
            this.txtAddBGImage.Name = "txtAddBGImage";
            this.txtAddBGImage.Size = new System.Drawing.Size(165, 20);
            this.txtAddBGImage.TabIndex = 107;
            this.txtAddBGImage.Text = "http://";
            // 
            // picBodyBGColor
            // 
            this.picBodyBGColor.BackColor = System.Drawing.Color.White;
            this.picBodyBGColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBodyBGColor.Location = new System.Drawing.Point(19, 40);
            this.picBodyBGColor.Name = "picBodyBGColor";
            this.picBodyBGColor.Size = new System.Drawing.Size(22, 22);
            this.picBodyBGColor.TabIndex = 104;
            this.picBodyBGColor.TabStop = false;
            // 
            // tabItemFontStyles
            // 
            this.tabItemFontStyles.AttachedControl = this.tabControlPanelFonts;
            this.tabItemFontStyles.Name = "tabItemFontStyles";
            this.tabItemFontStyles.Text = "Fonts && Styles";
            // 
            // tabControlPanelLogo
            // 
            this.tabControlPanelLogo.Controls.Add(this.btnBrowseLogoImage);
            this.tabControlPanelLogo.Controls.Add(this.txtPoweredBy);
            this.tabControlPanelLogo.Controls.Add(this.labelX62);
            this.tabControlPanelLogo.Controls.Add(this.labelX61);
            this.tabControlPanelLogo.Controls.Add(this.picImageToUpload);
            this.tabControlPanelLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelLogo.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelLogo.Name = "tabControlPanelLogo";
            this.tabControlPanelLogo.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelLogo.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanelLogo.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanelLogo.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanelLogo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelLogo.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanelLogo.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelLogo.Style.GradientAngle = 90;
            this.tabControlPanelLogo.TabIndex = 6;
            this.tabControlPanelLogo.TabItem = this.tabItemChatLogo;
            // 
            // btnBrowseLogoImage
            // 
            this.btnBrowseLogoImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseLogoImage.Location = new System.Drawing.Point(362, 116);
            this.btnBrowseLogoImage.Name = "btnBrowseLogoImage";
            this.btnBrowseLogoImage.Size = new System.Drawing.Size(52, 23);
            this.btnBrowseLogoImage.TabIndex = 189;
            this.btnBrowseLogoImage.Text = "Browse";
            this.btnBrowseLogoImage.Click += new System.EventHandler(this.btnBrowseLogoImage_Click);
            // 
            // txtPoweredBy
            // 
            this.txtPoweredBy.Border.Class = "TextBoxBorder";
            this.txtPoweredBy.Location = new System.Drawing.Point(123, 118);
            this.txtPoweredBy.Name = "txtPoweredBy";
            this.txtPoweredBy.ReadOnly = true;
            this.txtPoweredBy.Size = new System.Drawing.Size(233, 20);
            this.txtPoweredBy.TabIndex = 188;
            this.txtPoweredBy.Text = "\\AppImages\\poweredBy.jpg";
            this.txtPoweredBy.WatermarkText = "\\AppImages\\poweredBy.jpg";
            // 
            // labelX62
            // 
            this.labelX62.BackColor = System.Drawing.Color.Transparent;
            this.labelX62.Location = new System.Drawing.Point(25, 118);
            this.labelX62.Name = "labelX62";
            this.labelX62.Size = new System.Drawing.Size(106, 23);
            this.labelX62.TabIndex = 150;
            this.labelX62.Text = "Powered by Image";
            // 
            // labelX61
            // 
            this.labelX61.BackColor = System.Drawing.Color.Transparent;
            this.labelX61.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX61.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX61.Location = new System.Drawing.Point(19, 11);
            this.labelX61.Name = "labelX61";
            this.labelX61.Size = new System.Drawing.Size(299, 23);
            this.labelX61.TabIndex = 148;
            this.labelX61.Text = "Image to Upload:";
            // 
            // picImageToUpload
            // 
            this.picImageToUpload.BackgroundImage = global::SyraLin.Properties.Resources.noimage;
            this.picImageToUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImageToUpload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImageToUpload.Location = new System.Drawing.Point(26, 49);
            this.picImageToUpload.Name = "picImageToUpload";
            this.picImageToUpload.Size = new System.Drawing.Size(429, 57);
            this.picImageToUpload.TabIndex = 146;
            this.picImageToUpload.TabStop = false;
            // 
            // tabItemChatLogo
            // 
            this.tabItemChatLogo.AttachedControl = this.tabControlPanelLogo;
            this.tabItemChatLogo.Name = "tabItemChatLogo";
            this.tabItemChatLogo.Text = "Chat Window Logo";
            // 
            // cmbCreateTemplateWebsites
            // 
            this.cmbCreateTemplateWebsites.DisplayMember = "Text";
            this.cmbCreateTemplateWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCreateTemplateWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateTemplateWebsites.FormattingEnabled = true;
            this.cmbCreateTemplateWebsites.Location = new System.Drawing.Point(36, 113);
            this.cmbCreateTemplateWebsites.Name = "cmbCreateTemplateWebsites";
            this.cmbCreateTemplateWebsites.Size = new System.Drawing.Size(243, 21);
            this.cmbCreateTemplateWebsites.TabIndex = 175;
            this.cmbCreateTemplateWebsites.WatermarkText = "Select a Website to Manage";
            this.cmbCreateTemplateWebsites.SelectedIndexChanged += new System.EventHandler(this.cmbCreateTemplateWebsites_SelectionChangeCommitted);
            // 
            // labelX3
            // 
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX3.Location = new System.Drawing.Point(14, 26);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(482, 23);
            this.labelX3.TabIndex = 14;
            this.labelX3.Text = "Create Conversation and Logo Control Template";
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(17, 53);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(556, 23);
            this.labelX4.TabIndex = 10;
            this.labelX4.Text = "Create a new style for your web chat window.  Use the tab pages below to enter n" +
                "ew text values and styles";
            this.labelX4.WordWrap = true;
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX5.Location = new System.Drawing.Point(17, 82);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(496, 23);
            this.labelX5.TabIndex = 9;
            this.labelX5.Text = "Select Website";
            // 
            // panelEditTemplates
            // 
            this.panelEditTemplates.BackColor = System.Drawing.Color.White;
            this.panelEditTemplates.Controls.Add(this.cmbEditTemplates);
            this.panelEditTemplates.Controls.Add(this.btnSaveEditedTemplate);
            this.panelEditTemplates.Controls.Add(this.labelX64);
            this.panelEditTemplates.Controls.Add(this.tabControlEditTemplates);
            this.panelEditTemplates.Controls.Add(this.cmbEditWebsites);
            this.panelEditTemplates.Controls.Add(this.labelX121);
            this.panelEditTemplates.Controls.Add(this.labelX122);
            this.panelEditTemplates.Controls.Add(this.labelX123);
            this.panelEditTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditTemplates.Location = new System.Drawing.Point(0, 0);
            this.panelEditTemplates.Name = "panelEditTemplates";
            this.panelEditTemplates.Size = new System.Drawing.Size(726, 635);
            this.panelEditTemplates.TabIndex = 185;
            // 
            // cmbEditTemplates
            // 
            this.cmbEditTemplates.DisplayMember = "Text";
            this.cmbEditTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEditTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEditTemplates.FormattingEnabled = true;
            this.cmbEditTemplates.Location = new System.Drawing.Point(38, 555);
            this.cmbEditTemplates.Name = "cmbEditTemplates";
            this.cmbEditTemplates.Size = new System.Drawing.Size(243, 21);
            this.cmbEditTemplates.TabIndex = 189;
            this.cmbEditTemplates.WatermarkText = "Select a Template to Edit";
            this.cmbEditTemplates.SelectionChangeCommitted += new System.EventHandler(this.cmbEditTemplates_SelectionChangeCommitted);
            // 
            // btnSaveEditedTemplate
            // 
            this.btnSaveEditedTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveEditedTemplate.Location = new System.Drawing.Point(309, 553);
            this.btnSaveEditedTemplate.Name = "btnSaveEditedTemplate";
            this.btnSaveEditedTemplate.Size = new System.Drawing.Size(52, 23);
            this.btnSaveEditedTemplate.TabIndex = 188;
            this.btnSaveEditedTemplate.Text = "Save";
            this.btnSaveEditedTemplate.Click += new System.EventHandler(this.btnSaveEditedTemplate_Click);
            // 
            // labelX64
            // 
            this.labelX64.BackColor = System.Drawing.Color.Transparent;
            this.labelX64.Location = new System.Drawing.Point(38, 528);
            this.labelX64.Name = "labelX64";
            this.labelX64.Size = new System.Drawing.Size(153, 23);
            this.labelX64.TabIndex = 186;
            this.labelX64.Text = "<b>Select Template:</b>";
            // 
            // tabControlEditTemplates
            // 
            this.tabControlEditTemplates.BackColor = System.Drawing.Color.White;
            this.tabControlEditTemplates.CanReorderTabs = true;
            this.tabControlEditTemplates.Controls.Add(this.tabControlPanel1);
            this.tabControlEditTemplates.Controls.Add(this.tabControlPanel2);
            this.tabControlEditTemplates.Controls.Add(this.tabControlPanel3);
            this.tabControlEditTemplates.Controls.Add(this.tabControlPanel4);
            this.tabControlEditTemplates.Controls.Add(this.tabControlPanel5);
            this.tabControlEditTemplates.Controls.Add(this.tabControlPanel6);
            this.tabControlEditTemplates.Location = new System.Drawing.Point(24, 147);
            this.tabControlEditTemplates.Name = "tabControlEditTemplates";
            this.tabControlEditTemplates.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlEditTemplates.SelectedTabIndex = 0;
            this.tabControlEditTemplates.Size = new System.Drawing.Size(627, 371);
            this.tabControlEditTemplates.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this.tabControlEditTemplates.TabIndex = 182;
            this.tabControlEditTemplates.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlEditTemplates.Tabs.Add(this.tabItem1);
            this.tabControlEditTemplates.Tabs.Add(this.tabItem2);
            this.tabControlEditTemplates.Tabs.Add(this.tabItem3);
            this.tabControlEditTemplates.Tabs.Add(this.tabItem4);
            this.tabControlEditTemplates.Tabs.Add(this.tabItem5);
            this.tabControlEditTemplates.Tabs.Add(this.tabItem6);
            this.tabControlEditTemplates.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.tabControlPanel1.Controls.Add(this.txtEditSkypeText);
            this.tabControlPanel1.Controls.Add(this.labelX65);
            this.tabControlPanel1.Controls.Add(this.txtEditTranscriptText);
            this.tabControlPanel1.Controls.Add(this.labelX66);
            this.tabControlPanel1.Controls.Add(this.txtEditSkypeBarText);
            this.tabControlPanel1.Controls.Add(this.txtEditChatBarText);
            this.tabControlPanel1.Controls.Add(this.labelX67);
            this.tabControlPanel1.Controls.Add(this.txtEditCallbackBarText);
            this.tabControlPanel1.Controls.Add(this.labelX68);
            this.tabControlPanel1.Controls.Add(this.labelX69);
            this.tabControlPanel1.Controls.Add(this.txtEditOperatorsOffline);
            this.tabControlPanel1.Controls.Add(this.labelX70);
            this.tabControlPanel1.Controls.Add(this.txtEditCallbackText);
            this.tabControlPanel1.Controls.Add(this.labelX71);
            this.tabControlPanel1.Controls.Add(this.txtEditOperatorsOnline);
            this.tabControlPanel1.Controls.Add(this.labelX72);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // txtEditSkypeText
            // 
            this.txtEditSkypeText.Border.Class = "TextBoxBorder";
            this.txtEditSkypeText.Location = new System.Drawing.Point(19, 276);
            this.txtEditSkypeText.Multiline = true;
            this.txtEditSkypeText.Name = "txtEditSkypeText";
            this.txtEditSkypeText.Size = new System.Drawing.Size(243, 66);
            this.txtEditSkypeText.TabIndex = 7;
            // 
            // labelX65
            // 
            this.labelX65.BackColor = System.Drawing.Color.Transparent;
            this.labelX65.Location = new System.Drawing.Point(19, 251);
            this.labelX65.Name = "labelX65";
            this.labelX65.Size = new System.Drawing.Size(198, 23);
            this.labelX65.TabIndex = 16;
            this.labelX65.Text = "Skype Text";
            this.labelX65.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditTranscriptText
            // 
            this.txtEditTranscriptText.Border.Class = "TextBoxBorder";
            this.txtEditTranscriptText.Location = new System.Drawing.Point(333, 276);
            this.txtEditTranscriptText.Multiline = true;
            this.txtEditTranscriptText.Name = "txtEditTranscriptText";
            this.txtEditTranscriptText.Size = new System.Drawing.Size(243, 66);
            this.txtEditTranscriptText.TabIndex = 8;
            // 
            // labelX66
            // 
            this.labelX66.BackColor = System.Drawing.Color.Transparent;
            this.labelX66.Location = new System.Drawing.Point(333, 251);
            this.labelX66.Name = "labelX66";
            this.labelX66.Size = new System.Drawing.Size(198, 23);
            this.labelX66.TabIndex = 14;
            this.labelX66.Text = "Transcript and Collection Text";
            this.labelX66.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditSkypeBarText
            // 
            this.txtEditSkypeBarText.Border.Class = "TextBoxBorder";
            this.txtEditSkypeBarText.Location = new System.Drawing.Point(333, 197);
            this.txtEditSkypeBarText.Multiline = true;
            this.txtEditSkypeBarText.Name = "txtEditSkypeBarText";
            this.txtEditSkypeBarText.Size = new System.Drawing.Size(243, 53);
            this.txtEditSkypeBarText.TabIndex = 6;
            // 
            // txtEditChatBarText
            // 
            this.txtEditChatBarText.Border.Class = "TextBoxBorder";
            this.txtEditChatBarText.Location = new System.Drawing.Point(333, 35);
            this.txtEditChatBarText.Multiline = true;
            this.txtEditChatBarText.Name = "txtEditChatBarText";
            this.txtEditChatBarText.Size = new System.Drawing.Size(243, 53);
            this.txtEditChatBarText.TabIndex = 2;
            // 
            // labelX67
            // 
            this.labelX67.BackColor = System.Drawing.Color.Transparent;
            this.labelX67.Location = new System.Drawing.Point(333, 173);
            this.labelX67.Name = "labelX67";
            this.labelX67.Size = new System.Drawing.Size(118, 23);
            this.labelX67.TabIndex = 10;
            this.labelX67.Text = "Skype Bar Text";
            this.labelX67.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackBarText
            // 
            this.txtEditCallbackBarText.Border.Class = "TextBoxBorder";
            this.txtEditCallbackBarText.Location = new System.Drawing.Point(333, 116);
            this.txtEditCallbackBarText.Multiline = true;
            this.txtEditCallbackBarText.Name = "txtEditCallbackBarText";
            this.txtEditCallbackBarText.Size = new System.Drawing.Size(243, 53);
            this.txtEditCallbackBarText.TabIndex = 4;
            // 
            // labelX68
            // 
            this.labelX68.BackColor = System.Drawing.Color.Transparent;
            this.labelX68.Location = new System.Drawing.Point(333, 91);
            this.labelX68.Name = "labelX68";
            this.labelX68.Size = new System.Drawing.Size(125, 23);
            this.labelX68.TabIndex = 8;
            this.labelX68.Text = "Callback Bar Text";
            this.labelX68.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX69
            // 
            this.labelX69.BackColor = System.Drawing.Color.Transparent;
            this.labelX69.Location = new System.Drawing.Point(333, 10);
            this.labelX69.Name = "labelX69";
            this.labelX69.Size = new System.Drawing.Size(118, 23);
            this.labelX69.TabIndex = 6;
            this.labelX69.Text = "Chat Bar Text";
            this.labelX69.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditOperatorsOffline
            // 
            this.txtEditOperatorsOffline.Border.Class = "TextBoxBorder";
            this.txtEditOperatorsOffline.Location = new System.Drawing.Point(19, 117);
            this.txtEditOperatorsOffline.Multiline = true;
            this.txtEditOperatorsOffline.Name = "txtEditOperatorsOffline";
            this.txtEditOperatorsOffline.Size = new System.Drawing.Size(243, 53);
            this.txtEditOperatorsOffline.TabIndex = 3;
            // 
            // labelX70
            // 
            this.labelX70.BackColor = System.Drawing.Color.Transparent;
            this.labelX70.Location = new System.Drawing.Point(19, 173);
            this.labelX70.Name = "labelX70";
            this.labelX70.Size = new System.Drawing.Size(153, 23);
            this.labelX70.TabIndex = 4;
            this.labelX70.Text = "Callback Text";
            this.labelX70.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackText
            // 
            this.txtEditCallbackText.Border.Class = "TextBoxBorder";
            this.txtEditCallbackText.Location = new System.Drawing.Point(19, 197);
            this.txtEditCallbackText.Multiline = true;
            this.txtEditCallbackText.Name = "txtEditCallbackText";
            this.txtEditCallbackText.Size = new System.Drawing.Size(243, 53);
            this.txtEditCallbackText.TabIndex = 5;
            // 
            // labelX71
            // 
            this.labelX71.BackColor = System.Drawing.Color.Transparent;
            this.labelX71.Location = new System.Drawing.Point(19, 92);
            this.labelX71.Name = "labelX71";
            this.labelX71.Size = new System.Drawing.Size(148, 23);
            this.labelX71.TabIndex = 2;
            this.labelX71.Text = "Operators Offline Text";
            this.labelX71.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditOperatorsOnline
            // 
            this.txtEditOperatorsOnline.Location = new System.Drawing.Point(19, 35);
            this.txtEditOperatorsOnline.Multiline = true;
            this.txtEditOperatorsOnline.Name = "txtEditOperatorsOnline";
            this.txtEditOperatorsOnline.Size = new System.Drawing.Size(243, 53);
            this.txtEditOperatorsOnline.TabIndex = 1;
            // 
            // labelX72
            // 
            this.labelX72.BackColor = System.Drawing.Color.Transparent;
            this.labelX72.Location = new System.Drawing.Point(19, 10);
            this.labelX72.Name = "labelX72";
            this.labelX72.Size = new System.Drawing.Size(153, 23);
            this.labelX72.TabIndex = 0;
            this.labelX72.Text = "Operators Online Text";
            this.labelX72.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "Header Text";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.chkEditQuestionReq);
            this.tabControlPanel2.Controls.Add(this.chkEditEmailReq);
            this.tabControlPanel2.Controls.Add(this.chkEditNameReq);
            this.tabControlPanel2.Controls.Add(this.chkEditShowDepartment);
            this.tabControlPanel2.Controls.Add(this.chkEditShowOperator);
            this.tabControlPanel2.Controls.Add(this.labelX75);
            this.tabControlPanel2.Controls.Add(this.labelX78);
            this.tabControlPanel2.Controls.Add(this.txtEditSearchText);
            this.tabControlPanel2.Controls.Add(this.labelX100);
            this.tabControlPanel2.Controls.Add(this.txtEditHelpText);
            this.tabControlPanel2.Controls.Add(this.txtEditChatStartChat);
            this.tabControlPanel2.Controls.Add(this.labelX73);
            this.tabControlPanel2.Controls.Add(this.labelX74);
            this.tabControlPanel2.Controls.Add(this.txtEditChatQuestion);
            this.tabControlPanel2.Controls.Add(this.txtEditChatEmail);
            this.tabControlPanel2.Controls.Add(this.txtEditChatByOperator);
            this.tabControlPanel2.Controls.Add(this.labelX76);
            this.tabControlPanel2.Controls.Add(this.labelX77);
            this.tabControlPanel2.Controls.Add(this.txtEditChatByDepartment);
            this.tabControlPanel2.Controls.Add(this.labelX79);
            this.tabControlPanel2.Controls.Add(this.txtEditChatName);
            this.tabControlPanel2.Controls.Add(this.labelX80);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // chkEditQuestionReq
            // 
            this.chkEditQuestionReq.AutoSize = true;
            this.chkEditQuestionReq.BackColor = System.Drawing.Color.Transparent;
            this.chkEditQuestionReq.Location = new System.Drawing.Point(96, 146);
            this.chkEditQuestionReq.Name = "chkEditQuestionReq";
            this.chkEditQuestionReq.Size = new System.Drawing.Size(69, 17);
            this.chkEditQuestionReq.TabIndex = 214;
            this.chkEditQuestionReq.Text = "Required";
            this.chkEditQuestionReq.UseVisualStyleBackColor = false;
            // 
            // chkEditEmailReq
            // 
            this.chkEditEmailReq.AutoSize = true;
            this.chkEditEmailReq.BackColor = System.Drawing.Color.Transparent;
            this.chkEditEmailReq.Location = new System.Drawing.Point(398, 18);
            this.chkEditEmailReq.Name = "chkEditEmailReq";
            this.chkEditEmailReq.Size = new System.Drawing.Size(69, 17);
            this.chkEditEmailReq.TabIndex = 213;
            this.chkEditEmailReq.Text = "Required";
            this.chkEditEmailReq.UseVisualStyleBackColor = false;
            // 
            // chkEditNameReq
            // 
            this.chkEditNameReq.AutoSize = true;
            this.chkEditNameReq.BackColor = System.Drawing.Color.Transparent;
            this.chkEditNameReq.Location = new System.Drawing.Point(87, 18);
            this.chkEditNameReq.Name = "chkEditNameReq";
            this.chkEditNameReq.Size = new System.Drawing.Size(69, 17);
            this.chkEditNameReq.TabIndex = 212;
            this.chkEditNameReq.Text = "Required";
            this.chkEditNameReq.UseVisualStyleBackColor = false;
            // 
            // chkEditShowDepartment
            // 
            this.chkEditShowDepartment.AutoSize = true;
            this.chkEditShowDepartment.BackColor = System.Drawing.Color.Transparent;
            this.chkEditShowDepartment.Location = new System.Drawing.Point(433, 199);
            this.chkEditShowDepartment.Name = "chkEditShowDepartment";
            this.chkEditShowDepartment.Size = new System.Drawing.Size(106, 17);
            this.chkEditShowDepartment.TabIndex = 213;
            this.chkEditShowDepartment.Text = "Hide Department";
            this.chkEditShowDepartment.UseVisualStyleBackColor = false;
            // 
            // chkEditShowOperator
            // 
            this.chkEditShowOperator.AutoSize = true;
            this.chkEditShowOperator.BackColor = System.Drawing.Color.Transparent;
            this.chkEditShowOperator.Location = new System.Drawing.Point(333, 199);
            this.chkEditShowOperator.Name = "chkEditShowOperator";
            this.chkEditShowOperator.Size = new System.Drawing.Size(92, 17);
            this.chkEditShowOperator.TabIndex = 212;
            this.chkEditShowOperator.Text = "Hide Operator";
            this.chkEditShowOperator.UseVisualStyleBackColor = false;
            // 
            // labelX75
            // 
            this.labelX75.BackColor = System.Drawing.Color.Transparent;
            this.labelX75.Location = new System.Drawing.Point(333, 258);
            this.labelX75.Name = "labelX75";
            this.labelX75.Size = new System.Drawing.Size(153, 23);
            this.labelX75.TabIndex = 211;
            this.labelX75.Text = "Help Text";
            this.labelX75.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX78
            // 
            this.labelX78.BackColor = System.Drawing.Color.Transparent;
            this.labelX78.Location = new System.Drawing.Point(23, 259);
            this.labelX78.Name = "labelX78";
            this.labelX78.Size = new System.Drawing.Size(153, 23);
            this.labelX78.TabIndex = 209;
            this.labelX78.Text = "Search Text";
            this.labelX78.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditSearchText
            // 
            this.txtEditSearchText.Border.Class = "TextBoxBorder";
            this.txtEditSearchText.Location = new System.Drawing.Point(23, 284);
            this.txtEditSearchText.Multiline = true;
            this.txtEditSearchText.Name = "txtEditSearchText";
            this.txtEditSearchText.Size = new System.Drawing.Size(243, 43);
            this.txtEditSearchText.TabIndex = 208;
            // 
            // labelX100
            // 
            this.labelX100.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX100.BackColor = System.Drawing.Color.Transparent;
            this.labelX100.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX100.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX100.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX100.Location = new System.Drawing.Point(19, 222);
            this.labelX100.Name = "labelX100";
            this.labelX100.Size = new System.Drawing.Size(557, 23);
            this.labelX100.TabIndex = 207;
            this.labelX100.Text = "Conversation Window Text";
            // 
            // txtEditHelpText
            // 
            this.txtEditHelpText.Border.Class = "TextBoxBorder";
            this.txtEditHelpText.Location = new System.Drawing.Point(333, 284);
            this.txtEditHelpText.Multiline = true;
            this.txtEditHelpText.Name = "txtEditHelpText";
            this.txtEditHelpText.Size = new System.Drawing.Size(243, 43);
            this.txtEditHelpText.TabIndex = 210;
            // 
            // txtEditChatStartChat
            // 
            this.txtEditChatStartChat.Border.Class = "TextBoxBorder";
            this.txtEditChatStartChat.Location = new System.Drawing.Point(333, 164);
            this.txtEditChatStartChat.Multiline = true;
            this.txtEditChatStartChat.Name = "txtEditChatStartChat";
            this.txtEditChatStartChat.Size = new System.Drawing.Size(243, 24);
            this.txtEditChatStartChat.TabIndex = 16;
            // 
            // labelX73
            // 
            this.labelX73.BackColor = System.Drawing.Color.Transparent;
            this.labelX73.Location = new System.Drawing.Point(333, 139);
            this.labelX73.Name = "labelX73";
            this.labelX73.Size = new System.Drawing.Size(118, 23);
            this.labelX73.TabIndex = 28;
            this.labelX73.Text = "Start Chat Text";
            this.labelX73.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX74
            // 
            this.labelX74.BackColor = System.Drawing.Color.Transparent;
            this.labelX74.Location = new System.Drawing.Point(19, 139);
            this.labelX74.Name = "labelX74";
            this.labelX74.Size = new System.Drawing.Size(153, 23);
            this.labelX74.TabIndex = 27;
            this.labelX74.Text = "Question Text";
            this.labelX74.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditChatQuestion
            // 
            this.txtEditChatQuestion.Border.Class = "TextBoxBorder";
            this.txtEditChatQuestion.Location = new System.Drawing.Point(19, 164);
            this.txtEditChatQuestion.Multiline = true;
            this.txtEditChatQuestion.Name = "txtEditChatQuestion";
            this.txtEditChatQuestion.Size = new System.Drawing.Size(243, 24);
            this.txtEditChatQuestion.TabIndex = 15;
            // 
            // txtEditChatEmail
            // 
            this.txtEditChatEmail.Border.Class = "TextBoxBorder";
            this.txtEditChatEmail.Location = new System.Drawing.Point(333, 36);
            this.txtEditChatEmail.Multiline = true;
            this.txtEditChatEmail.Name = "txtEditChatEmail";
            this.txtEditChatEmail.Size = new System.Drawing.Size(243, 24);
            this.txtEditChatEmail.TabIndex = 10;
            // 
            // txtEditChatByOperator
            // 
            this.txtEditChatByOperator.Border.Class = "TextBoxBorder";
            this.txtEditChatByOperator.Location = new System.Drawing.Point(333, 93);
            this.txtEditChatByOperator.Multiline = true;
            this.txtEditChatByOperator.Name = "txtEditChatByOperator";
            this.txtEditChatByOperator.Size = new System.Drawing.Size(243, 24);
            this.txtEditChatByOperator.TabIndex = 12;
            // 
            // labelX76
            // 
            this.labelX76.BackColor = System.Drawing.Color.Transparent;
            this.labelX76.Location = new System.Drawing.Point(333, 68);
            this.labelX76.Name = "labelX76";
            this.labelX76.Size = new System.Drawing.Size(125, 23);
            this.labelX76.TabIndex = 21;
            this.labelX76.Text = "Option By Operator";
            this.labelX76.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX77
            // 
            this.labelX77.BackColor = System.Drawing.Color.Transparent;
            this.labelX77.Location = new System.Drawing.Point(333, 11);
            this.labelX77.Name = "labelX77";
            this.labelX77.Size = new System.Drawing.Size(118, 23);
            this.labelX77.TabIndex = 20;
            this.labelX77.Text = "Email Text";
            this.labelX77.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditChatByDepartment
            // 
            this.txtEditChatByDepartment.Border.Class = "TextBoxBorder";
            this.txtEditChatByDepartment.Location = new System.Drawing.Point(19, 94);
            this.txtEditChatByDepartment.Multiline = true;
            this.txtEditChatByDepartment.Name = "txtEditChatByDepartment";
            this.txtEditChatByDepartment.Size = new System.Drawing.Size(243, 24);
            this.txtEditChatByDepartment.TabIndex = 11;
            // 
            // labelX79
            // 
            this.labelX79.BackColor = System.Drawing.Color.Transparent;
            this.labelX79.Location = new System.Drawing.Point(19, 68);
            this.labelX79.Name = "labelX79";
            this.labelX79.Size = new System.Drawing.Size(148, 23);
            this.labelX79.TabIndex = 16;
            this.labelX79.Text = "Option By Department";
            this.labelX79.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditChatName
            // 
            this.txtEditChatName.Border.Class = "TextBoxBorder";
            this.txtEditChatName.Location = new System.Drawing.Point(19, 36);
            this.txtEditChatName.Multiline = true;
            this.txtEditChatName.Name = "txtEditChatName";
            this.txtEditChatName.Size = new System.Drawing.Size(243, 24);
            this.txtEditChatName.TabIndex = 9;
            // 
            // labelX80
            // 
            this.labelX80.BackColor = System.Drawing.Color.Transparent;
            this.labelX80.Location = new System.Drawing.Point(19, 11);
            this.labelX80.Name = "labelX80";
            this.labelX80.Size = new System.Drawing.Size(153, 23);
            this.labelX80.TabIndex = 14;
            this.labelX80.Text = "Name Text";
            this.labelX80.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "Chat Window Text";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.chkEditDisablePhoneCallback);
            this.tabControlPanel3.Controls.Add(this.labelX81);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackSendCallback);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackInternational);
            this.tabControlPanel3.Controls.Add(this.labelX82);
            this.tabControlPanel3.Controls.Add(this.labelX83);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackUS);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackPhone);
            this.tabControlPanel3.Controls.Add(this.labelX84);
            this.tabControlPanel3.Controls.Add(this.labelX85);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackQuestion);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackOperator);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackEmail);
            this.tabControlPanel3.Controls.Add(this.labelX86);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackByOperator);
            this.tabControlPanel3.Controls.Add(this.labelX87);
            this.tabControlPanel3.Controls.Add(this.labelX88);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackByDepartment);
            this.tabControlPanel3.Controls.Add(this.labelX89);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackDepartment);
            this.tabControlPanel3.Controls.Add(this.labelX90);
            this.tabControlPanel3.Controls.Add(this.txtEditCallbackName);
            this.tabControlPanel3.Controls.Add(this.labelX91);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // chkEditDisablePhoneCallback
            // 
            this.chkEditDisablePhoneCallback.BackColor = System.Drawing.Color.Transparent;
            this.chkEditDisablePhoneCallback.Location = new System.Drawing.Point(333, 311);
            this.chkEditDisablePhoneCallback.Name = "chkEditDisablePhoneCallback";
            this.chkEditDisablePhoneCallback.Size = new System.Drawing.Size(243, 23);
            this.superTooltip1.SetSuperTooltip(this.chkEditDisablePhoneCallback, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "When this option is checked visitors will be unable to leave a phone number call" +
                        "back message.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, false, false, new System.Drawing.Size(295, 30)));
            this.chkEditDisablePhoneCallback.TabIndex = 52;
            this.chkEditDisablePhoneCallback.Text = "Disable phone number callback messages.";
            // 
            // labelX81
            // 
            this.labelX81.BackColor = System.Drawing.Color.Transparent;
            this.labelX81.Location = new System.Drawing.Point(19, 286);
            this.labelX81.Name = "labelX81";
            this.labelX81.Size = new System.Drawing.Size(153, 23);
            this.labelX81.TabIndex = 51;
            this.labelX81.Text = "Send Callback Text";
            this.labelX81.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackSendCallback
            // 
            this.txtEditCallbackSendCallback.Border.Class = "TextBoxBorder";
            this.txtEditCallbackSendCallback.Location = new System.Drawing.Point(19, 311);
            this.txtEditCallbackSendCallback.Multiline = true;
            this.txtEditCallbackSendCallback.Name = "txtEditCallbackSendCallback";
            this.txtEditCallbackSendCallback.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackSendCallback.TabIndex = 27;
            // 
            // txtEditCallbackInternational
            // 
            this.txtEditCallbackInternational.Border.Class = "TextBoxBorder";
            this.txtEditCallbackInternational.Location = new System.Drawing.Point(333, 257);
            this.txtEditCallbackInternational.Multiline = true;
            this.txtEditCallbackInternational.Name = "txtEditCallbackInternational";
            this.txtEditCallbackInternational.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackInternational.TabIndex = 26;
            // 
            // labelX82
            // 
            this.labelX82.BackColor = System.Drawing.Color.Transparent;
            this.labelX82.Location = new System.Drawing.Point(333, 232);
            this.labelX82.Name = "labelX82";
            this.labelX82.Size = new System.Drawing.Size(118, 23);
            this.labelX82.TabIndex = 48;
            this.labelX82.Text = "International Text";
            this.labelX82.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX83
            // 
            this.labelX83.BackColor = System.Drawing.Color.Transparent;
            this.labelX83.Location = new System.Drawing.Point(19, 232);
            this.labelX83.Name = "labelX83";
            this.labelX83.Size = new System.Drawing.Size(153, 23);
            this.labelX83.TabIndex = 47;
            this.labelX83.Text = "United States Text:";
            this.labelX83.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackUS
            // 
            this.txtEditCallbackUS.Border.Class = "TextBoxBorder";
            this.txtEditCallbackUS.Location = new System.Drawing.Point(19, 257);
            this.txtEditCallbackUS.Multiline = true;
            this.txtEditCallbackUS.Name = "txtEditCallbackUS";
            this.txtEditCallbackUS.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackUS.TabIndex = 25;
            // 
            // txtEditCallbackPhone
            // 
            this.txtEditCallbackPhone.Border.Class = "TextBoxBorder";
            this.txtEditCallbackPhone.Location = new System.Drawing.Point(333, 202);
            this.txtEditCallbackPhone.Multiline = true;
            this.txtEditCallbackPhone.Name = "txtEditCallbackPhone";
            this.txtEditCallbackPhone.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackPhone.TabIndex = 24;
            // 
            // labelX84
            // 
            this.labelX84.BackColor = System.Drawing.Color.Transparent;
            this.labelX84.Location = new System.Drawing.Point(333, 177);
            this.labelX84.Name = "labelX84";
            this.labelX84.Size = new System.Drawing.Size(118, 23);
            this.labelX84.TabIndex = 44;
            this.labelX84.Text = "Phone Number Text";
            this.labelX84.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX85
            // 
            this.labelX85.BackColor = System.Drawing.Color.Transparent;
            this.labelX85.Location = new System.Drawing.Point(19, 177);
            this.labelX85.Name = "labelX85";
            this.labelX85.Size = new System.Drawing.Size(153, 23);
            this.labelX85.TabIndex = 43;
            this.labelX85.Text = "Question Text";
            this.labelX85.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackQuestion
            // 
            this.txtEditCallbackQuestion.Border.Class = "TextBoxBorder";
            this.txtEditCallbackQuestion.Location = new System.Drawing.Point(19, 202);
            this.txtEditCallbackQuestion.Multiline = true;
            this.txtEditCallbackQuestion.Name = "txtEditCallbackQuestion";
            this.txtEditCallbackQuestion.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackQuestion.TabIndex = 23;
            // 
            // txtEditCallbackOperator
            // 
            this.txtEditCallbackOperator.Border.Class = "TextBoxBorder";
            this.txtEditCallbackOperator.Location = new System.Drawing.Point(333, 147);
            this.txtEditCallbackOperator.Multiline = true;
            this.txtEditCallbackOperator.Name = "txtEditCallbackOperator";
            this.txtEditCallbackOperator.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackOperator.TabIndex = 22;
            // 
            // txtEditCallbackEmail
            // 
            this.txtEditCallbackEmail.Border.Class = "TextBoxBorder";
            this.txtEditCallbackEmail.Location = new System.Drawing.Point(333, 36);
            this.txtEditCallbackEmail.Multiline = true;
            this.txtEditCallbackEmail.Name = "txtEditCallbackEmail";
            this.txtEditCallbackEmail.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackEmail.TabIndex = 18;
            // 
            // labelX86
            // 
            this.labelX86.BackColor = System.Drawing.Color.Transparent;
            this.labelX86.Location = new System.Drawing.Point(333, 121);
            this.labelX86.Name = "labelX86";
            this.labelX86.Size = new System.Drawing.Size(118, 23);
            this.labelX86.TabIndex = 39;
            this.labelX86.Text = "Operator Text";
            this.labelX86.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackByOperator
            // 
            this.txtEditCallbackByOperator.Border.Class = "TextBoxBorder";
            this.txtEditCallbackByOperator.Location = new System.Drawing.Point(333, 91);
            this.txtEditCallbackByOperator.Multiline = true;
            this.txtEditCallbackByOperator.Name = "txtEditCallbackByOperator";
            this.txtEditCallbackByOperator.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackByOperator.TabIndex = 20;
            // 
            // labelX87
            // 
            this.labelX87.BackColor = System.Drawing.Color.Transparent;
            this.labelX87.Location = new System.Drawing.Point(333, 66);
            this.labelX87.Name = "labelX87";
            this.labelX87.Size = new System.Drawing.Size(125, 23);
            this.labelX87.TabIndex = 37;
            this.labelX87.Text = "Option By Operator";
            this.labelX87.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX88
            // 
            this.labelX88.BackColor = System.Drawing.Color.Transparent;
            this.labelX88.Location = new System.Drawing.Point(333, 11);
            this.labelX88.Name = "labelX88";
            this.labelX88.Size = new System.Drawing.Size(118, 23);
            this.labelX88.TabIndex = 36;
            this.labelX88.Text = "Email Text";
            this.labelX88.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackByDepartment
            // 
            this.txtEditCallbackByDepartment.Border.Class = "TextBoxBorder";
            this.txtEditCallbackByDepartment.Location = new System.Drawing.Point(19, 92);
            this.txtEditCallbackByDepartment.Multiline = true;
            this.txtEditCallbackByDepartment.Name = "txtEditCallbackByDepartment";
            this.txtEditCallbackByDepartment.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackByDepartment.TabIndex = 19;
            // 
            // labelX89
            // 
            this.labelX89.BackColor = System.Drawing.Color.Transparent;
            this.labelX89.Location = new System.Drawing.Point(19, 122);
            this.labelX89.Name = "labelX89";
            this.labelX89.Size = new System.Drawing.Size(153, 23);
        }

        #endregion
    }
}
