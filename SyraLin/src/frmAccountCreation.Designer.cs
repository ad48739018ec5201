namespace SyraLin
{
  using DevComponents.DotNetBar;

  public partial class frmAccountCreation
  {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountCreation));
          this.statusStripInfo = new DevComponents.DotNetBar.Bar();
          this.txtEmpty = new DevComponents.DotNetBar.LabelItem();
          this.wizPageComplete = new DevComponents.DotNetBar.WizardPage();
          this.panelAccountCreating = new System.Windows.Forms.Panel();
          this.lblAccountCtreating = new DevComponents.DotNetBar.LabelX();
          this.lblCreationStatus = new System.Windows.Forms.Label();
          this.panelAccountCreated = new System.Windows.Forms.Panel();
          this.label17 = new System.Windows.Forms.Label();
          this.textBox1 = new System.Windows.Forms.TextBox();
          this.label8 = new System.Windows.Forms.Label();
          this.wizardPageConfirmAccount = new DevComponents.DotNetBar.WizardPage();
          this.label29 = new System.Windows.Forms.Label();
          this.lblConfirmationText = new DevComponents.DotNetBar.LabelX();
          this.wizPageAccountInformation = new DevComponents.DotNetBar.WizardPage();
          this.labelX1 = new DevComponents.DotNetBar.LabelX();
          this.labelX10 = new DevComponents.DotNetBar.LabelX();
          this.lblDomainUsage = new System.Windows.Forms.Label();
          this.txtDomain = new System.Windows.Forms.TextBox();
          this.label12 = new System.Windows.Forms.Label();
          this.txtEmail = new System.Windows.Forms.TextBox();
          this.Label4 = new System.Windows.Forms.Label();
          this.txtConfirmPassword = new System.Windows.Forms.TextBox();
          this.txtPassword = new System.Windows.Forms.TextBox();
          this.Label5 = new System.Windows.Forms.Label();
          this.label9 = new System.Windows.Forms.Label();
          this.txtUsername = new System.Windows.Forms.TextBox();
          this.txtPhoneNumber = new System.Windows.Forms.TextBox();
          this.txtConfirmEmail = new System.Windows.Forms.TextBox();
          this.label10 = new System.Windows.Forms.Label();
          this.Label2 = new System.Windows.Forms.Label();
          this.label16 = new System.Windows.Forms.Label();
          this.label1 = new System.Windows.Forms.Label();
          this.txtResellerID = new System.Windows.Forms.TextBox();
          this.txtSecurityQuestion = new System.Windows.Forms.TextBox();
          this.txtSecurityAnswer = new System.Windows.Forms.TextBox();
          this.Label6 = new System.Windows.Forms.Label();
          this.Label7 = new System.Windows.Forms.Label();
          this.wizardPageEULA = new DevComponents.DotNetBar.WizardPage();
          this.label20 = new System.Windows.Forms.Label();
          this.chkEULA = new DevComponents.DotNetBar.Controls.CheckBoxX();
          this.richTextBox1 = new System.Windows.Forms.RichTextBox();
          this.wizardPageCustomer = new DevComponents.DotNetBar.WizardPage();
          this.label31 = new System.Windows.Forms.Label();
          this.lblNewClient = new DevComponents.DotNetBar.LabelX();
          this.rdoNewCustomer = new System.Windows.Forms.RadioButton();
          this.rdoExistingCustomer = new System.Windows.Forms.RadioButton();
          this.lblExistingClient = new DevComponents.DotNetBar.LabelX();
          this.wizardPage5 = new DevComponents.DotNetBar.WizardPage();
          this.lblWelcomeHeader = new System.Windows.Forms.Label();
          this.label18 = new System.Windows.Forms.Label();
          this.label19 = new System.Windows.Forms.Label();
          this.wizard1 = new DevComponents.DotNetBar.Wizard();
          ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).BeginInit();
          this.wizPageComplete.SuspendLayout();
          this.panelAccountCreating.SuspendLayout();
          this.panelAccountCreated.SuspendLayout();
          this.wizardPageConfirmAccount.SuspendLayout();
          this.wizPageAccountInformation.SuspendLayout();
          this.wizardPageEULA.SuspendLayout();
          this.wizardPageCustomer.SuspendLayout();
          this.wizardPage5.SuspendLayout();
          this.wizard1.SuspendLayout();
          this.SuspendLayout();
          // 
          // statusStripInfo
          // 
          this.statusStripInfo.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
          this.statusStripInfo.CanAutoHide = false;
          this.statusStripInfo.CanCustomize = false;
          this.statusStripInfo.CanDockLeft = false;
          this.statusStripInfo.CanDockRight = false;
          this.statusStripInfo.CanDockTab = false;
          this.statusStripInfo.CanDockTop = false;
          this.statusStripInfo.CanReorderTabs = false;
          this.statusStripInfo.CanUndock = false;
          this.statusStripInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
          this.statusStripInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.txtEmpty});
          this.statusStripInfo.Location = new System.Drawing.Point(0, 525);
          this.statusStripInfo.Name = "statusStripInfo";
          this.statusStripInfo.RoundCorners = false;
          this.statusStripInfo.Size = new System.Drawing.Size(620, 19);
          this.statusStripInfo.Stretch = true;
          this.statusStripInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
          this.statusStripInfo.TabIndex = 108;
          this.statusStripInfo.TabStop = false;
          this.statusStripInfo.Text = "bar1";
          // 
          // txtEmpty
          // 
          this.txtEmpty.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
          this.txtEmpty.Name = "txtEmpty";
          this.txtEmpty.PaddingRight = 15;
          this.txtEmpty.TextAlignment = System.Drawing.StringAlignment.Center;
          this.txtEmpty.Visible = false;
          // 
          // wizPageComplete
          // 
          this.wizPageComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.wizPageComplete.AntiAlias = false;
          this.wizPageComplete.Controls.Add(this.panelAccountCreating);
          this.wizPageComplete.Controls.Add(this.panelAccountCreated);
          this.wizPageComplete.Location = new System.Drawing.Point(7, 72);
          this.wizPageComplete.Name = "wizPageComplete";
          this.wizPageComplete.PageDescription = "The account is being created.  Please wait while the proccess completes.";
          this.wizPageComplete.PageTitle = "Account Creation";
          this.wizPageComplete.Size = new System.Drawing.Size(606, 395);
          this.wizPageComplete.TabIndex = 10;
          // 
          // panelAccountCreating
          // 
          this.panelAccountCreating.Controls.Add(this.lblAccountCtreating);
          this.panelAccountCreating.Controls.Add(this.lblCreationStatus);
          this.panelAccountCreating.Dock = System.Windows.Forms.DockStyle.Fill;
          this.panelAccountCreating.Location = new System.Drawing.Point(0, 0);
          this.panelAccountCreating.Name = "panelAccountCreating";
          this.panelAccountCreating.Size = new System.Drawing.Size(606, 395);
          this.panelAccountCreating.TabIndex = 113;
          // 
          // lblAccountCtreating
          // 
          this.lblAccountCtreating.Location = new System.Drawing.Point(37, 19);
          this.lblAccountCtreating.Name = "lblAccountCtreating";
          this.lblAccountCtreating.Size = new System.Drawing.Size(525, 293);
          this.lblAccountCtreating.TabIndex = 114;
          this.lblAccountCtreating.TextLineAlignment = System.Drawing.StringAlignment.Near;
          // 
          // lblCreationStatus
          // 
          this.lblCreationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.lblCreationStatus.BackColor = System.Drawing.Color.Transparent;
          this.lblCreationStatus.Location = new System.Drawing.Point(16, 379);
          this.lblCreationStatus.Name = "lblCreationStatus";
          this.lblCreationStatus.Size = new System.Drawing.Size(279, 13);
          this.lblCreationStatus.TabIndex = 113;
          this.lblCreationStatus.Text = "Please wait while the account is being created.";
          // 
          // panelAccountCreated
          // 
          this.panelAccountCreated.Controls.Add(this.label17);
          this.panelAccountCreated.Controls.Add(this.textBox1);
          this.panelAccountCreated.Controls.Add(this.label8);
          this.panelAccountCreated.Dock = System.Windows.Forms.DockStyle.Fill;
          this.panelAccountCreated.Location = new System.Drawing.Point(0, 0);
          this.panelAccountCreated.Name = "panelAccountCreated";
          this.panelAccountCreated.Size = new System.Drawing.Size(606, 395);
          this.panelAccountCreated.TabIndex = 113;
          // 
          // label17
          // 
          this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label17.BackColor = System.Drawing.Color.Transparent;
          this.label17.Location = new System.Drawing.Point(16, 379);
          this.label17.Name = "label17";
          this.label17.Size = new System.Drawing.Size(148, 13);
          this.label17.TabIndex = 112;
          this.label17.Text = "To continue, click Finish.";
          // 
          // textBox1
          // 
          this.textBox1.BackColor = System.Drawing.Color.White;
          this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.textBox1.ForeColor = System.Drawing.Color.Black;
          this.textBox1.Location = new System.Drawing.Point(17, 26);
          this.textBox1.Multiline = true;
          this.textBox1.Name = "textBox1";
          this.textBox1.ReadOnly = true;
          this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
          this.textBox1.Size = new System.Drawing.Size(521, 238);
          this.textBox1.TabIndex = 0;
          // 
          // label8
          // 
          this.label8.AutoSize = true;
          this.label8.BackColor = System.Drawing.Color.Transparent;
          this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label8.ForeColor = System.Drawing.Color.Black;
          this.label8.Location = new System.Drawing.Point(14, 10);
          this.label8.Name = "label8";
          this.label8.Size = new System.Drawing.Size(281, 13);
          this.label8.TabIndex = 2;
          this.label8.Text = "Congratulations, your account has been created!";
          // 
          // wizardPageConfirmAccount
          // 
          this.wizardPageConfirmAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.wizardPageConfirmAccount.AntiAlias = false;
          this.wizardPageConfirmAccount.Controls.Add(this.label29);
          this.wizardPageConfirmAccount.Controls.Add(this.lblConfirmationText);
          this.wizardPageConfirmAccount.Location = new System.Drawing.Point(7, 72);
          this.wizardPageConfirmAccount.Name = "wizardPageConfirmAccount";
          this.wizardPageConfirmAccount.PageDescription = "Confirm the creation of your account.";
          this.wizardPageConfirmAccount.PageTitle = "Account Creation";
          this.wizardPageConfirmAccount.Size = new System.Drawing.Size(606, 395);
          this.wizardPageConfirmAccount.TabIndex = 21;
          // 
          // label29
          // 
          this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label29.BackColor = System.Drawing.Color.Transparent;
          this.label29.Location = new System.Drawing.Point(3, 379);
          this.label29.Name = "label29";
          this.label29.Size = new System.Drawing.Size(179, 13);
          this.label29.TabIndex = 111;
          this.label29.Text = "To create account, click Next.";
          // 
          // lblConfirmationText
          // 
          this.lblConfirmationText.Location = new System.Drawing.Point(37, 19);
          this.lblConfirmationText.Name = "lblConfirmationText";
          this.lblConfirmationText.Size = new System.Drawing.Size(525, 293);
          this.lblConfirmationText.TabIndex = 0;
          this.lblConfirmationText.TextLineAlignment = System.Drawing.StringAlignment.Near;
          // 
          // wizPageAccountInformation
          // 
          this.wizPageAccountInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.wizPageAccountInformation.AntiAlias = false;
          this.wizPageAccountInformation.Controls.Add(this.labelX1);
          this.wizPageAccountInformation.Controls.Add(this.labelX10);
          this.wizPageAccountInformation.Controls.Add(this.lblDomainUsage);
          this.wizPageAccountInformation.Controls.Add(this.txtDomain);
          this.wizPageAccountInformation.Controls.Add(this.label12);
          this.wizPageAccountInformation.Controls.Add(this.txtEmail);
          this.wizPageAccountInformation.Controls.Add(this.Label4);
          this.wizPageAccountInformation.Controls.Add(this.txtConfirmPassword);
          this.wizPageAccountInformation.Controls.Add(this.txtPassword);
          this.wizPageAccountInformation.Controls.Add(this.Label5);
          this.wizPageAccountInformation.Controls.Add(this.label9);
          this.wizPageAccountInformation.Controls.Add(this.txtUsername);
          this.wizPageAccountInformation.Controls.Add(this.txtPhoneNumber);
          this.wizPageAccountInformation.Controls.Add(this.txtConfirmEmail);
          this.wizPageAccountInformation.Controls.Add(this.label10);
          this.wizPageAccountInformation.Controls.Add(this.Label2);
          this.wizPageAccountInformation.Controls.Add(this.label16);
          this.wizPageAccountInformation.Controls.Add(this.label1);
          this.wizPageAccountInformation.Controls.Add(this.txtResellerID);
          this.wizPageAccountInformation.Controls.Add(this.txtSecurityQuestion);
          this.wizPageAccountInformation.Controls.Add(this.txtSecurityAnswer);
          this.wizPageAccountInformation.Controls.Add(this.Label6);
          this.wizPageAccountInformation.Controls.Add(this.Label7);
          this.wizPageAccountInformation.Location = new System.Drawing.Point(7, 72);
          this.wizPageAccountInformation.Name = "wizPageAccountInformation";
          this.wizPageAccountInformation.PageDescription = "Input your login information.  This is the account that will be used to login.";
          this.wizPageAccountInformation.PageTitle = "Login account information.";
          this.wizPageAccountInformation.Size = new System.Drawing.Size(606, 395);
          this.wizPageAccountInformation.TabIndex = 8;
          // 
          // labelX1
          // 
          this.labelX1.Location = new System.Drawing.Point(33, 19);
          this.labelX1.Name = "labelX1";
          this.labelX1.Size = new System.Drawing.Size(506, 24);
          this.labelX1.TabIndex = 124;
          this.labelX1.Text = "All thrity day free trial features will be actived and unlimited.";
          this.labelX1.WordWrap = true;
          // 
          // labelX10
          // 
          this.labelX10.BackColor = System.Drawing.Color.Transparent;
          this.labelX10.ForeColor = System.Drawing.Color.Black;
          this.labelX10.Location = new System.Drawing.Point(19, 0);
          this.labelX10.Name = "labelX10";
          this.labelX10.Size = new System.Drawing.Size(532, 24);
          this.labelX10.TabIndex = 123;
          this.labelX10.Text = "<b>Setup my operator account as a 30 day trial - NO CREDIT CARD UPFRONT</b>";
          this.labelX10.TextLineAlignment = System.Drawing.StringAlignment.Near;
          this.labelX10.WordWrap = true;
          // 
          // lblDomainUsage
          // 
          this.lblDomainUsage.AutoSize = true;
          this.lblDomainUsage.BackColor = System.Drawing.Color.Transparent;
          this.lblDomainUsage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblDomainUsage.ForeColor = System.Drawing.Color.Black;
          this.lblDomainUsage.Location = new System.Drawing.Point(75, 61);
          this.lblDomainUsage.Name = "lblDomainUsage";
          this.lblDomainUsage.Size = new System.Drawing.Size(88, 13);
          this.lblDomainUsage.TabIndex = 101;
          this.lblDomainUsage.Text = "Domain Name:";
          // 
          // txtDomain
          // 
          this.txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtDomain.ForeColor = System.Drawing.Color.Black;
          this.txtDomain.Location = new System.Drawing.Point(172, 59);
          this.txtDomain.Name = "txtDomain";
          this.txtDomain.Size = new System.Drawing.Size(221, 20);
          this.txtDomain.TabIndex = 0;
          this.txtDomain.Text = "http://";
          // 
          // label12
          // 
          this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label12.BackColor = System.Drawing.Color.Transparent;
          this.label12.Location = new System.Drawing.Point(3, 379);
          this.label12.Name = "label12";
          this.label12.Size = new System.Drawing.Size(120, 13);
          this.label12.TabIndex = 99;
          this.label12.Text = "To continue, click Next.";
          // 
          // txtEmail
          // 
          this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtEmail.ForeColor = System.Drawing.Color.Black;
          this.txtEmail.Location = new System.Drawing.Point(172, 85);
          this.txtEmail.Name = "txtEmail";
          this.txtEmail.Size = new System.Drawing.Size(221, 20);
          this.txtEmail.TabIndex = 1;
          // 
          // Label4
          // 
          this.Label4.BackColor = System.Drawing.Color.Transparent;
          this.Label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Label4.Location = new System.Drawing.Point(71, 161);
          this.Label4.Name = "Label4";
          this.Label4.Size = new System.Drawing.Size(95, 24);
          this.Label4.TabIndex = 49;
          this.Label4.Text = "Password:";
          this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // txtConfirmPassword
          // 
          this.txtConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtConfirmPassword.ForeColor = System.Drawing.Color.Black;
          this.txtConfirmPassword.Location = new System.Drawing.Point(172, 189);
          this.txtConfirmPassword.MaxLength = 16;
          this.txtConfirmPassword.Name = "txtConfirmPassword";
          this.txtConfirmPassword.PasswordChar = '*';
          this.txtConfirmPassword.Size = new System.Drawing.Size(221, 20);
          this.txtConfirmPassword.TabIndex = 5;

          // 
          // txtPassword
          // 
          this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtPassword.ForeColor = System.Drawing.Color.Black;
          this.txtPassword.Location = new System.Drawing.Point(172, 163);
          this.txtPassword.MaxLength = 16;
          this.txtPassword.Name = "txtPassword";
          this.txtPassword.PasswordChar = '*';
          this.txtPassword.Size = new System.Drawing.Size(221, 20);
          this.txtPassword.TabIndex = 4;
          // 
          // Label5
          // 
          this.Label5.BackColor = System.Drawing.Color.Transparent;
          this.Label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Label5.ForeColor = System.Drawing.Color.Black;
          this.Label5.Location = new System.Drawing.Point(55, 187);
          this.Label5.Name = "Label5";
          this.Label5.Size = new System.Drawing.Size(111, 24);
          this.Label5.TabIndex = 50;
          this.Label5.Text = "Confirm Password:";
          this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // label9
          // 
          this.label9.BackColor = System.Drawing.Color.Transparent;
          this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label9.ForeColor = System.Drawing.Color.Black;
          this.label9.Location = new System.Drawing.Point(55, 263);
          this.label9.Name = "label9";
          this.label9.Size = new System.Drawing.Size(111, 24);
          this.label9.TabIndex = 80;
          this.label9.Text = "Phone Number:";
          this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // txtUsername
          // 
          this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtUsername.ForeColor = System.Drawing.Color.Black;
          this.txtUsername.Location = new System.Drawing.Point(172, 137);
          this.txtUsername.Name = "txtUsername";
          this.txtUsername.Size = new System.Drawing.Size(221, 20);
          this.txtUsername.TabIndex = 3;
          // 
          // txtPhoneNumber
          // 
          this.txtPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtPhoneNumber.ForeColor = System.Drawing.Color.Black;
          this.txtPhoneNumber.Location = new System.Drawing.Point(172, 266);
          this.txtPhoneNumber.Name = "txtPhoneNumber";
          this.txtPhoneNumber.Size = new System.Drawing.Size(221, 20);
          this.txtPhoneNumber.TabIndex = 8;
          // 
          // txtConfirmEmail
          // 
          this.txtConfirmEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtConfirmEmail.ForeColor = System.Drawing.Color.Black;
          this.txtConfirmEmail.Location = new System.Drawing.Point(172, 111);
          this.txtConfirmEmail.Name = "txtConfirmEmail";
          this.txtConfirmEmail.Size = new System.Drawing.Size(221, 20);
          this.txtConfirmEmail.TabIndex = 2;
          // 
          // label10
          // 
          this.label10.BackColor = System.Drawing.Color.Transparent;
          this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label10.ForeColor = System.Drawing.Color.Black;
          this.label10.Location = new System.Drawing.Point(71, 137);
          this.label10.Name = "label10";
          this.label10.Size = new System.Drawing.Size(95, 24);
          this.label10.TabIndex = 46;
          this.label10.Text = "Display Name:";
          this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // Label2
          // 
          this.Label2.BackColor = System.Drawing.Color.Transparent;
          this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Label2.ForeColor = System.Drawing.Color.Black;
          this.Label2.Location = new System.Drawing.Point(55, 82);
          this.Label2.Name = "Label2";
          this.Label2.Size = new System.Drawing.Size(108, 24);
          this.Label2.TabIndex = 47;
          this.Label2.Text = "Email:";
          this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // label16
          // 
          this.label16.BackColor = System.Drawing.Color.Transparent;
          this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label16.ForeColor = System.Drawing.Color.Black;
          this.label16.Location = new System.Drawing.Point(55, 288);
          this.label16.Name = "label16";
          this.label16.Size = new System.Drawing.Size(111, 24);
          this.label16.TabIndex = 54;
          this.label16.Text = "Reseller ID:";
          this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.label16.Visible = false;
          // 
          // label1
          // 
          this.label1.BackColor = System.Drawing.Color.Transparent;
          this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label1.ForeColor = System.Drawing.Color.Black;
          this.label1.Location = new System.Drawing.Point(55, 110);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(108, 24);
          this.label1.TabIndex = 71;
          this.label1.Text = "Confirm Email:";
          this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // txtResellerID
          // 
          this.txtResellerID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtResellerID.ForeColor = System.Drawing.Color.Black;
          this.txtResellerID.Location = new System.Drawing.Point(172, 291);
          this.txtResellerID.Name = "txtResellerID";
          this.txtResellerID.Size = new System.Drawing.Size(221, 20);
          this.txtResellerID.TabIndex = 7;
          this.txtResellerID.TabStop = false;
          this.txtResellerID.Visible = false;
          // 
          // txtSecurityQuestion
          // 
          this.txtSecurityQuestion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtSecurityQuestion.ForeColor = System.Drawing.Color.Black;
          this.txtSecurityQuestion.Location = new System.Drawing.Point(172, 216);
          this.txtSecurityQuestion.Name = "txtSecurityQuestion";
          this.txtSecurityQuestion.Size = new System.Drawing.Size(221, 20);
          this.txtSecurityQuestion.TabIndex = 6;
          // 
          // txtSecurityAnswer
          // 
          this.txtSecurityAnswer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.txtSecurityAnswer.ForeColor = System.Drawing.Color.Black;
          this.txtSecurityAnswer.Location = new System.Drawing.Point(172, 242);
          this.txtSecurityAnswer.Name = "txtSecurityAnswer";
          this.txtSecurityAnswer.Size = new System.Drawing.Size(221, 20);
          this.txtSecurityAnswer.TabIndex = 7;
          // 
          // Label6
          // 
          this.Label6.BackColor = System.Drawing.Color.Transparent;
          this.Label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Label6.ForeColor = System.Drawing.Color.Black;
          this.Label6.Location = new System.Drawing.Point(55, 214);
          this.Label6.Name = "Label6";
          this.Label6.Size = new System.Drawing.Size(111, 24);
          this.Label6.TabIndex = 51;
          this.Label6.Text = "Security Question:";
          this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // Label7
          // 
          this.Label7.BackColor = System.Drawing.Color.Transparent;
          this.Label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Label7.ForeColor = System.Drawing.Color.Black;
          this.Label7.Location = new System.Drawing.Point(55, 239);
          this.Label7.Name = "Label7";
          this.Label7.Size = new System.Drawing.Size(111, 24);
          this.Label7.TabIndex = 52;
          this.Label7.Text = "Security Answer:";
          this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // wizardPageEULA
          // 
          this.wizardPageEULA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.wizardPageEULA.AntiAlias = false;
          this.wizardPageEULA.Controls.Add(this.label20);
          this.wizardPageEULA.Controls.Add(this.chkEULA);
          this.wizardPageEULA.Controls.Add(this.richTextBox1);
          this.wizardPageEULA.Location = new System.Drawing.Point(7, 72);
          this.wizardPageEULA.Name = "wizardPageEULA";
          this.wizardPageEULA.PageDescription = "End User License Agreement";
          this.wizardPageEULA.PageTitle = "Account Creation";
          this.wizardPageEULA.Size = new System.Drawing.Size(606, 395);
          this.wizardPageEULA.TabIndex = 13;
          // 
          // label20
          // 
          this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label20.BackColor = System.Drawing.Color.Transparent;
          this.label20.Location = new System.Drawing.Point(3, 379);
          this.label20.Name = "label20";
          this.label20.Size = new System.Drawing.Size(120, 13);
          this.label20.TabIndex = 99;
          this.label20.Text = "To continue, click Next.";
          // 
          // chkEULA
          // 
          this.chkEULA.Location = new System.Drawing.Point(133, 264);
          this.chkEULA.Name = "chkEULA";
          this.chkEULA.Size = new System.Drawing.Size(254, 23);
          this.chkEULA.TabIndex = 1;
          this.chkEULA.Text = "I agree to the end user license agreement";
          // 
          // richTextBox1
          // 
          this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.richTextBox1.Location = new System.Drawing.Point(18, 3);
          this.richTextBox1.Name = "richTextBox1";
          this.richTextBox1.Size = new System.Drawing.Size(556, 260);
          this.richTextBox1.TabIndex = 0;
          this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
          // 
          // wizardPageCustomer
          // 
          this.wizardPageCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.wizardPageCustomer.AntiAlias = false;
          this.wizardPageCustomer.Controls.Add(this.label31);
          this.wizardPageCustomer.Controls.Add(this.lblNewClient);
          this.wizardPageCustomer.Controls.Add(this.rdoNewCustomer);
          this.wizardPageCustomer.Controls.Add(this.rdoExistingCustomer);
          this.wizardPageCustomer.Controls.Add(this.lblExistingClient);
          this.wizardPageCustomer.Location = new System.Drawing.Point(7, 72);
          this.wizardPageCustomer.Name = "wizardPageCustomer";
          this.wizardPageCustomer.PageDescription = "New customer or new installation?";
          this.wizardPageCustomer.PageTitle = "Account Setup Type";
          this.wizardPageCustomer.Size = new System.Drawing.Size(606, 395);
          this.wizardPageCustomer.TabIndex = 14;
          // 
          // label31
          // 
          this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label31.BackColor = System.Drawing.Color.Transparent;
          this.label31.Location = new System.Drawing.Point(3, 379);
          this.label31.Name = "label31";
          this.label31.Size = new System.Drawing.Size(120, 13);
          this.label31.TabIndex = 92;
          this.label31.Text = "To continue, click Next.";
          // 
          // lblNewClient
          // 
          this.lblNewClient.BackColor = System.Drawing.Color.Transparent;
          this.lblNewClient.ForeColor = System.Drawing.Color.Black;
          this.lblNewClient.Location = new System.Drawing.Point(38, 25);
          this.lblNewClient.Name = "lblNewClient";
          this.lblNewClient.Size = new System.Drawing.Size(495, 67);
          this.lblNewClient.TabIndex = 90;
          this.lblNewClient.Text = "<b>I am a brand new customer</b>\r\n<br /><br/>\r\nIf you and your company have never used SyraLin before, this option will walk you through account setup for the first time.";
          this.lblNewClient.TextLineAlignment = System.Drawing.StringAlignment.Near;
          this.lblNewClient.WordWrap = true;
          // 
          // rdoNewCustomer
          // 
          this.rdoNewCustomer.AutoSize = true;
          this.rdoNewCustomer.BackColor = System.Drawing.Color.Transparent;
          this.rdoNewCustomer.Checked = true;
          this.rdoNewCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rdoNewCustomer.Location = new System.Drawing.Point(16, 25);
          this.rdoNewCustomer.Name = "rdoNewCustomer";
          this.rdoNewCustomer.Size = new System.Drawing.Size(14, 13);
          this.rdoNewCustomer.TabIndex = 88;
          this.rdoNewCustomer.TabStop = true;
          this.rdoNewCustomer.UseVisualStyleBackColor = false;
          // 
          // rdoExistingCustomer
          // 
          this.rdoExistingCustomer.AutoSize = true;
          this.rdoExistingCustomer.BackColor = System.Drawing.Color.Transparent;
          this.rdoExistingCustomer.Location = new System.Drawing.Point(16, 111);
          this.rdoExistingCustomer.Name = "rdoExistingCustomer";
          this.rdoExistingCustomer.Size = new System.Drawing.Size(14, 13);
          this.rdoExistingCustomer.TabIndex = 89;
          this.rdoExistingCustomer.UseVisualStyleBackColor = false;
          // 
          // lblExistingClient
          // 
          this.lblExistingClient.BackColor = System.Drawing.Color.Transparent;
          this.lblExistingClient.ForeColor = System.Drawing.Color.Black;
          this.lblExistingClient.Location = new System.Drawing.Point(38, 111);
          this.lblExistingClient.Name = "lblExistingClient";
          this.lblExistingClient.Size = new System.Drawing.Size(541, 122);
          this.lblExistingClient.TabIndex = 91;
          this.lblExistingClient.Text = resources.GetString("lblExistingClient.Text");
          this.lblExistingClient.TextLineAlignment = System.Drawing.StringAlignment.Near;
          this.lblExistingClient.WordWrap = true;
          // 
          // wizardPage5
          // 
          this.wizardPage5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.wizardPage5.BackColor = System.Drawing.Color.White;
          this.wizardPage5.Controls.Add(this.lblWelcomeHeader);
          this.wizardPage5.Controls.Add(this.label18);
          this.wizardPage5.Controls.Add(this.label19);
          this.wizardPage5.InteriorPage = false;
          this.wizardPage5.Location = new System.Drawing.Point(0, 0);
          this.wizardPage5.Name = "wizardPage5";
          this.wizardPage5.Size = new System.Drawing.Size(620, 479);
          this.wizardPage5.Style.BackColor = System.Drawing.Color.White;
          this.wizardPage5.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPage5.Style.BackgroundImage")));
          this.wizardPage5.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
          this.wizardPage5.TabIndex = 11;
          // 
          // lblWelcomeHeader
          // 
          this.lblWelcomeHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.lblWelcomeHeader.BackColor = System.Drawing.Color.Transparent;
          this.lblWelcomeHeader.Font = new System.Drawing.Font("Tahoma", 14F);
          this.lblWelcomeHeader.Location = new System.Drawing.Point(210, 18);
          this.lblWelcomeHeader.Name = "lblWelcomeHeader";
          this.lblWelcomeHeader.Size = new System.Drawing.Size(396, 88);
          this.lblWelcomeHeader.TabIndex = 0;
          this.lblWelcomeHeader.Text = "Welcome to the SyraLin Account Creation Wizard.";
          // 
          // label18
          // 
          this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.label18.BackColor = System.Drawing.Color.Transparent;
          this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label18.Location = new System.Drawing.Point(210, 120);
          this.label18.Name = "label18";
          this.label18.Size = new System.Drawing.Size(395, 327);
          this.label18.TabIndex = 1;
          this.label18.Text = "This wizard will guide you through the account creation and option selection proc" +
              "ess.  Please ensure to read all options per step to ensure proper account setup.";
          // 
          // label19
          // 
          this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label19.BackColor = System.Drawing.Color.Transparent;
          this.label19.Location = new System.Drawing.Point(210, 456);
          this.label19.Name = "label19";
          this.label19.Size = new System.Drawing.Size(120, 13);
          this.label19.TabIndex = 2;
          this.label19.Text = "To continue, click Next.";
          // 
          // wizard1
          // 
          this.wizard1.BackColor = System.Drawing.SystemColors.Control;
          this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
          this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.wizard1.FinishButtonTabIndex = 3;
          this.wizard1.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
          this.wizard1.FooterStyle.BackColorGradientAngle = 90;
          this.wizard1.FooterStyle.BorderBottomWidth = 1;
          this.wizard1.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
          this.wizard1.FooterStyle.BorderLeftWidth = 1;
          this.wizard1.FooterStyle.BorderRightWidth = 1;
          this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
          this.wizard1.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
          this.wizard1.FooterStyle.BorderTopWidth = 1;
          this.wizard1.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
          this.wizard1.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
          this.wizard1.ForeColor = System.Drawing.SystemColors.ControlText;
          this.wizard1.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
          this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
          this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
          this.wizard1.HeaderStyle.BorderBottomWidth = 1;
          this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
          this.wizard1.HeaderStyle.BorderLeftWidth = 1;
          this.wizard1.HeaderStyle.BorderRightWidth = 1;
          this.wizard1.HeaderStyle.BorderTopWidth = 1;
          this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
          this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
          this.wizard1.HelpButtonVisible = false;
          this.wizard1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
          this.wizard1.Location = new System.Drawing.Point(0, 0);
          this.wizard1.Name = "wizard1";
          this.wizard1.Size = new System.Drawing.Size(620, 525);
          this.wizard1.TabIndex = 109;
          this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage5,
            this.wizardPageCustomer,
            this.wizardPageEULA,
            this.wizPageAccountInformation,
            this.wizardPageConfirmAccount,
            this.wizPageComplete});
          this.wizard1.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizard1_WizardPageChanged);
          this.wizard1.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_CancelButtonClick);
          this.wizard1.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_BackButtonClick);
          this.wizard1.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_NextButtonClick);
          this.wizard1.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizard1_WizardPageChanging);
          this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
          // 
          // frmAccountCreation
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
          this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
          this.ClientSize = new System.Drawing.Size(620, 544);
          this.Controls.Add(this.wizard1);
          this.Controls.Add(this.statusStripInfo);
          this.DoubleBuffered = true;
          this.EnableGlass = false;
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "frmAccountCreation";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Load += new System.EventHandler(this.frmAccountCreation_Load);
          this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAccountCreation_FormClosed);
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccountCreation_FormClosing);
          ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).EndInit();
          this.wizPageComplete.ResumeLayout(false);
          this.panelAccountCreating.ResumeLayout(false);
          this.panelAccountCreated.ResumeLayout(false);
          this.panelAccountCreated.PerformLayout();
          this.wizardPageConfirmAccount.ResumeLayout(false);
          this.wizPageAccountInformation.ResumeLayout(false);
          this.wizPageAccountInformation.PerformLayout();
          this.wizardPageEULA.ResumeLayout(false);
          this.wizardPageCustomer.ResumeLayout(false);
          this.wizardPageCustomer.PerformLayout();
          this.wizardPage5.ResumeLayout(false);
          this.wizard1.ResumeLayout(false);
          this.ResumeLayout(false);

    }

      #endregion

        private Bar statusStripInfo;
      private LabelItem txtEmpty;
      private WizardPage wizPageComplete;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.TextBox textBox1;
      private System.Windows.Forms.Label label8;
      private WizardPage wizardPageConfirmAccount;
      private System.Windows.Forms.Label label29;
      private LabelX lblConfirmationText;
      private WizardPage wizPageAccountInformation;
      private System.Windows.Forms.Label lblDomainUsage;
      internal System.Windows.Forms.TextBox txtDomain;
      private System.Windows.Forms.Label label12;
      internal System.Windows.Forms.TextBox txtEmail;
      internal System.Windows.Forms.Label Label4;
      internal System.Windows.Forms.TextBox txtConfirmPassword;
      internal System.Windows.Forms.TextBox txtPassword;
      internal System.Windows.Forms.Label Label5;
      internal System.Windows.Forms.Label label9;
      internal System.Windows.Forms.TextBox txtUsername;
      internal System.Windows.Forms.TextBox txtPhoneNumber;
      internal System.Windows.Forms.TextBox txtConfirmEmail;
      internal System.Windows.Forms.Label label10;
      internal System.Windows.Forms.Label Label2;
      internal System.Windows.Forms.Label label16;
      internal System.Windows.Forms.Label label1;
      internal System.Windows.Forms.TextBox txtResellerID;
      internal System.Windows.Forms.TextBox txtSecurityQuestion;
      internal System.Windows.Forms.TextBox txtSecurityAnswer;
      internal System.Windows.Forms.Label Label6;
      internal System.Windows.Forms.Label Label7;
      private WizardPage wizardPageEULA;
      private System.Windows.Forms.Label label20;
      private DevComponents.DotNetBar.Controls.CheckBoxX chkEULA;
      private System.Windows.Forms.RichTextBox richTextBox1;
      private WizardPage wizardPageCustomer;
      private System.Windows.Forms.Label label31;
      private DevComponents.DotNetBar.LabelX lblNewClient;
      private System.Windows.Forms.RadioButton rdoNewCustomer;
      private System.Windows.Forms.RadioButton rdoExistingCustomer;
      private DevComponents.DotNetBar.LabelX lblExistingClient;
      private WizardPage wizardPage5;
      private System.Windows.Forms.Label lblWelcomeHeader;
      private System.Windows.Forms.Label label18;
      private System.Windows.Forms.Label label19;
      private Wizard wizard1;
      private LabelX labelX10;
      private LabelX labelX1;
      private System.Windows.Forms.Panel panelAccountCreating;
      private LabelX lblAccountCtreating;
      private System.Windows.Forms.Label lblCreationStatus;
      private System.Windows.Forms.Panel panelAccountCreated;

  }
}
