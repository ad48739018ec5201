namespace SyraLin
{
    /// <summary>
    /// Indexes into the contact tree's image list (imgTreeItems).
    /// </summary>
    public enum IconIndex
    {
        ICON_Online = 3,
        WindowMsgIcon = 55,
        img8x8_ContactGroup = 57,
        SkypeCallIcon = 61,
        MailBoxIcon = 48,
        ICON_AwayToWeb = 63,
        Status_AcceptingRequests = 64,
        Status_PreviouslyChatted = 65,
        Status_Unhelped = 66,
        Status_AcceptingRequestsDenied = 67,
        Status_ChattingRequestAccepted = 68
    }

    /// <summary>
    /// Values of Settings.SyraLin_View_Mode: the contact tree alone, or the tree beside the
    /// visitor grid.
    /// </summary>
    public static class VIEW_MODE
    {
        public const int SYRALIN_LEGACY_VIEW = 0;
        public const int SYRALIN_GRID_VIEW = 2;
    }

    /// <summary>
    /// Feature-on-demand ids, as oFeatureOnDemand.ID carries them.
    /// </summary>
    public enum FeatureOnDemandTypes
    {
        VOIPCalling = 1,
        DepartmentSupport = 2,
        ChatTranscriptPreservation = 3,
        OperatorSeats = 4,
        ClientFlash = 5,
        MultipleWebsiteSupport = 6,
        ApplicationSyncPerformance = 7,
        OperatorStatisticsAccess = 8,
        LanguageTranslation = 9,
        IconEditor = 10,
        PopupControl = 11,
        AuctionSupport = 12,
        ExternalChatLink = 13,
        DatastreammingSpeed = 14,
        LogoConversationControl = 15,
        PageThumbnails = 16,
        AutoChatInvites = 17,
        NumberOfLicensedUsers = 18,
        VisualWebsiteNotifications = 19,
        Wallet = 20,
        RemoteScreenAccess = 21,
        WebStatisticsAccess = 22,
        SalesForceIntegration = 23,
        ConferenceSupport = 24,
        ExitPoll = 25
    }
}
