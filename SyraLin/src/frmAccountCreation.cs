/*
 * A sign-up wizard that walks a user from a welcome page through a customer-type choice, a licence
 * page and an account-details page, then sends an account-create request to the account server and
 * shows the outcome. Each constructor runs InitializeComponent, then HandlePrivateLabeling to swap
 * the brand names in the designer text, then PrepareProtocolHooks, which builds the server client,
 * wires its events and connects. Load fills the reseller ID from the affiliate setting and then
 * from an optional file, and creates the web-service proxy used for the welcome e-mail.
 * Next-button handling validates each page and finally sends the request. The create-response
 * handler, marshalled onto the UI thread, either resets the buttons for correction or shows the
 * snippet, saves the credentials and sends the e-mail. Closing logs off the client and hands
 * control back to the calling form.
 */
namespace SyraLin
{
  using System;
  using System.Windows.Forms;
  using System.Runtime.InteropServices;
  using System.Xml;
  using System.Data;
  using System.IO;
  using agsXMPP.protocol;
  using agsXMPP.protocol.client;
  using agsXMPP.protocol.extensions;
  using agsXMPP.protocol.iq;
  using agsXMPP.protocol.iq.jingleinitiation;
  using agsXMPP.protocol.iq.privacy;
  using agsXMPP.protocol.iq.agent;
  using agsXMPP.protocol.iq.roster;
  using agsXMPP.protocol.iq.stats;
  using agsXMPP.protocol.iq.disco;
  using CSAPIOBJRef.APIObjects;
  using DevComponents.DotNetBar;

  using SyraLin.syralin.accountservices;
  using CSAPIOBJRef;

  /// <summary>
  /// Primary operator interface for account creation
  /// </summary>
  public partial class frmAccountCreation : Office2007Form
  {
    //Virtual key code of the CapsLock key
    //http://msdn.microsoft.com/en-us/library/ms646268(VS.85).aspx
    internal const byte VK_CAPITAL = 0x14;

    //Imports user32.dll
    //http://msdn.microsoft.com/en-us/library/ms646301(VS.85).aspx
    [DllImport("user32.dll", EntryPoint = "GetKeyState", ExactSpelling = true)]
    internal static extern ushort GetKeyState(uint nVirtKey);

    private bool SkipClosing = false;

    private bool   _CalledFromMainFormLoginPanel = false;
    /// <summary>
    /// Only the three-argument constructor sets this. When it is null, PrepareProtocolHooks leaves
    /// the login alone and both close handlers skip their main-form steps.
    /// </summary>
    private frmMainhWnd  objMainhCaller = null;

    /// <summary>
    /// Web-service proxy created in Load. It sends the welcome e-mail and serves the
    /// CreateAccountAsync paths, whose completion handler fills the two ids below.
    /// </summary>
    private Index _AccountServices;
    /// <summary>
    /// Filled by _AccountServices_CreateAccountCompleted from the UD: and WEBID: fields of the
    /// web-service result string.
    /// </summary>
    private int _WebsiteID;
    private int _UserID;
    private int _CurrentStep = 1;
    private bool _enableAllFODAsTrials = true;

    // Interface to the account server.
    private SyraLin.ClientAPI.ClientP _Client;

    private bool _normalDomainMode = true;
    private string strSiteHTML = "";
    private bool DomainAccountMode = true;

    /// <summary>
    /// InitializeComponent has to run first, because HandlePrivateLabeling rewrites designer-set
    /// text and PrepareProtocolHooks reads wizard1.SelectedPage, which exists only after the pages
    /// are added.
    /// </summary>
    public frmAccountCreation(bool hideLink)
    {
      InitializeComponent();
      HandlePrivateLabeling();
      this._CalledFromMainFormLoginPanel = true;
      this.PrepareProtocolHooks();
    }

    /// <summary>
    /// Same start-up order as the other constructors, but with no calling form, so closing does
    /// nothing to a login panel.
    /// </summary>
    public frmAccountCreation()
    {
      InitializeComponent();
      HandlePrivateLabeling();
      this.PrepareProtocolHooks();
    }

    /// <summary>
    /// Load the from, call account server settings.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmAccountCreation_Load(object sender, EventArgs e)
    {
      this.Focus();
      SysRegistry.SetReg("firstload", "false");

      // The affiliate setting is applied before the file. When affiliate.dat holds a usable id, it
      // overwrites the reseller text set here.
      this.HandleSyraLinAffiliates();

      this.LoadAffiliateInfo();

      try
      {
        // If building the proxy throws, the user sees a message and the form closes before any
        // page is used.
        this._AccountServices = new Index();
        this._AccountServices.SendEmailCompleted += 
          new SyraLin.syralin.accountservices.SendEmailCompletedEventHandler(this._AccountServices_SendEmailCompleted);
      }
      catch
      {
        MessageBox.Show("There was an error connecting to the account server!" + "\r\n" + "Please try again later.");
        this.Close();
      }
    }

