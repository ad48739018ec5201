using System;
using System.Windows.Forms;

namespace Launcher
{
    #region PUBLIC ENUMS
    public enum TransferStyle { Single = 0x01, Multiple = 0x02 };
    public enum TransferType { Upload = 0x01, Download = 0x02 };
    #endregion
}
