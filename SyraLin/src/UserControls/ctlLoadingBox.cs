using System.Windows.Forms;

namespace SyraLin.UserControls
{
    /// <summary>
    /// A "please wait" panel with a running progress bar, laid over a form while it waits for the
    /// server.
    /// </summary>
    public partial class ctlLoadingBox : UserControl
    {
        public ctlLoadingBox()
        {
            InitializeComponent();
        }
    }
}