    /// <summary>
    /// Runs only for a form opened from the main window. It logs the client off and drops it before
    /// re-enabling the caller's login, which PrepareProtocolHooks turned off. FormClosed then
    /// repeats the two caller calls and also clears the caller's reference to this form.
    /// </summary>
    private void frmAccountCreation_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        if (this.objMainhCaller != null)
        {
          if (_Client != null)
          {
            this._Client.LogOff();
            this._Client.AccountServerDown -= null;   //RemoveHandler
            this._Client.LoggedIn -= null;            //RemoveHandler
            this._Client.AccountCreateResponse -= null;  //RemoveHandler
          }
          this._Client = null;

          // 1st
          this.objMainhCaller.EnableLogin(true);

          // 2nd
          this.objMainhCaller.DisposeAcctCreate();
        }
      }
      catch(Exception ex)
    {
      // Exceptions during teardown are caught and dropped, so they cannot stop the form from
      // closing.
      ex.ToString();
    }
    }

    /// <summary>
    /// Runs after FormClosing. Its extra step clears objAccountCreate on the caller, so the main
    /// form stops holding this closed instance.
    /// </summary>
    private void frmAccountCreation_FormClosed(object sender, FormClosedEventArgs e)
    {
      try
      {
        if (this.objMainhCaller != null)
        {
          // 1st
          this.objMainhCaller.EnableLogin(true);

          // 2nd
          this.objMainhCaller.DisposeAcctCreate();

          // 3rd
          this.objMainhCaller.objAccountCreate = null;
        }
      }
      catch(Exception ex)
    {
      ex.ToString();
    }
    }




    private void LoadAffiliateInfo()
    {
      try
      {
        string cMyDocs = Path.Combine(Application.StartupPath, "affiliate.dat");
        // affiliate.dat beside the executable is optional. Without it the reseller field keeps
        // whatever HandleSyraLinAffiliates set.
        if (File.Exists(cMyDocs))
        {
          string sXML = this.GetXMLData();

          // GetXMLData returns an empty string when the file cannot be read, and then no field is
          // changed.
          if (sXML != "")
          {
            XmlDocument doc = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities named in the
            // file content.
            doc.XmlResolver = null;
            doc.LoadXml(sXML);
            // Selects affiliate elements at any depth under the synthetic root. The first one with
            // a non-empty id wins. For example, a file holding <affiliate id="A1"/> shows A1 in a
            // visible, disabled reseller box.
            XmlNodeList nodes = doc.SelectNodes("//affiliate");

            foreach (XmlNode node in nodes)
            {
              // An affiliate element with no id attribute makes Attributes["id"] return null, so
              // the Value call throws and the catch below runs.
              if ((node != null) && (node.Attributes["id"].Value.ToString() != string.Empty))
              {
                this.txtResellerID.Visible = true;
                this.txtResellerID.Enabled = false;
                this.txtResellerID.Text = node.Attributes["id"].Value.ToString();
                break;
              }
            }

            doc = null;
          }
        }
      }
      catch (Exception exc)
      {
        // Any failure hides and clears the reseller field, including a value
        // HandleSyraLinAffiliates set a moment earlier.
        this.txtResellerID.Visible = false;
        this.txtResellerID.Text = "";
    exc.ToString();
      }
    }

    /// <summary>
    /// Wraps the raw file text in a single &lt;xml&gt; root, because an XML document must have
    /// exactly one root, while the file may list several affiliate elements side by side. On a read
    /// error the result is an empty string.
    /// </summary>
    private string GetXMLData()
    {
      string strRet = "";
      TextReader reader = null;

      try
      {
        strRet = "<xml>\r\n";
        reader = new StreamReader(Path.Combine(Application.StartupPath, "affiliate.dat"));
        strRet += reader.ReadToEnd();
        strRet += "</xml>\r\n";
      }
      catch (Exception exc)
      {
        strRet = "";
      }

      reader.Close();
      reader = null;

      return strRet;
    }

    /// <summary>
    /// Validates the page being left. Page indexes follow the AddRange order in
    /// InitializeComponent: 0 welcome, 1 customer type, 2 licence, 3 account details, 4 confirm, 5
    /// complete. Setting e.Cancel keeps the wizard on the current page.
    /// </summary>
    private void wizard1_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
    {
      try
      {
        String strDomain  = "";

        switch (this.wizard1.SelectedPageIndex)
        {
          case 1:
            // Choosing the existing-customer option ends the wizard at this point instead of
            // advancing to the licence page.
            if (this.rdoExistingCustomer.Checked)
            {
              this.Close();
            }
            break;
          case 2:
            if (!chkEULA.Checked)
            {
              MessageBox.Show("You must agree the the End User Licence Agreement to create your account." + "\r\n" + "Please try again.");
              e.Cancel = true;
            }
            break;
          case 3:
            if (txtDomain.Text.Trim().Length  > 0)
            {
              strDomain = txtDomain.Text.ToLower();
              strDomain = strDomain.Replace("http://", "");
              strDomain = strDomain.Replace("https://", "");
              strDomain = strDomain.Replace("://", "");
              strDomain = strDomain.Replace("//", "");
              strDomain = strDomain.Replace(":", "");
              strDomain = strDomain.Replace("www.", "");

              if (strDomain.Trim().Length  == 0)
              {
                this.txtDomain.Focus();
                e.Cancel = true;
                MessageBox.Show("The domain name you provided is not a proper domain name." + "\r\n" + "Please try again.");
                return;
              }

                // A slash left after stripping the scheme means a path was typed. For example,
                // "example.com/page" is refused.
                if (strDomain.Trim().ToLower().IndexOf("/") > -1)
                {
                    this.txtDomain.Focus();
                    e.Cancel = true;
                    MessageBox.Show("The domain name you provided is not a proper domain name." +
                        "\r\n" + "Your DOMAIN NAME CAN NOT BE A URL. Just www.yourdomain.com and the like.\r\nPlease try again.");
                    return;
                }

              // The reserved brand string is refused in the domain, the e-mail and the display
              // name. The domain is already lower-case at this point, and the other two are
              // lowered before matching.
              if (strDomain.IndexOf("syralin") > -1)
              {
                this.txtDomain.Focus();
                e.Cancel = true;
                MessageBox.Show("You are not be able to make an account with a \"@syralin.com\" email address or have \"SyraLin\" in their Display Name. This is an effort to prevent Phishing and fraud.", "Invalid Name Detected");
                return;
              }

              // The last format check on the stripped domain is done by Globals.IsUrl.
              if (!Globals.IsUrl(strDomain))
              {
                this.txtDomain.Focus();
                e.Cancel = true;
                MessageBox.Show("The domain name you provided is not a proper domain name." + "\r\n" + "Please try again.");
                return;
              }
            }
            else
            {
              this.txtDomain.Focus();
              e.Cancel = true;
              MessageBox.Show("The domain name you provided is not a proper domain name." + "\r\n" + "Please try again.");
              return;
            }

            if (txtEmail.Text.Trim().Length  > 0)
            {
              if (txtEmail.Text.Trim() == txtConfirmEmail.Text.Trim())
              {
                if (!Globals.IsEmail(txtEmail.Text.Trim()))
                {
                  MessageBox.Show("The E-mail provided is an INVALID E-mail address." + "\r\n" + "Please try again.", "INVALID E-mail address.");
                  txtEmail.Focus();
                  e.Cancel = true;
                  return;
                }

                if (txtEmail.Text.Trim().ToLower().IndexOf("syralin") > -1)
                {
                  this.txtEmail.Focus();
                  e.Cancel = true;
                  MessageBox.Show("You are not be able to make an account with a \"@syralin.com\" email address or have \"SyraLin\" in their Display Name. This is an effort to prevent Phishing and fraud.", "Invalid Name Detected");
                }
              }
              else
              {
                MessageBox.Show("Your E-mail address and confirm E-mail address do not match." + "\r\n" + "Please try again.", "E-mail and Confirm E-mail Mismatch");
                txtEmail.Focus();
                e.Cancel = true;
                return;
              }
            }
            else
            {
              MessageBox.Show("You must provide an E-mail address! This will be the E-mail address used to login to the system.", "INVALID E-mail address.");
              txtEmail.Focus();
              e.Cancel = true;
              return;
            }

            // A password made only of whitespace fails here because of Trim. The confirmation
            // below is compared untrimmed and exactly, and both boxes cap input at 16 characters.
            if (txtPassword.Text.Trim() == "")
            {
              MessageBox.Show("Please provide a password.", "Missing information!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              txtPassword.Focus();
              e.Cancel = true;
              return;
            }

            if (txtConfirmPassword.Text.Trim() == "" || txtConfirmPassword.Text != txtPassword.Text)
            {
              MessageBox.Show("The confirm password must match the password.", "Missing information!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              txtConfirmPassword.Focus();
              e.Cancel = true;
              return;
            }

            // The checks run in screen order, and each one returns on failure, so only the first
            // missing field is reported and focused.
            if (txtSecurityQuestion.Text.Trim() == "")
            {
              MessageBox.Show("Please provide a security question.", "Missing information!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              txtSecurityQuestion.Focus();
              e.Cancel = true;
              return;
            }

            if (txtSecurityAnswer.Text.Trim() == "")
            {
              MessageBox.Show("Please provide a security question answer.", "Missing information!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              txtSecurityAnswer.Focus();
              e.Cancel = true;
              return;
            }

            if (txtUsername.Text.Trim() == "")
            {
              MessageBox.Show("Please provide a display name.", "Missing information!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              txtUsername.Focus();
              e.Cancel = true;
              return;
            }

            // The phone number is checked only when the display name is free of the reserved
            // string, because this is an else-if chain.
            if (txtUsername.Text.Trim().ToLower().IndexOf("syralin") > -1)
            {
              this.txtUsername.Focus();
              e.Cancel = true;
              MessageBox.Show("You are not be able to make an account with a \"@syralin.com\" email address or have \"SyraLin\" in their Display Name. This is an effort to prevent Phishing and fraud.", "Invalid Name Detected");
            }
            else if (txtPhoneNumber.Text.Trim() == "")
            {
              MessageBox.Show("Please provide a phone number.", "Missing information!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              txtPhoneNumber.Focus();
              e.Cancel = true;
              return;
            }

            break;
        }

        // Runs after the index checks, which return early on most failures. It keys on the page
        // name, so renaming a page in the designer would silently skip these steps.
        if (this.wizard1.SelectedPage != null)
        {
            switch (this.wizard1.SelectedPage.Name)
            {
              // Leaving the details page builds both summaries from the current field values. It
              // raises the creating panel, so the completion page shows progress until a
              // successful response raises panelAccountCreated over it in the same space.
              case "wizPageAccountInformation":
                this.lblConfirmationText.Text = this.CreateConfirmationText();
                this.lblAccountCtreating.Text = this.CreatetingAccountText();
                panelAccountCreating.BringToFront();
                break;

              case "wizardPageConfirmAccount":

                // The default button is No, so pressing Enter does not create an account. A
                // refusal cancels the move to the completion page.
                DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you would like to create this account?", "Create Account?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes == res)
                {
                  // The request is only sent from here. The outcome arrives later through
                  // _Client_AccountCreateResponse, after the wizard has moved on to the completion
                  // page.
                  this.agsXMPPCreate30DayTrialAccount();
                }
                else
                {
                  e.Cancel = true;
                }

                break;
            }
        }
      }
      catch(Exception ex)
    {
      ex.ToString();
    }
    }

    private void wizard1_BackButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
    {

    }

    private void wizard1_CancelButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (MessageBox.Show("Are you sure you want to cancel creating an account?","Cancel account creation?", MessageBoxButtons.YesNo) == DialogResult.Yes)
      this.Close();
    }

    /// <summary>
    /// Closing here fires FormClosing and FormClosed, which perform the teardown.
    /// </summary>
    private void wizard1_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Creates the account through the web-service proxy instead of the server client. The buttons
    /// are pinned while the call is queued and return to Auto if queuing throws. The result is
    /// delivered through the CreateAccountCompleted event handled further down.
    /// </summary>
    private void Create30DayTrialAccount()
    {
      this.wizardPageConfirmAccount.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      this.wizardPageConfirmAccount.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      this.wizardPageConfirmAccount.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;

      string strDomain = txtDomain.Text.ToLower();
      strDomain = strDomain.Replace("http://", "");
      strDomain = strDomain.Replace("https://", "");
      strDomain = strDomain.Replace("://", "");
      strDomain = strDomain.Replace("//", "");
      strDomain = strDomain.Replace(":", "");
      strDomain = strDomain.Replace("www.", "");
      try
      {
        // The password passes through Encrypt.encrypt before it is sent. The final argument true
        // is the only difference from CreateAccount, which passes false.
        this._AccountServices.CreateAccountAsync(txtUsername.Text, Encrypt.encrypt(txtPassword.Text), txtEmail.Text, strDomain ,txtSecurityQuestion.Text, txtSecurityAnswer.Text,0,txtResellerID.Text,txtPhoneNumber.Text,true);
      }
      catch
      {
        this.wizardPageConfirmAccount.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizardPageConfirmAccount.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizardPageConfirmAccount.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        MessageBox.Show("There was an error connecting to the account server." + "\r\n" + "Please try again later." + "\r\n" + "\r\n" + "Note: Ensure you have port 80:TCP open.");
      }
    }

    /// <summary>
    /// Same normalisation and call as Create30DayTrialAccount, with the last CreateAccountAsync
    /// argument set to false.
    /// </summary>
    private void CreateAccount()
    {
      this.wizardPageConfirmAccount.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      this.wizardPageConfirmAccount.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      this.wizardPageConfirmAccount.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;

      string strDomain = txtDomain.Text.ToLower();
      strDomain = strDomain.Replace("http://", "");
      strDomain = strDomain.Replace("https://", "");
      strDomain = strDomain.Replace("://", "");
      strDomain = strDomain.Replace("//", "");
      strDomain = strDomain.Replace(":", "");
      strDomain = strDomain.Replace("www.", "");
      try
      {
        this._AccountServices.CreateAccountAsync(txtUsername.Text, Encrypt.encrypt(txtPassword.Text), txtEmail.Text, strDomain, txtSecurityQuestion.Text, txtSecurityAnswer.Text, 0, txtResellerID.Text, txtPhoneNumber.Text,false);
      }
      catch
      {
        this.wizardPageConfirmAccount.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizardPageConfirmAccount.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizardPageConfirmAccount.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        MessageBox.Show("There was an error connecting to the account server." + "\r\n" + "Please try again later." + "\r\n" + "\r\n" + "Note: Ensure you have port 80:TCP open.");
      }
    }



    /// <summary>
    /// Specialized. From main form
    /// </summary>
    /// <param name="hideLink"></param>
    /// <param name="Mainh"></param>
    /// <remarks></remarks>
    public frmAccountCreation(bool hideLink, frmMainhWnd Mainh)
    {
      // The caller is stored before PrepareProtocolHooks runs, because that method checks it to
      // disable the main form's login.
      this.objMainhCaller = Mainh;
      this.InitializeComponent();
      //handle private labeling after the init
      HandlePrivateLabeling();
      this._CalledFromMainFormLoginPanel = true;
      this.PrepareProtocolHooks();
    }




    private void PrepareProtocolHooks()
    {
      // Right after InitializeComponent the selected page is the welcome page. Its buttons are
      // pinned at True until _Client_LoggedIn returns them to Auto.
      this.wizard1.SelectedPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      this.wizard1.SelectedPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      this.wizard1.SelectedPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;

      if (this.objMainhCaller != null)
      {
        // The main form's login stays disabled while this wizard is open. Both close handlers turn
        // it back on.
        this.objMainhCaller.EnableLogin(false);
      }

      this._Client = new ClientAPI.ClientP(Settings.mAccountServer_Host, Settings.mAccountServer_PORT, Settings.mWebChatServer_Host, Settings.mWebChatServer_PORT, Settings.mWebVisitorServer_Host, Settings.mWebVisitorServer_PORT, Settings.mIamFirewalled);
      // Handlers are attached before ConnectOnly, so a server-down or logged-in event raised
      // during the connect attempt is not missed.
      this._Client.AccountServerDown += new ClientAPI.ClientP.dgAccountServerDown(this._Client_ServerDown);
      this._Client.LoggedIn += new ClientAPI.ClientP.dgLoggedIn(this._Client_LoggedIn);
      this._Client.AccountCreateResponse += new ClientAPI.ClientP.dgAccountCreateResponse(this._Client_AccountCreateResponse);
      this._Client.ConnectOnly(true);
    }

    private void agsXMPPCreate30DayTrialAccount()
    {
      try
      {
        this.wizard1.SelectedPage.BackButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.True;
        this.wizard1.SelectedPage.NextButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.True;
        this.wizard1.SelectedPage.CancelButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.True;
        // These settings apply to the completion page ahead of time, because the wizard moves
        // there once this Next click is accepted.
        this.wizPageComplete.CancelButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.True;
        this.wizPageComplete.NextButtonVisible  = DevComponents.DotNetBar.eWizardButtonState.True;

        this.lblCreationStatus.Text = "Please wait while the account is being created.";

        // Strip the scheme and the www. prefix from the domain.
        string strDomain = txtDomain.Text.ToLower();
        strDomain = strDomain.Replace("http://", "");
        strDomain = strDomain.Replace("https://", "");
        strDomain = strDomain.Replace("://", "");
        strDomain = strDomain.Replace("//", "");
        strDomain = strDomain.Replace(":", "");
        strDomain = strDomain.Replace("www.", "");

        // Create our object for sending to the server
        CSAPIOBJRef.APIObjects.oAccountCreate obj = new CSAPIOBJRef.APIObjects.oAccountCreate();
          obj.AccountMode = 0;
          // Only spaces are trimmed from the e-mail, and the display name is sent as typed. The
          // domain goes through the same stripping as the validation step.
          obj.Email = this.txtEmail.Text.Trim(' ');
          obj.Password = SyraLin.Encrypt.encrypt(txtPassword.Text);
          obj.Username = this.txtUsername.Text;
          obj.Domain = strDomain;
          obj.EnableTrialFOD = true;
          obj.PhoneNumber = this.txtPhoneNumber.Text;
          obj.ResellerID = this.txtResellerID.Text;
          obj.SecurityAnswer = this.txtSecurityAnswer.Text;
          obj.SecurityQuestion = this.txtSecurityQuestion.Text;
          // The outgoing object is marked Request. The response handler treats a reply still
          // marked Request as a failure and ServerResponse as success.
          obj.UpdateStatus = CSAPIOBJRef.ObjectUpdateType.Request;
          obj.UpdateType = CSAPIOBJRef.ObjectUpdateType.AccountCreate;
          // Send our object to the Account Server!
        this._Client.SendMessage(obj);
        obj = null;
      }
      catch
      {
        // If building or sending the object throws, the buttons return to Auto and the user is
        // told to retry. No page change is undone.
        this.wizard1.SelectedPage.BackButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizard1.SelectedPage.NextButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizard1.SelectedPage.CancelButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.Auto;
        MessageBox.Show("There was an error connecting to the account server." + "\r\n" + "Please try again later.");
      }
    }

    void _Client_AccountCreateResponse(CSAPIOBJRef.APIObjects.oAccountCreateResult oAccountCreateResult)
    {
      // Client events can arrive off the UI thread. Invoke re-enters this same method on the
      // form's thread with the same argument before any control is touched.
      if (this.InvokeRequired)
      {
        ClientAPI.ClientP.dgAccountCreateResponse objDelegateLogRes = new ClientAPI.ClientP.dgAccountCreateResponse(_Client_AccountCreateResponse);
        this.Invoke(objDelegateLogRes, new object[] { oAccountCreateResult });
      }
      else
      {
        // Only the Request and ServerResponse statuses are handled. Any other status leaves the
        // page unchanged.
        switch (oAccountCreateResult.UpdateStatus)
        {
          case CSAPIOBJRef.ObjectUpdateType.Request:
            //show error on button
            this.wizard1.SelectedPage.PageTitle = "There was an error creating the account";
            this.wizard1.SelectedPage.PageDescription = "Please, review the account information";
            this.wizard1.SelectedPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.lblCreationStatus.Text = "Please use the back button to correct account information.";
            // Every page is returned to Auto so the Back button can lead the user to the details
            // page to correct it.
            foreach (DevComponents.DotNetBar.WizardPage page in this.wizard1.WizardPages)
            {
              page.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
              page.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
              page.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            }
            this.wizPageComplete.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            if (String.IsNullOrEmpty(oAccountCreateResult.ResultMessage))
              MessageBox.Show("There was an error creating the account." + "\r\n");
            else
              MessageBox.Show("There was an error creating the account." + "\r\n" + oAccountCreateResult.ResultMessage + "\r\n" + "\r\nPlease try again.");
            break;
          case ObjectUpdateType.ServerResponse:
            this.wizard1.SelectedPage.PageTitle = "Your account has been successfully created!";
            this.wizard1.SelectedPage.PageDescription = "Review your account information && html snippet below!";

            this.wizard1.SelectedPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            this.wizard1.SelectedPage.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizard1.SelectedPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizard1.SelectedPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.panelAccountCreated.BringToFront();
            // Account was created, just call the Show account creation routine, and SendEmail
            this.ShowAccountCreatedInformation(oAccountCreateResult.WebsiteID, oAccountCreateResult.UserID);
            this.SendWelcomeEmail();
            break;
        }
      }
    }

    void _Client_LoggedIn(CSAPIOBJRef.APIObjects.oAuth AuthInfo)
    {
      if (this.InvokeRequired)
      {
        ClientAPI.ClientP.dgLoggedIn objDelegateLogRes = new ClientAPI.ClientP.dgLoggedIn(_Client_LoggedIn);
        this.Invoke(objDelegateLogRes, new object[] { AuthInfo });
      }
      else
      {
        // Succesfully logged in, so the server is up.
        this.wizard1.SelectedPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizard1.SelectedPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        this.wizard1.SelectedPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
      }
    }

    void _Client_ServerDown()
    {
      if (this.InvokeRequired)
      {
        ClientAPI.ClientP.dgAccountServerDown objDelegateLogRes = new ClientAPI.ClientP.dgAccountServerDown(_Client_ServerDown);
        // The delegate takes no arguments, so Invoke is called without an argument array.
        this.Invoke(objDelegateLogRes);
      }
      else
      {
        // The account server was UNREACHABLE! The client will NEVER LOG IN
        this.wizard1.SelectedPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
        this.wizard1.SelectedPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
        this.wizard1.SelectedPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
        MessageBox.Show("There was an error connecting to the account server." + "\r\n" + "Please try again later.");
      }
    }

    #region Account Service Completion Events

    /// <summary>
    /// Matches the event handler's signature, so Invoke can call the handler again on the UI
    /// thread.
    /// </summary>
    private delegate void dgAccountServices_CreateAccountCompleted(object sender, SyraLin.syralin.accountservices.CreateAccountCompletedEventArgs e);
    private void _AccountServices_CreateAccountCompleted(object sender, SyraLin.syralin.accountservices.CreateAccountCompletedEventArgs e)
    {
      if (this.InvokeRequired)
      {
        dgAccountServices_CreateAccountCompleted objDelegateCreateAccountCompleted = new dgAccountServices_CreateAccountCompleted(_AccountServices_CreateAccountCompleted);
        this.Invoke(objDelegateCreateAccountCompleted, new object[] { sender, e });
      }
      else
      {
        String strResult = e.Result;
        // Expects a comma-separated result. For example, "true,UD:12,WEBID:34" gives _UserID 12
        // and _WebsiteID 34. A result such as "false,Domain taken" shows "Domain taken" and
        // returns the confirm page's buttons to Auto.
        if (strResult.Split(Convert.ToChar(","))[0] == "true")
        {
          this._WebsiteID = Convert.ToInt32(strResult.Split(Convert.ToChar(","))[2].Replace("WEBID:", ""));
          this._UserID = Convert.ToInt32(strResult.Split(Convert.ToChar(","))[1].Replace("UD:", ""));

          this.SendWelcomeEmail();
          this.ShowAccountCreatedInformation(this._WebsiteID, this._UserID);
        }
        else
        {
          this.wizardPageConfirmAccount.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
          this.wizardPageConfirmAccount.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
          this.wizardPageConfirmAccount.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
          MessageBox.Show(strResult.Split(Convert.ToChar(","))[1], "Error creating account!");
        }
      }
    }

    private delegate void dgAccountServices_AddWalletCompleted(object sender, SyraLin.syralin.accountservices.AddWalletCompletedEventArgs e);
    private void _AccountServices_AddWalletCompleted(object sender, SyraLin.syralin.accountservices.AddWalletCompletedEventArgs e)
    {
      if (this.InvokeRequired)
      {
        dgAccountServices_AddWalletCompleted objDelegateAddWalletCompleted = new dgAccountServices_AddWalletCompleted(_AccountServices_AddWalletCompleted);
        this.Invoke(objDelegateAddWalletCompleted, new object[] { sender, e });
      }
      else
      {
        Boolean blnResult = e.Result;
      }
    }

    private delegate void dgAccountServices_AddFeatureOnDemandTrialCompleted(object sender, SyraLin.syralin.accountservices.AddFeatureOnDemandTrialCompletedEventArgs e);
    private void _AccountServices_AddFeatureOnDemandTrialCompleted(object sender, SyraLin.syralin.accountservices.AddFeatureOnDemandTrialCompletedEventArgs e)
    {
      if (this.InvokeRequired)
      {
        dgAccountServices_AddFeatureOnDemandTrialCompleted objDelegateAddFeatureOnDemandTrialCompleted = new dgAccountServices_AddFeatureOnDemandTrialCompleted(_AccountServices_AddFeatureOnDemandTrialCompleted);
        this.Invoke(objDelegateAddFeatureOnDemandTrialCompleted, new object[] { sender, e });
      }
      else
      {
        Boolean blnResult = e.Result;
      }
    }

    private delegate void dgAccountServices_AddEssentialFeaturesCompleted(object sender, SyraLin.syralin.accountservices.AddEssentialFeaturesCompletedEventArgs e);
    private void _AccountServices_AddEssentialFeaturesCompleted(object sender, SyraLin.syralin.accountservices.AddEssentialFeaturesCompletedEventArgs e)
    {
      if (this.InvokeRequired)
      {
        dgAccountServices_AddEssentialFeaturesCompleted objDelegateAddEssentialFeaturesCompleted = new dgAccountServices_AddEssentialFeaturesCompleted(_AccountServices_AddEssentialFeaturesCompleted);
        this.Invoke(objDelegateAddEssentialFeaturesCompleted, new object[] { sender, e });
      }
      else
      {
        Boolean blnResult = e.Result;
      }
    }

    private delegate void dgAccountServices_AddFeatureOnDemandItemsCompleted(object sender, SyraLin.syralin.accountservices.AddFeatureOnDemandItemsCompletedEventArgs e);
    private void _AccountServices_AddFeatureOnDemandItemsCompleted(object sender, SyraLin.syralin.accountservices.AddFeatureOnDemandItemsCompletedEventArgs e)
    {
      if (this.InvokeRequired)
      {
        dgAccountServices_AddFeatureOnDemandItemsCompleted objDelegateAddFeatureOnDemandItemsCompleted = new dgAccountServices_AddFeatureOnDemandItemsCompleted(_AccountServices_AddFeatureOnDemandItemsCompleted);
        this.Invoke(objDelegateAddFeatureOnDemandItemsCompleted, new object[] { sender, e });
      }
      else
      {
        Int32 intResult = e.Result;
      }
    }
    #endregion

    private void ShowAccountCreatedInformation(int _WebsiteID, int _UserID)
    {
      try
      {
        // A negative id loses its sign in the snippet. For example, -42 becomes "42" in the csuid
        // query value.
        string cWebSiteID = Convert.ToString(_WebsiteID);
        cWebSiteID = cWebSiteID.Replace("-", "");
        string welcomeText;
        welcomeText = "WELCOME TO " + clPrivateLabelSettings.ShortCompanyName + "!! Your account was successfully made!\r\n"
                    + "\r\nYour " + clPrivateLabelSettings.ShortCompanyName 
                    + " Username is: " + txtEmail.Text + "\r\n";

        welcomeText += "\r\n";

        welcomeText += "Please login to " + clPrivateLabelSettings.ShortCompanyName 
                    + " to retrieve the HTML code to paste on your website.\r\n";
        welcomeText += "\r\n\r\n" + "NOTICE: If you're currently connected, please DISCONNECT, then enter in your (new) account information and then RE-CONNECT.";


        // Extra carriage return ensures adequate room when pasting
        string cBackupJS = "\r\n\r\n<!--BEGINNING OF " + clPrivateLabelSettings.CompanyHTMLConnectURL + " CODE-->\r\n<script type='text/javascript'>"
          + "\r\n" + "var chat = 1;"
          + "\r\n" + "var chat_div_id = \"chat_div\";"
          + "\r\n" + "</script>"
          + "\r\n" + "<script type='text/javascript' src='https://adlink." + clPrivateLabelSettings.CompanyHTMLConnectURL + "/JSBuilder.aspx?csuid="
          + cWebSiteID + "' defer='defer'></script><div id=\"chat_div\"></div>"
          + "\r\n" + "<noscript></noscript>"
          + "\r\n" + "<!--END OF " + clPrivateLabelSettings.CompanyHTMLConnectURL + " CODE-->"
          + "\r\n";



        this.Text = clPrivateLabelSettings.ShortCompanyName + " Account Created!";

        string cHTML =  welcomeText + cBackupJS;
        this.textBox1.Text = cHTML;

        SysRegistry.SetReg("FirstLoad", "false");
        // The new credentials are saved in Settings before the page switch, so the next login uses
        // the new account.
        Settings.strSyraLinPassword = this.txtPassword.Text;
        Settings.strSyraLinUsername = this.txtEmail.Text;
        Settings.Save();
        // Assigning SelectedPage moves to the completion page from code, and the buttons there
        // stay enabled for Back, Cancel and Finish.
        wizard1.SelectedPage = this.wizPageComplete;
        this.wizPageComplete.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
        this.wizPageComplete.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
  // The main form's login panel gets the confirmed e-mail, which validation required to match the
  // e-mail after trimming, and the plain password. Any failure in this method is swallowed by the
  // empty catch.
  this.objMainhCaller.SetLoginPanelUsernamePass(this.txtConfirmEmail.Text, this.txtPassword.Text);
      }
      catch
      {

      }
    }

    private void SendWelcomeEmail()
    {
      try
      {
        string cBodyHTMLText = "<img src=\"http://www.syralin.example/images/emailV4-logo.jpg\" width=\"265\" height=\"72\" border=\"0\" align=\"Welcome to SyraLin\" /><br />"
            + "<table width=\"806\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">" + "<tr>" +
            "<td align=\"left\" valign=\"top\">" + "<div style=\"font-family:Arial, Helvetica, sans-serif; font-size:14px; line-height: 18px; width:585px; margin-left:8px; color: #002945;\">" +
            "<p>Welcome, SyraLin Customer!</p>" + "<p>Thank you for signing up to use our product. We are very excited to introduce our software to you. To get setup please <a href=\"http://www.syralin.example/HowItWorks.aspx\" target=\"_blank\">check out our quick-start guide here.</a></p>" +
      "<p>One of the key differences between SyraLin and our competitors is our \"A La Carte\" approach to features and pricing. Once you're setup with a wallet on file, our advanced \"Features On Demand\" can be turned on and off at the touch of a button! This method lets you only pay for the features you want to use. <a href=\"http://www.syralin.example/Pricing.aspx\" target=\"_blank\">Please click here to read more about our pricing plan</a> or you can click the \"Features On Demand\" button under the settings tab of SyraLin (see image).</p>" +
      "<p><img src=\"http://www.syralin.example/images/welcome/fod.gif\" width=\"299\" height=\"212\" /></p>" +
      "<p>We hope your experience with SyraLin is both pleasant and rewarding! Using Live Chat on your website is proven to increase your sales as well as customer confidence and loyalty.</p>" +
      "<p>Should you need any assistance, please feel free to get in touch with us through the \"Live Chat\" button at the top of our website, or by calling us at (555) 555-0100. Thank you for using SyraLin.<p>" +
      "Sincerely,<br />" + "<p><img src=\"http://www.syralin.example/images/signature.jpg\" /><br />" +
      "Sam  Sample<br />" + "President  / Founder<br />" + "SyraLin  Technologies Inc.</p>" + "</div>" + "</td>" + "<td align=\"left\" valign=\"top\" width=\"206\" style=\"font-family:Arial, Helvetica, sans-serif; font-size:12px; line-height: 18px;\">" +
      "<b><span style=\"font-family: Georgia, 'Times New Roman', Times, serif; font-size:14px;\">What's new in Version 4?</span></b><br />&bull; Improved Speed &amp; Stability<br />&bull; Remote Screen Sharing &amp; Control<br />&bull; Language Translation On-The-Fly<br />&bull; Statistics on Operator Productivity<br /><img src=\"http://www.syralin.example/images/emailV4-screen.jpg\" width=\"206\" height=\"610\" align=\"left\" border=\"0\" />" + "</td>" + "</tr>" + "</table>";
        // The message goes to the confirm-address field as HTML and is sent asynchronously. The
        // outcome arrives in _AccountServices_SendEmailCompleted, and errors raised while queuing
        // it are dropped.
        this._AccountServices.SendEmailAsync(this.txtConfirmEmail.Text, cBodyHTMLText, "SyraLin Account Administration", true);
      }
      catch (Exception exc)
      {
    exc.ToString();
      }
    }

    /// <summary>
    /// Attached in Load. A failed send has no visible effect, because the error is only read into a
    /// local.
    /// </summary>
    private void _AccountServices_SendEmailCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
    {
      try
      {
        if (e != null)
        {
          if (!e.Cancelled)
          {
            object error = e.Error;
          }
        }
      }
      catch (Exception exc)
      {
    exc.ToString();
      }
    }

    /// <summary>
    /// Builds LabelX markup from the raw field text. The domain is shown as typed, not stripped,
    /// and the password appears in plain text. If building the text throws, a short heading with
    /// the Back hint is returned instead.
    /// </summary>
    private string CreateConfirmationText()
    {
      try
      {
        string cText = "<b><u>Confirm Account</u></b><br /><br />" +
            "<b>Domain:</b>  " + txtDomain.Text + "<br />" +
            "<b>Name:</b>  " + txtUsername.Text + "<br/>" +
            "<b>Email:</b>  " + txtEmail.Text + "<br/>" +
            "<b>Password:</b>  " + txtPassword.Text + "<br />";
        try
        {
          cText += "<b>Feature(s):</b>   30 day free trial" +
              "<br /><br /><br /><br />" +
              "The account will be created with all features enabled for 30 days.  To create your account click next to continue.  Once your account is created you will be provided with the live chat snippet for your website.";
        }
        catch (Exception exc)
        {
      exc.ToString();
        }
        cText += "<br/><br/>" + "If the information provided is incorrect, you may click back to edit the account.";

        return cText;
      }
      catch (Exception exc)
      {
    exc.ToString();

        return "<b><u>Confirm Account</u></b><br/><br/>" +
              "If the information provided is incorrect, you may click back to edit the account.";
      }
    }

    private string CreatetingAccountText()
    {
      try
      {
        // Same details as the confirmation text, shown on the completion page while the request is
        // pending. The fallback is just the heading.
        string cText = "<b><u>" + "Creating Account" + "</u></b><br /><br />" +
            "<b>Domain:</b>  " + txtDomain.Text + "<br />" +
            "<b>Name:</b>  " + txtUsername.Text + "<br/>" +
            "<b>Email:</b>  " + txtEmail.Text + "<br/>" +
            "<b>Password:</b>  " + txtPassword.Text + "<br />";

        return cText;
      }
      catch (Exception exc)
      {
    exc.ToString();

        return "<b><u>" + "Creating Account" + "</u></b><br/><br/>"
            ;
      }
    }

    #region Private Labeling

    /// <summary>
    /// Rewrites brand text that the designer set, so it must run after InitializeComponent. Replace
    /// matches case exactly, so the licence text swaps only the upper-case legal name and the
    /// labels swap only the mixed-case short name.
    /// </summary>
    private void HandlePrivateLabeling()
    {
        //set the form window icon
        this.Icon = clPrivateLabelSettings.CompanyIcon;

        //set the forms title
        this.Text = "Create a " + clPrivateLabelSettings.ShortCompanyName + " Account";

        lblWelcomeHeader.Text = "Welcome to the " + clPrivateLabelSettings.ShortCompanyName + " Account Creation Wizard.";

        wizPageAccountInformation.PageDescription = "Input your login information for " + clPrivateLabelSettings.ShortCompanyName + ".";

        lblNewClient.Text = lblNewClient.Text.Replace("SyraLin", clPrivateLabelSettings.ShortCompanyName);
        lblExistingClient.Text = lblExistingClient.Text.Replace("SyraLin", clPrivateLabelSettings.ShortCompanyName);
        richTextBox1.Text = richTextBox1.Text.Replace("SYRALIN TECHNOLOGIES INC.", clPrivateLabelSettings.LongCompanyName);

        labelX1.Text = labelX1.Text.Replace("SyraLin", clPrivateLabelSettings.ShortCompanyName);
    }

    #endregion

    /// <summary>
    /// Applies the reseller ID of a known affiliate.
    /// </summary>
    private void HandleSyraLinAffiliates()
    {
      // Each known affiliate id locks the reseller field to that id, shows it, and writes a
      // distinct CoBranded number from 1 to 3. An unknown id leaves the field hidden and empty, as
      // the designer set it, unless LoadAffiliateInfo fills it afterwards.
      switch (Settings.PrivateAffilaiteID)
      {
        case "CLICKFORACALLCHAT":
          {
            this.txtResellerID.Text = "CLICKFORACALLCHAT";
            this.txtResellerID.Enabled = false;
            SysRegistry.SetReg("CoBranded", "1");
            this.txtResellerID.Visible = true;
            break;
          }
        case "CS-CRFL":
          {
            this.txtResellerID.Text = "CS-CRFL";
            this.txtResellerID.Enabled = false;
            SysRegistry.SetReg("CoBranded", "2");
            this.txtResellerID.Visible = true;
            break;
          }
        case "CS-EB26C0":
          {
            this.txtResellerID.Text = "CS-EB26C0";
            this.txtResellerID.Enabled = false;
            SysRegistry.SetReg("CoBranded", "3");
            this.txtResellerID.Visible = true;
            break;
          }
      }
    }

    private void wizard1_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
    {
    }


    private void wizard1_WizardPageChanged(object sender, WizardPageChangeEventArgs e)
    {
    }
    }
}
