namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// The master list of blocked web visitor IPs (BlockType "3", website 0), which applies to
    /// every website. Only operators named in Settings.strMasterIPBlockPermissionList may change
    /// it; others see it read only.
    /// </summary>
    public class ctlSettings_MasterIPBlockMgmt : ctlSettings_BlockedIPMgmt
    {
        public ctlSettings_MasterIPBlockMgmt(frmMainhWnd _MainForm)
            : base(_MainForm, string.Empty, true)
        {
            this.Name = "ctlSettings_MasterIPBlockMgmt";
        }
    }
}
