/*
 * Defines the integer codes the API objects carry to say what an operation is, how it ended or
 * what state something is in. Enum-typed properties on the XML element classes write a member's
 * name with ToString and read it back through GetTagEnum, so sender and receiver must agree on
 * both names and values. Several enums give one value more than one name. For such a value,
 * ToString returns only one of those names, and .NET does not say which.
 */
using System;

namespace CSAPIOBJRef
{

	public enum  ObjectUpdateType
	{
		/// <summary>
		/// Ignore is the only negative code. Add is 0, so a field left at its default reads as Add,
		/// not Ignore.
		/// </summary>
		Ignore = -1,
		Add = 0,
		Update = 1,
		Delete = 2,
		AddFailed = 3,
		/// <summary>
		/// AddSucess (4) and Add_Success (16) are separate values, as are Delete (2) and DELETE
		/// (26), and Update (1) and UPDATE (42). A check against one spelling does not match the
		/// other.
		/// </summary>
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
		ResellerUpdate = 14,
		AccountCreate = 15,
		Add_Success = 16,
		All = 17,
		CSUPT_UPDATE = 18,
		ChangeDepartment = 19,
		ChangeEmail = 20,
		ChangePassword = 21,
		ChangeUsername = 22,
		ChatRequestInterval = 23,
		Clear = 24,
		CoreComponentFix = 25,
		DELETE = 26,
		DirectQueStatus = 27,
		DisableIM = 28,
		Edit = 29,
		Escalate = 30,
		EscalationProcessComplete = 31,
		EscalationReceived = 32,
		Export = 33,
		FeatureOnDemandUpdate = 34,
		Get = 35,
		Insert = 36,
		Login = 37,
		Remove = 38,
		Request = 39,
		SalesForceDetails = 40,
		ServerResponse = 41,
		UPDATE = 42,
		UPDATE_RemoteControlTOS = 43,
		UPDATE_SINGLEITEM = 44,
		Updated = 45,
		Validation_Error_No_Add = 46
	};

	/// <summary>
	/// Numbering starts at 1, so default(ObjectActionType) is 0 and matches no named member; the
	/// same holds for WebVisitorUpdateType and SearchEngineType.
	/// </summary>
	public enum ObjectActionType
	{
		View = 1,
		Add = 2,
		Update = 3,
		Remove = 4,
		Delete = 5,
		Edit = 6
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
		SalesAgentCredentialUpdate = 5,
		Add = 6,
		ChangeProfile = 7,
		Delete = 8,
		Edit = 9,
		Failed = 10,
		Insert = 11,
		IsSalesAgent = 12,
		Remove = 13,
		SalesAgentChange = 14,
		SalesForceCred = 15,
		Update = 16
	}

	public enum WebVisitorUpdateType 
	{
		NewPage = 1,
		PageRefresh = 2,
		NewPageRequested = 3,
		UpdatePing = 4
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
		Update_Trial_Details = 7,
		AdmunUpdateOnFOD = 8,
		AutoChatStarterUpdate = 9,
		BillingUpgrade = 10,
		Cancelation = 11,
		FODUPDATE_UPDATE = 12,
		LiveLookPluginRequest = 13,
		New = 14,
		PurchaseFODFromWallet = 15,
		PurchaseFODTrial = 16,
		QuantityUpdate = 17,
		RemoveCancelation = 18,
		Subscribe = 19,
		Trial = 20,
		TrialStart = 21,
		UpdateFODValue = 22,
		UpdateStatus = 23
	}
	
	public enum IsTypingType
	{
		SetTyping = 0,
		GetTyping = 1,
		None = 2
	}
	
	public enum ChatOwnerShipTakenStatus
	{
		OwnershipTaken_Failed = 0,
		OwnershipTaken_Success = 1,
		SuccessfullyTaken = 2,
		ChatRequestNotValid = 3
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
		Update_Security_Password = 2,
		CorruptingWalletData = 3,
		VerificationFailed = 4,
		Unknown = 5
	}

