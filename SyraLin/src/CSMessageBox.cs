using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;

namespace SyraLin
{
    /// <summary>
    /// A message box in the application's style, with the message drawn in the caller's colour and
    /// an optional bold heading above it.
    /// </summary>
    public partial class CSMessageBox : DotNetMagicForm
    {
        public enum CSMessageBox_Type
        {
            OKONLY
        }

        public CSMessageBox(CSMessageBox_Type type, string title, string header, string message, Color messageColor)
        {
            InitializeComponent();
            this.Text = title;
            lblHeader.Text = header;
            lblHeader.Visible = !string.IsNullOrEmpty(header);
            lblMessage.Text = message;
            lblMessage.ForeColor = messageColor;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
