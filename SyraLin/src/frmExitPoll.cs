/*
 * Shows one visitor's exit poll answer, read only, in a fixed-size window built entirely in code.
 * Five caption and value label pairs come from the poll object, and a read-only comments box sits
 * below them.
 */
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;

namespace SyraLin
{
    /// <summary>One visitor's exit poll answer, read only (opened from the exit poll page's grid).</summary>
    public class frmExitPoll : Office2007Form
    {
        public frmExitPoll(oExitPoll poll)
        {
            Text = "Exit Poll: " + poll.VisitorName;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 330);
            string[,] rows = {
                { "Visitor:", poll.VisitorName }, { "Email:", poll.VisitorEmail }, { "IP address:", poll.VisitorIp },
                { "Date:", poll.DateCreated }, { "Operator:", poll.OperatorName } };
            // Rows sit 24 pixels apart from y=12, so the fifth row (i=4) lands at y=108. That
            // leaves room for the Comments label at 136. Captions start at x=12 and values at
            // x=100.
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                Controls.Add(new Label { Text = rows[i, 0], Location = new Point(12, 12 + i * 24), AutoSize = true });
                Controls.Add(new Label { Text = rows[i, 1], Location = new Point(100, 12 + i * 24), AutoSize = true });
            }
            Controls.Add(new Label { Text = "Comments:", Location = new Point(12, 136), AutoSize = true });
            // The box starts 396 wide, which fills the 420-pixel client width minus a 12-pixel
            // margin on each side. Anchoring on all four sides makes it grow with the window.
            Controls.Add(new TextBox
            {
                Text = poll.ExitPollComments, ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Vertical,
                Bounds = new Rectangle(12, 156, 396, 162), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            });
        }
    }
}
