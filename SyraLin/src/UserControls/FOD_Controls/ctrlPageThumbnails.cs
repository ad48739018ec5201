/*
 * A settings and viewer control for page thumbnails, with two full-size panels stacked in one
 * control: one edits the delay and caching settings, the other lists the cached thumbnails and
 * saves or deletes them. MnuNavigate_Click picks which panel is in front, and the viewer list is
 * rebuilt from ThumbnailSerializer.ThumbnailArray.Images each time it is shown. Edits go straight
 * into the static Settings members, not through an apply step. The _Skip and _shown flags let the
 * Load handler fill the inputs from Settings without their change handlers writing values back or
 * loading the XML document.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlPageThumbnails : UserControl
    {
        /// <summary>
        /// These four fields take the delay and cache settings as they stood when the control
        /// loaded; the delay time here is in milliseconds, like Settings.ThumbnailDelayTime.
        /// </summary>
        int Begining_ThumbnailDelayTime = 1000;
        private bool Begining_DelayThumbnail = false;
        private bool Begining_CacheThumbnail = false;
        private int Begining_ThumbnailCacheTime = 0;
        /// <summary>
        /// Becomes true only at the end of the Load handler; until then the two NumericUpDown
        /// handlers return early, so loading values into them does not write to Settings.
        /// </summary>
        private bool _shown = false;
        /// <summary>
        /// True only while the Load handler sets the checkboxes; it keeps chkCacheThumbnail_Click
        /// from writing the setting and calling LoadXMLDocument during that step.
        /// </summary>
        private bool _Skip = false;
        /// <summary>
        /// This field and the three string fields below are filled by HandlePrivateLabeling from
        /// the affiliate ID setting.
        /// </summary>
        private Icon _CompanyIcon;

        string _html_url = "";
        string _ShortCompanyText = "";
        string _LongCompanyText = "";
        oFeatureOnDemand _FOD;
        frmFeatureContainer _frmParent;
        /// <summary>
        /// One static generator shared by all instances, so image names come from a single random
        /// sequence.
        /// </summary>
        private static readonly Random _random = new Random();

        public ctrlPageThumbnails(oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();
            // Runs before _FOD and _frmParent are set; it reads only Settings.PrivateAffilaiteID.
            HandlePrivateLabeling();
            _FOD = fod;
            _frmParent = parent;

            // Both panels fill the whole control, so the one in front is the only one visible; the
            // settings panel is shown first.
            this.panel1.BringToFront();
            // The viewer and delete code index into this list, so it is created empty here if
            // nothing has been loaded yet.
            if (SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images == null)
            {
                SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images = new System.Collections.ArrayList();
            }

            // A folder is chosen only when the setting is empty. The default is SyraLin\Thumbnails
            // under the user's Personal (Documents) folder, created if it does not exist; a
            // setting that is already filled in is kept even if that folder is gone.
            if (SyraLin.Settings.strSaveThumbnailsToLocation == "")
            {
                SyraLin.Settings.strSaveThumbnailsToLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";
                if (!Directory.Exists(SyraLin.Settings.strSaveThumbnailsToLocation))
                {
                    Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails");
                }
            }
            this.txtSaveFileToLocation.Text = SyraLin.Settings.strSaveThumbnailsToLocation;
        }
        /// <summary>
        /// Handles the navigation buttons; sender must be a DotNetBar ButtonItem, and its Name
        /// decides the panel. Any name other than the two known ones falls back to the settings
        /// panel.
        /// </summary>
        public void MnuNavigate_Click(object sender, EventArgs e)
        {
            switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
            {
                case "btnPageThumbnails":
                    {
                        this.panel1.BringToFront();
                        break;
                    } case "btnPageThumbnailsViewer":
                    {
                        // The list is rebuilt before the viewer panel is brought forward, so it
                        // matches the current thumbnail array each time it is opened.
                        ShowThumbnailImages();
                        this.panelPageThumbnailViewer.BringToFront();
                        break;
                    }
                default:
                    {
                        this.panel1.BringToFront();
                        break;
                    }
            }
        }
        private void ctrlPageThumbnails_Load(object sender, EventArgs e)
        {
            // Assigning Checked raises CheckedChanged. With _Skip set, chkCacheThumbnail_Click
            // returns without work; chkDelayThumbnail_Click has no such check and writes back the
            // value it was just given.
            _Skip = true;
            chkCacheThumbnail.Checked = Settings.boolCacheThumbnails;
            chkDelayThumbnail.Checked = Settings.boolDelayThumbnail;

            // The setting is in milliseconds but the box shows whole seconds; integer division
            // truncates, e.g. 2500 ms shows as 2. The box only accepts 1 to 25 (0 to 30 for cache
            // days), and NumericUpDown throws on a value outside its range.
            this.numericUpDown1.Value = Settings.ThumbnailDelayTime / 1000;
            this.numericUpDownCacheDays.Value = Settings.ThumbnailCacheTime;
            
            Begining_DelayThumbnail = Settings.boolDelayThumbnail;
            Begining_ThumbnailDelayTime = Settings.ThumbnailDelayTime;

            Begining_CacheThumbnail = Settings.boolCacheThumbnails;
            Begining_ThumbnailCacheTime = Settings.ThumbnailCacheTime;
            _Skip = false;
            // From here on, changes to the two NumericUpDown boxes are saved to Settings.
            _shown = true;

        }
        /// <summary>
        /// Clears columnContainer and adds one top-level button per ImageObject. Each button shows
        /// the thumbnail scaled to 128×128, with the key as text and tooltip, and opens a submenu
        /// with Save and Delete. The ImageObject is stored in the Tag of the button, the Save
        /// entry, the Save Image item and the Delete item, which is how the click handlers find
        /// their image. Any exception is swallowed, leaving whatever items were added before it.
        /// </summary>
        private void ShowThumbnailImages()
        {
            try
            {
                this.columnContainer.SubItems.Clear();
                if (SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images == null)
                {
                    SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images = new System.Collections.ArrayList();
                }

                for (int i = 0; i < SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images.Count; i++)
                {
                    DevComponents.DotNetBar.ButtonItem mnuThumbnailImage = new DevComponents.DotNetBar.ButtonItem();
                    mnuThumbnailImage.Image = SyraLin.SysImage.ResizeImage(((SyraLin.UserControls.FOD_Controls.ImageObject)SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images[i]).Thumbnail, new Size(128, 128));
                    mnuThumbnailImage.ImagePaddingHorizontal = 15;
                    // Sharing one OptionGroup makes the thumbnail buttons act as one group where a
                    // single item is checked at a time.
                    mnuThumbnailImage.OptionGroup = "thumbnails";
                    mnuThumbnailImage.Text = ((SyraLin.UserControls.FOD_Controls.ImageObject)SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images[i]).Key;
                    mnuThumbnailImage.Tooltip = ((SyraLin.UserControls.FOD_Controls.ImageObject)SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images[i]).Key;
                    mnuThumbnailImage.Tag = ((SyraLin.UserControls.FOD_Controls.ImageObject)SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images[i]);

                    DevComponents.DotNetBar.ButtonItem mnuThumbnailImageSave = new DevComponents.DotNetBar.ButtonItem();
                    mnuThumbnailImageSave.ImagePaddingHorizontal = 8;
                    mnuThumbnailImageSave.Text = "Save Thumbnail";
                    mnuThumbnailImageSave.Tag = ((SyraLin.UserControls.FOD_Controls.ImageObject)SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images[i]);

                    // Width and height inputs start at 128 and accept at most three digits through
                    // txtBox Item_KeyPress.
                    DevComponents.DotNetBar.TextBoxItem mnuThumbnailImageWidth = new DevComponents.DotNetBar.TextBoxItem();
                    mnuThumbnailImageWidth.Name = "txtBoxItemWidth";
                    mnuThumbnailImageWidth.Text = "Width";
                    mnuThumbnailImageWidth.KeyPress += new KeyPressEventHandler(txtBoxItem_KeyPress);
                    mnuThumbnailImageWidth.TextBox.Text = "128";

                    DevComponents.DotNetBar.TextBoxItem mnuThumbnailImageHeight = new DevComponents.DotNetBar.TextBoxItem();
                    mnuThumbnailImageHeight.Name = "txtBoxItemHeight";
                    mnuThumbnailImageHeight.Text = "Height";
                    mnuThumbnailImageHeight.KeyPress += new KeyPressEventHandler(txtBoxItem_KeyPress);
                    mnuThumbnailImageHeight.TextBox.Text = "128";

                    DevComponents.DotNetBar.ButtonItem mnuThumbnailImageSaveItem = new DevComponents.DotNetBar.ButtonItem();
                    mnuThumbnailImageSaveItem.ImagePaddingHorizontal = 8;
                    mnuThumbnailImageSaveItem.Name = "buttonItemSave";
                    mnuThumbnailImageSaveItem.Text = "Save Image";
                    mnuThumbnailImageSaveItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    mnuThumbnailImageSaveItem.Image = SyraLin.SysImage.ResizeImage(SyraLin.Properties.Resources.icon_save, new Size(16, 16));
                    mnuThumbnailImageSaveItem.Tag =((SyraLin.UserControls.FOD_Controls.ImageObject)SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images[i]);
                    mnuThumbnailImageSaveItem.Click += new EventHandler(ThumbnailSave_Click);
                    // The order width, height, save button matters: ThumbnailSave_Click reads
                    // SubItems[0] as width and SubItems[1] as height from the Save Image item's
                    // parent.
                    mnuThumbnailImageSave.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { mnuThumbnailImageWidth, mnuThumbnailImageHeight, mnuThumbnailImageSaveItem });

                    DevComponents.DotNetBar.ButtonItem mnuThumbnailImageDelete = new DevComponents.DotNetBar.ButtonItem();
                    mnuThumbnailImageDelete.ImagePaddingHorizontal = 8;
                    mnuThumbnailImageDelete.Name = "buttonItemDelete";
                    mnuThumbnailImageDelete.Text = "Delete Thumbnail";
                    mnuThumbnailImageDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    mnuThumbnailImageDelete.Image = SyraLin.SysImage.ResizeImage(SyraLin.Properties.Resources.icon_delete, new Size(16, 16));
                    mnuThumbnailImageDelete.Tag = ((SyraLin.UserControls.FOD_Controls.ImageObject)SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.ThumbnailArray.Images[i]);
                    mnuThumbnailImageDelete.Click += new EventHandler(ThumbnailDelete_Click);
                    mnuThumbnailImage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { mnuThumbnailImageSave, mnuThumbnailImageDelete });
                    this.columnContainer.SubItems.Add(mnuThumbnailImage);
                    mnuThumbnailImage = null;
                    mnuThumbnailImageDelete = null;
                    mnuThumbnailImageSaveItem = null;
                    mnuThumbnailImageHeight = null;
                    mnuThumbnailImageWidth = null;
                    mnuThumbnailImageSave = null;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lets through only digits and backspace (char 8). A digit is dropped when the box already
        /// holds three or more characters and nothing is selected; with "128" typed, a '5' is
        /// refused, but selecting "28" first lets it replace the selection. This caps typed values
        /// at 999.
        /// </summary>
        private void txtBoxItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                if (e.KeyChar != 8)
                {
                    if (string.IsNullOrEmpty(((DevComponents.DotNetBar.TextBoxItem)sender).TextBox.SelectedText.Trim()))
                    {
                        if (((DevComponents.DotNetBar.TextBoxItem)sender).TextBox.TextLength >= 3)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Removes the image from the serializer by key, then removes the first top-level list item
        /// whose Tag has that key. The lookup goes by key, not by index, so it still finds the
        /// right row after other rows have been deleted.
        /// </summary>
        private void ThumbnailDelete_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ImageObject imgobj = (ImageObject)((DevComponents.DotNetBar.ButtonItem)sender).Tag;
            string strKey = imgobj.Key;
            SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.RemoveByKey(strKey);

            int intToRemove = -1;
            for (int i = 0; i < columnContainer.SubItems.Count; i++)
            {
                if (columnContainer.SubItems[i].Tag != null && (((ImageObject)columnContainer.SubItems[i].Tag).Key == strKey))
                {
                    intToRemove = i;
                    break;
                }
            }
            if (intToRemove > -1)
            {
                columnContainer.SubItems.RemoveAt(intToRemove);
            }
        }
        /// <summary>
        /// The sender is the Save Image item; its parent is the Save Thumbnail entry, whose first
        /// two sub-items hold the width and height text. Nothing is saved if the target folder is
        /// missing. Text that Convert.ToInt32 cannot parse, such as an empty box, throws, and the
        /// catch ends the save with no message.
        /// </summary>
        private void ThumbnailSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == null)
                {
                    return;
                }
                ImageObject imgobj = (ImageObject)((DevComponents.DotNetBar.ButtonItem)sender).Tag;
                if (Directory.Exists(Settings.strSaveThumbnailsToLocation))
                {
                    int width = 128;
                    int height = 128;
                    DevComponents.DotNetBar.BaseItem t = ((DevComponents.DotNetBar.ButtonItem)sender).Parent;
                    if (t != null)
                    {
                        if (t.SubItems != null)
                        {
                            if (t.SubItems.Count >= 2)
                            {
                                width = Convert.ToInt32(((DevComponents.DotNetBar.TextBoxItem)t.SubItems[0]).TextBox.Text);
                                height = Convert.ToInt32(((DevComponents.DotNetBar.TextBoxItem)t.SubItems[1]).TextBox.Text);
                            }
                        }
                    }
                    t = null;
                    string imagename = GenerateRandomImageName().Trim();
                    if (!string.IsNullOrEmpty(imagename))
                    {
                        // The image is scaled to the typed size and written under a new random
                        // name in the thumbnail folder; Image.Save with only a path uses the
                        // image's own format, not the .gif extension.
                        Image im = SysImage.ResizeImage(imgobj.Thumbnail, new Size(width, height));
                        im.Save(Settings.strSaveThumbnailsToLocation + "\\" + imagename);
                        im = null;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Picks a number from 300 to 5999 (Random.Next excludes 6000), builds a name such as
        /// "img1234.gif", and calls itself again to draw another number whenever a file with that
        /// name already exists in the thumbnail folder.
        /// </summary>
        private string GenerateRandomImageName()
        {
            int rann = _random.Next(300, 6000);
            string strName = "img" + rann.ToString() + ".gif";
            if (ImageNameExists(strName) == false)
            {
                strName = "img" + rann.ToString() + ".gif";
            }
            else
            {
                strName = GenerateRandomImageName();
            }
            return strName;
        }
        private bool ImageNameExists(string image_name)
        {
            return File.Exists(Settings.strSaveThumbnailsToLocation + "\\" + image_name);
        }
        /// <summary>
        /// Only an OK result changes the setting and the read-only path box; cancelling leaves both
        /// unchanged.
        /// </summary>
        private void btnChooseDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fldrDlg = new FolderBrowserDialog();
                DialogResult result = System.Windows.Forms.DialogResult.Cancel;
                result = fldrDlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Settings.strSaveThumbnailsToLocation = fldrDlg.SelectedPath;
                    this.txtSaveFileToLocation.Text = Settings.strSaveThumbnailsToLocation;
                }
            }
            catch 
            {
            }
        }
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing a folder path to Process.Start opens it with the shell; an error, such
                // as a missing folder, is swallowed.
                System.Diagnostics.Process.Start(Settings.strSaveThumbnailsToLocation);
            }
            catch
            {
            }
        }
        private void chkDelayThumbnail_Click(object sender, EventArgs e)
        {
            Settings.boolDelayThumbnail = this.chkDelayThumbnail.Checked;
        }
        /// <summary>
        /// Turning caching on writes the setting and then calls
        /// ThumbnailSerializer.LoadXMLDocument, so an exception from that call happens after the
        /// setting has already changed.
        /// </summary>
        private void chkCacheThumbnail_Click(object sender, EventArgs e)
        {
            if (_Skip)
            {
                return;
            }
            try
            {
                Settings.boolCacheThumbnails = this.chkCacheThumbnail.Checked;
                if (Settings.boolCacheThumbnails == true)
                {
                    SyraLin.UserControls.FOD_Controls.ThumbnailSerializer.LoadXMLDocument();
                }
            }
            catch
            {
            }
        }
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._shown == false)
                {
                    return;
                }
                // The box shows seconds and the setting stores milliseconds: a value of 3 becomes
                // 3000.
                int intVal = Convert.ToInt32(this.numericUpDown1.Value);
                intVal = intVal * 1000;
                Settings.ThumbnailDelayTime = intVal;
            }
            catch
            {
            }
        }
        private void numericUpDownCacheDays_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._shown == false)
                {
                    return;
                }
                Settings.ThumbnailCacheTime = Convert.ToInt32(this.numericUpDownCacheDays.Value);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shared by both NumericUpDown boxes; it suppresses every key press, so typed text never
        /// reaches them.
        /// </summary>
        private void PreventInput_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Sets the URL, short and long display names and icon from Settings.PrivateAffilaiteID,
        /// using a fixed set of IDs with a default branch for any other value. Branches that do not
        /// set _html_url leave it at its initial empty string.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (SyraLin.Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    {
                        this._html_url = "messenger.example";
                        this._ShortCompanyText = "Partner One Chat";
                        this._LongCompanyText = "Partner One Chat";
                        this._CompanyIcon = SyraLin.Properties.Resources.garvevel;
                        break;
                    }
                case "CS-BBBF74":
                    {
                        this._html_url = "messenger.example";
                        this._ShortCompanyText = "Partner Two Messenger";
                        this._LongCompanyText = "Partner Two Company, LLC";
                        this._CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                        break;
                    }
                case "CS-CRFL":
                    {
                        this._html_url = "messenger.example";
                        this._ShortCompanyText = "Partner Three Messenger ";
                        this._LongCompanyText = "Partner Three";
                        this._CompanyIcon = SyraLin.Properties.Resources.cre;
                        break;
                    }
                case "CS-EB26C0":
                    {
                        this._ShortCompanyText = "Partner Four Messenger";
                        this._LongCompanyText = "Partner Four";
                        this._CompanyIcon = SyraLin.Properties.Resources._talleRa;
                        break;
                    }
                case "SELSANOR":
                    {
                        this._ShortCompanyText = "SelsaNor";
                        this._LongCompanyText = "SelsaNor Technologies, Inc.";
                        this._CompanyIcon = SyraLin.Properties.Resources.selsanor;
                        break;
                    }
                case "CS-DD81D6":
                    {
                        this._ShortCompanyText = "SolvaBex Messenger";
                        this._LongCompanyText = "Partner Five Networks";
                        this._CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                        break;
                    }
                default:
                    {
                        this._html_url = "messenger.example";
                        this._ShortCompanyText = "SyraLin";
                        this._LongCompanyText = "SyraLin Technologies, Inc.";
                        this._CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                        break;
                    }
            }
        }
    }
}