	/// <summary>
	/// Holds both kinds of message (Global to UserSpecific, and Notify) and outcomes (Failed,
	/// Success, None). oAdminNotifyMessage stores one value of this enum in NotifyMessageType and
	/// another in NotifyMessageStatus.
	/// </summary>
	public enum AdminMessageType
	{
		Global = 0,
		AffiliatesOnly = 1,
		SiteSpecific = 2,
        UserSpecific = 3,
		Failed = 4,
		Success = 5,
		None = 6,
		Notify = 7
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
		/// AccountOwnerEmail shares 10 with AccountOwnerID, so the two cannot be told apart once
		/// set, and a switch may not list both as case labels.
		/// </summary>
		AccountOwnerEmail = 10,
		AffiliateClient = 11,
		SalesRepresenative = 12,
		SalesNotes = 13,
		Billing = 14,
		AffiliateCompany = 15
	}

	/// <summary>
	/// Values run without gaps from 0 to 20. The blank lines group the site-wide counts, the
	/// affiliate counts, the two get-all requests and the signup counts.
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
	
	public enum UserPresence 
	{
		Offline = 0,
		Online = 1,
		Away = 2,
		/// <summary>
		/// Offline_To_WebVisitors is 3, the same value that AwayToWeb and BUDDY_AWAY_TO_WEB take
		/// below.
		/// </summary>
		Offline_To_WebVisitors = 3,
		// Names used by other parts of the client for the same states share their values.
		Available = 1,
		BUDDY_AVAILABLE = 1,
		available = 1,
		Visible = 1,
		BUDDY_AWAY_GLOBALLY = 2,
		AwayToWeb = 3,
		BUDDY_AWAY_TO_WEB = 3,
		OFFLINE = 0,
		offline = 0,
		Busy = 4,
		NotAvailable = 4,
		Unavailable = 4,
		unavailable = 4,
		/// <summary>
		/// inactive (5) and Invisible (6) are the only states here with a single name.
		/// </summary>
		inactive = 5,
		Invisible = 6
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
		None = 8,
		Other = 9
	}
	
	public enum CallBackRequestUpdateType 
	{
		Add = 0,
		Update = 1,
		Delete = 2,
		AddCallback = 3,
		CancelCallback = 4,
		UpdateCallBack = 5,
		GetNewCallback = 6,
		NoteAppended = 7,
		CallBackRequestUpdateType_Update = 8,
		CallBackRequestUpdateType_Delete = 9
	}
	
	/// <summary>
	/// The members from Accepted onward are in alphabetical order, and some refer to members
	/// declared later, which C# allows. Every member has an explicit value, so numbers such as 15,
	/// 16, 18, 20 and 22 stay unused.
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
		None = 14,
		// A page's name for what ClientP routes under another name shares its value (Added = UploadIcon): a
		// shared value travels as any one of its names and is read back as the same value.
		Accepted = Done,
		Active = SetActive,
		Add = 17,
		AddConversationWindowTemplate = UploadIcon,
		AddConversationWindowTemplateDefault = 19,
		Added = UploadIcon,
		AssignBinaryImage = 21,
		Completed = Done,
		Delete = 23,
		/// <summary>
		/// A member added without an initializer takes the previous member's value plus one. A
		/// member placed right after Done would get 25 and collide with Edit.
		/// </summary>
		Done = 24,
		Edit = 25,
		EditTemplate = 26,
		Edited = Edit,
		Error = 28,
		Get = 29,
		/// <summary>
		/// Get, GetAllConversationWindowTemplates and List are all 29, and Accepted, Completed and
		/// Done are all 24.
		/// </summary>
		GetAllConversationWindowTemplates = Get,
		List = Get,
		Removed = Delete,
		SetActive = 33,
		SetAsDefault = 34,
		SetAsPublic = 35,
		TransferData = 36,
		Update = 37,
		UpdateConversationWindowTemplate = Update,
		UpdateData = SetActive,
		UpdateTemplate = 40,
		Upload = UploadIcon,
		UploadIcon = 42
	}
}
