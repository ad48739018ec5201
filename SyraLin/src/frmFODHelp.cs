/*
 * Builds a help window in code whose only content is a read-only white text box filling the
 * window. The text is chosen by a topic string, and the window is owned by the form that asked for
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SyraLin
{
    /// <summary>Help on one subject of a feature window, shown next to the window that asked for it.</summary>
    public class frmFODHelp : Office2007Form
    {
        public frmFODHelp(Form owner, string topic)
        {
            Owner = owner;
            Text = "Help";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 260);
            Controls.Add(new TextBox { Text = HelpText(topic), ReadOnly = true, Multiline = true, Dock = DockStyle.Fill, BackColor = Color.White });
        }

        private static string HelpText(string topic)
        {
            // Topics match exactly, with case counting. Only "IPFiltering" has text, and any other
            // topic, including an empty one, gets a message that quotes the topic back.
            switch (topic)
            {
                case "IPFiltering":
                    return "Filtering IP addresses\r\n\r\n"
                        + "Visitors whose IP address matches an entry of the filter list are hidden from the visitor list "
                        + "while \"Enable IP Filtering\" is checked.\r\n\r\n"
                        + "Click \"Add IP to Filter\" and type an address, for example 192.168.1.20, or a wild card such as "
                        + "127* to filter every address that starts with 127. Tick Hide to hide the entry's visitors, and "
                        + "click \"Save All\" to store new entries.";
                default:
                    return "There is no help on \"" + topic + "\" yet.";
            }
        }
    }
}
