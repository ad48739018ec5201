/*
 * Wraps a Salesforce SOAP binding as a set of asynchronous requests whose results come back only
 * through events. Each public request packs an action code and its inputs into a
 * SalesForceUserState and starts a login. sf_Binding_loginCompleted then points the binding at the
 * returned server and session, and sends the real describe, query, create or update call with the
 * same state object. The query, create and update handlers read that state's Action to pick the
 * next step: case searches chain from a contact query to case queries, and a successful create is
 * read back by Id before SaveCaseCompleted or SaveLeadCompleted fires. Helper methods convert
 * between record XML elements and the CaseItem, LeadItem and ContactItem types, and EscapeSoql
 * quotes caller text placed inside query strings.
 */
using System;
using System.Xml;
using SyraLin.sforce;
using SyraLin.ClientAPI;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.Salesforce
{
    /// <summary>
    /// One instance owns one binding, and every login rewrites that binding's Url and session
    /// header. After Dispose or Logout the binding is null, so every public request method silently
    /// does nothing. No request returns a value: callers subscribe to the events below. The save
    /// and update methods take an oChatRequest, which rides along in the user state and is handed
    /// back unchanged in SaveCaseCompleted and SaveLeadCompleted, so callers can match a completion
    /// to the request that caused it.
    /// </summary>
    public class clSalesForce : IDisposable
    {
        /// <summary>
        /// Raised during a FindCase search for the first returned Contact whose Id is non-empty,
        /// just before the query for that contact's cases is sent. It fires at most once per
        /// search, because the handler stops at that contact even when several matched.
        /// </summary>
        public delegate void dgContactFound(ContactItem Contact);
        public event dgContactFound ContactFound;

        /// <summary>
        /// Raised once per successful DescribeSObjects reply with the picklist labels, their
        /// defaults and the create and update permissions gathered from every described object. It
        /// is not raised when reading the reply throws; UnhandeledException gets the exception
        /// instead.
        /// </summary>
        public delegate void dgDescribeSObjectsCompleted(PickLists PickListItems);
        public event dgDescribeSObjectsCompleted DescribeSObjectsCompleted;

        /// <summary>
        /// Raised at the end of FindCase and FindCaseByCaseNumber searches. The list can be empty,
        /// both when nothing matched and when the last query failed, because a failed query is
        /// treated as having no records.
        /// </summary>
        public delegate void dgMatchingCasesCompleted(MatchingCases Cases);
        public event dgMatchingCasesCompleted MatchingCasesCompleted;

        /// <summary>
        /// Raised once per FindLead reply with every returned lead that has a non-empty Email. A
        /// failed query gives an empty list rather than an error.
        /// </summary>
        public delegate void dgMatchingLeadsCompleted(MatchingLeads Leads);
        public event dgMatchingLeadsCompleted MatchingLeadsCompleted;

        /// <summary>
        /// Reports the end of both SaveCase and UpdateCase. On success err is null, and Case is
        /// either the record read back after a create or the caller's own object after an update.
        /// On failure err is set and Case is the caller's object or null. After a create, a
        /// read-back with no rows and no error raises it with Case and err both null.
        /// </summary>
        public delegate void dgSaveCaseCompleted(CaseItem Case, Exception err, oChatRequest UserObject);
        public event dgSaveCaseCompleted SaveCaseCompleted;

        /// <summary>
        /// Reports the end of both SaveLead and UpdateLead with the same pattern as
        /// SaveCaseCompleted: err null on success, the read-back lead after a create, the caller's
        /// lead after an update, and a null lead with a null error when the read-back found no
        /// rows.
        /// </summary>
        public delegate void dgSaveLeadCompleted(LeadItem Lead, Exception err, oChatRequest UserObject);
        public event dgSaveLeadCompleted SaveLeadCompleted;

        /// <summary>
        /// Receives login failures, missing-input errors and exceptions thrown inside the login and
        /// describe handlers. Some paths raise it with a null exception, for example when
        /// DescribeSObjects got an empty list or a search carries no query text, so every handler
        /// must accept null.
        /// </summary>
        public delegate void dgUnhandeledException(Exception err);
        public event dgUnhandeledException UnhandeledException;

        /// <summary>
        /// Set by each successful login and cleared by Dispose. Logout uses it only as the sign
        /// that at least one login succeeded on this instance.
        /// </summary>
        private GetUserInfoResult userInfo;

        /// <summary>
        /// Generated SOAP proxy shared by every request on this instance. It becomes null after
        /// Dispose, which is why each public method checks it before starting a login.
        /// </summary>
        private SforceService sf_Binding;

        /// <summary>
        /// Credentials read again at each request, so changes to the oAuth object take effect on
        /// the next call. The password and security token are sent joined into one password string.
        /// </summary>
        private oAuth AuthItem;

        /// <summary>
        /// Handlers are attached once here, so one instance can serve many requests. Each reply is
        /// routed by the Action stored in its user state rather than by which public method started
        /// it.
        /// </summary>
        public clSalesForce(oAuth _AuthItem)
        {
            AuthItem = _AuthItem;
            sf_Binding = new SforceService();
            sf_Binding.loginCompleted += new loginCompletedEventHandler(sf_Binding_loginCompleted);
            sf_Binding.describeSObjectsCompleted += new describeSObjectsCompletedEventHandler(sf_Binding_describeSObjectsCompleted);
            sf_Binding.queryCompleted += new queryCompletedEventHandler(sf_Binding_queryCompleted);
            sf_Binding.createCompleted += new createCompletedEventHandler(sf_Binding_createCompleted);
            sf_Binding.updateCompleted += new updateCompletedEventHandler(sf_Binding_updateCompleted);
        }
        /// <summary>
        /// Teardown exceptions are swallowed, so Dispose never throws. A second call finds
        /// sf_Binding already null and only reassigns the cleared fields.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Detaches completion handlers from the binding, disposes it and clears userInfo and
        /// sf_Binding. The null binding is what turns every later public request into a no-op, and
        /// the null userInfo stops Logout from acting again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (sf_Binding != null)
                {
                    // A new delegate can remove the one added in the constructor because delegate
                    // equality compares target and method, not the delegate instance.
                    sf_Binding.loginCompleted -= new loginCompletedEventHandler(sf_Binding_loginCompleted);
                    sf_Binding.queryCompleted -= new queryCompletedEventHandler(sf_Binding_queryCompleted);
                    sf_Binding.createCompleted -= new createCompletedEventHandler(sf_Binding_createCompleted);
                    sf_Binding.updateCompleted -= new updateCompletedEventHandler(sf_Binding_updateCompleted);
                    sf_Binding.Dispose();
                }
                userInfo = null;
                sf_Binding = null;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// objects is a comma separated list of object names, such as Case,Lead,Contact, which the
        /// login handler splits into an array for describeSObjectsAsync. The split keeps spaces, so
        /// Case, Lead sends " Lead" with a leading space as the second name. A null or empty value
        /// still causes a login, after which UnhandeledException is raised with null.
        /// </summary>
        public void DescribeSObjects(string objects)
        {
            SalesForceUserState userState = new SalesForceUserState();
            userState.Action = SalesForceActions.DescribeSObjects;
            userState.SearchValue = objects;

            // Nothing is sent directly. The action and its input are packed into the user state
            // and run from sf_Binding_loginCompleted after the login succeeds. When the binding
            // is gone, this call does nothing.
            if (sf_Binding != null)
            {
                // userState is handed back as e.UserState in sf_Binding_loginCompleted; that
                // object, not any field of this class, is what carries the request to the handler.
                sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
            }

            userState = null;
        }
        /// <summary>
        /// Starts the case lookup by email, which can take up to three queries. This first one
        /// finds Contacts with the given Email. The query handler then asks for cases by the first
        /// usable contact's Id, and falls back to cases whose SuppliedEmail equals the address when
        /// no contact or no contact case is found. SearchValue keeps the raw, unescaped address so
        /// each later step can build its own query from it.
        /// </summary>
        public void FindCase(string Email)
        {
            SalesForceUserState userState = new SalesForceUserState();
            userState.Action = SalesForceActions.CaseSearch;
            userState.SearchValue = Email;
            // The address goes through EscapeSoql before it is placed inside the quotes, so a
            // value such as o'neil becomes o\'neil and stays one string literal in the query.
            userState.QueryString = "select Id,AccountId,AssistantName,AssistantPhone,Birthdate,Department,Description,Email,Fax,FirstName,HomePhone,LastCURequestDate,LastCUUpdateDate,LastName,LeadSource,MailingCity,MailingState,MailingCountry,MailingPostalCode,MailingStreet,MasterRecordId,Name,OtherCity,OtherCountry,OtherPostalCode,OtherState,OtherPhone,OtherStreet,OwnerId,Phone,Salutation,Title from Contact where Email='" + EscapeSoql(Email) + "'";

            if (sf_Binding != null)
            {
                sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
            }

            userState = null;
        }
        /// <summary>
        /// A single query for cases whose CaseNumber equals the given text. Matches come back
        /// through MatchingCasesCompleted, with no contact or email fallback when nothing is found.
        /// </summary>
        public void FindCaseByCaseNumber(string CaseNumber)
        {
            SalesForceUserState userState = new SalesForceUserState();
            userState.Action = SalesForceActions.CaseSearchByNumber;
            userState.SearchValue = CaseNumber;
            // Selects the same Case columns as the other case queries in this class, so
            // GetCaseItem fills the same CaseItem fields whichever search produced the record.
            userState.QueryString = userState.QueryString = "select CaseNumber, Id, SuppliedName, SuppliedCompany, SuppliedEmail, SuppliedPhone, Description, Origin, Type, Reason, Status, Subject, Priority, ContactId from Case where CaseNumber='" + EscapeSoql(CaseNumber) + "'";

            if (sf_Binding != null)
            {
                sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
            }

            userState = null;
        }
        /// <summary>
        /// Looks up Leads by exact Email. Only leads whose returned Email is non-empty are
        /// reported, all together in one MatchingLeadsCompleted call.
        /// </summary>
        public void FindLead(string Email)
        {
            SalesForceUserState userState = new SalesForceUserState();
            userState.Action = SalesForceActions.LeadSearch;
            userState.SearchValue = Email;
            userState.QueryString = "select ID, Description, FirstName, LastName, Company, Title, Website, Street, City, State, Country, PostalCode, Email, Phone, LeadSource, Fax, MobilePhone, Industry, Rating, Salutation, IsConverted from Lead where Email='" + EscapeSoql(Email) + "'";

            if (sf_Binding != null)
            {
                sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
            }

            userState = null;
        }
        /// <summary>
        /// Acts only after a login has set userInfo. It ends the session with a blocking logout
        /// call and then disposes this instance, so the object cannot serve further requests. An
        /// exception from the logout call is not caught here and reaches the caller.
        /// </summary>
        public void Logout()
        {
            if (sf_Binding != null && userInfo != null)
            {
                sf_Binding.logout();
                this.Dispose();
            }
        }
        /// <summary>
        /// Creates a new Case only when Case.CaseNumber is empty; for a case that already has a
        /// number the login handler sends nothing and raises no event. The chat request travels
        /// through every later step, including the read-back query, so SaveCaseCompleted can return
        /// it.
        /// </summary>
        public void SaveCase(CaseItem Case, oChatRequest _UserObject)
        {
            try
            {
                SalesForceUserState userState = new SalesForceUserState();
                userState.Action = SalesForceActions.SaveCase;
                // _UserObject may be null; SearchValue then stays unset and the completion event
                // hands back null as its user object.
                if (_UserObject != null)
                {
                    userState.SearchValue = _UserObject.Guest_Email;
                }
                userState.ChatRequest = _UserObject;
                userState.Case = Case;

                if (sf_Binding != null)
                {
                    sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
                }

                userState = null;
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("clSalesForce.SaveCase", ex);
            }
        }
        /// <summary>
        /// Updates an existing Case. The login handler requires a non-empty CaseNumber, while the
        /// update record itself is keyed by Case.ID, so both must be set. With an empty CaseNumber
        /// nothing is sent and no event fires. The outcome arrives through SaveCaseCompleted, the
        /// same event SaveCase uses.
        /// </summary>
        public void UpdateCase(CaseItem Case, oChatRequest _UserObject)
        {
            try
            {
                SalesForceUserState userState = new SalesForceUserState();
                userState.Action = SalesForceActions.UpdateCase;
                if (_UserObject != null)
                {
                    userState.SearchValue = _UserObject.Guest_Email;
                }
                userState.ChatRequest = _UserObject;
                userState.Case = Case;

                if (sf_Binding != null)
                {
                    sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
                }

                userState = null;
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("clSalesForce.UpdateCase", ex);
            }
        }
        /// <summary>
        /// Creates a Lead only when Lead.ID is empty; a lead that already has an ID is skipped by
        /// the login handler with no call and no event. A null lead is reported through
        /// SaveLeadCompleted with an error.
        /// </summary>
        public void SaveLead(LeadItem Lead, oChatRequest _UserObject)
        {
            try
            {
                SalesForceUserState userState = new SalesForceUserState();
                userState.Action = SalesForceActions.SaveLead;
                if (_UserObject != null)
                {
                    userState.SearchValue = _UserObject.Guest_Email;
                }
                userState.ChatRequest = _UserObject;
                userState.Lead = Lead;

                if (sf_Binding != null)
                {
                    sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
                }

                userState = null;
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("clSalesForce.SaveLead", ex);
            }
        }
        /// <summary>
        /// Updates the Lead identified by Lead.ID; with an empty ID nothing is sent and no event
        /// fires. Success and failure are both reported through SaveLeadCompleted, the event
        /// SaveLead also uses.
        /// </summary>
        public void UpdateLead(LeadItem Lead, oChatRequest _UserObject)
        {
            try
            {
                SalesForceUserState userState = new SalesForceUserState();
                userState.Action = SalesForceActions.UpdateLead;
                if (_UserObject != null)
                {
                    userState.SearchValue = _UserObject.Guest_Email;
                }
                userState.ChatRequest = _UserObject;
                userState.Lead = Lead;

                if (sf_Binding != null)
                {
                    sf_Binding.loginAsync(AuthItem.SalesForceUsername, AuthItem.SalesForcePassword + AuthItem.SalesForceSecurityToken, userState);
                }

                userState = null;
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("clSalesForce.SaveLead", ex);
            }
        }

        /// <summary>
        /// Dispatcher for every public request: it rejects failed, empty and expired logins, binds
        /// the new session to sf_Binding, then sends the call named by the user state's Action.
        /// Exceptions thrown anywhere in it go to UnhandeledException, not to the save events.
        /// </summary>
        private void sf_Binding_loginCompleted(object sender, loginCompletedEventArgs e)
        {
            try
            {
                // An error whose message is null or empty falls through to the return without
                // raising any event, so the caller hears nothing for that request.
                if (e.Error != null)
                {
                    if (!string.IsNullOrEmpty(e.Error.Message))
                    {
                        // The ORG_LOCKED and INVALID_LOGIN fault codes are found as substrings of
                        // the message and both turned into the same credentials message; any other
                        // message is passed on unchanged.
                        if (e.Error.Message.IndexOf("ORG_LOCKED") > -1)
                        {
                            UnhandeledException(new Exception("There was a problem with your SalesForce login credentials, please check them by going to the Features On Demand control panel, and then choosing the Salesforce icon."));
                        }
                        else if (e.Error.Message.IndexOf("INVALID_LOGIN") > -1)
                        {
                            UnhandeledException(new Exception("There was a problem with your SalesForce login credentials, please check them by going to the Features On Demand control panel, and then choosing the Salesforce icon."));
                        }
                        else
                        {
                            UnhandeledException(new Exception(e.Error.Message));
                        }
                    }
                    return;
                }

                // A reply with neither an error nor a result is also treated as a failed login.
                if (e.Result == null)
                {
                    UnhandeledException(new Exception("No result."));
                    return;
                }

                LoginResult returnValue = e.Result;
                // An expired password stops the request here: the session is not stored and the
                // requested action is not run.
                if (returnValue.passwordExpired == true)
                {
                    UnhandeledException(new Exception("There was a problem with your SalesForce login credentials, the Salesforce password has expired, please contact your Salesforce.com administrator."));
                }
                else
                {
                    // Later calls must go to the serverUrl returned by login and carry its
                    // sessionId in the SOAP session header. Both are set before any call below is
                    // sent, and each login overwrites the values left by the previous one.
                    sf_Binding.Url = returnValue.serverUrl;
                    sf_Binding.SessionHeaderValue = new SessionHeader();
                    sf_Binding.SessionHeaderValue.sessionId = returnValue.sessionId;
                    // Every public request logs in again, so the session and userInfo are
                    // refreshed here for each request.
                    userInfo = returnValue.userInfo;

                    // as gives null for any other user state type; reading Action would then throw
                    // and the catch reports that through UnhandeledException.
                    SalesForceUserState us = e.UserState as SalesForceUserState;
                    switch (us.Action)
                    {
                        // The describe call is sent without user state, so its handler builds its
                        // result without knowing which request started it.
                        case SalesForceActions.DescribeSObjects:
                            if (!string.IsNullOrEmpty(us.SearchValue))
                            {
                                if (us.SearchValue.Split(',') != null)
                                {
                                    sf_Binding.describeSObjectsAsync(us.SearchValue.Split(','));
                                }
                                else
                                {
                                    UnhandeledException(null);
                                }
                            }
                            else
                            {
                                // Reached when DescribeSObjects was given a null or empty list.
                                UnhandeledException(null);
                            }
                            break;

                        // The same state object goes with the query, so the query handler knows
                        // which search step the reply belongs to and still has the raw address in
                        // SearchValue.
                        case SalesForceActions.CaseSearch:
                            if (!string.IsNullOrEmpty(us.QueryString))
                            {
                                sf_Binding.queryAsync(us.QueryString, us);
                            }
                            else
                            {
                                UnhandeledException(null);
                            }
                            break;

                        case SalesForceActions.LeadSearch:
                            if (!string.IsNullOrEmpty(us.QueryString))
                            {
                                sf_Binding.queryAsync(us.QueryString, us);
                            }
                            else
                            {
                                UnhandeledException(null);
                            }
                            break;

                        // Create replies arrive in sf_Binding_createCompleted, which reads the
                        // action and the case back from us. A case that already has a CaseNumber
                        // passes through this branch with no call and no event.
                        case SalesForceActions.SaveCase:
                            if (us.Case != null)
                            {
                                if (string.IsNullOrEmpty(us.Case.CaseNumber))
                                {
                                    sObject[] sobjectsCase = CreateCaseItem(us.Case);
                                    if (sobjectsCase != null)
                                    {
                                        if (sobjectsCase[0] != null)
                                        {
                                            sf_Binding.createAsync(sobjectsCase, us);
                                        }
                                    }
                                    sobjectsCase = null;
                                }
                            }
                            else
                            {
                                // The error event carries a null case, but the chat request is
                                // still returned so the caller can match the failure to its
                                // request.
                                SaveCaseCompleted(null, new Exception("Error: no case provided"), us.ChatRequest);
                            }
                            break;

                        // UpdateCase reports through SaveCaseCompleted too, including the
                        // missing-case error below; an empty CaseNumber sends nothing and raises
                        // no event.
                        case SalesForceActions.UpdateCase:
                            if (us.Case != null)
                            {
                                if (!string.IsNullOrEmpty(us.Case.CaseNumber))
                                {
                                    sObject[] sobjectsCase = UpdateCaseItem(us.Case);
                                    if (sobjectsCase != null)
                                    {
                                        if (sobjectsCase[0] != null)
                                        {
                                            sf_Binding.updateAsync(sobjectsCase, us);
                                        }
                                    }
                                    sobjectsCase = null;
                                }
                            }
                            else
                            {
                                SaveCaseCompleted(null, new Exception("No case provided"), us.ChatRequest);
                            }
                            break;

                        // For a lead, a non-empty ID marks an existing record, so only a lead
                        // without an ID reaches CreateLeadItem.
                        case SalesForceActions.SaveLead:
                            if (us.Lead != null)
                            {
                                if (string.IsNullOrEmpty(us.Lead.ID))
                                {
                                    sObject[] sobjectsLead = CreateLeadItem(us.Lead);
                                    if (sobjectsLead != null)
                                    {
                                        if (sobjectsLead[0] != null)
                                        {
                                            sf_Binding.createAsync(sobjectsLead, us);
                                        }
                                        else
                                        {
                                            // Errors raised here keep the caller's lead in the
                                            // event, unlike the null-lead branch below, which has
                                            // no lead to return.
                                            SaveLeadCompleted(us.Lead, new Exception("Error: no lead provided"), us.ChatRequest);
                                        }
                                    }
                                    else
                                    {
                                        SaveLeadCompleted(us.Lead, new Exception("Error: no lead provided"), us.ChatRequest);
                                    }
                                    sobjectsLead = null;
                                }
                            }
                            else
                            {
                                SaveLeadCompleted(null, new Exception("Error: no lead provided"), us.ChatRequest);
                            }
                            break;

                        // The lead update is keyed by Lead.ID, which UpdateLeadItem writes as the
                        // record's Id element.
                        case SalesForceActions.UpdateLead:
                            if (us.Lead != null)
                            {
                                if (!string.IsNullOrEmpty(us.Lead.ID))
                                {
                                    sObject[] sobjectsLead = UpdateLeadItem(us.Lead);
                                    if (sobjectsLead != null)
                                    {
                                        if (sobjectsLead[0] != null)
                                        {
                                            sf_Binding.updateAsync(sobjectsLead, us);
                                        }
                                        else
                                        {
                                            SaveLeadCompleted(us.Lead, new Exception("Error: no lead provided"), us.ChatRequest);
                                        }
                                    }
                                    else
                                    {
                                        SaveLeadCompleted(us.Lead, new Exception("Error: no lead provided"), us.ChatRequest);
                                    }
                                    sobjectsLead = null;
                                }
                            }
                            else
                            {
                                SaveLeadCompleted(null, new Exception("Error: no lead provided"), us.ChatRequest);
                            }
                            break;

                        // Reply handling for the number search is in the CaseSearchByNumber branch
                        // of the query handler, which reports whatever matched with no fallback
                        // query.
                        case SalesForceActions.CaseSearchByNumber:
                            if (!string.IsNullOrEmpty(us.QueryString))
                            {
                                sf_Binding.queryAsync(us.QueryString, us);
                            }
                            else
                            {
                                UnhandeledException(null);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandeledException(ex);
            }
        }
        /// <summary>
        /// Builds one PickLists from the describe results. Each object's createable and updateable
        /// flags are copied by object name, and every field with picklist values adds its non-empty
        /// labels to a list chosen by field name, skipping labels already there. An entry marked
        /// defaultValue becomes that list's default, and when several are marked the last one wins.
        /// Any exception while reading the results goes to UnhandeledException and
        /// DescribeSObjectsCompleted is not raised.
        /// </summary>
        private void sf_Binding_describeSObjectsCompleted(object sender, describeSObjectsCompletedEventArgs e)
        {
            PickLists pl = new PickLists();
            try
            {
                for (int x = 0; x < e.Result.Length; x++)
                {
                    DescribeSObjectResult finfo = e.Result[x];
                    string sObjectName = finfo.name;
                    if (finfo.fields != null)
                    {
                        // Object names are compared case-sensitively here, while the field
                        // branches below compare a lower-cased name. Objects other than Case, Lead
                        // and Contact set no flags, but their fields are still scanned.
                        switch (sObjectName)
                        {
                            case "Case":
                                pl.CanCreateCase = finfo.createable;
                                pl.CanUpdateCase = finfo.updateable;
                                break;
                            case "Lead":
                                pl.CanCreateLead = finfo.createable;
                                pl.CanUpdateLead = finfo.updateable;
                                break;
                            case "Contact":
                                pl.CanCreateContact = finfo.createable;
                                pl.CanUpdateContact = finfo.updateable;
                                break;
                        }
                        foreach (Field f in finfo.fields)
                        {
                            if (f.picklistValues != null)
                            {
                                // Only the first entry is tested for null; once it is non-null
                                // every entry of the field is visited.
                                if (f.picklistValues[0] != null)
                                {
                                    foreach (PicklistEntry ples in f.picklistValues)
                                    {
                                        // Type, Reason, Origin and Priority feed the case lists,
                                        // and Industry and Rating feed the lead lists, whatever
                                        // object the field came from. Describing another object
                                        // with a field of the same name therefore adds its labels
                                        // to those lists as well.
                                        switch (f.name)
                                        {
                                            case "Type":
                                                if (!string.IsNullOrEmpty(ples.label))
                                                {
                                                    if (!pl.CaseTypes.Contains(ples.label))
                                                    {
                                                        pl.CaseTypes.Add(ples.label);
                                                    }
                                                }
                                                // The default is taken even when its label is empty,
                                                // so a default can be null or empty here; the
                                                // normalising lines after the loop turn null into
                                                // string.Empty.
                                                if (ples.defaultValue == true)
                                                {
                                                    pl.DefaultCaseType = ples.label;
                                                }
                                                break;
                                            // Status is split by object: Case and Lead each fill
                                            // their own list and default, and a Status field on
                                            // any other object is ignored.
                                            case "Status":
                                                if (sObjectName.ToLower() == "case")
                                                {
                                                    if (!string.IsNullOrEmpty(ples.label))
                                                    {
                                                        if (!pl.CaseStatus.Contains(ples.label))
                                                        {
                                                            pl.CaseStatus.Add(ples.label);
                                                        }
                                                    }
                                                    if (ples.defaultValue == true)
                                                    {
                                                        pl.DefaultCaseStatus = ples.label;
                                                    }
                                                }
                                                else if (sObjectName.ToLower() == "lead")
                                                {
                                                    if (!string.IsNullOrEmpty(ples.label))
                                                    {
                                                        if (!pl.LeadStatus.Contains(ples.label))
                                                        {
                                                            pl.LeadStatus.Add(ples.label);
                                                        }
                                                    }
                                                    if (ples.defaultValue == true)
                                                    {
                                                        pl.DefaultLeadStatus = ples.label;
                                                    }
                                                }
                                                break;
                                            case "Reason":
                                                if (!string.IsNullOrEmpty(ples.label))
                                                {
                                                    if (!pl.CaseReasons.Contains(ples.label))
                                                    {
                                                        pl.CaseReasons.Add(ples.label);
                                                    }
                                                }
                                                if (ples.defaultValue == true)
                                                {
                                                    pl.DefaultCaseReason = ples.label;
                                                }
                                                break;
                                            case "Origin":
                                                if (!string.IsNullOrEmpty(ples.label))
                                                {
                                                    if (!pl.CaseOrigins.Contains(ples.label))
                                                    {
                                                        pl.CaseOrigins.Add(ples.label);
                                                    }
                                                }
                                                if (ples.defaultValue == true)
                                                {
                                                    pl.DefaultCaseOrigin = ples.label;
                                                }
                                                break;
                                            case "Priority":
                                                if (!string.IsNullOrEmpty(ples.label))
                                                {
                                                    if (!pl.CasePriority.Contains(ples.label))
                                                    {
                                                        pl.CasePriority.Add(ples.label);
                                                    }
                                                }
                                                if (ples.defaultValue == true)
                                                {
                                                    pl.DefaultCasePriority = ples.label;
                                                }
                                                break;
                                            // LeadSource and Salutation on Lead go to the lead
                                            // lists; on any other object, Contact included, they
                                            // go to the contact lists and defaults.
                                            case "LeadSource":
                                                if (sObjectName.ToLower() == "lead")
                                                {
                                                    if (!string.IsNullOrEmpty(ples.label))
                                                    {
                                                        if (!pl.LeadSource.Contains(ples.label))
                                                        {
                                                            pl.LeadSource.Add(ples.label);
                                                        }
                                                    }
                                                    if (ples.defaultValue == true)
                                                    {
                                                        pl.DefaultLeadSource = ples.label;
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(ples.label))
                                                    {
                                                        if (!pl.ContactLeadSource.Contains(ples.label))
                                                        {
                                                            pl.ContactLeadSource.Add(ples.label);
                                                        }
                                                    }
                                                    if (ples.defaultValue == true)
                                                    {
                                                        pl.DefaultContactSource = ples.label;
                                                    }
                                                }
                                                break;
                                            case "Industry":
                                                if (!string.IsNullOrEmpty(ples.label))
                                                {
                                                    if (!pl.LeadIndustry.Contains(ples.label))
                                                    {
                                                        pl.LeadIndustry.Add(ples.label);
                                                    }
                                                }
                                                if (ples.defaultValue == true)
                                                {
                                                    pl.DefaultLeadIndustry = ples.label;
                                                }
                                                break;
                                            case "Rating":
                                                if (!string.IsNullOrEmpty(ples.label))
                                                {
                                                    if (!pl.LeadRating.Contains(ples.label))
                                                    {
                                                        pl.LeadRating.Add(ples.label);
                                                    }
                                                }
                                                if (ples.defaultValue == true)
                                                {
                                                    pl.DefaultLeadRating = ples.label;
                                                }
                                                break;
                                            case "Salutation":
                                                if (sObjectName.ToLower() == "lead")
                                                {
                                                    if (!string.IsNullOrEmpty(ples.label))
                                                    {
                                                        if (!pl.LeadSalutation.Contains(ples.label))
                                                        {
                                                            pl.LeadSalutation.Add(ples.label);
                                                        }
                                                    }
                                                    if (ples.defaultValue == true)
                                                    {
                                                        pl.DefaultLeadSalutation = ples.label;
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(ples.label))
                                                    {
                                                        if (!pl.ContactSalutation.Contains(ples.label))
                                                        {
                                                            pl.ContactSalutation.Add(ples.label);
                                                        }
                                                    }
                                                    if (ples.defaultValue == true)
                                                    {
                                                        pl.DefaultContactSalutation = ples.label;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A default for which no entry was marked stays null in PickLists; these lines
                // turn each of the twelve defaults into string.Empty in that case so subscribers
                // can use them without a null check. Example: with no Priority entry marked as
                // default, DefaultCasePriority ends as string.Empty.
                pl.DefaultCaseOrigin = string.IsNullOrEmpty(pl.DefaultCaseOrigin) ? string.Empty : pl.DefaultCaseOrigin;
                pl.DefaultCasePriority = string.IsNullOrEmpty(pl.DefaultCasePriority) ? string.Empty : pl.DefaultCasePriority;
                pl.DefaultCaseType = string.IsNullOrEmpty(pl.DefaultCaseType) ? string.Empty : pl.DefaultCaseType;
                pl.DefaultCaseStatus = string.IsNullOrEmpty(pl.DefaultCaseStatus) ? string.Empty : pl.DefaultCaseStatus;
                pl.DefaultCaseReason = string.IsNullOrEmpty(pl.DefaultCaseReason) ? string.Empty : pl.DefaultCaseReason;

                pl.DefaultLeadSource = string.IsNullOrEmpty(pl.DefaultLeadSource) ? string.Empty : pl.DefaultLeadSource;
                pl.DefaultLeadIndustry = string.IsNullOrEmpty(pl.DefaultLeadIndustry) ? string.Empty : pl.DefaultLeadIndustry;
                pl.DefaultLeadRating = string.IsNullOrEmpty(pl.DefaultLeadRating) ? string.Empty : pl.DefaultLeadRating;
                pl.DefaultLeadSalutation = string.IsNullOrEmpty(pl.DefaultLeadSalutation) ? string.Empty : pl.DefaultLeadSalutation;
                pl.DefaultLeadStatus = string.IsNullOrEmpty(pl.DefaultLeadStatus) ? string.Empty : pl.DefaultLeadStatus;

                pl.DefaultContactSalutation = string.IsNullOrEmpty(pl.DefaultContactSalutation) ? string.Empty : pl.DefaultContactSalutation;
                pl.DefaultContactSource = string.IsNullOrEmpty(pl.DefaultContactSource) ? string.Empty : pl.DefaultContactSource;

                DescribeSObjectsCompleted(pl);
            }
            catch (Exception ex)
            {
                UnhandeledException(ex);
            }
        }
        /// <summary>
        /// Handles every query reply, choosing the step by the Action in the user state. Search
        /// steps can send the next query from here on the session set at login, so one FindCase can
        /// lead to up to three queries before MatchingCasesCompleted fires. Exceptions here are
        /// only written to the event log and raise no event, so a caller waiting for a search
        /// result hears nothing in that case.
        /// </summary>
        private void sf_Binding_queryCompleted(object sender, queryCompletedEventArgs e)
        {
            try
            {
                SalesForceUserState us = e.UserState as SalesForceUserState;
                MatchingCases Cases = new MatchingCases();
                SalesForceUserState ContactIDSearch;
                SalesForceUserState EmailSearch;
                CaseItem tmpCaseItem;
                LeadItem tmpLeadItem;
                Exception err = null;
                // On a transport error the switch still runs. QueryHasRecords reports no records,
                // and err carries the error to the read-back branches below.
                if (e.Error != null)
                {
                    err = new Exception(e.Error.ToString());
                }

                string tmpqry = string.Empty;
                switch (us.Action)
                {
                    // Picks the first returned Contact with a non-empty Id, raises ContactFound
                    // for it and asks for that contact's cases; the break stops at that contact
                    // even when more matched. When no record qualifies, including when the contact
                    // query failed, tmpContactItem ends null and the search goes straight to cases
                    // by SuppliedEmail.
                    case SalesForceActions.CaseSearch:
                        ContactItem tmpContactItem = null;
                        if (QueryHasRecords(e))
                        {
                            foreach (sObject s in e.Result.records)
                            {
                                tmpContactItem = GetContactItem(s.Any);
                                if (tmpContactItem != null)
                                {
                                    if (!string.IsNullOrEmpty(tmpContactItem.ID))
                                    {
                                        ContactFound(tmpContactItem);

                                        ContactIDSearch = new SalesForceUserState();
                                        ContactIDSearch.Action = SalesForceActions.CaseContactIDSearch;
                                        ContactIDSearch.SearchValue = us.SearchValue;
                                        // Cases for the contact are ordered by CaseNumber
                                        // descending, so the highest numbers come first in the
                                        // list MatchingCasesCompleted receives.
                                        tmpqry = "select CaseNumber, Id, SuppliedName, SuppliedCompany, SuppliedEmail, SuppliedPhone, Description, Origin, Type, Reason, Status, Subject, Priority, ContactId from Case where ContactId='" + tmpContactItem.ID + "' order by CaseNumber desc";

                                        sf_Binding.queryAsync(tmpqry, ContactIDSearch);
                                        ContactIDSearch = null;
                                        break;
                                    }
                                    else
                                    {
                                        // Resetting to null makes a contact without an Id count as
                                        // not found, so the email fallback runs unless a later
                                        // record has an Id.
                                        tmpContactItem = null;
                                    }
                                }
                            }
                        }
                        if (tmpContactItem == null)
                        {
                            // The new state carries only the next action and the raw address; its
                            // reply is handled by the CaseEmailSearch branch.
                            EmailSearch = new SalesForceUserState();
                            EmailSearch.Action = SalesForceActions.CaseEmailSearch;
                            EmailSearch.SearchValue = us.SearchValue;
                            tmpqry = "select CaseNumber, Id, SuppliedName, SuppliedCompany, SuppliedEmail, SuppliedPhone,Description, Origin, Type, Reason, Status, Subject, Priority, ContactId from Case where SuppliedEmail='" + EscapeSoql(EmailSearch.SearchValue) + "' order by CaseNumber desc";
                            sf_Binding.queryAsync(tmpqry, EmailSearch);
                            EmailSearch = null;
                        }
                        break;

                    // Cases found through the contact; records without a CaseNumber are dropped.
                    // When none remain, the search retries by SuppliedEmail with the same address
                    // instead of reporting an empty result.
                    case SalesForceActions.CaseContactIDSearch:
                        if (QueryHasRecords(e))
                        {
                            foreach (sObject s in e.Result.records)
                            {
                                tmpCaseItem = GetCaseItem(s.Any);
                                if (tmpCaseItem != null)
                                {
                                    if (!string.IsNullOrEmpty(tmpCaseItem.CaseNumber))
                                    {
                                        Cases.Cases.Add(tmpCaseItem);
                                    }
                                }
                                tmpCaseItem = null;
                            }
                        }
                        if (Cases.Cases.Count > 0)
                        {
                            MatchingCasesCompleted(Cases);
                        }
                        else
                        {
                            EmailSearch = new SalesForceUserState();
                            EmailSearch.Action = SalesForceActions.CaseEmailSearch;
                            EmailSearch.SearchValue = us.SearchValue;
                            tmpqry = "select CaseNumber, Id, SuppliedName, SuppliedCompany, SuppliedEmail, SuppliedPhone,Description, Origin, Type, Reason, Status, Subject, Priority, ContactId from Case where SuppliedEmail='" + EscapeSoql(EmailSearch.SearchValue) + "' order by CaseNumber desc";
                            sf_Binding.queryAsync(tmpqry, EmailSearch);
                            EmailSearch = null;
                        }

                        break;

                    // Last step of the email search: the event fires even with no matches, so a
                    // FindCase whose login succeeded ends in MatchingCasesCompleted unless an
                    // exception is thrown and logged along the way.
                    case SalesForceActions.CaseEmailSearch:
                        if (QueryHasRecords(e))
                        {
                            foreach (sObject s in e.Result.records)
                            {
                                tmpCaseItem = GetCaseItem(s.Any);
                                if (tmpCaseItem != null)
                                {
                                    if (!string.IsNullOrEmpty(tmpCaseItem.CaseNumber))
                                    {
                                        Cases.Cases.Add(tmpCaseItem);
                                    }
                                }
                                tmpCaseItem = null;
                            }
                        }
                        MatchingCasesCompleted(Cases);
                        break;

                    // Leads without an Email are dropped; the event fires once, possibly with an
                    // empty list.
                    case SalesForceActions.LeadSearch:
                        MatchingLeads Leads = new MatchingLeads();
                        if (QueryHasRecords(e))
                        {
                            foreach (sObject s in e.Result.records)
                            {
                                tmpLeadItem = GetLeadItem(s.Any);
                                if (tmpLeadItem != null)
                                {
                                    if (!string.IsNullOrEmpty(tmpLeadItem.Email))
                                    {
                                        Leads.Leads.Add(tmpLeadItem);
                                    }
                                }
                                tmpLeadItem = null;
                            }
                        }
                        MatchingLeadsCompleted(Leads);
                        break;

                    case SalesForceActions.NewCaseQueryCaseNumber:
                        // err is set when the re-read failed. A re-read with no rows and no
                        // error reports a null case with a null exception.
                        if (QueryHasRecords(e) && err == null)
                        {
                            // Only the first record is read; the read-back query selects by the
                            // created Id with limit 1, so at most one row comes back.
                            CaseItem c = GetCaseItem(e.Result.records[0].Any);
                            SaveCaseCompleted(c, null, us.ChatRequest);
                        }
                        else
                        {
                            SaveCaseCompleted(null, err, us.ChatRequest);
                        }
                        break;
                    case SalesForceActions.NewLeadQueryID:
                        if (QueryHasRecords(e) && err == null)
                        {
                            // The lead reported is the one the server returned, not the object the
                            // caller passed to SaveLead.
                            LeadItem c = GetLeadItem(e.Result.records[0].Any);
                            SaveLeadCompleted(c, null, us.ChatRequest);
                        }
                        else
                        {
                            SaveLeadCompleted(null, err, us.ChatRequest);
                        }
                        break;
                    // Reports every returned case that has a CaseNumber; no fallback query follows
                    // an empty result.
                    case SalesForceActions.CaseSearchByNumber:
                        if (QueryHasRecords(e))
                        {
                            foreach (sObject s in e.Result.records)
                            {
                                tmpCaseItem = GetCaseItem(s.Any);
                                if (tmpCaseItem != null)
                                {
                                    if (!string.IsNullOrEmpty(tmpCaseItem.CaseNumber))
                                    {
                                        Cases.Cases.Add(tmpCaseItem);
                                    }
                                }
                                tmpCaseItem = null;
                            }
                        }
                        MatchingCasesCompleted(Cases);
                        break;
                }
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("sf_Binding_queryCompleted", ex);
            }
        }
        /// <summary>
        /// Turns a create reply into either a read-back query or a failure event. Only one record
        /// is sent per create, but the loop scans every result and stops at the first success,
        /// taking its Id, or at the first failure that carries an error message.
        /// </summary>
        private void sf_Binding_createCompleted(object sender, createCompletedEventArgs e)
        {
            try
            {
                SalesForceUserState us = e.UserState as SalesForceUserState;
                bool SuccessfullCreate = false;
                string recID = string.Empty;
                Exception err = null;
                // Result is read only when there is no transport error, so a failed call leaves
                // SuccessfullCreate false and err null and is reported from e.Error below.
                if (e.Error == null && e.Result != null)
                {
                    if (e.Result[0] != null)
                    {
                        for (int x = 0; x < e.Result.Length; x++)
                        {
                            if (e.Result[x].success == true)
                            {
                                recID = e.Result[x].id;
                                SuccessfullCreate = true;
                                break;
                            }
                            else
                            {
                                // A failed result with no errors or an empty first message leaves
                                // err null; the loop moves on, and if nothing else qualifies the
                                // generic message is used.
                                if (e.Result[x].errors != null)
                                {
                                    if (e.Result[x].errors[0] != null)
                                    {
                                        if (!string.IsNullOrEmpty(e.Result[x].errors[0].message))
                                        {
                                            err = new Exception(e.Result[x].errors[0].message);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (SuccessfullCreate == false)
                {
                    // The error chosen is, in order, the first save error message, then the
                    // transport error, then a generic message. Each is reported with the caller's
                    // own case or lead and chat request.
                    switch (us.Action)
                    {
                        case SalesForceActions.SaveCase:
                            if (err != null)
                            {
                                SaveCaseCompleted(us.Case, err, us.ChatRequest);
                            }
                            else if (e.Error != null)
                            {
                                SaveCaseCompleted(us.Case, new Exception(e.Error.ToString()), us.ChatRequest);
                            }
                            else
                            {
                                SaveCaseCompleted(us.Case, new Exception("Error: Unexpected error occured when saving."), us.ChatRequest);
                            }
                            break;
                        case SalesForceActions.SaveLead:
                            if (err != null)
                            {
                                SaveLeadCompleted(us.Lead, err, us.ChatRequest);
                            }
                            else if (e.Error != null)
                            {
                                SaveLeadCompleted(us.Lead, new Exception(e.Error.ToString()), us.ChatRequest);
                            }
                            else
                            {
                                SaveLeadCompleted(us.Lead, new Exception("Error: Unexpected error occured when saving."), us.ChatRequest);
                            }
                            break;
                    }
                }
                else
                {
                    switch (us.Action)
                    {
                        // On success the same state object is reused: its Action changes to the
                        // read-back step and the query selects the new record by the returned Id.
                        // sf_Binding_queryCompleted then reports the record with fields the server
                        // filled in, such as CaseNumber, which the create reply does not carry.
                        case SalesForceActions.SaveCase:
                            us.Action = SalesForceActions.NewCaseQueryCaseNumber;
                            us.QueryString = "select CaseNumber, Id, SuppliedName, SuppliedCompany, SuppliedEmail, SuppliedPhone, Description, Origin, Type, Reason, Status, Subject, Priority, ContactId from Case where Id='" + recID + "' limit 1";
                            sf_Binding.queryAsync(us.QueryString, us);
                            break;
                        case SalesForceActions.SaveLead:
                            // The lead is read back the same way, by ID, and reported from the
                            // NewLeadQueryID branch of the query handler.
                            us.Action = SalesForceActions.NewLeadQueryID;
                            us.QueryString = "select ID, Description, FirstName, LastName, Company, Title, Website, Street, City, State, Country, PostalCode, Email, Phone, LeadSource, Fax, MobilePhone, Industry, Rating, Salutation, IsConverted from Lead where ID='" + recID + "' limit 1";
                            sf_Binding.queryAsync(us.QueryString, us);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("sf_Binding_createCompleted", ex);
            }
        }
        /// <summary>
        /// Scans the update reply the same way as the create handler, but a successful update is
        /// reported at once with the caller's own case or lead. Nothing is read back, so values the
        /// server changed during the update are not in the object reported.
        /// </summary>
        private void sf_Binding_updateCompleted(object sender, updateCompletedEventArgs e)
        {
            try
            {
                SalesForceUserState us = e.UserState as SalesForceUserState;
                string recID = string.Empty;
                bool SuccessfullUpdate = false;
                Exception err = null;
                if (e.Error == null && e.Result != null)
                {
                    if (e.Result[0] != null)
                    {
                        for (int x = 0; x < e.Result.Length; x++)
                        {
                            if (e.Result[x].success == true)
                            {
                                recID = e.Result[x].id;
                                SuccessfullUpdate = true;
                                break;
                            }
                            else
                            {
                                if (e.Result[x].errors != null)
                                {
                                    if (e.Result[x].errors[0] != null)
                                    {
                                        if (!string.IsNullOrEmpty(e.Result[x].errors[0].message))
                                        {
                                            err = new Exception(e.Result[x].errors[0].message);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (SuccessfullUpdate == false)
                {
                    switch (us.Action)
                    {
                        case SalesForceActions.UpdateCase:
                            if (err != null)
                            {
                                SaveCaseCompleted(us.Case, err, us.ChatRequest);
                            }
                            else if (e.Error != null)
                            {
                                SaveCaseCompleted(us.Case, new Exception(e.Error.ToString()), us.ChatRequest);
                            }
                            else
                            {
                                SaveCaseCompleted(us.Case, new Exception("Error: Unexpected error occured when saving."), us.ChatRequest);
                            }
                            break;
                        case SalesForceActions.UpdateLead:
                            if (err != null)
                            {
                                SaveLeadCompleted(us.Lead, err, us.ChatRequest);
                            }
                            else if (e.Error != null)
                            {
                                SaveLeadCompleted(us.Lead, new Exception(e.Error.ToString()), us.ChatRequest);
                            }
                            else
                            {
                                SaveLeadCompleted(us.Lead, new Exception("Error: Unexpected error occured when saving."), us.ChatRequest);
                            }
                            break;
                    }
                }
                else
                {
                    switch (us.Action)
                    {
                        case SalesForceActions.UpdateCase:
                            // Success reports the case the caller passed in, not a copy from the
                            // server.
                            SaveCaseCompleted(us.Case, null, us.ChatRequest);
                            break;
                        case SalesForceActions.UpdateLead:
                            SaveLeadCompleted(us.Lead, null, us.ChatRequest);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("sf_Binding_updateCompleted", ex);
            }
        }

        /// <summary>
        /// Fills an existing LeadItem or CaseItem in place from record elements and returns the
        /// same object. For sf:Id and sf:Description anything that is not exactly a LeadItem is
        /// cast to CaseItem; the other fields are written only when the type matches exactly, so a
        /// subclass matches neither. Null or empty element text becomes an empty string. An
        /// exception, such as a failed cast, is swallowed and the object is returned filled up to
        /// that point.
        /// </summary>
        private object GetRecord(XmlElement[] _Elements, object Item)
        {
            try
            {
                foreach (XmlElement e in _Elements)
                {
                    // Names are compared with their prefix, so a case matches only elements whose
                    // qualified name is written with sf, such as sf:Id.
                    switch (e.Name)
                    {
                        case "sf:Id":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.ID = e.InnerText; } else { newObject.ID = ""; };
                            }
                            else
                            {
                                ((CaseItem)Item).ID = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            }
                            break;
                        case "sf:Description":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Description = e.InnerText; } else { newObject.Description = ""; };
                            }
                            else
                            {
                                ((CaseItem)Item).Description = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            }
                            break;
                        case "sf:SuppliedName":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.SuppliedName = e.InnerText; } else { newObject.SuppliedName = ""; };
                            }
                            break;
                        case "sf:SuppliedCompany":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.SuppliedCompany = e.InnerText; } else { newObject.SuppliedCompany = ""; };
                            }
                            break;
                        case "sf:SuppliedEmail":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.SuppliedEmail = e.InnerText; } else { newObject.SuppliedEmail = ""; };
                            }
                            break;
                        case "sf:SuppliedPhone":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.SuppliedPhone = e.InnerText; } else { newObject.SuppliedPhone = ""; };
                            }
                            break;
                        case "sf:Origin":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Origin = e.InnerText; } else { newObject.Origin = ""; };
                            }
                            break;
                        case "sf:CaseNumber":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.CaseNumber = e.InnerText; } else { newObject.CaseNumber = ""; };
                            }
                            break;
                        case "sf:ParentId":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.ParentId = e.InnerText; } else { newObject.ParentId = ""; };
                            }
                            break;
                        case "sf:Type":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Type = e.InnerText; } else { newObject.Type = ""; };
                            }
                            break;
                        case "sf:Reason":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Reason = e.InnerText; } else { newObject.Reason = ""; };
                            }
                            break;
                        case "sf:Status":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Status = e.InnerText; } else { newObject.Status = ""; };
                            }
                            break;
                        case "sf:Subject":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Subject = e.InnerText; } else { newObject.Subject = ""; };
                            }
                            break;
                        case "sf:Priority":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Priority = e.InnerText; } else { newObject.Priority = ""; };
                            }
                            break;
                        case "sf:ContactId":
                            if (Item.GetType() == typeof(CaseItem))
                            {
                                CaseItem newObject = (CaseItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.ContactId = e.InnerText; } else { newObject.ContactId = ""; };
                            }
                            break;
                        case "sf:FirstName":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.FirstName = e.InnerText; } else { newObject.FirstName = ""; };
                            }
                            break;
                        case "sf:LastName":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.LastName = e.InnerText; } else { newObject.LastName = ""; };
                            }
                            break;
                        case "sf:Company":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Company = e.InnerText; } else { newObject.Company = ""; };
                            }
                            break;
                        case "sf:Title":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Title = e.InnerText; } else { newObject.Title = ""; };
                            }
                            break;
                        case "sf:Website":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Website = e.InnerText; } else { newObject.Website = ""; };
                            }
                            break;
                        case "sf:Street":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Street = e.InnerText; } else { newObject.Street = ""; };
                            }
                            break;
                        case "sf:City":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.City = e.InnerText; } else { newObject.City = ""; };
                            }
                            break;
                        case "sf:State":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.State = e.InnerText; } else { newObject.State = ""; };
                            }
                            break;
                        case "sf:Country":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Country = e.InnerText; } else { newObject.Country = ""; };
                            }
                            break;
                        case "sf:PostalCode":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.PostalCode = e.InnerText; } else { newObject.PostalCode = ""; };
                            }
                            break;
                        case "sf:Email":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Email = e.InnerText; } else { newObject.Email = ""; };
                            }
                            break;
                        case "sf:Phone":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Phone = e.InnerText; } else { newObject.Phone = ""; };
                            }
                            break;
                        case "sf:LeadSource":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.LeadSource = e.InnerText; } else { newObject.LeadSource = ""; };
                            }
                            break;
                        case "sf:Fax":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.Fax = e.InnerText; } else { newObject.Fax = ""; };
                            }
                            break;
                        case "sf:MobilePhone":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.MobilePhone = e.InnerText; } else { newObject.MobilePhone = ""; };
                            }
                            break;
                        case "sf:AnnualRevenue":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.AnnualRevenue = e.InnerText; } else { newObject.AnnualRevenue = ""; };
                            }
                            break;
                        // Industry, Rating and Salutation are stored in LeadIndustry, LeadRating
                        // and LeadSalutation, the same properties CreateLeadItem and
                        // UpdateLeadItem write back under the plain field names.
                        case "sf:Industry":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.LeadIndustry = e.InnerText; } else { newObject.LeadIndustry = ""; };
                            }
                            break;
                        case "sf:Rating":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.LeadRating = e.InnerText; } else { newObject.LeadRating = ""; };
                            }
                            break;
                        case "sf:Salutation":
                            if (Item.GetType() == typeof(LeadItem))
                            {
                                LeadItem newObject = (LeadItem)Item;
                                if (!string.IsNullOrEmpty(e.InnerText)) { newObject.LeadSalutation = e.InnerText; } else { newObject.LeadSalutation = ""; };
                            }
                            break;
                    }
                }
            }
            catch { }

            // The object passed in is the one returned, so the caller's reference already holds
            // every field written before any exception.
            return Item;
        }
        /// <summary>
        /// Returns the text of the last sf:CaseNumber element, or an empty string when there is
        /// none; a ParentId element is matched but ignored.
        /// </summary>
        private string GetCaseNumber(XmlElement[] _Elements)
        {
            string ret = string.Empty;
            try
            {
                foreach (XmlElement e in _Elements)
                {
                    switch (e.Name)
                    {
                        case "sf:CaseNumber":
                            ret = e.InnerText;
                            break;
                        case "sf:ParentId":
                            break;
                    }
                }
            }
            catch { }
            return ret;
        }
        /// <summary>
        /// Returns the text of whichever sf:Email or sf:SuppliedEmail element comes last, or an
        /// empty string when neither is present. Example: SuppliedEmail followed by Email gives the
        /// Email text; ContactId is matched but ignored.
        /// </summary>
        private string GetEmail(XmlElement[] _Elements)
        {
            string ret = string.Empty;
            try
            {
                foreach (XmlElement e in _Elements)
                {
                    switch (e.Name)
                    {
                        case "sf:ContactId":
                            break;
                        case "sf:Email":
                            ret = e.InnerText;
                            break;
                        case "sf:SuppliedEmail":
                            ret = e.InnerText;
                            break;
                    }
                }
            }
            catch { }
            return ret;
        }
        /// <summary>
        /// Maps Contact elements to a new ContactItem; null or empty text becomes an empty string
        /// and names without a case are ignored. Unlike GetCaseItem and GetLeadItem, an exception
        /// keeps the partly filled contact instead of returning null, which is why the query
        /// handler also requires a non-empty ID before treating a contact as found.
        /// </summary>
        private ContactItem GetContactItem(XmlElement[] _Elements)
        {
            ContactItem ContactItem = new ContactItem();
            try
            {
                foreach (XmlElement e in _Elements)
                {
                    switch (e.Name)
                    {
                        case "sf:Id":
                            ContactItem.ID = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Description":
                            ContactItem.Description = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:AssistantName":
                            ContactItem.AssistantName = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:AssistantPhone":
                            ContactItem.AssistantPhone = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Birthdate":
                            ContactItem.Birthdate = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Department":
                            ContactItem.Department = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Email":
                            ContactItem.Email = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Fax":
                            ContactItem.Fax = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:FirstName":
                            ContactItem.FirstName = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:HomePhone":
                            ContactItem.HomePhone = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:LastCURequestDate":
                            ContactItem.LastCURequestDate = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:LastCUUpdateDate":
                            ContactItem.LastCUUpdateDate = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:LastName":
                            ContactItem.LastName = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:LeadSource":
                            ContactItem.LeadSource = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:MailingCity":
                            ContactItem.MailingCity = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:MailingCountry":
                            ContactItem.MailingCountry = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:MailingPostalCode":
                            ContactItem.MailingPostalCode = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:MailingStreet":
                            ContactItem.MailingStreet = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:MasterRecordId":
                            ContactItem.MasterRecordId = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Name":
                            ContactItem.Name = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:OtherCity":
                            ContactItem.OtherCity = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:OtherCountry":
                            ContactItem.OtherCountry = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:OtherPostalCode":
                            ContactItem.OtherPostalCode = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:OtherState":
                            ContactItem.OtherState = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:OtherPhone":
                            ContactItem.OtherPhone = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:OtherStreet":
                            ContactItem.OtherStreet = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:OwnerId":
                            ContactItem.OwnerId = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Phone":
                            ContactItem.Phone = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Salutation":
                            ContactItem.Salutation = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Title":
                            ContactItem.Title = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                    }
                }
            }
            catch { }

            // Returned even after a swallowed exception, so this method does not return null.
            return ContactItem;
        }
        /// <summary>
        /// Maps one Case record to a new CaseItem, turning null or empty text into an empty string.
        /// Any exception makes the result null, and the query handler skips null items.
        /// </summary>
        private CaseItem GetCaseItem(XmlElement[] _Elements)
        {
            CaseItem CaseItem = new CaseItem();
            try
            {
                foreach (XmlElement e in _Elements)
                {
                    switch (e.Name)
                    {
                        case "sf:Id":
                            CaseItem.ID = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Description":
                            CaseItem.Description = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:SuppliedName":
                            CaseItem.SuppliedName = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:SuppliedCompany":
                            CaseItem.SuppliedCompany = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:SuppliedEmail":
                            CaseItem.SuppliedEmail = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:SuppliedPhone":
                            CaseItem.SuppliedPhone = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Origin":
                            CaseItem.Origin = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:CaseNumber":
                            CaseItem.CaseNumber = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:ParentId":
                            CaseItem.ParentId = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Type":
                            CaseItem.Type = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Reason":
                            CaseItem.Reason = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Status":
                            CaseItem.Status = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Subject":
                            CaseItem.Subject = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Priority":
                            CaseItem.Priority = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:ContactId":
                            CaseItem.ContactId = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                    }
                }
            }
            catch { CaseItem = null; }
            return CaseItem;
        }
        /// <summary>
        /// Maps one Lead record to a new LeadItem, turning null or empty text into an empty string.
        /// Any exception makes the whole result null, which FindLead skips and the read-back after
        /// a create reports as a null lead with no error.
        /// </summary>
        private LeadItem GetLeadItem(XmlElement[] _Elements)
        {
            LeadItem LeadItem = new LeadItem();
            try
            {
                foreach (XmlElement e in _Elements)
                {
                    switch (e.Name)
                    {
                        case "sf:Id":
                            LeadItem.ID = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Description":
                            LeadItem.Description = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:FirstName":
                            LeadItem.FirstName = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:LastName":
                            LeadItem.LastName = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Company":
                            LeadItem.Company = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Title":
                            LeadItem.Title = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Website":
                            LeadItem.Website = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Street":
                            LeadItem.Street = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:City":
                            LeadItem.City = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:State":
                            LeadItem.State = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Country":
                            LeadItem.Country = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:PostalCode":
                            LeadItem.PostalCode = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Email":
                            LeadItem.Email = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Phone":
                            LeadItem.Phone = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:LeadSource":
                            LeadItem.LeadSource = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Fax":
                            LeadItem.Fax = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:MobilePhone":
                            LeadItem.MobilePhone = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:AnnualRevenue":
                            LeadItem.AnnualRevenue = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Industry":
                            LeadItem.LeadIndustry = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Rating":
                            LeadItem.LeadRating = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:Salutation":
                            LeadItem.LeadSalutation = string.IsNullOrEmpty(e.InnerText) ? "" : e.InnerText;
                            break;
                        case "sf:IsConverted":
                            // Convert.ToBoolean accepts true or false in any letter case, so True
                            // gives true; other non-empty text such as 1 throws FormatException
                            // and the catch makes the whole lead null. Empty text gives false.
                            LeadItem.IsConverted = string.IsNullOrEmpty(e.InnerText) ? false : System.Convert.ToBoolean(e.InnerText);
                            break;
                    }
                }
            }
            catch { LeadItem = null; }
            return LeadItem;
        }

        /// <summary>
        /// Builds a one-element array holding a Task with a Subject, a link to a record and a
        /// Description. ForLead selects WhoId, the field that links a task to a person such as a
        /// lead; otherwise WhatId is used. TaskID supplies the record Id in both cases. Subject is
        /// trimmed, so it must not be null, while Description is sent as given.
        /// </summary>
        private sObject[] CreateTaskItem(TaskItem _TaskItem)
        {
            sObject sobject = new sObject();
            sobject.type = "Task";
            XmlDocument doc = new XmlDocument();
            XmlElement[] nodes = new XmlElement[3];
            nodes[0] = doc.CreateElement("Subject");
            nodes[0].InnerText = _TaskItem.Subject.Trim();
            if (_TaskItem.ForLead)
            {
                nodes[1] = doc.CreateElement("WhoId");
                nodes[1].InnerText = _TaskItem.TaskID;
            }
            else
            {
                nodes[1] = doc.CreateElement("WhatId");
                nodes[1].InnerText = _TaskItem.TaskID;
            }
            nodes[2] = doc.CreateElement("Description");
            nodes[2].InnerText = _TaskItem.Description;
            sobject.Any = nodes;

            sObject[] sobjects = new sObject[1];
            sobjects[0] = sobject;
            return sobjects;
        }
        /// <summary>
        /// Builds the Case record for create from eleven fields, each sent as empty text when the
        /// property is null or empty. No Id is sent because the server assigns one, and create
        /// reports it back. The case must not be null; the login handler checks that before
        /// calling.
        /// </summary>
        private sObject[] CreateCaseItem(CaseItem _CaseItem)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement[] nodes = new XmlElement[11];
            sObject sobject = new sObject();
            sobject.type = "Case";
            nodes[0] = doc.CreateElement("SuppliedName");
            nodes[0].InnerText = string.IsNullOrEmpty(_CaseItem.SuppliedName) ? "" : _CaseItem.SuppliedName;
            nodes[1] = doc.CreateElement("SuppliedCompany");
            nodes[1].InnerText = string.IsNullOrEmpty(_CaseItem.SuppliedCompany) ? "" : _CaseItem.SuppliedCompany;
            nodes[2] = doc.CreateElement("SuppliedEmail");
            nodes[2].InnerText = string.IsNullOrEmpty(_CaseItem.SuppliedEmail) ? "" : _CaseItem.SuppliedEmail;
            nodes[3] = doc.CreateElement("SuppliedPhone");
            nodes[3].InnerText = string.IsNullOrEmpty(_CaseItem.SuppliedPhone) ? "" : _CaseItem.SuppliedPhone;
            nodes[4] = doc.CreateElement("Description");
            nodes[4].InnerText = string.IsNullOrEmpty(_CaseItem.Description) ? "" : _CaseItem.Description;
            nodes[5] = doc.CreateElement("Origin");
            nodes[5].InnerText = string.IsNullOrEmpty(_CaseItem.Origin) ? "" : _CaseItem.Origin;
            nodes[6] = doc.CreateElement("Priority");
            nodes[6].InnerText = string.IsNullOrEmpty(_CaseItem.Priority) ? "" : _CaseItem.Priority;
            nodes[7] = doc.CreateElement("Reason");
            nodes[7].InnerText = string.IsNullOrEmpty(_CaseItem.Reason) ? "" : _CaseItem.Reason;
            nodes[8] = doc.CreateElement("Status");
            nodes[8].InnerText = string.IsNullOrEmpty(_CaseItem.Status) ? "" : _CaseItem.Status;
            nodes[9] = doc.CreateElement("Subject");
            nodes[9].InnerText = string.IsNullOrEmpty(_CaseItem.Subject) ? "" : _CaseItem.Subject;
            nodes[10] = doc.CreateElement("Type");
            nodes[10].InnerText = string.IsNullOrEmpty(_CaseItem.Type) ? "" : _CaseItem.Type;
            sobject.Any = nodes;

            sObject[] sobjects = new sObject[1];
            sobjects[0] = sobject;
            return sobjects;
        }
        /// <summary>
        /// Builds the Case record for update from seven editable fields plus the ID element that
        /// selects the record to change. The four Supplied fields are not sent, so an update leaves
        /// them as they were. Returns null for a null case.
        /// </summary>
        private sObject[] UpdateCaseItem(CaseItem Case)
        {
            if (Case != null)
            {
                XmlDocument doc = new XmlDocument();
                XmlElement[] nodes = new XmlElement[8];
                sObject sobject = new sObject();
                sobject.type = "Case";
                nodes[0] = doc.CreateElement("Description");
                nodes[0].InnerText = string.IsNullOrEmpty(Case.Description) ? "" : Case.Description;
                nodes[1] = doc.CreateElement("Origin");
                nodes[1].InnerText = string.IsNullOrEmpty(Case.Origin) ? "" : Case.Origin;
                nodes[2] = doc.CreateElement("Priority");
                nodes[2].InnerText = string.IsNullOrEmpty(Case.Priority) ? "" : Case.Priority;
                nodes[3] = doc.CreateElement("Reason");
                nodes[3].InnerText = string.IsNullOrEmpty(Case.Reason) ? "" : Case.Reason;
                nodes[4] = doc.CreateElement("Status");
                nodes[4].InnerText = string.IsNullOrEmpty(Case.Status) ? "" : Case.Status;
                nodes[5] = doc.CreateElement("Subject");
                nodes[5].InnerText = string.IsNullOrEmpty(Case.Subject) ? "" : Case.Subject;
                nodes[6] = doc.CreateElement("Type");
                nodes[6].InnerText = string.IsNullOrEmpty(Case.Type) ? "" : Case.Type;
                nodes[7] = doc.CreateElement("ID");
                nodes[7].InnerText = Case.ID;
                sobject.Any = nodes;

                sObject[] sobjects = new sObject[1];
                sobjects[0] = sobject;
                return sobjects;
            }
            return null;
        }

        /// <summary>
        /// Builds the Lead record for create from nineteen fields, sending empty text for unset
        /// properties; the lead's ID is not sent. AnnualRevenue and IsConverted, which GetLeadItem
        /// reads, are not written.
        /// </summary>
        private sObject[] CreateLeadItem(LeadItem _LeadItem)
        {
            sObject sobject = new sObject();
            sobject.type = "Lead";
            XmlDocument doc = new XmlDocument();
            XmlElement[] nodes = new XmlElement[19];
            nodes[0] = doc.CreateElement("FirstName");
            nodes[0].InnerText = string.IsNullOrEmpty(_LeadItem.FirstName) ? "" : _LeadItem.FirstName;
            nodes[1] = doc.CreateElement("LastName");
            nodes[1].InnerText = string.IsNullOrEmpty(_LeadItem.LastName) ? "" : _LeadItem.LastName;
            nodes[2] = doc.CreateElement("Company");
            nodes[2].InnerText = string.IsNullOrEmpty(_LeadItem.Company) ? "" : _LeadItem.Company;
            nodes[3] = doc.CreateElement("Title");
            nodes[3].InnerText = string.IsNullOrEmpty(_LeadItem.Title) ? "" : _LeadItem.Title;
            nodes[4] = doc.CreateElement("Website");
            nodes[4].InnerText = string.IsNullOrEmpty(_LeadItem.Website) ? "" : _LeadItem.Website;
            nodes[5] = doc.CreateElement("Street");
            nodes[5].InnerText = string.IsNullOrEmpty(_LeadItem.Street) ? "" : _LeadItem.Street;
            nodes[6] = doc.CreateElement("City");
            nodes[6].InnerText = string.IsNullOrEmpty(_LeadItem.City) ? "" : _LeadItem.City;
            nodes[7] = doc.CreateElement("State");
            nodes[7].InnerText = string.IsNullOrEmpty(_LeadItem.State) ? "" : _LeadItem.State;
            nodes[8] = doc.CreateElement("Country");
            nodes[8].InnerText = string.IsNullOrEmpty(_LeadItem.Country) ? "" : _LeadItem.Country;
            nodes[9] = doc.CreateElement("PostalCode");
            nodes[9].InnerText = string.IsNullOrEmpty(_LeadItem.PostalCode) ? "" : _LeadItem.PostalCode;
            nodes[10] = doc.CreateElement("Email");
            nodes[10].InnerText = string.IsNullOrEmpty(_LeadItem.Email) ? "" : _LeadItem.Email;
            nodes[11] = doc.CreateElement("Phone");
            nodes[11].InnerText = string.IsNullOrEmpty(_LeadItem.Phone) ? "" : _LeadItem.Phone;
            nodes[12] = doc.CreateElement("Description");
            nodes[12].InnerText = string.IsNullOrEmpty(_LeadItem.Description) ? "" : _LeadItem.Description;
            nodes[13] = doc.CreateElement("LeadSource");
            nodes[13].InnerText = string.IsNullOrEmpty(_LeadItem.LeadSource) ? "" : _LeadItem.LeadSource;
            nodes[14] = doc.CreateElement("Fax");
            nodes[14].InnerText = string.IsNullOrEmpty(_LeadItem.Fax) ? "" : _LeadItem.Fax;
            nodes[15] = doc.CreateElement("MobilePhone");
            nodes[15].InnerText = string.IsNullOrEmpty(_LeadItem.MobilePhone) ? "" : _LeadItem.MobilePhone;
            nodes[16] = doc.CreateElement("Industry");
            nodes[16].InnerText = string.IsNullOrEmpty(_LeadItem.LeadIndustry) ? "" : _LeadItem.LeadIndustry;
            nodes[17] = doc.CreateElement("Rating");
            nodes[17].InnerText = string.IsNullOrEmpty(_LeadItem.LeadRating) ? "" : _LeadItem.LeadRating;
            nodes[18] = doc.CreateElement("Salutation");
            nodes[18].InnerText = string.IsNullOrEmpty(_LeadItem.LeadSalutation) ? "" : _LeadItem.LeadSalutation;
            sobject.Any = nodes;

            sObject[] sobjects = new sObject[1];
            sobjects[0] = sobject;
            return sobjects;
        }
        /// <summary>
        /// Sends the same nineteen fields as CreateLeadItem plus the Id element, twenty in all.
        /// With an empty ID there is no record to key the update on and null is returned. Every
        /// field is included, so a property left empty on the LeadItem is sent as an empty element
        /// rather than left out.
        /// </summary>
        private sObject[] UpdateLeadItem(LeadItem _LeadItem)
        {
            if (!string.IsNullOrEmpty(_LeadItem.ID))
            {
                sObject sobject = new sObject();
                sobject.type = "Lead";
                XmlDocument doc = new XmlDocument();
                XmlElement[] nodes = new XmlElement[20];
                nodes[0] = doc.CreateElement("FirstName");
                nodes[0].InnerText = string.IsNullOrEmpty(_LeadItem.FirstName) ? "" : _LeadItem.FirstName;
                nodes[1] = doc.CreateElement("LastName");
                nodes[1].InnerText = string.IsNullOrEmpty(_LeadItem.LastName) ? "" : _LeadItem.LastName;
                nodes[2] = doc.CreateElement("Company");
                nodes[2].InnerText = string.IsNullOrEmpty(_LeadItem.Company) ? "" : _LeadItem.Company;
                nodes[3] = doc.CreateElement("Title");
                nodes[3].InnerText = string.IsNullOrEmpty(_LeadItem.Title) ? "" : _LeadItem.Title;
                nodes[4] = doc.CreateElement("Website");
                nodes[4].InnerText = string.IsNullOrEmpty(_LeadItem.Website) ? "" : _LeadItem.Website;
                nodes[5] = doc.CreateElement("Street");
                nodes[5].InnerText = string.IsNullOrEmpty(_LeadItem.Street) ? "" : _LeadItem.Street;
                nodes[6] = doc.CreateElement("City");
                nodes[6].InnerText = string.IsNullOrEmpty(_LeadItem.City) ? "" : _LeadItem.City;
                nodes[7] = doc.CreateElement("State");
                nodes[7].InnerText = string.IsNullOrEmpty(_LeadItem.State) ? "" : _LeadItem.State;
                nodes[8] = doc.CreateElement("Country");
                nodes[8].InnerText = string.IsNullOrEmpty(_LeadItem.Country) ? "" : _LeadItem.Country;
                nodes[9] = doc.CreateElement("PostalCode");
                nodes[9].InnerText = string.IsNullOrEmpty(_LeadItem.PostalCode) ? "" : _LeadItem.PostalCode;
                nodes[10] = doc.CreateElement("Email");
                nodes[10].InnerText = string.IsNullOrEmpty(_LeadItem.Email) ? "" : _LeadItem.Email;
                nodes[11] = doc.CreateElement("Phone");
                nodes[11].InnerText = string.IsNullOrEmpty(_LeadItem.Phone) ? "" : _LeadItem.Phone;
                nodes[12] = doc.CreateElement("Description");
                nodes[12].InnerText = string.IsNullOrEmpty(_LeadItem.Description) ? "" : _LeadItem.Description;
                nodes[13] = doc.CreateElement("LeadSource");
                nodes[13].InnerText = string.IsNullOrEmpty(_LeadItem.LeadSource) ? "" : _LeadItem.LeadSource;
                nodes[14] = doc.CreateElement("Fax");
                nodes[14].InnerText = string.IsNullOrEmpty(_LeadItem.Fax) ? "" : _LeadItem.Fax;
                nodes[15] = doc.CreateElement("MobilePhone");
                nodes[15].InnerText = string.IsNullOrEmpty(_LeadItem.MobilePhone) ? "" : _LeadItem.MobilePhone;
                nodes[16] = doc.CreateElement("Industry");
                nodes[16].InnerText = string.IsNullOrEmpty(_LeadItem.LeadIndustry) ? "" : _LeadItem.LeadIndustry;
                nodes[17] = doc.CreateElement("Rating");
                nodes[17].InnerText = string.IsNullOrEmpty(_LeadItem.LeadRating) ? "" : _LeadItem.LeadRating;
                nodes[18] = doc.CreateElement("Salutation");
                nodes[18].InnerText = string.IsNullOrEmpty(_LeadItem.LeadSalutation) ? "" : _LeadItem.LeadSalutation;
                nodes[19] = doc.CreateElement("Id");
                nodes[19].InnerText = _LeadItem.ID;
                sobject.Any = nodes;

                sObject[] sobjects = new sObject[1];
                sobjects[0] = sobject;
                return sobjects;
            };
            return null;
        }
        /// <summary>
        /// True only when the reply has no error, a result, a positive size, a records array and a
        /// first record with elements. The error test comes first, so a failed reply returns false
        /// without reading e.Result, and any exception while checking also gives false.
        /// </summary>
        private bool QueryHasRecords(queryCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null && e.Result != null && e.Result.size > 0 && e.Result.records != null && e.Result.records[0] != null && e.Result.records[0].Any != null)
                {
                    return true;
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Prepares a value to sit between single quotes in a SOQL string literal: each backslash
        /// is doubled first, then each single quote gets a backslash in front. The order matters,
        /// since escaping quotes first would have their new backslashes doubled. Example: a\b'c
        /// becomes a\\b\'c. Null and empty values are returned unchanged.
        /// </summary>
        private static string EscapeSoql(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
