/*
 * Completes the designer layout of the template editor, including its loading and uploading
 * panels, then ends initialization and resumes layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {
         #region InitializeComponentPart4
		/// <summary>
		/// All five panels fill the control, and panelLoadingImages is added first, so it sits
		/// frontmost in z-order.
		/// </summary>
		private void InitializeComponentPart4()
		{
            this.labelX89.TabIndex = 34;
            this.labelX89.Text = "Department Text";
            this.labelX89.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackDepartment
            // 
            this.txtEditCallbackDepartment.Border.Class = "TextBoxBorder";
            this.txtEditCallbackDepartment.Location = new System.Drawing.Point(19, 147);
            this.txtEditCallbackDepartment.Multiline = true;
            this.txtEditCallbackDepartment.Name = "txtEditCallbackDepartment";
            this.txtEditCallbackDepartment.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackDepartment.TabIndex = 21;
            // 
            // labelX90
            // 
            this.labelX90.BackColor = System.Drawing.Color.Transparent;
            this.labelX90.Location = new System.Drawing.Point(19, 66);
            this.labelX90.Name = "labelX90";
            this.labelX90.Size = new System.Drawing.Size(148, 23);
            this.labelX90.TabIndex = 32;
            this.labelX90.Text = "Option By Department";
            this.labelX90.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditCallbackName
            // 
            this.txtEditCallbackName.Border.Class = "TextBoxBorder";
            this.txtEditCallbackName.Location = new System.Drawing.Point(19, 36);
            this.txtEditCallbackName.Multiline = true;
            this.txtEditCallbackName.Name = "txtEditCallbackName";
            this.txtEditCallbackName.Size = new System.Drawing.Size(243, 24);
            this.txtEditCallbackName.TabIndex = 17;
            // 
            // labelX91
            // 
            this.labelX91.BackColor = System.Drawing.Color.Transparent;
            this.labelX91.Location = new System.Drawing.Point(19, 11);
            this.labelX91.Name = "labelX91";
            this.labelX91.Size = new System.Drawing.Size(153, 23);
            this.labelX91.TabIndex = 30;
            this.labelX91.Text = "Name Text";
            this.labelX91.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "Callback Window Text";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeStartChat);
            this.tabControlPanel4.Controls.Add(this.labelX92);
            this.tabControlPanel4.Controls.Add(this.labelX93);
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeQuestion);
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeOperator);
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeHandle);
            this.tabControlPanel4.Controls.Add(this.labelX94);
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeByOperator);
            this.tabControlPanel4.Controls.Add(this.labelX95);
            this.tabControlPanel4.Controls.Add(this.labelX96);
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeByDepartment);
            this.tabControlPanel4.Controls.Add(this.labelX97);
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeDepartment);
            this.tabControlPanel4.Controls.Add(this.labelX98);
            this.tabControlPanel4.Controls.Add(this.txtEditSkypeName);
            this.tabControlPanel4.Controls.Add(this.labelX99);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // txtEditSkypeStartChat
            // 
            this.txtEditSkypeStartChat.Border.Class = "TextBoxBorder";
            this.txtEditSkypeStartChat.Location = new System.Drawing.Point(333, 210);
            this.txtEditSkypeStartChat.Multiline = true;
            this.txtEditSkypeStartChat.Name = "txtEditSkypeStartChat";
            this.txtEditSkypeStartChat.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeStartChat.TabIndex = 35;
            // 
            // labelX92
            // 
            this.labelX92.BackColor = System.Drawing.Color.Transparent;
            this.labelX92.Location = new System.Drawing.Point(333, 185);
            this.labelX92.Name = "labelX92";
            this.labelX92.Size = new System.Drawing.Size(118, 23);
            this.labelX92.TabIndex = 44;
            this.labelX92.Text = "Start Chat Text";
            this.labelX92.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX93
            // 
            this.labelX93.BackColor = System.Drawing.Color.Transparent;
            this.labelX93.Location = new System.Drawing.Point(19, 185);
            this.labelX93.Name = "labelX93";
            this.labelX93.Size = new System.Drawing.Size(153, 23);
            this.labelX93.TabIndex = 43;
            this.labelX93.Text = "Question Text";
            this.labelX93.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditSkypeQuestion
            // 
            this.txtEditSkypeQuestion.Border.Class = "TextBoxBorder";
            this.txtEditSkypeQuestion.Location = new System.Drawing.Point(19, 210);
            this.txtEditSkypeQuestion.Multiline = true;
            this.txtEditSkypeQuestion.Name = "txtEditSkypeQuestion";
            this.txtEditSkypeQuestion.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeQuestion.TabIndex = 34;
            // 
            // txtEditSkypeOperator
            // 
            this.txtEditSkypeOperator.Border.Class = "TextBoxBorder";
            this.txtEditSkypeOperator.Location = new System.Drawing.Point(333, 150);
            this.txtEditSkypeOperator.Multiline = true;
            this.txtEditSkypeOperator.Name = "txtEditSkypeOperator";
            this.txtEditSkypeOperator.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeOperator.TabIndex = 33;
            // 
            // txtEditSkypeHandle
            // 
            this.txtEditSkypeHandle.Border.Class = "TextBoxBorder";
            this.txtEditSkypeHandle.Location = new System.Drawing.Point(333, 36);
            this.txtEditSkypeHandle.Multiline = true;
            this.txtEditSkypeHandle.Name = "txtEditSkypeHandle";
            this.txtEditSkypeHandle.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeHandle.TabIndex = 29;
            // 
            // labelX94
            // 
            this.labelX94.BackColor = System.Drawing.Color.Transparent;
            this.labelX94.Location = new System.Drawing.Point(333, 124);
            this.labelX94.Name = "labelX94";
            this.labelX94.Size = new System.Drawing.Size(118, 23);
            this.labelX94.TabIndex = 39;
            this.labelX94.Text = "Operator Text";
            this.labelX94.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditSkypeByOperator
            // 
            this.txtEditSkypeByOperator.Border.Class = "TextBoxBorder";
            this.txtEditSkypeByOperator.Location = new System.Drawing.Point(333, 93);
            this.txtEditSkypeByOperator.Multiline = true;
            this.txtEditSkypeByOperator.Name = "txtEditSkypeByOperator";
            this.txtEditSkypeByOperator.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeByOperator.TabIndex = 31;
            // 
            // labelX95
            // 
            this.labelX95.BackColor = System.Drawing.Color.Transparent;
            this.labelX95.Location = new System.Drawing.Point(333, 68);
            this.labelX95.Name = "labelX95";
            this.labelX95.Size = new System.Drawing.Size(125, 23);
            this.labelX95.TabIndex = 37;
            this.labelX95.Text = "Option By Operator";
            this.labelX95.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX96
            // 
            this.labelX96.BackColor = System.Drawing.Color.Transparent;
            this.labelX96.Location = new System.Drawing.Point(333, 11);
            this.labelX96.Name = "labelX96";
            this.labelX96.Size = new System.Drawing.Size(118, 23);
            this.labelX96.TabIndex = 36;
            this.labelX96.Text = "Skype Handle";
            this.labelX96.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditSkypeByDepartment
            // 
            this.txtEditSkypeByDepartment.Border.Class = "TextBoxBorder";
            this.txtEditSkypeByDepartment.Location = new System.Drawing.Point(19, 94);
            this.txtEditSkypeByDepartment.Multiline = true;
            this.txtEditSkypeByDepartment.Name = "txtEditSkypeByDepartment";
            this.txtEditSkypeByDepartment.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeByDepartment.TabIndex = 30;
            // 
            // labelX97
            // 
            this.labelX97.BackColor = System.Drawing.Color.Transparent;
            this.labelX97.Location = new System.Drawing.Point(19, 125);
            this.labelX97.Name = "labelX97";
            this.labelX97.Size = new System.Drawing.Size(153, 23);
            this.labelX97.TabIndex = 34;
            this.labelX97.Text = "Department Text";
            this.labelX97.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditSkypeDepartment
            // 
            this.txtEditSkypeDepartment.Border.Class = "TextBoxBorder";
            this.txtEditSkypeDepartment.Location = new System.Drawing.Point(19, 150);
            this.txtEditSkypeDepartment.Multiline = true;
            this.txtEditSkypeDepartment.Name = "txtEditSkypeDepartment";
            this.txtEditSkypeDepartment.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeDepartment.TabIndex = 32;
            // 
            // labelX98
            // 
            this.labelX98.BackColor = System.Drawing.Color.Transparent;
            this.labelX98.Location = new System.Drawing.Point(19, 68);
            this.labelX98.Name = "labelX98";
            this.labelX98.Size = new System.Drawing.Size(148, 23);
            this.labelX98.TabIndex = 32;
            this.labelX98.Text = "Option By Department";
            this.labelX98.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtEditSkypeName
            // 
            this.txtEditSkypeName.Border.Class = "TextBoxBorder";
            this.txtEditSkypeName.Location = new System.Drawing.Point(19, 36);
            this.txtEditSkypeName.Multiline = true;
            this.txtEditSkypeName.Name = "txtEditSkypeName";
            this.txtEditSkypeName.Size = new System.Drawing.Size(243, 24);
            this.txtEditSkypeName.TabIndex = 28;
            // 
            // labelX99
            // 
            this.labelX99.BackColor = System.Drawing.Color.Transparent;
            this.labelX99.Location = new System.Drawing.Point(19, 11);
            this.labelX99.Name = "labelX99";
            this.labelX99.Size = new System.Drawing.Size(153, 23);
            this.labelX99.TabIndex = 30;
            this.labelX99.Text = "Name Text";
            this.labelX99.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "Skype Callback Window Text";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.btnEdit_OperatorFont);
            this.tabControlPanel5.Controls.Add(this.btnEdit_VisitorFont);
            this.tabControlPanel5.Controls.Add(this.btnEdit_SystemFont);
            this.tabControlPanel5.Controls.Add(this.btnEdit_GlobalFont);
            this.tabControlPanel5.Controls.Add(this.btnEdit_OperatorColor);
            this.tabControlPanel5.Controls.Add(this.btnEdit_VisitorColor);
            this.tabControlPanel5.Controls.Add(this.btnEdit_MessageColor);
            this.tabControlPanel5.Controls.Add(this.btnEdit_GlobalColor);
            this.tabControlPanel5.Controls.Add(this.lblEditOperatorFont);
            this.tabControlPanel5.Controls.Add(this.labelX101);
            this.tabControlPanel5.Controls.Add(this.labelX102);
            this.tabControlPanel5.Controls.Add(this.lblEditVisitorFont);
            this.tabControlPanel5.Controls.Add(this.labelX104);
            this.tabControlPanel5.Controls.Add(this.labelX105);
            this.tabControlPanel5.Controls.Add(this.lblEditSystemFont);
            this.tabControlPanel5.Controls.Add(this.labelX107);
            this.tabControlPanel5.Controls.Add(this.labelX108);
            this.tabControlPanel5.Controls.Add(this.lblEditGlobalFont);
            this.tabControlPanel5.Controls.Add(this.labelX110);
            this.tabControlPanel5.Controls.Add(this.labelX111);
            this.tabControlPanel5.Controls.Add(this.labelX112);
            this.tabControlPanel5.Controls.Add(this.labelX113);
            this.tabControlPanel5.Controls.Add(this.labelX114);
            this.tabControlPanel5.Controls.Add(this.labelX115);
            this.tabControlPanel5.Controls.Add(this.picEdit_OperatorColor);
            this.tabControlPanel5.Controls.Add(this.picEdit_VisitorColor);
            this.tabControlPanel5.Controls.Add(this.picEdit_SystemColor);
            this.tabControlPanel5.Controls.Add(this.picEdit_GlobalColor);
            this.tabControlPanel5.Controls.Add(this.btnEdit_BGColor);
            this.tabControlPanel5.Controls.Add(this.labelX116);
            this.tabControlPanel5.Controls.Add(this.labelX117);
            this.tabControlPanel5.Controls.Add(this.labelX118);
            this.tabControlPanel5.Controls.Add(this.cmbEditSyleBackgroundRepeat);
            this.tabControlPanel5.Controls.Add(this.txtEditBackgroundURL);
            this.tabControlPanel5.Controls.Add(this.picEdit_BGColor);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabItem5;
            // 
            // btnEdit_OperatorFont
            // 
            this.btnEdit_OperatorFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_OperatorFont.Location = new System.Drawing.Point(566, 270);
            this.btnEdit_OperatorFont.Name = "btnEdit_OperatorFont";
            this.btnEdit_OperatorFont.Size = new System.Drawing.Size(55, 23);
            this.btnEdit_OperatorFont.TabIndex = 186;
            this.btnEdit_OperatorFont.Text = "Select";
            this.btnEdit_OperatorFont.Click += new System.EventHandler(this.btnEdit_OperatorFont_Click);
            // 
            // btnEdit_VisitorFont
            // 
            this.btnEdit_VisitorFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_VisitorFont.Location = new System.Drawing.Point(566, 150);
            this.btnEdit_VisitorFont.Name = "btnEdit_VisitorFont";
            this.btnEdit_VisitorFont.Size = new System.Drawing.Size(55, 23);
            this.btnEdit_VisitorFont.TabIndex = 185;
            this.btnEdit_VisitorFont.Text = "Select";
            this.btnEdit_VisitorFont.Click += new System.EventHandler(this.btnEdit_VisitorFont_Click);
            // 
            // btnEdit_SystemFont
            // 
            this.btnEdit_SystemFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_SystemFont.Location = new System.Drawing.Point(249, 270);
            this.btnEdit_SystemFont.Name = "btnEdit_SystemFont";
            this.btnEdit_SystemFont.Size = new System.Drawing.Size(55, 23);
            this.btnEdit_SystemFont.TabIndex = 184;
            this.btnEdit_SystemFont.Text = "Select";
            this.btnEdit_SystemFont.Click += new System.EventHandler(this.btnEdit_SystemFont_Click);
            // 
            // btnEdit_GlobalFont
            // 
            this.btnEdit_GlobalFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_GlobalFont.Location = new System.Drawing.Point(249, 150);
            this.btnEdit_GlobalFont.Name = "btnEdit_GlobalFont";
            this.btnEdit_GlobalFont.Size = new System.Drawing.Size(55, 23);
            this.btnEdit_GlobalFont.TabIndex = 183;
            this.btnEdit_GlobalFont.Text = "Select";
            this.btnEdit_GlobalFont.Click += new System.EventHandler(this.btnEdit_GlobalFont_Click);
            // 
            // btnEdit_OperatorColor
            // 
            this.btnEdit_OperatorColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_OperatorColor.Location = new System.Drawing.Point(373, 267);
            this.btnEdit_OperatorColor.Name = "btnEdit_OperatorColor";
            this.btnEdit_OperatorColor.Size = new System.Drawing.Size(86, 23);
            this.btnEdit_OperatorColor.TabIndex = 182;
            this.btnEdit_OperatorColor.Text = "Select Color";
            this.btnEdit_OperatorColor.Click += new System.EventHandler(this.btnEdit_OperatorColor_Click);
            // 
            // btnEdit_VisitorColor
            // 
            this.btnEdit_VisitorColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_VisitorColor.Location = new System.Drawing.Point(373, 149);
            this.btnEdit_VisitorColor.Name = "btnEdit_VisitorColor";
            this.btnEdit_VisitorColor.Size = new System.Drawing.Size(86, 23);
            this.btnEdit_VisitorColor.TabIndex = 181;
            this.btnEdit_VisitorColor.Text = "Select Color";
            this.btnEdit_VisitorColor.Click += new System.EventHandler(this.btnEdit_VisitorColor_Click);
            // 
            // btnEdit_MessageColor
            // 
            this.btnEdit_MessageColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_MessageColor.Location = new System.Drawing.Point(47, 270);
            this.btnEdit_MessageColor.Name = "btnEdit_MessageColor";
            this.btnEdit_MessageColor.Size = new System.Drawing.Size(86, 23);
            this.btnEdit_MessageColor.TabIndex = 180;
            this.btnEdit_MessageColor.Text = "Select Color";
            this.btnEdit_MessageColor.Click += new System.EventHandler(this.btnEdit_MessageColor_Click);
            // 
            // btnEdit_GlobalColor
            // 
            this.btnEdit_GlobalColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_GlobalColor.Location = new System.Drawing.Point(47, 149);
            this.btnEdit_GlobalColor.Name = "btnEdit_GlobalColor";
            this.btnEdit_GlobalColor.Size = new System.Drawing.Size(86, 23);
            this.btnEdit_GlobalColor.TabIndex = 179;
            this.btnEdit_GlobalColor.Text = "Select Color";
            this.btnEdit_GlobalColor.Click += new System.EventHandler(this.btnEdit_GlobalColor_Click);
            // 
            // lblEditOperatorFont
            // 
            this.lblEditOperatorFont.BackColor = System.Drawing.Color.Transparent;
            this.lblEditOperatorFont.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditOperatorFont.Location = new System.Drawing.Point(478, 262);
            this.lblEditOperatorFont.Name = "lblEditOperatorFont";
            this.lblEditOperatorFont.Size = new System.Drawing.Size(82, 30);
            this.lblEditOperatorFont.TabIndex = 178;
            this.lblEditOperatorFont.Text = "(Sample)";
            // 
            // labelX101
            // 
            this.labelX101.BackColor = System.Drawing.Color.Transparent;
            this.labelX101.Location = new System.Drawing.Point(478, 243);
            this.labelX101.Name = "labelX101";
            this.labelX101.Size = new System.Drawing.Size(55, 23);
            this.labelX101.TabIndex = 177;
            this.labelX101.Text = "Font:";
            // 
            // labelX102
            // 
            this.labelX102.BackColor = System.Drawing.Color.Transparent;
            this.labelX102.Location = new System.Drawing.Point(336, 243);
            this.labelX102.Name = "labelX102";
            this.labelX102.Size = new System.Drawing.Size(55, 23);
            this.labelX102.TabIndex = 176;
            this.labelX102.Text = "Color:";
            // 
            // lblEditVisitorFont
            // 
            this.lblEditVisitorFont.BackColor = System.Drawing.Color.Transparent;
            this.lblEditVisitorFont.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditVisitorFont.Location = new System.Drawing.Point(478, 143);
            this.lblEditVisitorFont.Name = "lblEditVisitorFont";
            this.lblEditVisitorFont.Size = new System.Drawing.Size(82, 30);
            this.lblEditVisitorFont.TabIndex = 175;
            this.lblEditVisitorFont.Text = "(Sample)";
            // 
            // labelX104
            // 
            this.labelX104.BackColor = System.Drawing.Color.Transparent;
            this.labelX104.Location = new System.Drawing.Point(478, 124);
            this.labelX104.Name = "labelX104";
            this.labelX104.Size = new System.Drawing.Size(55, 23);
            this.labelX104.TabIndex = 174;
            this.labelX104.Text = "Font:";
            // 
            // labelX105
            // 
            this.labelX105.BackColor = System.Drawing.Color.Transparent;
            this.labelX105.Location = new System.Drawing.Point(336, 124);
            this.labelX105.Name = "labelX105";
            this.labelX105.Size = new System.Drawing.Size(55, 23);
            this.labelX105.TabIndex = 173;
            this.labelX105.Text = "Color:";
            // 
            // lblEditSystemFont
            // 
            this.lblEditSystemFont.BackColor = System.Drawing.Color.Transparent;
            this.lblEditSystemFont.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditSystemFont.Location = new System.Drawing.Point(161, 262);
            this.lblEditSystemFont.Name = "lblEditSystemFont";
            this.lblEditSystemFont.Size = new System.Drawing.Size(82, 30);
            this.lblEditSystemFont.TabIndex = 172;
            this.lblEditSystemFont.Text = "(Sample)";
            // 
            // labelX107
            // 
            this.labelX107.BackColor = System.Drawing.Color.Transparent;
            this.labelX107.Location = new System.Drawing.Point(161, 243);
            this.labelX107.Name = "labelX107";
            this.labelX107.Size = new System.Drawing.Size(55, 23);
            this.labelX107.TabIndex = 171;
            this.labelX107.Text = "Font:";
            // 
            // labelX108
            // 
            this.labelX108.BackColor = System.Drawing.Color.Transparent;
            this.labelX108.Location = new System.Drawing.Point(19, 243);
            this.labelX108.Name = "labelX108";
            this.labelX108.Size = new System.Drawing.Size(55, 23);
            this.labelX108.TabIndex = 170;
            this.labelX108.Text = "Color:";
            // 
            // lblEditGlobalFont
            // 
            this.lblEditGlobalFont.BackColor = System.Drawing.Color.Transparent;
            this.lblEditGlobalFont.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditGlobalFont.Location = new System.Drawing.Point(161, 143);
            this.lblEditGlobalFont.Name = "lblEditGlobalFont";
            this.lblEditGlobalFont.Size = new System.Drawing.Size(82, 30);
            this.lblEditGlobalFont.TabIndex = 169;
            this.lblEditGlobalFont.Text = "(Sample)";
            // 
            // labelX110
            // 
            this.labelX110.BackColor = System.Drawing.Color.Transparent;
            this.labelX110.Location = new System.Drawing.Point(161, 124);
            this.labelX110.Name = "labelX110";
            this.labelX110.Size = new System.Drawing.Size(55, 23);
            this.labelX110.TabIndex = 168;
            this.labelX110.Text = "Font:";
            // 
            // labelX111
            // 
            this.labelX111.BackColor = System.Drawing.Color.Transparent;
            this.labelX111.Location = new System.Drawing.Point(19, 124);
            this.labelX111.Name = "labelX111";
            this.labelX111.Size = new System.Drawing.Size(55, 23);
            this.labelX111.TabIndex = 167;
            this.labelX111.Text = "Color:";
            // 
            // labelX112
            // 
            this.labelX112.BackColor = System.Drawing.Color.Transparent;
            this.labelX112.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX112.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX112.Location = new System.Drawing.Point(321, 214);
            this.labelX112.Name = "labelX112";
            this.labelX112.Size = new System.Drawing.Size(300, 23);
            this.labelX112.TabIndex = 166;
            this.labelX112.Text = "Operator Message Font Settings";
            // 
            // labelX113
            // 
            this.labelX113.BackColor = System.Drawing.Color.Transparent;
            this.labelX113.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX113.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX113.Location = new System.Drawing.Point(4, 214);
            this.labelX113.Name = "labelX113";
            this.labelX113.Size = new System.Drawing.Size(300, 23);
            this.labelX113.TabIndex = 165;
            this.labelX113.Text = "System Message Font Settings";
            // 
            // labelX114
            // 
            this.labelX114.BackColor = System.Drawing.Color.Transparent;
            this.labelX114.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX114.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX114.Location = new System.Drawing.Point(321, 95);
            this.labelX114.Name = "labelX114";
            this.labelX114.Size = new System.Drawing.Size(300, 23);
            this.labelX114.TabIndex = 164;
            this.labelX114.Text = "Visitor Message Font Settings";
            // 
            // labelX115
            // 
            this.labelX115.BackColor = System.Drawing.Color.Transparent;
            this.labelX115.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX115.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX115.Location = new System.Drawing.Point(4, 95);
            this.labelX115.Name = "labelX115";
            this.labelX115.Size = new System.Drawing.Size(300, 23);
            this.labelX115.TabIndex = 163;
            this.labelX115.Text = "Global Font Settings";
            // 
            // picEdit_OperatorColor
            // 
            this.picEdit_OperatorColor.BackColor = System.Drawing.Color.Red;
            this.picEdit_OperatorColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEdit_OperatorColor.Location = new System.Drawing.Point(342, 268);
            this.picEdit_OperatorColor.Name = "picEdit_OperatorColor";
            this.picEdit_OperatorColor.Size = new System.Drawing.Size(22, 22);
            this.picEdit_OperatorColor.TabIndex = 156;
            this.picEdit_OperatorColor.TabStop = false;
            // 
            // picEdit_VisitorColor
            // 
            this.picEdit_VisitorColor.BackColor = System.Drawing.Color.Blue;
            this.picEdit_VisitorColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEdit_VisitorColor.Location = new System.Drawing.Point(336, 150);
            this.picEdit_VisitorColor.Name = "picEdit_VisitorColor";
            this.picEdit_VisitorColor.Size = new System.Drawing.Size(22, 22);
            this.picEdit_VisitorColor.TabIndex = 148;
            this.picEdit_VisitorColor.TabStop = false;
            // 
            // picEdit_SystemColor
            // 
            this.picEdit_SystemColor.BackColor = System.Drawing.Color.Gray;
            this.picEdit_SystemColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEdit_SystemColor.Location = new System.Drawing.Point(19, 270);
            this.picEdit_SystemColor.Name = "picEdit_SystemColor";
            this.picEdit_SystemColor.Size = new System.Drawing.Size(22, 22);
            this.picEdit_SystemColor.TabIndex = 140;
            this.picEdit_SystemColor.TabStop = false;
            // 
            // picEdit_GlobalColor
            // 
            this.picEdit_GlobalColor.BackColor = System.Drawing.Color.Black;
            this.picEdit_GlobalColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEdit_GlobalColor.Location = new System.Drawing.Point(19, 150);
            this.picEdit_GlobalColor.Name = "picEdit_GlobalColor";
            this.picEdit_GlobalColor.Size = new System.Drawing.Size(22, 22);
            this.picEdit_GlobalColor.TabIndex = 132;
            this.picEdit_GlobalColor.TabStop = false;
            // 
            // btnEdit_BGColor
            // 
            this.btnEdit_BGColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit_BGColor.Location = new System.Drawing.Point(47, 39);
            this.btnEdit_BGColor.Name = "btnEdit_BGColor";
            this.btnEdit_BGColor.Size = new System.Drawing.Size(86, 23);
            this.btnEdit_BGColor.TabIndex = 113;
            this.btnEdit_BGColor.Text = "Select Color";
            this.btnEdit_BGColor.Click += new System.EventHandler(this.btnEdit_BGColor_Click);
            // 
            // labelX116
            // 
            this.labelX116.BackColor = System.Drawing.Color.Transparent;
            this.labelX116.Location = new System.Drawing.Point(360, 9);
            this.labelX116.Name = "labelX116";
            this.labelX116.Size = new System.Drawing.Size(174, 23);
            this.labelX116.TabIndex = 112;
            this.labelX116.Text = "Background Image Repeat:";
            this.labelX116.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX117
            // 
            this.labelX117.BackColor = System.Drawing.Color.Transparent;
            this.labelX117.Location = new System.Drawing.Point(177, 11);
            this.labelX117.Name = "labelX117";
            this.labelX117.Size = new System.Drawing.Size(133, 23);
            this.labelX117.TabIndex = 111;
            this.labelX117.Text = "Background Image URL:";
            this.labelX117.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX118
            // 
            this.labelX118.BackColor = System.Drawing.Color.Transparent;
            this.labelX118.Location = new System.Drawing.Point(19, 11);
            this.labelX118.Name = "labelX118";
            this.labelX118.Size = new System.Drawing.Size(133, 23);
            this.labelX118.TabIndex = 110;
            this.labelX118.Text = "Background Color:";
            this.labelX118.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmbEditSyleBackgroundRepeat
            // 
            this.cmbEditSyleBackgroundRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEditSyleBackgroundRepeat.FormattingEnabled = true;
            this.cmbEditSyleBackgroundRepeat.Items.AddRange(new object[] {
            "repeat",
            "repeat-x",
            "repeat-y",
            "no-repeat"});
            this.cmbEditSyleBackgroundRepeat.Location = new System.Drawing.Point(363, 38);
            this.cmbEditSyleBackgroundRepeat.Name = "cmbEditSyleBackgroundRepeat";
            this.cmbEditSyleBackgroundRepeat.Size = new System.Drawing.Size(170, 21);
            this.cmbEditSyleBackgroundRepeat.TabIndex = 109;
            // 
            // txtEditBackgroundURL
            // 
            this.txtEditBackgroundURL.Location = new System.Drawing.Point(177, 38);
            this.txtEditBackgroundURL.Name = "txtEditBackgroundURL";
            this.txtEditBackgroundURL.Size = new System.Drawing.Size(165, 20);
            this.txtEditBackgroundURL.TabIndex = 107;
            this.txtEditBackgroundURL.Text = "http://";
            // 
            // picEdit_BGColor
            // 
            this.picEdit_BGColor.BackColor = System.Drawing.Color.White;
            this.picEdit_BGColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEdit_BGColor.Location = new System.Drawing.Point(19, 40);
            this.picEdit_BGColor.Name = "picEdit_BGColor";
            this.picEdit_BGColor.Size = new System.Drawing.Size(22, 22);
            this.picEdit_BGColor.TabIndex = 104;
            this.picEdit_BGColor.TabStop = false;
            // 
            // tabItem5
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel5;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = "Fonts && Styles";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.btnEditPoweredByImage);
            this.tabControlPanel6.Controls.Add(this.txtEditedPoweredByImage);
            this.tabControlPanel6.Controls.Add(this.labelX119);
            this.tabControlPanel6.Controls.Add(this.labelX120);
            this.tabControlPanel6.Controls.Add(this.picEditPoweredByImage);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 6;
            this.tabControlPanel6.TabItem = this.tabItem6;
            // 
            // btnEditPoweredByImage
            // 
            this.btnEditPoweredByImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditPoweredByImage.Location = new System.Drawing.Point(362, 116);
            this.btnEditPoweredByImage.Name = "btnEditPoweredByImage";
            this.btnEditPoweredByImage.Size = new System.Drawing.Size(52, 23);
            this.btnEditPoweredByImage.TabIndex = 189;
            this.btnEditPoweredByImage.Text = "Browse";
            this.btnEditPoweredByImage.Click += new System.EventHandler(this.btnEditPoweredByImage_Click);
            // 
            // txtEditedPoweredByImage
            // 
            this.txtEditedPoweredByImage.Border.Class = "TextBoxBorder";
            this.txtEditedPoweredByImage.Location = new System.Drawing.Point(123, 118);
            this.txtEditedPoweredByImage.Name = "txtEditedPoweredByImage";
            this.txtEditedPoweredByImage.ReadOnly = true;
            this.txtEditedPoweredByImage.Size = new System.Drawing.Size(233, 20);
            this.txtEditedPoweredByImage.TabIndex = 188;
            this.txtEditedPoweredByImage.WatermarkText = "Browse for image";
            // 
            // labelX119
            // 
            this.labelX119.BackColor = System.Drawing.Color.Transparent;
            this.labelX119.Location = new System.Drawing.Point(25, 118);
            this.labelX119.Name = "labelX119";
            this.labelX119.Size = new System.Drawing.Size(106, 23);
            this.labelX119.TabIndex = 150;
            this.labelX119.Text = "Powered by Image";
            // 
            // labelX120
            // 
            this.labelX120.BackColor = System.Drawing.Color.Transparent;
            this.labelX120.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX120.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX120.Location = new System.Drawing.Point(19, 11);
            this.labelX120.Name = "labelX120";
            this.labelX120.Size = new System.Drawing.Size(299, 23);
            this.labelX120.TabIndex = 148;
            this.labelX120.Text = "Image to Upload:";
            // 
            // picEditPoweredByImage
            // 
            this.picEditPoweredByImage.BackgroundImage = global::SyraLin.Properties.Resources.noimage;
            this.picEditPoweredByImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEditPoweredByImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEditPoweredByImage.Location = new System.Drawing.Point(26, 49);
            this.picEditPoweredByImage.Name = "picEditPoweredByImage";
            this.picEditPoweredByImage.Size = new System.Drawing.Size(429, 57);
            this.picEditPoweredByImage.TabIndex = 146;
            this.picEditPoweredByImage.TabStop = false;
            // 
            // tabItem6
            // 
            this.tabItem6.AttachedControl = this.tabControlPanel6;
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Text = "Chat Window Logo";
            // 
            // cmbEditWebsites
            // 
            this.cmbEditWebsites.DisplayMember = "Text";
            this.cmbEditWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEditWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEditWebsites.FormattingEnabled = true;
            this.cmbEditWebsites.Location = new System.Drawing.Point(38, 115);
            this.cmbEditWebsites.Name = "cmbEditWebsites";
            this.cmbEditWebsites.Size = new System.Drawing.Size(243, 21);
            this.cmbEditWebsites.TabIndex = 175;
            this.cmbEditWebsites.WatermarkText = "Select a Website to Manage";
            this.cmbEditWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbEditWebsites_SelectionChangeCommitted);
            // 
            // labelX121
            // 
            this.labelX121.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX121.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX121.Location = new System.Drawing.Point(14, 26);
            this.labelX121.Name = "labelX121";
            this.labelX121.Size = new System.Drawing.Size(482, 23);
            this.labelX121.TabIndex = 14;
            this.labelX121.Text = "Edit Conversation and Logo Control Template";
            // 
            // labelX122
            // 
            this.labelX122.Location = new System.Drawing.Point(19, 55);
            this.labelX122.Name = "labelX122";
            this.labelX122.Size = new System.Drawing.Size(556, 23);
            this.labelX122.TabIndex = 10;
            this.labelX122.Text = "Edit an existing style for your web chat window.  Use the tab pages below to enter" +
                " new text values and styles";
            this.labelX122.WordWrap = true;
            // 
            // labelX123
            // 
            this.labelX123.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX123.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX123.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX123.Location = new System.Drawing.Point(19, 84);
            this.labelX123.Name = "labelX123";
            this.labelX123.Size = new System.Drawing.Size(496, 23);
            this.labelX123.TabIndex = 9;
            this.labelX123.Text = "Select Website";
            // 
            // panelUploadingImages
            // 
            this.panelUploadingImages.BackColor = System.Drawing.Color.White;
            this.panelUploadingImages.Controls.Add(this.lblUploadProgress);
            this.panelUploadingImages.Controls.Add(this.labelX51);
            this.panelUploadingImages.Controls.Add(this.labelX54);
            this.panelUploadingImages.Controls.Add(this.labelX57);
            this.panelUploadingImages.Controls.Add(this.progressBarUpload);
            this.panelUploadingImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUploadingImages.Location = new System.Drawing.Point(0, 0);
            this.panelUploadingImages.Name = "panelUploadingImages";
            this.panelUploadingImages.Size = new System.Drawing.Size(726, 635);
            this.panelUploadingImages.TabIndex = 184;
            // 
            // lblUploadProgress
            // 
            this.lblUploadProgress.Location = new System.Drawing.Point(43, 113);
            this.lblUploadProgress.Name = "lblUploadProgress";
            this.lblUploadProgress.Size = new System.Drawing.Size(369, 50);
            this.lblUploadProgress.TabIndex = 18;
            this.lblUploadProgress.Text = "Uploading your new chat widnow design.  Please wait while this operation complet" +
                "es.";
            this.lblUploadProgress.WordWrap = true;
            // 
            // labelX51
            // 
            this.labelX51.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX51.Location = new System.Drawing.Point(14, 26);
            this.labelX51.Name = "labelX51";
            this.labelX51.Size = new System.Drawing.Size(482, 23);
            this.labelX51.TabIndex = 17;
            this.labelX51.Text = "Uploading New Chat Window Design";
            // 
            // labelX54
            // 
            this.labelX54.Location = new System.Drawing.Point(18, 51);
            this.labelX54.Name = "labelX54";
            this.labelX54.Size = new System.Drawing.Size(482, 23);
            this.labelX54.TabIndex = 16;
            this.labelX54.Text = "Uploading new chat widnow design.  Once Complete you can set this template as act" +
                "ive";
            // 
            // labelX57
            // 
            this.labelX57.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX57.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX57.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX57.Location = new System.Drawing.Point(18, 84);
            this.labelX57.Name = "labelX57";
            this.labelX57.Size = new System.Drawing.Size(496, 23);
            this.labelX57.TabIndex = 15;
            this.labelX57.Text = "Logo && Conversation Control";
            // 
            // progressBarUpload
            // 
            this.progressBarUpload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressBarUpload.Location = new System.Drawing.Point(37, 172);
            this.progressBarUpload.Name = "progressBarUpload";
            this.progressBarUpload.Size = new System.Drawing.Size(369, 23);
            this.progressBarUpload.TabIndex = 0;
            this.progressBarUpload.Text = "Uploading Template Please Wait.";
            this.progressBarUpload.TextVisible = true;
            // 
            // colorDialog1
            // 
            this.colorDialog1.AllowFullOpen = false;
            this.colorDialog1.SolidColorOnly = true;
            // 
            // panelLoadingImages
            // 
            this.panelLoadingImages.BackColor = System.Drawing.Color.White;
            this.panelLoadingImages.Controls.Add(this.lblProgress);
            this.panelLoadingImages.Controls.Add(this.labelX106);
            this.panelLoadingImages.Controls.Add(this.labelX109);
            this.panelLoadingImages.Controls.Add(this.labelX124);
            this.panelLoadingImages.Controls.Add(this.progressBarX1);
            this.panelLoadingImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoadingImages.Location = new System.Drawing.Point(0, 0);
            this.panelLoadingImages.Name = "panelLoadingImages";
            this.panelLoadingImages.Size = new System.Drawing.Size(726, 635);
            this.panelLoadingImages.TabIndex = 186;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(18, 113);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(496, 50);
            this.lblProgress.TabIndex = 18;
            this.lblProgress.Text = "<div align=\"center\">Loading default and custom Logo && Conversation Control, this" +
                " may take a few moments.</div>";
            this.lblProgress.WordWrap = true;
            // 
            // labelX106
            // 
            this.labelX106.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX106.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX106.Location = new System.Drawing.Point(14, 26);
            this.labelX106.Name = "labelX106";
            this.labelX106.Size = new System.Drawing.Size(482, 23);
            this.labelX106.TabIndex = 17;
            this.labelX106.Text = "Loading Logo && Conversation Control Templates";
            // 
            // labelX109
            // 
            this.labelX109.Location = new System.Drawing.Point(18, 51);
            this.labelX109.Name = "labelX109";
            this.labelX109.Size = new System.Drawing.Size(482, 23);
            this.labelX109.TabIndex = 16;
            // 
            // labelX124
            // 
            this.labelX124.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX124.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX124.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelX124.Location = new System.Drawing.Point(18, 84);
            this.labelX124.Name = "labelX124";
            this.labelX124.Size = new System.Drawing.Size(496, 23);
            this.labelX124.TabIndex = 15;
            this.labelX124.Text = "Logo && Conversation Control";
            // 
            // progressBarX1
            // 
            this.progressBarX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressBarX1.Location = new System.Drawing.Point(82, 169);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.progressBarX1.Size = new System.Drawing.Size(369, 23);
            this.progressBarX1.TabIndex = 0;
            this.progressBarX1.Text = "Loading templates, please wait.";
            this.progressBarX1.TextVisible = true;
            this.progressBarX1.Value = 60;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // ctrlLogoConversation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelLoadingImages);
            this.Controls.Add(this.panelManagePopups);
            this.Controls.Add(this.panelEditTemplates);
            this.Controls.Add(this.panelUploadingImages);
            this.Controls.Add(this.panelCreateTemplate);
            this.Name = "ctrlLogoConversation";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlLogoConversation_Load);
            this.panelManagePopups.ResumeLayout(false);
            this.panelCreateTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlCreateTemplate)).EndInit();
            this.tabControlCreateTemplate.ResumeLayout(false);
            this.tabControlPanelHeaderText.ResumeLayout(false);
            this.tabControlPanelCallbackWindowText.ResumeLayout(false);
            this.tabControlPanelChatWindowText.ResumeLayout(false);
            this.tabControlPanelChatWindowText.PerformLayout();
            this.tabControlPanelSkypeWindow.ResumeLayout(false);
            this.tabControlPanelFonts.ResumeLayout(false);
            this.tabControlPanelFonts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_Operator_Font)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_Visitor_Font)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_System_Font)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_Global_Font)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBodyBGColor)).EndInit();
            this.tabControlPanelLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImageToUpload)).EndInit();
            this.panelEditTemplates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEditTemplates)).EndInit();
            this.tabControlEditTemplates.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_OperatorColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_VisitorColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_SystemColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_GlobalColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_BGColor)).EndInit();
            this.tabControlPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEditPoweredByImage)).EndInit();
            this.panelUploadingImages.ResumeLayout(false);
            this.panelLoadingImages.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
    }
}
