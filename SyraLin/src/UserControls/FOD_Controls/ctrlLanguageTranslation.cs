/*
 * A user control for managing translation language pairs. When it loads with the feature active,
 * it fills the installed list from CS_LanguagePairs and starts a background worker that asks a
 * remote translation service for the pairs it offers. Pairs are copied from the offered list into
 * the installed list, either the selected ones or every pair whose text contains "English to".
 * They are removed through a right-click menu or the Delete key. After every add or delete, the
 * whole installed ListView is handed to CS_LanguagePairs, and adds also ask the parent's main form
 * to refresh its chat language pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using SyraLin.Objects.Language_Pairs;


using CSAPIOBJRef.APIObjects;
using ELDELIA;

namespace SyraLin.UserControls.FOD_Controls
{
    public class ctrlLanguageTranslation : UserControl
    {
        //Private Members
        private delegate void Prep_ChooseLanguagePair_BG();

        //Controls
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX1;
        private PictureBox picTranslationPoweredBy;
        private Button btnAddAllEnglish;
        private ListView listChooseLanguagePair;
        private Label label6;
        private Button btnAddLanguagePair;
        private ListView listInstalledLanguagePairs;
        internal ImageList imgListViewImages;
        private BackgroundWorker bgworker_GetLanguages;

        /// <summary>
        /// Set with _LongCompanyText and _CompanyIcon by HandlePrivateLabeling, according to the
        /// affiliate setting.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        
        //Private Members
        private bool worker_running = false;
        private oFeatureOnDemand _FOD = null;
        /// <summary>
        /// Reached only to call MainForm after adds; both it and MainForm are null-checked before
        /// that call.
        /// </summary>
        private frmFeatureContainer _frmParent = null;
        private Icon _CompanyIcon = null;
        

        /// <summary>
        /// HandlePrivateLabeling reads only settings, so it can run before the fields are assigned.
        /// The logo is resized to 65x55 to match the PictureBox; if that throws, the exception is
        /// ignored and the designer image stays.
        /// </summary>
        public ctrlLanguageTranslation(oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();            
            HandlePrivateLabeling();
            _FOD = fod;
            _frmParent = parent;

            try
            {
                picTranslationPoweredBy.Image = SysImage.ResizeImage(picTranslationPoweredBy.Image, new Size(65, 55));
            }
            catch { }
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlLanguageTranslation));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.picTranslationPoweredBy = new System.Windows.Forms.PictureBox();
            this.btnAddAllEnglish = new System.Windows.Forms.Button();
            this.listChooseLanguagePair = new System.Windows.Forms.ListView();
            this.label6 = new System.Windows.Forms.Label();
            this.btnAddLanguagePair = new System.Windows.Forms.Button();
            this.listInstalledLanguagePairs = new System.Windows.Forms.ListView();
            this.imgListViewImages = new System.Windows.Forms.ImageList(this.components);
            this.bgworker_GetLanguages = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.picTranslationPoweredBy)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 165;
            this.labelX1.Text = "ELDELIA Language Translation";
            // 
            // picTranslationPoweredBy
            // 
            this.picTranslationPoweredBy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picTranslationPoweredBy.BackColor = System.Drawing.Color.Transparent;
            this.picTranslationPoweredBy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTranslationPoweredBy.Image = SyraLin.Properties.Resources.poweredby_ELDELIA;
            this.picTranslationPoweredBy.Location = new System.Drawing.Point(27, 550);
            this.picTranslationPoweredBy.Name = "picTranslationPoweredBy";
            this.picTranslationPoweredBy.Size = new System.Drawing.Size(65, 55);
            this.picTranslationPoweredBy.TabIndex = 166;
            this.picTranslationPoweredBy.TabStop = false;
            this.picTranslationPoweredBy.Click += new System.EventHandler(this.picTranslationPoweredBy_Click);
            // 
            // btnAddAllEnglish
            // 
            this.btnAddAllEnglish.Location = new System.Drawing.Point(161, 333);
            this.btnAddAllEnglish.Name = "btnAddAllEnglish";
            this.btnAddAllEnglish.Size = new System.Drawing.Size(30, 23);
            this.btnAddAllEnglish.TabIndex = 170;
            this.btnAddAllEnglish.Text = "Go";
            this.btnAddAllEnglish.UseVisualStyleBackColor = true;
            this.btnAddAllEnglish.Click += new System.EventHandler(this.btnAddAllEnglish_Click);
            // 
            // listChooseLanguagePair
            // 
            this.listChooseLanguagePair.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listChooseLanguagePair.BackColor = System.Drawing.Color.White;
            this.listChooseLanguagePair.Enabled = false;
            this.listChooseLanguagePair.ForeColor = System.Drawing.Color.Black;
            this.listChooseLanguagePair.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listChooseLanguagePair.LargeImageList = this.imgListViewImages;
            this.listChooseLanguagePair.Location = new System.Drawing.Point(24, 78);
            this.listChooseLanguagePair.Name = "listChooseLanguagePair";
            this.listChooseLanguagePair.Size = new System.Drawing.Size(666, 249);
            this.listChooseLanguagePair.SmallImageList = this.imgListViewImages;
            this.listChooseLanguagePair.StateImageList = this.imgListViewImages;
            this.listChooseLanguagePair.TabIndex = 167;
            this.listChooseLanguagePair.UseCompatibleStateImageBehavior = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(23, 339);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 13);
            this.label6.TabIndex = 171;
            this.label6.Text = "Add all English translations";
            // 
            // btnAddLanguagePair
            // 
            this.btnAddLanguagePair.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddLanguagePair.Location = new System.Drawing.Point(256, 332);
            this.btnAddLanguagePair.Name = "btnAddLanguagePair";
            this.btnAddLanguagePair.Size = new System.Drawing.Size(133, 23);
            this.btnAddLanguagePair.TabIndex = 168;
            this.btnAddLanguagePair.Text = "Add Language Pair";
            this.btnAddLanguagePair.UseVisualStyleBackColor = true;
            this.btnAddLanguagePair.Click += new System.EventHandler(this.btnAddLanguagePair_Click);
            // 
            // listInstalledLanguagePairs
            // 
            this.listInstalledLanguagePairs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listInstalledLanguagePairs.Enabled = false;
            this.listInstalledLanguagePairs.LargeImageList = this.imgListViewImages;
            this.listInstalledLanguagePairs.Location = new System.Drawing.Point(24, 365);
            this.listInstalledLanguagePairs.MultiSelect = false;
            this.listInstalledLanguagePairs.Name = "listInstalledLanguagePairs";
            this.listInstalledLanguagePairs.Size = new System.Drawing.Size(675, 163);
            this.listInstalledLanguagePairs.SmallImageList = this.imgListViewImages;
            this.listInstalledLanguagePairs.StateImageList = this.imgListViewImages;
            this.listInstalledLanguagePairs.TabIndex = 169;
            this.listInstalledLanguagePairs.UseCompatibleStateImageBehavior = false;
            this.listInstalledLanguagePairs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listInstalledLanguagePairs_MouseUp);
            this.listInstalledLanguagePairs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listInstalledLanguagePairs_KeyDown);
            // 
            // imgListViewImages
            // 
            this.imgListViewImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListViewImages.ImageStream")));
            this.imgListViewImages.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 228);
            this.imgListViewImages.Images.SetKeyName(0, "");
            // 
            // bgworker_GetLanguages
            // 
            this.bgworker_GetLanguages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_GetLanguages_DoWork);
            this.bgworker_GetLanguages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_GetLanguages_RunWorkerCompleted);
            // 
            // ctrlLanguageTranslation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picTranslationPoweredBy);
            this.Controls.Add(this.btnAddAllEnglish);
            this.Controls.Add(this.listChooseLanguagePair);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnAddLanguagePair);
            this.Controls.Add(this.listInstalledLanguagePairs);
            this.Controls.Add(this.labelX1);
            this.Name = "ctrlLanguageTranslation";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlLanguageTranslation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picTranslationPoweredBy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        

        /// <summary>
        /// Nothing is filled unless the feature is active, so without it both lists stay disabled
        /// and empty as the designer left them. Any exception is swallowed, which can leave the
        /// installed list partly filled.
        /// </summary>
        private void ctrlLanguageTranslation_Load(object sender, EventArgs e)
        {
            try
            {
                //When Control loads we want to get list of installed and available language pairs

                //Check to see if FOD is active
                if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.LanguageTranslation))
                {
                    // The designer creates both lists disabled; only this branch enables them.
                    listChooseLanguagePair.Enabled = true;
                    listInstalledLanguagePairs.Enabled = true;
                    //Lists

                    //INSTALLED
                    Prep_InstalledLanguagePairs();
                    //Load in current Language pairs into List
                    if (CS_LanguagePairs.LoadLanguagePairs() && (CS_LanguagePairs._LanguagePairList != null))
                    {
                        // Entries whose ToString is empty are skipped, so blank stored pairs never
                        // show as rows.
                        for (Int32 pairs = 0; pairs < CS_LanguagePairs._LanguagePairList.Count; pairs++)
                        {
                            if (CS_LanguagePairs._LanguagePairList[pairs].ToString() != "")
                            {
                                ListViewItem li = null;
                                li = new ListViewItem();
                                // Image index 0 is the one image keyed in imgListViewImages; every
                                // row in both lists uses it.
                                li = new ListViewItem(CS_LanguagePairs._LanguagePairList[pairs].ToString(), 0);
                                li.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                                listInstalledLanguagePairs.Items.Add(li);
                            }
                        }
                    }

                    //CHOOSE SELECTION
                    if (!bgworker_GetLanguages.IsBusy
                        && worker_running == false)
                    {
                        // Calling RunWorkerAsync while the worker is busy throws
                        // InvalidOperationException, so both IsBusy and worker_running are checked
                        // before a repeated Load starts another fetch.
                        bgworker_GetLanguages.RunWorkerAsync();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the offered-pairs list from the remote service's reply, wiping any earlier rows
        /// and columns first.
        /// </summary>
        private void Prep_ChooseLanguagePair()
        {
            try
            {
                // The worker thread calls this method, but the list may only be touched on the UI
                // thread. Invoke re-enters the same method there, so the whole else branch,
                // including the Post call, runs on the UI thread while the worker waits. It is the
                // list's own Invoke: under Mono each control answers InvokeRequired for the thread
                // that made its own handle, and when the list's answer is true and this control's
                // false, this.Invoke calls straight back here on the worker thread, without end.
                if (listChooseLanguagePair.InvokeRequired)
                {
                    Prep_ChooseLanguagePair_BG m = new Prep_ChooseLanguagePair_BG(Prep_ChooseLanguagePair);
                    listChooseLanguagePair.Invoke(m);
                }
                else
                {
                  //CHOOSE SELECTION
                ELDELIA.Translation tinst = new Translation();
                // Items and columns are cleared before the column is added, so a second call
                // rebuilds the list instead of appending duplicate rows and a second column.
                if (listChooseLanguagePair.Items.Count >= 0)
                {
                    listChooseLanguagePair.Items.Clear();
                }
                if (listChooseLanguagePair.Columns.Count >= 0)
                {
                    listChooseLanguagePair.Columns.Clear();
                }
                listChooseLanguagePair.View = System.Windows.Forms.View.Details;
                // The column is the list width less 25 pixels, for example 666 - 25 = 641 with the
                // designer size.
                listChooseLanguagePair.Columns.Add("Choose Language Pair", listChooseLanguagePair.Width - 25, HorizontalAlignment.Left);
                // The reply is not returned; Post fills tinst's Excetpion and _LanguagePairs
                // fields, which the lines below read.
                tinst.Post(new Uri("http://translationfarm.eldelia.com/GetInstalledLanguagePairs"), Translation.LanguageActions.LanguagePairs, "");

                // An empty Excetpion means success. Otherwise the error text is cleared and the
                // list keeps only its header, with no rows and no message to the user.
                if (tinst.Excetpion == string.Empty)
                {
                    if (tinst._LanguagePairs != null)
                    {
                        for (Int32 P = 0; P < tinst._LanguagePairs.NameCount; P++)
                        {
                            // Empty names are skipped; each other name becomes a row with the
                            // shared icon and a 9-point Arial font.
                            if (tinst._LanguagePairs.GetName(P) != string.Empty)
                            {
                                ListViewItem li = null;
                                li = new ListViewItem(tinst._LanguagePairs.GetName(P), 0);
                                li.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                                listChooseLanguagePair.Items.Add(li);
                                li = null;
                            }
                        }
                    }
                }
                else
                {
                    tinst.Excetpion = string.Empty;
                }
                tinst = null;
                }
                
            }
            catch
            {
            }

        }

        /// <summary>
        /// Resets the installed list to a single details column with no rows. Load calls it before
        /// adding stored pairs, so those rows land under a fresh header.
        /// </summary>
        private void Prep_InstalledLanguagePairs()
        {
            try
            {
                //INSTALLED
                if (listInstalledLanguagePairs.Items.Count >= 0)
                {
                    listInstalledLanguagePairs.Items.Clear();
                }
                if (listInstalledLanguagePairs.Columns.Count >= 0)
                {
                    listInstalledLanguagePairs.Columns.Clear();
                }
                listInstalledLanguagePairs.View = System.Windows.Forms.View.Details;
                // The width comes from the offered list, not this one, so with designer sizes both
                // columns are 641 pixels wide.
                listInstalledLanguagePairs.Columns.Add("View Currently installed language pairs here: ", listChooseLanguagePair.Width - 25, HorizontalAlignment.Left);

            }
            catch
            {
            }

        }

        

        /// <summary>
        /// The sender is the menu item built in listInstalledLanguagePairs_MouseUp. Its ToString
        /// gives its text, so "Delete English to French?" is stripped back to "English to French"
        /// for the prompt. Every "Delete " and every "?" in the text is removed, including any
        /// inside the pair name itself.
        /// </summary>
        private void DeletePair(Object sender, EventArgs e)
        {
            try
            {

                string name = sender.ToString();
                name = name.Replace("Delete ", "");
                name = name.Replace("?", "");
                DialogResult result = MessageBox.Show("This will Remove " + name + " from your List.  Continue?", "Remove Language Pair?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    listInstalledLanguagePairs.SuspendLayout();
                    // The row index comes from the item's Tag, recorded when the menu opened, not
                    // from the current selection. After removal, the whole remaining list is
                    // passed to DeleteLanguageItem.
                    listInstalledLanguagePairs.Items.RemoveAt(System.Convert.ToInt32(((ToolStripDropDownItem)sender).Tag));
                    listInstalledLanguagePairs.Refresh();
                    listInstalledLanguagePairs.ResumeLayout();

                    //Make sure to delete 
                    CS_LanguagePairs.DeleteLanguageItem(listInstalledLanguagePairs);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies every offered pair whose text contains "English to" into the installed list,
        /// skipping pairs already installed. The offered list must already be filled by the worker;
        /// if it is empty, nothing happens.
        /// </summary>
        private void btnAddAllEnglish_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem[] m_Items = new ListViewItem[1];
                Int32 addCount = 0;

                foreach (ListViewItem choosePair in listChooseLanguagePair.Items)
                {
                    // The substring may appear anywhere in the text and the match is
                    // case-sensitive, so "english to" would not be picked.
                    if (choosePair.Text.IndexOf("English to") > -1)
                    {
                        //Make sure this exists
                        Boolean exists = false;
                        // This is a linear scan of the installed rows by exact text, which keeps
                        // duplicates out of the installed list.
                        for (Int32 j = 0; j < listInstalledLanguagePairs.Items.Count; j++)
                        {
                            if (listInstalledLanguagePairs.Items[j].Text == choosePair.Text)
                            {
                                exists = true;
                                break;
                            }
                        }

                        if (exists == false)
                        {
                            // The array starts with one slot, so the first new pair fills slot 0.
                            // Each later pair grows the array by exactly one slot, so three new
                            // pairs give lengths 1, 2 and 3.
                            if (addCount == 0)
                            {
                                m_Items[addCount] = new ListViewItem(choosePair.Text, 0);
                                // The chained assignment also sets the matching offered row's
                                // font, not just the new row's.
                                m_Items[addCount].Font = choosePair.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                            }
                            else
                            {
                                ListViewItem[] m_TempArray = new ListViewItem[m_Items.Length + 1];
                                System.Array.Copy(m_Items, m_TempArray, Math.Min(m_Items.Length, m_TempArray.Length));
                                m_Items = m_TempArray;
                                m_Items[addCount] = new ListViewItem(choosePair.Text, 0);
                                m_Items[addCount].Font = choosePair.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                            }
                            ++addCount;
                        }
                    }
                }
                // When nothing new was found, slot 0 stays null and addCount is 0, so the list and
                // storage are left untouched.
                if (m_Items[0] != null && addCount > 0)
                {
                    listInstalledLanguagePairs.Items.AddRange(m_Items);
                    // CreateLanguagePair receives the whole installed list, old rows included, not
                    // just the new ones.
                    CS_LanguagePairs.CreateLanguagePair(listInstalledLanguagePairs);

                    if (_frmParent != null
                        && _frmParent.MainForm != null)
                    {
                        _frmParent.MainForm.UpdateChat_LanguagePairs();
                    }
                }
                m_Items = null;
            }
            catch (Exception E)
            {
                // The exception is discarded, so a failure here shows nothing to the user.
                E.ToString();
            }
        }

        /// <summary>
        /// Works like btnAddAllEnglish_Click but over the selected offered rows. The offered list
        /// keeps the default MultiSelect, so several pairs can be added in one click, and rows
        /// already installed are skipped.
        /// </summary>
        private void btnAddLanguagePair_Click(object sender, EventArgs e)
        {
            try
            {
                if (listChooseLanguagePair.SelectedItems != null)
                {
                    ListViewItem[] m_Items = new ListViewItem[1];
                    Int32 addCount = 0;

                    foreach (ListViewItem chosenItem in listChooseLanguagePair.SelectedItems)
                    {
                        //Make sure this exists
                        Boolean exists = false;
                        for (Int32 j = 0; j < listInstalledLanguagePairs.Items.Count; j++)
                        {
                            if (listInstalledLanguagePairs.Items[j].Text == chosenItem.Text)
                            {
                                exists = true;
                                break;
                            }
                        }

                        if (exists == false)
                        {
                            if (addCount == 0)
                            {
                                m_Items[addCount] = new ListViewItem(chosenItem.Text, 0);
                                m_Items[addCount].Font = chosenItem.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                            }
                            else
                            {
                                ListViewItem[] m_TempArray = new ListViewItem[m_Items.Length + 1];
                                System.Array.Copy(m_Items, m_TempArray, Math.Min(m_Items.Length, m_TempArray.Length));
                                m_Items = m_TempArray;
                                m_Items[addCount] = new ListViewItem(chosenItem.Text, 0);
                                m_Items[addCount].Font = chosenItem.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                            }
                            ++addCount;
                        }
                    }
                    // If every selected pair was already installed, slot 0 stays null and neither
                    // storage nor the main form is touched.
                    if (m_Items[0] != null && addCount > 0)
                    {
                        listInstalledLanguagePairs.Items.AddRange(m_Items);
                        CS_LanguagePairs.CreateLanguagePair(listInstalledLanguagePairs);

                        if (_frmParent != null
                            && _frmParent.MainForm != null)
                        {
                            _frmParent.MainForm.UpdateChat_LanguagePairs();
                        }
                    }

                    m_Items = null;

                }
            }
            catch (Exception E)
            {
                E.ToString();
            }
        }

        /// <summary>
        /// Builds a new one-item context menu on each right-click. The target is the focused item,
        /// which is not necessarily the row under the pointer.
        /// </summary>
        private void listInstalledLanguagePairs_MouseUp(object sender, MouseEventArgs e)
        {            
            //For right click
            if (e.Button == MouseButtons.Right 
                && ((ListView)sender).FocusedItem != null
                && ((ListView)sender).FocusedItem.Index >= 0)
            {
                //Right clicked on List Items
                try
                {          
                    //Get ListItem
                    ListViewItem item = null;
                    item = ((ListView)sender).FocusedItem;
                    if (item != null)
                    {
                        //Create Popup               
                        ContextMenuStrip MyMenu = new ContextMenuStrip();
                        // The text "Delete X?" is parsed back into X by DeletePair, so changing
                        // this wording also requires changing the Replace calls there.
                        MyMenu.Items.Add("Delete " + item.Text + "?", null, new EventHandler(DeletePair));
                        MyMenu.BackColor = Color.LightGray;
                        MyMenu.Items[0].Image = SyraLin.Properties.Resources.deleteX;
                        // The Tag holds the index at the moment the menu opens, and DeletePair
                        // removes the row at that index.
                        MyMenu.Items[0].Tag = item.Index;
                        // The menu opens at the click point, given in the list's own client
                        // coordinates.
                        MyMenu.Show(listInstalledLanguagePairs, new Point(e.X, e.Y));
                    }
                }
                catch (Exception E)
                {
                    E.ToString();
                }
            }
         
        }

        /// <summary>
        /// This path removes the focused row directly by its Index, after the same prompt, without
        /// going through DeletePair's text parsing.
        /// </summary>
        private void listInstalledLanguagePairs_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //For delete key
                if (e.KeyCode == Keys.Delete
                    && ((ListView)sender).FocusedItem != null
                    && ((ListView)sender).FocusedItem.Index >= 0)
                {
                    //Get ListItem
                    ListViewItem item = null;
                    item = ((ListView)sender).FocusedItem;
                    if (item != null)
                    {
                        DialogResult result = MessageBox.Show("This will Remove " + item.Text + " from your List.  Continue?", "Remove Language Pair?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            listInstalledLanguagePairs.SuspendLayout();
                            listInstalledLanguagePairs.Items.RemoveAt(item.Index);
                            listInstalledLanguagePairs.Refresh();
                            listInstalledLanguagePairs.ResumeLayout();

                            //Make sure to delete 
                            CS_LanguagePairs.DeleteLanguageItem(listInstalledLanguagePairs);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Process.Start opens the address with the system's default handler; if that fails, the
        /// exception is discarded.
        /// </summary>
        private void picTranslationPoweredBy_Click(object sender, EventArgs e)
        {
            //Give the user a link to the eldelia wesbite
            try
            {
                Process.Start("http://www.eldelia.com/w2/index.asp");
            }
            catch (Exception E)
            {
                E.ToString();
            }
        }

        /// <summary>
        /// This runs on a thread-pool thread. The flag is set first so Load will not start another
        /// fetch, and Prep_ChooseLanguagePair then marshals its work to the UI thread.
        /// </summary>
        private void bgworker_GetLanguages_DoWork(object sender, DoWorkEventArgs e)
        {          
            try
            {               
                worker_running = true;
                Prep_ChooseLanguagePair();
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// The try block is empty, so finally only clears the flag; that lets a later Load start a
        /// new fetch.
        /// </summary>
        private void bgworker_GetLanguages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
            }
            finally
            {
                worker_running = false;
            }
        }

        #region PrivateLabeling
        /// <summary>
        /// Chooses the short name, long name and icon by comparing the affiliate setting with exact
        /// strings. Any other value, null included, falls to the default case.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Ringbell Desk";
                    _LongCompanyText = "Ringbell Desk";
                    _CompanyIcon = SyraLin.Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Norvale IM";
                    _LongCompanyText = "Norvale Linguistics Co.";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Brightpine IM ";
                    _LongCompanyText = "Brightpine Shops";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tolvara IM";
                    _LongCompanyText = "Tolvara Language Line";
                    _CompanyIcon = SyraLin.Properties.Resources._1800Translate;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Harborline Hosting";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }
        #endregion
    }
}
