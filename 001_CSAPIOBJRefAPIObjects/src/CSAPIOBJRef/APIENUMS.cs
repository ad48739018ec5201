using System;

namespace CSAPIOBJRef
{

	/// <summary>
	/// These values are sent between client and server, so existing numbers must not be renumbered,
	/// and Ignore = -1 must remain outside the range of the real operations.
	/// </summary>
	public enum  ObjectUpdateType
	{
		Ignore = -1,
		Add = 0,
		Update = 1,
		Delete = 2,
		AddFailed = 3,
		AddSucess = 4,
		DeleteFailed = 5,
		DeleteSuccess = 6,
		Add_For_Editor = 7,
		Get_For_Editor = 8,
		SalesForceUpdate = 9,
		RoundRobin = 10,
		ChatReqTimeInterval = 11,
		MasterBlockExcluded = 12,
		RemoteControlTOS = 13,
		ResellerUpdate = 14
	};

	public enum ObjectActionType
	{
		View = 1,
		Add = 2,
		Update = 3,
		Remove = 4
	}

	public enum AffiliateUpdateType
	{
		None = 0,
		Add = 1,
		Update = 2,
		UpdatePayInfo = 3,
		AddPayInfo = 4,
		UpdatePayDates = 5,
		Delete = 6,
		DeletePayInfo = 7,
		GetClients = 8,
		Success = 9,
		Failure = 10
	}
	
	
	
	
	public enum OperatorUpdateType
	{
		Add_Operator_Info = 0,
		Update_Operator_Info = 1,
		Delete_Operator = 2,
		SalesAgentUpdate = 3,
		UpdateFailed = 4,
		SalesAgentCredentialUpdate = 5
	}

	public enum WebVisitorUpdateType 
	{
		NewPage = 1,
		PageRefresh = 2
	}
	
	public enum FeatureOnDemandUpdateType 
	{
		Start_Trial = 0,
		Start_Subscription = 1,
		Cancel_Subscription = 2,
		UnCancel_Subscription = 3,
		Simple_Update = 4,
		Update_Subscription_Start = 5,
		Update_Subscription_Details = 6,
		Update_Trial_Details = 7
	}
	
	public enum IsTypingType
	{
		SetTyping = 0,
		GetTyping = 1
	}
	
	public enum ChatOwnerShipTakenStatus
	{
		OwnershipTaken_Failed = 0,
		OwnershipTaken_Success = 1
	}
	
	public enum AccountCreationStatus
	{
		Create = 0,
		Create_Success = 1,
		Create_Failed = 2
	}
	
	public enum AccountType
	{
		Domain = 0,
		Non_Domain = 1
	}
	
	public enum FileTransferType
	{
		Request = 0,
		Accept = 1,
		Cancel = 2,
		Reject = 3,
		Completed = 4,
		Progress = 5
	}
	
	public enum WalletVerifyStatus
	{
		Success = 0,
		Failed = 1,
		Update_Security_Password = 2
	}

	public enum AdminMessageType
	{
		Global = 0,
		AffiliatesOnly = 1,
		SiteSpecific = 2,
        UserSpecific = 3,
		Failed = 4,
		Success = 5
	}
    

	public enum AdminSearchType   
	{
		Domain = 0,
		CSUID = 1,
		AffiliateID = 2,
		Email = 3,
		SalesItems = 4,
		Wallet = 5,
		FOD = 6,
		Department = 7,
		Discount = 8,
		UserID = 9,
		AccountOwnerID = 10,
		/// <summary>
		/// AccountOwnerEmail has the same value as AccountOwnerID, 10, so a value received as 10
		/// cannot tell the two apart, and ToString() returns only one of the two names.
		/// </summary>
		AccountOwnerEmail = 10,
		AffiliateClient = 11,
		SalesRepresenative = 12,
		SalesNotes = 13,
		Billing = 14,
		AffiliateCompany = 15
	}

	/// <summary>
	/// Values 0 to 6 cover all accounts and 7 to 14 repeat them for affiliates; 15 and 16 ask for
	/// every statistic in a single request.
	/// </summary>
	public enum AdminStatsType
	{
		NewAccounts = 0,
		WalletsOnFile = 1,
		SubscriptionFODs = 2,
		ExpiredTrialFODS = 3,
		ExpiredSubscriptionFODs = 4,
		TrialFODS = 5,
		OnlineUsers = 6,

		AffiliateNewAccounts = 7,
		AffiliateWallets = 8,
		AffiliateSubscriptionFODs = 9,
		AffiliateTrialFODS =10,
		AffiliateExpiredSubscriptionFODs = 11,
		AffiliateExpiredTrialFODS = 12,
		AffiliateOnlineUsers = 13,
		AffiliateTotalUsers = 14,

		AffiliateGetAll = 15,

		AdminGetAll = 16,

		CSSignups = 17,
		CSSignupsWalletsOnly=18,

		AffiliateSignupsOnly = 19,
		AffiliateSignupsWalletsOnly = 20
	}

	public enum AdminSearchResultType
	{
		Found = 0,
		NotFound = 1,
		MatchLike = 2,
		MatchExact = 3
	}
	
	/// <summary>
	/// Offline_To_WebVisitors = 3 lets the user stay online to operators while web visitors see the
	/// user as offline.
	/// </summary>
	public enum UserPresence 
	{
		Offline = 0,
		Online = 1,
		Away = 2,
		Offline_To_WebVisitors = 3
	}

	public enum SearchEngineType
	{
		Google = 1,
		Yahoo = 2,
		MSN = 3,
		Netscape = 4,
		AltaVista = 5,
		Ask = 6,
		Unknown = 7,
		None = 8
	}
	
	public enum CallBackRequestUpdateType 
	{
		Add = 0,
		Update = 1,
		Delete = 2
	}
	
	/// <summary>
	/// This enum mixes requests, such as Delete_Template, with replies, such as Template_Deleted,
	/// Success and Failed; None = 14 comes last, so 0 does not mean no action.
	/// </summary>
	public enum IconItemAction
	{
		Get_All_Icon_Templates = 0, 
		Get_Specific_Icon_Template = 1,
		Set_Icon_As_Active_Template = 2,
		Add_Icon_Template_Item = 3,
		Update_Template_Values = 4,
		Update_Template_Images = 5,
		Template_Values_Update = 6,
		Delete_Template = 7,
		Template_Deleted = 8,
		Update_StyleSheet = 9,
		SaveAsDefaultImage = 10,
		SaveTemplate = 11,
		Success = 12,
		Failed = 13,
		None = 14
	}
}
