using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;

namespace SyraLin
{
    /// <summary>
    /// A plain browser window opened on one address (web page or local file). The title starts as
    /// the address; callers may set their own after construction.
    /// </summary>
    public partial class frmWebExplorer : DotNetMagicForm
    {
        public frmWebExplorer(string url)
        {
            InitializeComponent();
            this.Text = url;
            webBrowser.Navigate(url);
        }
    }
}
