namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// The sections of the settings window. Each value picks the panel frmSettingshWnd loads and
    /// the pair of trail items it draws for it.
    /// </summary>
    public enum InitialSettingsForm
    {
        Welcome,
        Connections,
        AlertsNotices,
        Contacts,
        Greetings,
        HTML,
        Language,
        Logs,
        Startup,
        Status,
        TransparencySkins,
        Callbacks,
        ManageCannedCategories,
        BlockedIPs,
        MasterBannedIPs,
        WebsiteSettings,
        FeatureOnDemand
    }
}
