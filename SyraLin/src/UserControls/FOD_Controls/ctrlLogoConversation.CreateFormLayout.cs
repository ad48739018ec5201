/*
 * Lays out the callback, chat window, Skype and font tabs of the create form by calling small
 * helpers that set the position, size, text and style of controls already declared as fields, then
 * wires the font and colour buttons to their click handlers. Each TabPanel call adds a tab's
 * children and links the panel and the tab in both directions before the helpers place those
 * children. The helpers only set properties, so their order among themselves does not change the
 * result.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {
        /// <summary>
        /// Second layout step: the rest of the create form's callback tab, its chat window, Skype
        /// and font tabs. Positions and captions follow the edit form's matching tabs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // Callback window tab (the panel itself and its first controls are laid out above).
            Field(txtCallbackQuestion, 19, 202, "Question:");
            Field(txtCallbackOperator, 333, 147, "Operator:");
            Field(txtCallbackEmail, 333, 36, "Email:");
            Caption(labelX23, 333, 121, "Operator Text");
            Field(txtCallbackByOperator, 333, 91, "By Operator");
            Caption(labelX24, 333, 66, "Option By Operator");
            Caption(labelX25, 333, 11, "Email Text");
            Field(txtCallbackByDepartment, 19, 92, "By Department");
            Caption(labelX27, 19, 122, "Department Text");
            Field(txtCallbackDepartment, 19, 147, "Department:");
            Caption(labelX29, 19, 66, "Option By Department");
            Field(txtCallbackName, 19, 36, "Name:");
            Caption(labelX30, 19, 11, "Name Text");
            tabItemCallbackText.AttachedControl = tabControlPanelCallbackWindowText;
            tabItemCallbackText.Text = "Callback Window Text";

            // Chat window tab
            TabPanel(tabControlPanelChatWindowText, tabItemChatWindow, "Chat Window Text",
                chkEmailRequired, chkShowDepartment, chkShowOperator, chkNameReq, chkQuestionReq, labelX12, txtChatStartChat,
                labelX15, labelX18, txtSearchText, labelX19, labelX103, txtHelpText, txtChatQuestion, txtChatEmail,
                txtChatByOperator, labelX13, labelX14, txtChatByDepartment, labelX16, txtChatName, labelX17);
            Check(chkNameReq, 87, 18, "Required");
            Check(chkEmailRequired, 398, 18, "Required");
            Check(chkQuestionReq, 96, 146, "Required");
            Check(chkShowOperator, 333, 199, "Hide Operator");
            Check(chkShowDepartment, 433, 199, "Hide Department");
            Caption(labelX17, 19, 11, "Name Text");
            Field(txtChatName, 19, 36, "Name:");
            Caption(labelX14, 333, 11, "Email Text");
            Field(txtChatEmail, 333, 36, "Email:");
            Caption(labelX16, 19, 68, "Option By Department");
            Field(txtChatByDepartment, 19, 94, "By Department");
            Caption(labelX13, 333, 68, "Option By Operator");
            Field(txtChatByOperator, 333, 93, "By Operator");
            Caption(labelX15, 19, 139, "Question Text");
            Field(txtChatQuestion, 19, 164, "Question:");
            Caption(labelX12, 333, 139, "Start Chat Text");
            Field(txtChatStartChat, 333, 164, "Start Chat");
            Caption(labelX103, 19, 222, "Conversation Window Text");
            labelX103.Size = new Size(557, 23);
            labelX103.Font = new Font(Font, FontStyle.Bold);
            labelX103.BorderSide = eBorderSide.Bottom;
            labelX103.BorderType = eBorderType.SingleLine;
            Caption(labelX18, 23, 259, "Search Text");
            Field(txtSearchText, 23, 284, "Search");
            txtSearchText.Height = 43;
            Caption(labelX19, 333, 258, "Help Text");
            Field(txtHelpText, 333, 284, "Help");
            txtHelpText.Height = 43;

            // Skype callback window tab
            TabPanel(tabControlPanelSkypeWindow, tabItemSkypeText, "Skype Callback Window Text",
                txtSkypeSendCallback, labelX33, labelX34, txtSkypeQuestion, txtSkypeOperator, txtSkypeHandle, labelX35,
                txtSkypeByOperator, labelX36, labelX37, txtSkypeByDepartment, labelX38, txtSkypeDepartment, labelX39,
                txtSkypeName, labelX40);
            Caption(labelX40, 19, 11, "Name Text");
            Field(txtSkypeName, 19, 36, "Name:");
            Caption(labelX37, 333, 11, "Skype Handle");
            Field(txtSkypeHandle, 333, 36, "Skype Name:");
            Caption(labelX39, 19, 68, "Option By Department");
            Field(txtSkypeByDepartment, 19, 94, "By Department");
            Caption(labelX36, 333, 68, "Option By Operator");
            Field(txtSkypeByOperator, 333, 93, "By Operator");
            Caption(labelX38, 19, 125, "Department Text");
            Field(txtSkypeDepartment, 19, 150, "Department:");
            Caption(labelX35, 333, 124, "Operator Text");
            Field(txtSkypeOperator, 333, 150, "Operator:");
            Caption(labelX34, 19, 185, "Question Text");
            Field(txtSkypeQuestion, 19, 210, "Question:");
            Caption(labelX33, 333, 185, "Send Callback Text");
            Field(txtSkypeSendCallback, 333, 210, "Send Skype Callback Request");

            // Font and colour tab; the global colour box and the background row are laid out in Part3.
            TabPanel(tabControlPanelFonts, tabItemFontStyles, null,
                btnOperatorMessageFont, btnVisitorMessageFont, btnSystemMessageFont, btnGlobalFont, btnOperatorMessageColor,
                btnVisitorMessageColor, btnSystemMessageColor, btnGlobalColor, lblOperatorMessageFont, labelX58, labelX59,
                lblSampleVisitorFont, labelX55, labelX56, lblSampleSystemMessageFont, labelX52, labelX53, lblSampleGlobalFont,
                labelX49, labelX48, labelX47, labelX46, labelX45, labelX44, picColor_Operator_Font, picColor_Visitor_Font,
                picColor_System_Font, picColor_Global_Font, btnBodySelectColor, labelX43, labelX42, labelX41,
                cmbBodyBGImageRepeat, txtAddBGImage, picBodyBGColor);
            Heading(labelX44, 4, 95, "Global Font Settings");
            Heading(labelX45, 321, 95, "Visitor Message Font Settings");
            Heading(labelX46, 4, 214, "System Message Font Settings");
            Heading(labelX47, 321, 214, "Operator Message Font Settings");
            FontRow(labelX48, labelX49, btnGlobalColor, lblSampleGlobalFont, btnGlobalFont, 19, 124, 149);
            FontRow(labelX56, labelX55, btnVisitorMessageColor, lblSampleVisitorFont, btnVisitorMessageFont, 336, 124, 149);
            FontRow(labelX53, labelX52, btnSystemMessageColor, lblSampleSystemMessageFont, btnSystemMessageFont, 19, 243, 270);
            FontRow(labelX59, labelX58, btnOperatorMessageColor, lblOperatorMessageFont, btnOperatorMessageFont, 336, 243, 267);
            Swatch(picColor_Visitor_Font, 336, 150, Color.Blue);
            Swatch(picColor_System_Font, 19, 270, Color.Gray);
            Swatch(picColor_Operator_Font, 342, 268, Color.Red);
            btnGlobalColor.Click += new System.EventHandler(btnGlobalColor_Click);
            btnVisitorMessageColor.Click += new System.EventHandler(btnVisitorMessageColor_Click);
            btnSystemMessageColor.Click += new System.EventHandler(btnSystemMessageColor_Click);
            btnOperatorMessageColor.Click += new System.EventHandler(btnOperatorMessageColor_Click);
            btnGlobalFont.Click += new System.EventHandler(btnGlobalFont_Click);
            btnVisitorMessageFont.Click += new System.EventHandler(btnVisitorMessageFont_Click);
            btnSystemMessageFont.Click += new System.EventHandler(btnSystemMessageFont_Click);
            btnOperatorMessageFont.Click += new System.EventHandler(btnOperatorMessageFont_Click);
        }

        /// <summary>Fills a tab panel of the create form and ties it to its tab, like the other tab panels.</summary>
        private static void TabPanel(TabControlPanel panel, TabItem tab, string tabText, params Control[] children)
        {
            // Children are added before the panel is styled. Because Dock is Fill, the fixed
            // location and size hold only until the tab control lays the panel out.
            panel.Controls.AddRange(children);
            panel.Dock = DockStyle.Fill;
            panel.Location = new Point(0, 22);
            panel.Padding = new Padding(1);
            panel.Size = new Size(627, 349);
            // These are the two gradient colours, blended at the 90 degree GradientAngle set
            // below.
            panel.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            panel.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            panel.Style.Border = eBorderType.SingleLine;
            panel.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            panel.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            panel.Style.GradientAngle = 90;
            // A null tabText leaves the tab's caption as it is. The font tab call relies on this.
            panel.TabItem = tab;
            tab.AttachedControl = panel;
            if (tabText != null) tab.Text = tabText;
        }

        /// <summary>A one-line text field whose default text is also its watermark (ResetControls restores it).</summary>
        private static void Field(TextBoxX box, int x, int y, string text)
        {
            // Every field gets the same 243×24 size, so callers that need a taller box, like the
            // search and help text, change Height afterwards.
            box.Border.Class = "TextBoxBorder";
            box.Location = new Point(x, y);
            box.Multiline = true;
            box.Size = new Size(243, 24);
            // Text and watermark hold the same default, so the watermark only appears once the
            // user empties the box.
            box.Text = text;
            box.WatermarkText = text;
        }

        private static void Caption(LabelX label, int x, int y, string text)
        {
            label.BackColor = Color.Transparent;
            label.Location = new Point(x, y);
            label.Size = new Size(153, 23);
            label.Text = text;
            // Far line alignment puts the caption text at the bottom of its 23-pixel box, next to
            // the field placed just below it.
            label.TextLineAlignment = StringAlignment.Far;
        }

        private static void Heading(LabelX label, int x, int y, string text)
        {
            // Starts as a caption, then widens to 300 pixels and gains an etched bottom border to
            // mark a section.
            Caption(label, x, y, text);
            label.Size = new Size(300, 23);
            label.BorderSide = eBorderSide.Bottom;
            label.BorderType = eBorderType.Etched;
        }

        private static void Check(CheckBox box, int x, int y, string text)
        {
            // AutoSize lets the box fit its caption, so only the location is fixed here.
            box.AutoSize = true;
            box.BackColor = Color.Transparent;
            box.Location = new Point(x, y);
            box.Text = text;
            box.UseVisualStyleBackColor = false;
        }

        private static void Swatch(PictureBox box, int x, int y, Color color)
        {
            // A 22×22 bordered box whose back colour shows the current colour for one font group.
            box.BackColor = color;
            box.BorderStyle = BorderStyle.FixedSingle;
            box.Location = new Point(x, y);
            box.Size = new Size(22, 22);
        }

        /// <summary>One font group: "Color:" and "Font:" captions, the colour button, the sample and the font button.</summary>
        private static void FontRow(LabelX colorCaption, LabelX fontCaption, ButtonX colorButton, LabelX sample, ButtonX fontButton,
            int x, int captionY, int rowY)
        {
            // All offsets are relative to x. For the global row, x = 19 puts the colour button at
            // 47, the font caption and sample at 161 and the font button at 249. The 30-pixel
            // sample starts 7 pixels above the buttons' top.
            Caption(colorCaption, x, captionY, "Color:");
            colorCaption.Width = 55;
            Caption(fontCaption, x + 142, captionY, "Font:");
            fontCaption.Width = 55;
            colorButton.Location = new Point(x + 28, rowY);
            colorButton.Size = new Size(86, 23);
            colorButton.Text = "Select Color";
            sample.BackColor = Color.Transparent;
            sample.Location = new Point(x + 142, rowY - 7);
            sample.Size = new Size(82, 30);
            sample.Text = "(Sample)";
            fontButton.Location = new Point(x + 230, rowY);
            fontButton.Size = new Size(55, 23);
            fontButton.Text = "Select";
        }
    }
}
