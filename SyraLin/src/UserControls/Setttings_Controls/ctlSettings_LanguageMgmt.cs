/*
 * Lets the user pick translation language pairs from a remotely fetched list and keep a stored
 * list of installed pairs. The constructor applies affiliate branding. If the translation feature
 * is active, it then fills the installed list from CS_LanguagePairs and starts a background worker
 * that requests the available pairs. When the worker finishes, each returned pair name that is not
 * already installed is added to the choose list. The add buttons copy pairs into the installed
 * list and pass the whole list to CS_LanguagePairs.CreateLanguagePair, while the Delete key and a
 * right-click menu remove one pair and pass the remaining list to DeleteLanguageItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using SyraLin.Objects.Language_Pairs;
using System.Diagnostics;


namespace SyraLin.UserControls.Setttings_Controls
{
    public partial class ctlSettings_LanguageMgmt : UserControl
    {
        /// <summary>
        /// Branding values chosen by HandlePrivateLabeling from the affiliate id; every branch of
        /// its switch, default included, sets all four of these.
        /// </summary>
        private string _html_url = "";
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        private frmMainhWnd MainForm;
        private frmMainhWnd MainConsole;
        /// <summary>
        /// Created in the worker's DoWork and read, then set to null, by Prep_ChooseLanguagePair;
        /// it is the only path by which the background request's result reaches the UI.
        /// </summary>
        private ELDELIA.Translation _Translation;
        private System.Drawing.Icon _CompanyIcon;
        /// <summary>
        /// Set true at the start of DoWork and back to false in the completion handler's finally
        /// block; checked together with IsBusy before a new request is started.
        /// </summary>
        private bool worker_running = false;


        /// <summary>
        /// InitializeComponent must run first because HandlePrivateLabeling may restyle
        /// explorerFeatureOnDemand. The installed list is filled before the worker starts so that
        /// the worker's results can later be filtered against it.
        /// </summary>
        public ctlSettings_LanguageMgmt(frmMainhWnd _MainForm)
        {
            InitializeComponent();
            MainForm = _MainForm;
            HandlePrivateLabeling();
            FODLanguagePair_OnPanelClick();
        }

        /// <summary>
        /// Does nothing when the LanguageTranslation feature is not active. Any exception is
        /// swallowed, leaving the lists as far as they had been filled.
        /// </summary>
        private void FODLanguagePair_OnPanelClick()
        {
            try
            {
                if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.LanguageTranslation))
                {
                    listChooseLanguagePair.Enabled = true;
                    listInstalledLanguagePairs.Enabled = true;
                    
                    // This is lets us see what we have already in our listbox.
                    Prep_InstalledLanguagePairs();
                    // The installed list's items and column are rebuilt just before this, so a
                    // repeated call does not duplicate rows. Stored pairs are added only if
                    // LoadLanguagePairs reports success and the list exists.
                    if (CS_LanguagePairs.LoadLanguagePairs())
                    {
                        if (CS_LanguagePairs._LanguagePairList != null)
                        {
                            for (int tt = 0; tt < CS_LanguagePairs._LanguagePairList.Count; tt++)
                            {
                                // Entries whose text is empty are skipped; each row added uses
                                // image index 7 and a 9-point Arial font.
                                if (CS_LanguagePairs._LanguagePairList[tt].ToString() != "")
                                {
                                    ListViewItem item1 = null;
                                    item1 = new ListViewItem();
                                    item1 = new ListViewItem(CS_LanguagePairs._LanguagePairList[tt].ToString(), 7);
                                    item1.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                                    listInstalledLanguagePairs.Items.Add(item1);
                                }
                            }
                        }
                    }

                    // Starts the request only when no earlier one is still pending.
                    if (!bgworker_GetLanguages.IsBusy && !worker_running)
                    {
                        bgworker_GetLanguages.RunWorkerAsync();
                    }
                }
            }
            catch
            {
            }
        }
        private void HandlePrivateLabeling()
        {
            // Picks the company texts, link text and icon by the configured affiliate id, and any
            // id not matched falls through to default. One branch also switches the side bar to a
            // different stock style.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Harborview Support";
                    _LongCompanyText = "Harborview Support";
                    _CompanyIcon = Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Fabrikam Talk";
                    _html_url = "syralin.example";
                    _LongCompanyText = "Fabrikam Linguistics Ltd.";
                    _CompanyIcon = Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Contoso Talk ";
                    _LongCompanyText = "Contoso Commerce";
                    _CompanyIcon = Properties.Resources.cre;
                    explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.BlueSpecial;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tailspin Talk";
                    _LongCompanyText = "Tailspin Language Services";
                    _html_url = "syralin.example";
                    _CompanyIcon = Properties.Resources._1800Translate;
                    break;
                case "SELSANOR":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Woodgrove Talk";
                    _LongCompanyText = "Woodgrove Hosting";
                    _CompanyIcon = Properties.Resources.netsolIconV2;
                    break;
                default:
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.ico_syralin;
                    break;
            }
        }

        // This BG worker is designed to pull the languages in the back ground
        // while it loads all of the other languages and optons that are on the
        // Language Maanagement TAB.
        private void bgworker_GetLanguages_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so it only fills _Translation and touches no controls. If
            // construction or Post throws, the error is swallowed, and _Translation may then be
            // null or hold whatever the object recorded.
            try
            {
                worker_running = true;
                _Translation = new ELDELIA.Translation();
                _Translation.Post(new Uri("http://translationfarm.eldelia.com/GetInstalledLanguagePairs"), ELDELIA.Translation.LanguageActions.LanguagePairs, string.Empty);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// BackgroundWorker raises this through the context captured when RunWorkerAsync was
        /// called, here the UI thread, so Prep_ChooseLanguagePair normally runs directly. The
        /// finally block clears worker_running even if filling the list fails, so a later call can
        /// start a new request.
        /// </summary>
        private void bgworker_GetLanguages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                try
                {
                    Prep_ChooseLanguagePair();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                worker_running = false;
            }
        }

        /// <summary>
        /// Delegate used to re-enter Prep_ChooseLanguagePair on the control's thread through
        /// Invoke.
        /// </summary>
        private delegate void Prep_ChooseLanguagePair_BG();
        private void Prep_ChooseLanguagePair()
        {
            // If _Translation is null, reading it throws after the list has been cleared, and the
            // catch ends the call silently with only the header column present and no panel
            // refresh.
            try
            {
                // Used to Popluate Choose Language Pair LIST
                if (this.listChooseLanguagePair.InvokeRequired)
                {
                    // Off the UI thread, the method re-invokes itself synchronously on the UI
                    // thread, where the else branch does the work.
                    Prep_ChooseLanguagePair_BG d = new Prep_ChooseLanguagePair_BG(Prep_ChooseLanguagePair);
                    this.Invoke(d);
                }else
                {
                    if (listChooseLanguagePair.Items.Count >= 0)
                    {
                        // Items and columns are cleared on every call, since a count is never
                        // negative. The column is then re-added at the list's current width less
                        // 25, for example 476 pixels at the designer width of 501.
                        listChooseLanguagePair.Items.Clear();
                    }

                    if (listChooseLanguagePair.Columns.Count >= 0)
                    {
                        listChooseLanguagePair.Columns.Clear();
                    }
                    listChooseLanguagePair.View = View.Details;

                    listChooseLanguagePair.Columns.Add("Choose Language Pair", (listChooseLanguagePair.Width - 25), HorizontalAlignment.Left);

                    // Check to make sure we recieced a response from ELDELIA and we are not Null
                    if (_Translation.Excetpion == string.Empty)
                    {
                        // Reached only when Excetpion is an empty string, which marks a successful
                        // response. Names that are empty, or already shown in the installed list
                        // according to LanguagePairExists, are left out, so the choose list holds
                        // only pairs not yet installed.
                        if (_Translation._LanguagePairs != null)
                        {
                            for (int i = 0; i < _Translation._LanguagePairs.NameCount; i++)
                            {
                                if (_Translation._LanguagePairs.GetName(i) != string.Empty)
                                {
                                    // Check to see if we have languages in our listbox.
                                    if (!LanguagePairExists(_Translation._LanguagePairs.GetName(i)))
                                    {
                                        ListViewItem item1 = null;
                                        item1 = new ListViewItem(_Translation._LanguagePairs.GetName(i), 7);
                                        item1.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                                        listChooseLanguagePair.Items.Add(item1);
                                        item1 = null;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // On a failed response the error text is reset, and the choose list keeps
                        // only its header column.
                        _Translation.Excetpion = string.Empty;
                    }
                    // clear translation object
                    _Translation = null;
                }
                // _Translation was dropped just above, so each result list comes from a fresh
                // request; the panel is then repainted.
                panelELDELIATranslation.Refresh();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Empties the installed list and gives it a single column. That column's width is taken
        /// from listChooseLanguagePair's width less 25, not from this list's own width.
        /// </summary>
        private void Prep_InstalledLanguagePairs()
        {
            try
            {
                if (listInstalledLanguagePairs.Items.Count >= 0)
                {
                    listInstalledLanguagePairs.Items.Clear();
                }

                if (listInstalledLanguagePairs.Columns.Count >= 0)
                {
                    listInstalledLanguagePairs.Columns.Clear();
                }
                listInstalledLanguagePairs.View = View.Details;

                listInstalledLanguagePairs.Columns.Add("View Currently installed language pairs here: ", (listChooseLanguagePair.Width - 25), HorizontalAlignment.Left);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Click handler for the menu item built in listInstalledLanguagePairs_MouseUp. The item's
        /// text is turned back into the pair name for the prompt, so "Delete English to French?"
        /// becomes "English to French", while the row to remove is found by the index stored in
        /// Tag.
        /// </summary>
        private void DeletePair(object sender, EventArgs e)
        {
            try
            {
                string _todelete = sender.ToString();
                _todelete = _todelete.Replace("Delete ", string.Empty);
                _todelete = _todelete.Replace("?", string.Empty);

                if (MessageBox.Show("This will Remove " + _todelete + " from your List.  Continue?", "Remove Language Pair?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    listInstalledLanguagePairs.SuspendLayout();
                    // The Tag index was captured when the menu opened. The row is removed first,
                    // and the list as it then stands is passed to DeleteLanguageItem.
                    listInstalledLanguagePairs.Items.RemoveAt(Convert.ToInt32(((ToolStripDropDownItem)sender).Tag));
                    listInstalledLanguagePairs.Refresh();
                    listInstalledLanguagePairs.ResumeLayout();
                    SyraLin.Objects.Language_Pairs.CS_LanguagePairs.DeleteLanguageItem(listInstalledLanguagePairs);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes an exact, case-sensitive text comparison against each installed row; an exception
        /// is reported as false.
        /// </summary>
        private bool LanguagePairExists(string language_pair)
        {
            try
            {
                foreach (ListViewItem item2 in listInstalledLanguagePairs.Items)
                {
                    if (item2.Text == language_pair)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Collects every choose-list row whose text contains "English to" anywhere, skips rows
        /// already installed, and adds the rest in one AddRange. For example, three matching rows
        /// with one already installed yield an array of two new items.
        /// </summary>
        private void btnAddAllEnglish_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem[] Addpair = new ListViewItem[1];
                int addpair_index = 0;
                foreach (ListViewItem item in listChooseLanguagePair.Items)
                {
                    if (item.Text.IndexOf("English to") > -1)
                    {
                        bool existfound = false;

                        for (int i = 0; i < listInstalledLanguagePairs.Items.Count; i++)
                        {
                            if (listInstalledLanguagePairs.Items[i].Text == item.Text)
                            {
                                existfound = true;
                                break;
                            }
                        }
                        if (!existfound)
                        {
                            // The array starts with one slot and grows by one for each further new
                            // pair, so after n additions its length is exactly n and holds no
                            // empty slots for AddRange.
                            if (addpair_index == 0)
                            {
                                Addpair[addpair_index] = new ListViewItem(item.Text, 7);
                                // The chained assignment also sets the font on the source row in
                                // the choose list.
                                Addpair[addpair_index].Font = item.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                            }
                            else
                            {
                                //Resize array to grow as needed.
                                ListViewItem[] temp_Addpair = new ListViewItem[Addpair.Length + 1];
                                Array.Copy(Addpair, temp_Addpair, Math.Min(Addpair.Length, temp_Addpair.Length));
                                Addpair = temp_Addpair;
                                Addpair[addpair_index] = new ListViewItem(item.Text, 7);
                                Addpair[addpair_index].Font = item.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                            }
                            addpair_index++;
                        }
                    }
                }

                // When nothing was new, slot 0 stays null and nothing is added or saved. Otherwise
                // the full installed list goes to CreateLanguagePair, and
                // MainForm.UpdateChat_LanguagePairs is then called if a main form was supplied.
                if (Addpair[0] != null && addpair_index > 0)
                {
                    listInstalledLanguagePairs.Items.AddRange(Addpair);
                    CS_LanguagePairs.CreateLanguagePair(listInstalledLanguagePairs);

                    // Lets update our Chat Thread for Language Pair Changes:
                    if (MainForm != null)
                        MainForm.UpdateChat_LanguagePairs();
                }
                Addpair = null;
            }
            catch (Exception _ex)
            {
                // The exception is discarded; the ToString call does not change the outcome.
                _ex.ToString();
            }
        }

        /// <summary>
        /// Uses the same collect-and-grow approach as btnAddAllEnglish_Click, but applied to the
        /// selected choose-list rows instead of the English filter. Selected rows that are already
        /// installed are counted in exist and skipped.
        /// </summary>
        private void btnAddLanguagePair_Click(object sender, EventArgs e)
        {

            try
            {
                int exist = 0;
                int new_pair_ct = 0;

                if (listChooseLanguagePair.SelectedItems != null)
                {
                    ListViewItem[] Addpair = new ListViewItem[1];
                    int addpair_index = 0;
                    foreach (ListViewItem item in listChooseLanguagePair.SelectedItems)
                    {
                        bool existfound = false;

                        for (int i = 0; i < listInstalledLanguagePairs.Items.Count; i++)
                        {
                            if (listInstalledLanguagePairs.Items[i].Text == item.Text)
                            {
                                existfound = true;
                                exist++;
                                break;
                            }
                        }
                        if (!existfound)
                        {
                            if (addpair_index == 0)
                            {
                                Addpair[addpair_index] = new ListViewItem(item.Text, 7);
                                Addpair[addpair_index].Font = item.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                                new_pair_ct++;
                            }
                            else
                            {
                                //Resize array to grow as needed.
                                ListViewItem[] temp_Addpair = new ListViewItem[Addpair.Length + 1];
                                Array.Copy(Addpair, temp_Addpair, Math.Min(Addpair.Length, temp_Addpair.Length));
                                Addpair = temp_Addpair;
                                Addpair[addpair_index] = new ListViewItem(item.Text, 7);
                                Addpair[addpair_index].Font = item.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                                new_pair_ct++;
                            }
                            addpair_index++;
                        }
                    }

                    // Saves the whole installed list through CreateLanguagePair only when at least
                    // one new pair was added.
                    if (Addpair[0] != null && addpair_index > 0)
                    {
                        listInstalledLanguagePairs.Items.AddRange(Addpair);
                        CS_LanguagePairs.CreateLanguagePair(listInstalledLanguagePairs);
                    }
                    Addpair = null;
                }
            }
            catch (Exception _ex)
            {
                _ex.ToString();
            }
        }
        /// <summary>
        /// The Delete key removes the focused row after a Yes answer, then passes the remaining
        /// list to DeleteLanguageItem, the same steps DeletePair takes for the context menu.
        /// </summary>
        private void listInstalledLanguagePairs_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete &&
                    ((ListView)sender).FocusedItem != null &&
                    ((ListView)sender).FocusedItem.Index >= 0)
                {
                    ListViewItem targetItem = null;
                    targetItem = ((ListView)sender).FocusedItem;
                    if (targetItem != null)
                    {
                        if (MessageBox.Show("This will Remove " + targetItem.Text + " from your List.  Continue?", "Remove Language Pair?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            listInstalledLanguagePairs.SuspendLayout();
                            listInstalledLanguagePairs.Items.RemoveAt(targetItem.Index);
                            listInstalledLanguagePairs.Refresh();
                            listInstalledLanguagePairs.ResumeLayout();
                            SyraLin.Objects.Language_Pairs.CS_LanguagePairs.DeleteLanguageItem(listInstalledLanguagePairs);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A new menu is built on each right-click. It holds a single delete item whose Tag records
        /// the focused row's index for DeletePair, and it opens at the mouse position within the
        /// list.
        /// </summary>
        private void listInstalledLanguagePairs_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (((ListView)sender).FocusedItem != null && ((ListView)sender).FocusedItem.Index >= 0)
                {
                    try
                    {
                        ListViewItem targetItem = null;
                        targetItem = ((ListView)sender).FocusedItem;
                        if (targetItem != null)
                        {
                            ContextMenuStrip _conmenu = new ContextMenuStrip();
                            _conmenu.Items.Add("Delete " + targetItem.Text + "?", null, new EventHandler(DeletePair));
                            _conmenu.BackColor = Color.LightGray;
                            _conmenu.Items[0].Image = SyraLin.Properties.Resources.deleteX;
                            _conmenu.Items[0].Tag = targetItem.Index;

                            _conmenu.Show(listInstalledLanguagePairs, e.X, e.Y);
                        }
                    }
                    catch (Exception _ex)
                    {
                        _ex.ToString();
                    }
                }
            }
        }

        private void picHelp_Translation_Click(object sender, EventArgs e){}
        /// <summary>
        /// Opens the logo's web address with the shell's default handler; a failure to start it is
        /// ignored.
        /// </summary>
        private void picTranslationPoweredBy_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.eldelia.com/w2/index.asp");
            }
            catch (Exception _ex)
            {
                _ex.ToString();
            }
        }
    }
}
