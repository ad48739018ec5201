using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;

namespace SyraLin
{
    /// <summary>
    /// Asked when someone not on the buddy list writes or asks to be added. Exactly one of the
    /// answer flags is set by the button pressed; closing the window leaves all three false.
    /// </summary>
    public partial class frmUnknownContact : DotNetMagicForm
    {
        public bool m_bAddAndTalk;
        public bool m_bJustTalk;
        public bool m_bDeny;

        public frmUnknownContact(string screenName)
        {
            InitializeComponent();
            lblMessage.Text = screenName + " is not in your contact list.\r\nWhat would you like to do?";
        }

        private void btnAddAndTalk_Click(object sender, EventArgs e)
        {
            m_bAddAndTalk = true;
            this.Close();
        }

        private void btnJustTalk_Click(object sender, EventArgs e)
        {
            m_bJustTalk = true;
            this.Close();
        }

        private void btnDeny_Click(object sender, EventArgs e)
        {
            m_bDeny = true;
            this.Close();
        }
    }
}
