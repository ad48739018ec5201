/*
 * Lists the progress signals a login sends as its data arrives, and gives the login-progress
 * screen its own names for some of the same integer values.
 */
namespace CSAPIOBJRef.APIObjects
{
    public enum NotificationType 
    {
        Login_From_Diff_Location = -1,
        Login_Complete = 0,
        FeatureOnDemand_Loaded = 1,
        Websites_Loaded = 2,
        /// <summary>
        /// 3 is skipped, since Websites_Loaded is 2 and Operators_Loaded is 4, so casting 3 gives
        /// no named member.
        /// </summary>
        Operators_Loaded = 4,
        Departments_Loaded = 5,
        Inital_WebVisitors_Loaded = 6,
        Visitor_Server_Connected = 7,
        Visitor_Server_Disconnected = 8,
        WebChat_Server_Connected = 9,
        WebChat_Server_Disconnected = 10,
        IconTemplates_Loaded = 11,
        PopupTemplates_Loaded = 12,
        WindowTemplates_Loaded = 13,
        InitialWebVisitorsLoaded = Inital_WebVisitors_Loaded,
        WebVisitorServerLogin = 14
    }

    /// <summary>
    /// Names the client's login-progress screen compares NotificationType values with (as ints).
    /// </summary>
    public enum LoginDataPushNoticeType
    {
        LoginCompleted = NotificationType.Login_Complete,
        FeaturesList = NotificationType.FeatureOnDemand_Loaded,
        Operators = NotificationType.Operators_Loaded,
        ApplicationDownload = NotificationType.IconTemplates_Loaded,
        ApplicationWorkspaceUpdate = NotificationType.PopupTemplates_Loaded,
        ApplicationWorkspaceDownload = NotificationType.WindowTemplates_Loaded,
        /// <summary>
        /// 15 and 16 lie above every NotificationType value, the highest of which is 14, so these
        /// two match no NotificationType member.
        /// </summary>
        ApplicationDownloadUpdateCompleted = 15,
        ApplicationUpdateCompleted = 16
    }
}
