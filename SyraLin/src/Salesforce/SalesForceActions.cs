namespace SyraLin.Salesforce
{
    /// <summary>
    /// The request a SalesForceUserState carries through clSalesForce's chain of async calls.
    /// </summary>
    public enum SalesForceActions
    {
        DescribeSObjects,
        CaseSearch,
        CaseSearchByNumber,
        CaseContactIDSearch,
        CaseEmailSearch,
        LeadSearch,
        SaveCase,
        UpdateCase,
        SaveLead,
        UpdateLead,
        NewCaseQueryCaseNumber,
        NewLeadQueryID
    }
}
