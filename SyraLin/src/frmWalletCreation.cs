using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;

namespace SyraLin
{
    /// <summary>
    /// Sets up the account's Feature On Demand wallet: the card and billing details go to the server,
    /// which verifies them and answers with the wallet's VerifyStatus. Only a verified wallet starts
    /// the Wallet feature's subscription; any other answer is shown and nothing is subscribed.
    /// Opened by the main window at login (no owner: closing it gives the console back) or from the
    /// feature window (owned by it).
    /// </summary>
    public class frmWalletCreation : Office2007Form
    {
        private readonly frmMainhWnd _MainForm;
        private readonly oFeatureOnDemand _FOD;
        private readonly oWallet _Wallet;
        private readonly Dictionary<string, TextBox> _Fields = new Dictionary<string, TextBox>();
        private readonly Label lblStatus = new Label { Location = new Point(12, 384), Size = new Size(456, 34), ForeColor = Color.Red };
        private readonly Button btnCreateWallet = new Button { Text = "Create Wallet", Location = new Point(292, 424), Width = 95 };
        private readonly Button btnLater = new Button { Text = "Later", Location = new Point(393, 424) };
        /// <summary>True from sending the wallet until the server's verification answer is handled.</summary>
        private bool _WaitingForVerification;

        private static readonly string[,] FieldTags = {
            { "CCNameOnCard", "Name on card" }, { "CCType", "Card type" }, { "CCNumber", "Card number" },
            { "CCExp", "Expires (MM/YY)" }, { "Billing_Firstname", "First name" }, { "Billing_Lastname", "Last name" },
            { "Billing_Address1", "Address" }, { "Billing_Address2", "Address (line 2)" }, { "Billing_City", "City" },
            { "Billing_StateProv", "State / province" }, { "Billing_Zip", "Zip / postal code" },
            { "Billing_Country", "Country" }, { "FODPassword", "Wallet password" } };

        public frmWalletCreation(frmMainhWnd mainForm, oFeatureOnDemand fod, oWallet wallet)
        {
            _MainForm = mainForm;
            _FOD = fod;
            _Wallet = wallet;
            Text = "Feature On Demand Wallet";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 460);
            Controls.Add(new Label
            {
                Location = new Point(12, 8), Size = new Size(456, 40),
                Text = "Features On Demand are billed to your wallet. Enter the card and billing details; they are verified before any feature can be bought."
            });
            for (int i = 0; i < FieldTags.GetLength(0); i++)
            {
                string tag = FieldTags[i, 0];
                TextBox box = new TextBox { Location = new Point(160, 52 + i * 25), Width = 308, UseSystemPasswordChar = tag == "FODPassword" };
                if (wallet != null && tag != "CCNumber" && tag != "FODPassword") box.Text = wallet.GetTag(tag);
                _Fields[tag] = box;
                Controls.Add(new Label { Text = FieldTags[i, 1] + ":", Location = new Point(12, 55 + i * 25), AutoSize = true });
                Controls.Add(box);
            }
            Controls.AddRange(new Control[] { lblStatus, btnCreateWallet, btnLater });
            btnCreateWallet.Click += btnCreateWallet_Click;
            btnLater.Click += delegate { Close(); };
            _MainForm.CS_AGSXMPP_Client.WalletDataUpdate += Client_WalletDataUpdate;
            FormClosed += frmWalletCreation_FormClosed;
        }

        private void btnCreateWallet_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, TextBox> f in _Fields)
            {
                if (f.Key != "Billing_Address2" && f.Value.Text.Trim().Length == 0)
                {
                    lblStatus.Text = "Please fill in every field (the second address line may stay empty).";
                    f.Value.Focus();
                    return;
                }
            }
            oWallet w = new oWallet();
            foreach (KeyValuePair<string, TextBox> f in _Fields) w.SetTag(f.Key, f.Value.Text.Trim());
            w.PrimaryWebsiteID = _Wallet != null ? _Wallet.PrimaryWebsiteID : 0;
            w.OwnerEmail = _Wallet != null && !string.IsNullOrEmpty(_Wallet.OwnerEmail) ? _Wallet.OwnerEmail : _MainForm.MyAuthItem.Email;
            w.FODWalletSetup = false;
            w.UpdateType = _Wallet != null && _Wallet.FODWalletSetup ? ObjectUpdateType.Update : ObjectUpdateType.Add;
            _WaitingForVerification = true;
            btnCreateWallet.Enabled = false;
            lblStatus.ForeColor = Color.Black;
            lblStatus.Text = "Verifying the wallet...";
            _MainForm.CS_AGSXMPP_Client.WalletUpdate(w);
        }

        private void Client_WalletDataUpdate(oWallet wallet)
        {
            Start_FeatureSubscriptions(wallet.VerifyStatus);
        }

        /// <summary>
        /// Handles the server's verification answer once per submission (the main window also
        /// forwards some answers). A verified wallet (Success, and the server's wallet marked set up)
        /// starts the Wallet feature's subscription and closes the form; any other answer leaves the
        /// form open and says that nothing was subscribed.
        /// </summary>
        public void Start_FeatureSubscriptions(WalletVerifyStatus status)
        {
            if (InvokeRequired) { BeginInvoke(new Action<WalletVerifyStatus>(Start_FeatureSubscriptions), status); return; }
            if (IsDisposed || !_WaitingForVerification) return;
            _WaitingForVerification = false;
            btnCreateWallet.Enabled = true;
            oWallet current = _MainForm.CS_AGSXMPP_Client.Wallet;
            if (status == WalletVerifyStatus.Success && current != null && current.FODWalletSetup)
            {
                if (_FOD != null && _FOD.ID > 0)
                {
                    _FOD.UpdateType = ObjectUpdateType.Update;
                    _FOD.FODUpdateStatus = FeatureOnDemandUpdateType.Start_Subscription;
                    _MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                }
                MessageBox.Show(this, "Your wallet has been verified. Features On Demand can now be bought.", "Wallet Created");
                Close();
                return;
            }
            lblStatus.ForeColor = Color.Red;
            lblStatus.Text = "The wallet could not be verified (" + status + "). No feature was subscribed; please check the details and try again.";
        }

        private void frmWalletCreation_FormClosed(object sender, FormClosedEventArgs e)
        {
            _MainForm.CS_AGSXMPP_Client.WalletDataUpdate -= Client_WalletDataUpdate;
            if (Owner == null) _MainForm.WalletCreationCompleted();
        }
    }
}
