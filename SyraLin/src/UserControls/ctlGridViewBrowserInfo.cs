/*
 * Shows the selected site visitor in two tabs: a list of the visit facts that have values, and the
 * list of visited pages with an optional panel of page thumbnails. LoadVisitorDetails stores the
 * visitor and refills both lists. When co-browsing is on and the page changed, it calls
 * LoadThumbnails, which builds one picture box per visited page and hands a name-to-URL list to an
 * HTMLToImage loader. Only one loader is kept, and StopThumbnails disposes it before any reload,
 * clear or disposal. Clicking a thumbnail or double-clicking a page opens it in a web explorer
 * window, but only for an absolute http or https address.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;
using SyraLin.Objects.Thumbnail_Image;

namespace SyraLin.UserControls
{
    /// <summary>
    /// The details of the visitor selected in the site activity grid: the visit facts, the pages
    /// visited and, with visual co-browsing on, thumbnails of the current page (picBrowserPreview)
    /// and of each visited page (picPage0, picPage1, ... in tabPageVisitedPages). HTMLToImage
    /// finds the picture boxes by those names.
    /// </summary>
    public class ctlGridViewBrowserInfo : UserControl
    {
        private frmMainhWnd _MainForm;
        private oWebVisitor _Visitor;
        /// <summary>
        /// Remembered so later visitor loads know whether to build thumbnails.
        /// </summary>
        private bool _VisualCoBrowsing;
        /// <summary>
        /// The running thumbnail loader, or null; there is at most one at a time.
        /// </summary>
        private HTMLToImage _Thumbnails;
        private PictureBox picBrowserPreview;
        private TabControl tabControlGridBrowserInfo;
        private TabPage tabPageVisitorDetails;
        private TabPage tabPageVisitedPages;
        private ListView listDetails;
        private ListBox listPagesVisited;
        private FlowLayoutPanel panelMiniImagesPagesVisited;

        public ctlGridViewBrowserInfo(frmMainhWnd _frmMainh)
        {
            _MainForm = _frmMainh;
            InitializeComponent();
        }

        public oWebVisitor Visitor
        {
            get { return _Visitor; }
        }

        /// <summary>
        /// Shows or hides the page thumbnails; turning it on loads those of the shown visitor.
        /// </summary>
        public void VisualCoBrowsing_Enabled(bool enabled)
        {
            _VisualCoBrowsing = enabled;
            picBrowserPreview.Visible = enabled;
            panelMiniImagesPagesVisited.Visible = enabled;
            // Turning it off keeps the existing thumbnails; they are only hidden.
            if (enabled && _Visitor != null)
            {
                LoadThumbnails();
            }
        }

        /// <summary>
        /// Fills the panel from the visitor. An update of the visitor already shown only redoes the
        /// thumbnails when the visitor moved to another page.
        /// </summary>
        public void LoadVisitorDetails(oWebVisitor _WebVisitor, bool _IsUpdate)
        {
            if (_WebVisitor == null)
            {
                ClearVisitorDetails();
                return;
            }
            // Worked out before _Visitor is replaced, because it compares the old visitor with the
            // new one. A non-update, another visitor or a changed current URL all count as a new
            // page.
            bool samePage = _IsUpdate && _Visitor != null && _Visitor.Visitor_UniqueID == _WebVisitor.Visitor_UniqueID && _Visitor.CurrentURL == _WebVisitor.CurrentURL;
            _Visitor = _WebVisitor;
            listDetails.BeginUpdate();
            listDetails.Items.Clear();
            AddDetail("IP Address", _WebVisitor.IP);
            AddDetail("Website", _WebVisitor.Site_Name);
            string arrived = "";
            try
            {
                // A MinValue arrival time leaves the string empty, and AddDetail then drops the
                // row.
                if (_WebVisitor.VisitArriveTimeDate != DateTime.MinValue) arrived = _WebVisitor.VisitArriveTimeDate.ToString();
            }
            catch
            {
            }
            AddDetail("Arrived", arrived);
            AddDetail("Current Page", _WebVisitor.CurrentURL);
            AddDetail("Referring Page", _WebVisitor.ReferringURL);
            AddDetail("Landing Page", _WebVisitor.InitialLandingPage);
            AddDetail("Initial Referrer", _WebVisitor.InitialReferringURL);
            AddDetail("Search Keywords", _WebVisitor.SearchEngineKeywords);
            AddDetail("Language", _WebVisitor.Language);
            AddDetail("Browser", (_WebVisitor.Browser + " " + _WebVisitor.BrowserVersion).Trim());
            AddDetail("Platform", _WebVisitor.MachinePlatform);
            // The screen row appears only when a width is known, as in "1024x768".
            AddDetail("Screen", string.IsNullOrEmpty(_WebVisitor.ScreenWidth) ? "" : _WebVisitor.ScreenWidth + "x" + _WebVisitor.ScreenHeight);
            AddDetail("Chatting With", _WebVisitor.ChattingWith);
            listDetails.EndUpdate();

            listPagesVisited.Items.Clear();
            // Pages are separated by '|' with empty parts dropped, so "a|b||" gives two entries
            // and later the thumbnails picPage0 and picPage1.
            foreach (string page in (_WebVisitor.PagesVisited ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                listPagesVisited.Items.Add(page);
            }
            // Must come after the page list is filled, because LoadThumbnails builds its picture
            // boxes from that list.
            if (_VisualCoBrowsing && !samePage)
            {
                LoadThumbnails();
            }
        }

        public void ClearVisitorDetails()
        {
            // Stopped first so the loader is gone before the picture boxes it fills are removed.
            StopThumbnails();
            _Visitor = null;
            listDetails.Items.Clear();
            listPagesVisited.Items.Clear();
            picBrowserPreview.BackgroundImage = null;
            panelMiniImagesPagesVisited.Controls.Clear();
        }

        private void AddDetail(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                listDetails.Items.Add(new ListViewItem(new string[] { name, value }));
            }
        }

        /// <summary>
        /// One picture box per visited page, then HTMLToImage fills them in the background.
        /// </summary>
        private void LoadThumbnails()
        {
            // Same order as in ClearVisitorDetails: the old loader is disposed before its boxes
            // are cleared. Both callers make sure _Visitor is not null.
            StopThumbnails();
            panelMiniImagesPagesVisited.Controls.Clear();
            SortedList _ThumbsToShow = new SortedList();
            // Keys are control names, and each is unique because every page box carries its index.
            // A null current URL becomes an empty string.
            _ThumbsToShow.Add("picBrowserPreview", _Visitor.CurrentURL ?? "");
            for (int i = 0; i < listPagesVisited.Items.Count; i++)
            {
                PictureBox pic = new PictureBox();
                pic.Name = "picPage" + i;
                pic.Size = new Size(120, 90);
                pic.BackgroundImageLayout = ImageLayout.Stretch;
                pic.BorderStyle = BorderStyle.FixedSingle;
                pic.Cursor = Cursors.Hand;
                pic.Click += new EventHandler(pic_Click);
                panelMiniImagesPagesVisited.Controls.Add(pic);
                _ThumbsToShow.Add(pic.Name, listPagesVisited.Items[i].ToString());
            }
            _Thumbnails = new HTMLToImage();
            _Thumbnails.LoadThumbnailList(_ThumbsToShow, this, _Visitor.WebsiteID);
        }

        private void StopThumbnails()
        {
            if (_Thumbnails != null)
            {
                _Thumbnails.Dispose();
                _Thumbnails = null;
            }
        }

        private void pic_Click(object sender, EventArgs e)
        {
            // Opens the URL held in the box's Tag; a null Tag converts to an empty string, which
            // opens nothing.
            OpenPage(Convert.ToString(((Control)sender).Tag));
        }

        private void listPagesVisited_DoubleClick(object sender, EventArgs e)
        {
            // With nothing selected the empty string opens nothing.
            OpenPage(Convert.ToString(listPagesVisited.SelectedItem));
        }

        private static void OpenPage(string url)
        {
            Uri link;
            if (Uri.TryCreate(url, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                try { new frmWebExplorer(link.AbsoluteUri).Show(); } catch { }
            }
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. So picBrowserPreview,
        /// added after the tab control, takes its left strip before the tab control fills the rest.
        /// On the pages tab, the right-docked thumbnail panel is likewise added after the list that
        /// fills the page.
        /// </summary>
        private void InitializeComponent()
        {
            this.picBrowserPreview = new PictureBox();
            this.tabControlGridBrowserInfo = new TabControl();
            this.tabPageVisitorDetails = new TabPage("Visitor Details");
            this.tabPageVisitedPages = new TabPage("Pages Visited");
            this.listDetails = new ListView();
            this.listPagesVisited = new ListBox();
            this.panelMiniImagesPagesVisited = new FlowLayoutPanel();
            this.SuspendLayout();
            this.picBrowserPreview.Name = "picBrowserPreview";
            this.picBrowserPreview.Dock = DockStyle.Left;
            this.picBrowserPreview.Width = 160;
            this.picBrowserPreview.BackgroundImageLayout = ImageLayout.Stretch;
            this.picBrowserPreview.BorderStyle = BorderStyle.FixedSingle;
            this.picBrowserPreview.Visible = false;
            this.tabControlGridBrowserInfo.Name = "tabControlGridBrowserInfo";
            this.tabControlGridBrowserInfo.Dock = DockStyle.Fill;
            this.tabPageVisitorDetails.Name = "tabPageVisitorDetails";
            this.tabPageVisitedPages.Name = "tabPageVisitedPages";
            this.listDetails.Name = "listDetails";
            this.listDetails.Dock = DockStyle.Fill;
            this.listDetails.View = View.Details;
            this.listDetails.FullRowSelect = true;
            this.listDetails.HeaderStyle = ColumnHeaderStyle.None;
            this.listDetails.Columns.Add("Detail", 110);
            this.listDetails.Columns.Add("Value", 400);
            this.listPagesVisited.Name = "listPagesVisited";
            this.listPagesVisited.Dock = DockStyle.Fill;
            this.listPagesVisited.IntegralHeight = false;
            this.listPagesVisited.DoubleClick += new EventHandler(this.listPagesVisited_DoubleClick);
            this.panelMiniImagesPagesVisited.Name = "panelMiniImagesPagesVisited";
            this.panelMiniImagesPagesVisited.Dock = DockStyle.Right;
            this.panelMiniImagesPagesVisited.Width = 270;
            this.panelMiniImagesPagesVisited.AutoScroll = true;
            this.panelMiniImagesPagesVisited.Visible = false;
            this.tabPageVisitorDetails.Controls.Add(this.listDetails);
            this.tabPageVisitedPages.Controls.Add(this.listPagesVisited);
            this.tabPageVisitedPages.Controls.Add(this.panelMiniImagesPagesVisited);
            this.tabControlGridBrowserInfo.TabPages.Add(this.tabPageVisitorDetails);
            this.tabControlGridBrowserInfo.TabPages.Add(this.tabPageVisitedPages);
            this.Controls.Add(this.tabControlGridBrowserInfo);
            this.Controls.Add(this.picBrowserPreview);
            this.Name = "ctlGridViewBrowserInfo";
            this.Size = new Size(600, 150);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the running thumbnail loader along with the control.
                StopThumbnails();
            }
            base.Dispose(disposing);
        }
    }
}
