using System;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;

namespace SyraLin
{
    /// <summary>
    /// A small mail window, filled in by the caller and sent through the account web service.
    /// The service sends as SyraLin, so the From box only shows whose reply this is.
    /// </summary>
    public partial class frmSyraLinEmailer : DotNetMagicForm
    {
        private SyraLin.syralin.accountservices.Index _AccountServices = new SyraLin.syralin.accountservices.Index();

        public frmSyraLinEmailer(string to, string from, string subject, string body)
        {
            InitializeComponent();
            txtTo.Text = to;
            txtFrom.Text = from;
            txtSubject.Text = subject;
            txtBody.Text = body;
            _AccountServices.SendEmailCompleted += new SyraLin.syralin.accountservices.SendEmailCompletedEventHandler(_AccountServices_SendEmailCompleted);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtTo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the address to send to.", "Send E-mail");
                return;
            }
            // Disabled until the service answers, so one click sends one mail.
            btnSend.Enabled = false;
            _AccountServices.SendEmailAsync(txtTo.Text.Trim(), txtBody.Text, txtSubject.Text, false);
        }

        private void _AccountServices_SendEmailCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                btnSend.Enabled = true;
                MessageBox.Show("The e-mail could not be sent: " + e.Error.Message, "Send E-mail");
                return;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSyraLinEmailer_FormClosed(object sender, FormClosedEventArgs e)
        {
            _AccountServices.SendEmailCompleted -= new SyraLin.syralin.accountservices.SendEmailCompletedEventHandler(_AccountServices_SendEmailCompleted);
            _AccountServices.Dispose();
        }
    }
}
