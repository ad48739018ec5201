/*
 * Lays out a chat panel: a rich text box filling the control, a thin non-movable bar holding one
 * bold right-aligned label, and a Keyoti RapidSpell text box along the bottom edge. The class sets
 * up only layout and attaches no event handlers.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

#endregion

namespace SyraLin.UserControls.Chat_Controls
{
    public class ctrlChatWindow : UserControl
    {
        private IContainer components;
        private Keyoti.RapidSpell.AYTTextBox txtOutgoing;
        private Bar bar1;
        /// <summary>
        /// Sits inside bar1 and stretches across it; InitializeComponent gives it no text.
        /// </summary>
        private LabelItem lblIsTyping;
        /// <summary>
        /// Docked to fill, so it gets whatever height remains above bar1 and txtOutgoing, which are
        /// both docked to the bottom.
        /// </summary>
        private RichTextBox richTextBox1;

        public ctrlChatWindow()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        ~ctrlChatWindow()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null) components.Dispose();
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
            components = new System.ComponentModel.Container();
            txtOutgoing = new Keyoti.RapidSpell.AYTTextBox();
            bar1 = new DevComponents.DotNetBar.Bar();
            lblIsTyping = new DevComponents.DotNetBar.LabelItem();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(bar1)).BeginInit();
            SuspendLayout();
            // 
            // txtOutgoing
            // 
            txtOutgoing.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtOutgoing.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtOutgoing.ContextMenuDefault = null;
            txtOutgoing.Dock = DockStyle.Bottom;
            txtOutgoing.GetFocusOnContextMenu = false;
            txtOutgoing.Location = new Point(0, 412);
            txtOutgoing.Name = "txtOutgoing";
            txtOutgoing.ShowCutCopyPasteContextMenu = false;
            txtOutgoing.ShowCutCopyPasteContextMenuStrip = true;
            txtOutgoing.Size = new Size(381, 20);
            txtOutgoing.TabIndex = 3;
            txtOutgoing.UnderlineYOffset = 0;
            // 
            // bar1
            // 
            bar1.CanAutoHide = false;
            bar1.CanCustomize = false;
            bar1.CanDockBottom = false;
            bar1.CanDockLeft = false;
            bar1.CanDockRight = false;
            bar1.CanDockTab = false;
            bar1.CanDockTop = false;
            bar1.CanReorderTabs = false;
            bar1.CanUndock = false;
            bar1.Dock = DockStyle.Bottom;
            bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { lblIsTyping });
            bar1.Location = new Point(0, 396);
            bar1.Name = "bar1";
            bar1.RoundCorners = false;
            bar1.Size = new Size(381, 16);
            bar1.Stretch = true;
            bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            bar1.TabIndex = 4;
            bar1.TabStop = false;
            bar1.Text = "bar1";
            // 
            // lblIsTyping
            // 
            lblIsTyping.BeginGroup = true;
            lblIsTyping.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblIsTyping.ForeColor = Color.Black;
            lblIsTyping.Name = "lblIsTyping";
            lblIsTyping.Stretch = true;
            lblIsTyping.TextAlignment = StringAlignment.Far;
            // 
            // richTextBox1
            // 
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.Location = new Point(0, 0);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(381, 396);
            richTextBox1.TabIndex = 5;
            richTextBox1.Text = "";
            // 
            // ctrlChatWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(richTextBox1);
            Controls.Add(bar1);
            Controls.Add(txtOutgoing);
            Name = "ctrlChatWindow";
            Size = new Size(381, 432);
            ((System.ComponentModel.ISupportInitialize)(bar1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
