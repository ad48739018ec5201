// Stand-in for the Salesforce partner API proxy (SyraLin.sforce.SforceService) in SyraLin's build.
// One in-memory org per process, shared by every SforceService: any non-empty user name and password
// sign in; Lead, Contact, Case and Task records are created, updated and queried by object type.
// Queries take the forms SyraLin sends: select f1, f2 from X [where f='v' [AND (g='v')...]]
// [order by f [asc|desc]] [limit n]. Record fields come back as "sf:<Field>" elements in select order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Xml;
using SyraLin.WebServicesStandIn;

namespace SyraLin.sforce
{
    public class SessionHeader { public string sessionId; }
    public class QueryOptions { }
    public class GetUserInfoResult { public string userName; public string organizationName; public string userId; }
    public class LoginResult { public bool passwordExpired; public string serverUrl; public string sessionId; public GetUserInfoResult userInfo; }
    public class sObject { public string type; public XmlElement[] Any; }
    public class QueryResult { public bool done; public string queryLocator; public sObject[] records; public int size; }
    public class Error { public string message; }
    public class SaveResult { public bool success; public string id; public Error[] errors; }
    public class PicklistEntry { public bool defaultValue; public string label; public string value; }
    public class Field { public string name; public PicklistEntry[] picklistValues; }
    public class DescribeSObjectResult { public string name; public bool createable; public bool updateable; public Field[] fields; }

    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);
    public delegate void queryCompletedEventHandler(object sender, queryCompletedEventArgs e);
    public delegate void createCompletedEventHandler(object sender, createCompletedEventArgs e);
    public delegate void updateCompletedEventHandler(object sender, updateCompletedEventArgs e);
    public delegate void describeSObjectsCompletedEventHandler(object sender, describeSObjectsCompletedEventArgs e);

    public class loginCompletedEventArgs : ResultEventArgs<LoginResult> { public loginCompletedEventArgs(LoginResult r, Exception e, object s) : base(r, e, s) { } }
    public class queryCompletedEventArgs : ResultEventArgs<QueryResult> { public queryCompletedEventArgs(QueryResult r, Exception e, object s) : base(r, e, s) { } }
    public class createCompletedEventArgs : ResultEventArgs<SaveResult[]> { public createCompletedEventArgs(SaveResult[] r, Exception e, object s) : base(r, e, s) { } }
    public class updateCompletedEventArgs : ResultEventArgs<SaveResult[]> { public updateCompletedEventArgs(SaveResult[] r, Exception e, object s) : base(r, e, s) { } }
    public class describeSObjectsCompletedEventArgs : ResultEventArgs<DescribeSObjectResult[]> { public describeSObjectsCompletedEventArgs(DescribeSObjectResult[] r, Exception e, object s) : base(r, e, s) { } }

    public class SforceService : Component
    {
        private const string Ns = "urn:sobject.partner.soap.sforce.com";
        // The org: object types (key prefix, required fields, picklists: first value is the default).
        private static readonly Dictionary<string, string[]> Prefix = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Lead", new[] { "00Q", "LastName", "Company" } }, { "Contact", new[] { "003", "LastName" } },
            { "Case", new[] { "500" } }, { "Task", new[] { "00T" } }
        };
        private static readonly string[] Picklists =
        {
            "Case.Status=New|Working|Escalated|Closed", "Case.Origin=Web|Phone|Email", "Case.Type=Question|Problem|Feature Request",
            "Case.Reason=Installation|Performance|Breakdown|Other", "Case.Priority=Medium|High|Low",
            "Lead.Status=Open - Not Contacted|Working - Contacted|Closed - Converted|Closed - Not Converted",
            "Lead.LeadSource=Web|Phone Inquiry|Partner Referral|Other", "Lead.Industry=Technology|Finance|Retail|Other",
            "Lead.Rating=Warm|Hot|Cold", "Lead.Salutation=Mr.|Ms.|Mrs.|Dr.", "Contact.LeadSource=Web|Phone Inquiry|Other",
            "Contact.Salutation=Mr.|Ms.|Mrs.|Dr."
        };
        private static readonly object Org = new object();
        private static readonly List<Record> Records = new List<Record>();
        /// <summary>
        /// Sessions stay valid until logout or the end of the process. Salesforce sessions also
        /// expire after a period of inactivity.
        /// </summary>
        private static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        private static int _serial;

        /// <summary>
        /// Url is never read: every call works on the in-process org whatever address is set,
        /// including the serverUrl handed back by login. The real proxy sends its requests to this
        /// address.
        /// </summary>
        public string Url { get; set; }
        public SessionHeader SessionHeaderValue { get; set; }
        /// <summary>
        /// QueryOptionsValue is never read, so a batch size has no effect and every query returns
        /// all matching records at once. In the Salesforce API, QueryOptions sets how many records
        /// come back per batch.
        /// </summary>
        public QueryOptions QueryOptionsValue { get; set; }

        public event loginCompletedEventHandler loginCompleted;
        public event queryCompletedEventHandler queryCompleted;
        public event createCompletedEventHandler createCompleted;
        public event updateCompletedEventHandler updateCompleted;
        public event describeSObjectsCompletedEventHandler describeSObjectsCompleted;

        public SforceService() { Url = "https://login.salesforce.com/services/Soap/u/stand-in"; }

        public LoginResult login(string username, string password)
        {
            // Nothing is checked beyond the two being non-empty. Salesforce compares the password
            // (and security token) with the user's and answers INVALID_LOGIN on a mismatch.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                throw Fault("INVALID_LOGIN: Invalid username, password, security token; or user locked out.");
            string session = Guid.NewGuid().ToString("N");
            lock (Org) Sessions[session] = username;
            string org = username.IndexOf('@') >= 0 ? username.Substring(username.IndexOf('@') + 1) : username;
            return new LoginResult
            {
                serverUrl = "https://stand-in.salesforce.example/services/Soap/u/stand-in", sessionId = session,
                userInfo = new GetUserInfoResult { userName = username, organizationName = org, userId = "005" + Math.Abs(username.GetHashCode()).ToString("D12") }
            };
        }

        public void logout()
        {
            lock (Org) Sessions.Remove(Session());
        }

        public DescribeSObjectResult[] describeSObjects(string[] names)
        {
            Session();
            return names.Select(n =>
            {
                string name = Prefix.Keys.FirstOrDefault(k => k.Equals(n, StringComparison.OrdinalIgnoreCase));
                if (name == null) throw Fault("INVALID_TYPE: sObject type '" + n + "' is not supported.");
                // Only the picklist fields listed in Picklists come back, each with this fixed
                // sample of values. Salesforce's describe returns every field of the object with
                // its full metadata and the org's own picklist values.
                var fields = Picklists.Where(p => p.StartsWith(name + ".")).Select(p => p.Substring(name.Length + 1).Split('=')).Select(p => new Field
                {
                    name = p[0],
                    picklistValues = p[1].Split('|').Select((v, i) => new PicklistEntry { label = v, value = v, defaultValue = i == 0 }).ToArray()
                });
                // createable and updateable are always true here. Salesforce sets them from the
                // signed-in user's permissions on the object.
                return new DescribeSObjectResult { name = name, createable = true, updateable = true, fields = fields.ToArray() };
            }).ToArray();
        }

        public QueryResult query(string soql)
        {
            Session();
            Match m = Regex.Match(soql, @"^\s*select\s+(.+?)\s+from\s+(\w+)(?:\s+where\s+(.+?))?(?:\s+order\s+by\s+(\w+)(?:\s+(asc|desc))?)?(?:\s+limit\s+(\d+))?\s*$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) throw Fault("MALFORMED_QUERY: " + soql);
            string type = m.Groups[2].Value;
            if (!Prefix.ContainsKey(type)) throw Fault("INVALID_TYPE: sObject type '" + type + "' is not supported.");
            string[] select = m.Groups[1].Value.Split(',').Select(f => f.Trim()).ToArray();
            // Only field='value' pairs are taken from the where clause, and all of them must hold.
            // As a result, a = 'x' OR b = 'y' acts as an AND, and comparisons such as != or LIKE
            // are dropped, unlike in SOQL.
            var conditions = Regex.Matches(m.Groups[3].Value, @"(\w+)\s*=\s*'((?:[^'\\]|\\.)*)'").Cast<Match>()
                .Select(c => new { Field = c.Groups[1].Value, Value = Regex.Unescape(c.Groups[2].Value) }).ToList();
            List<Dictionary<string, string>> found;
            lock (Org)
                found = Records.Where(r => r.Type.Equals(type, StringComparison.OrdinalIgnoreCase)
                    && conditions.All(c => string.Equals(Get(r.Fields, c.Field), c.Value, StringComparison.OrdinalIgnoreCase)))
                    .Select(r => new Dictionary<string, string>(r.Fields, StringComparer.OrdinalIgnoreCase)).ToList();
            type = Prefix.Keys.First(k => k.Equals(type, StringComparison.OrdinalIgnoreCase));
            if (m.Groups[4].Success)
            {
                string by = m.Groups[4].Value;
                // Ordering compares text ordinally, so "Zeta" sorts before "alpha" and numbers and
                // dates sort as strings. SOQL sorts text case-insensitively and other fields by
                // their type.
                found = m.Groups[5].Value.ToLower() == "desc" ? found.OrderByDescending(r => Get(r, by), StringComparer.Ordinal).ToList()
                    : found.OrderBy(r => Get(r, by), StringComparer.Ordinal).ToList();
            }
            if (m.Groups[6].Success) found = found.Take(int.Parse(m.Groups[6].Value)).ToList();
            XmlDocument doc = new XmlDocument();
            sObject[] records = found.Select(r => new sObject
            {
                type = type,
                Any = select.Select(f =>
                {
                    // A selected field that no record has set comes back as an empty element.
                    // Salesforce rejects a field the object does not have with INVALID_FIELD and
                    // returns unset fields as nil.
                    string name = r.Keys.FirstOrDefault(k => k.Equals(f, StringComparison.OrdinalIgnoreCase)) ?? f;
                    XmlElement e = doc.CreateElement("sf", name, Ns);
                    e.InnerText = Get(r, f);
                    return e;
                }).ToArray()
            }).ToArray();
            return new QueryResult { done = true, records = records, size = records.Length };
        }

        /// <summary>Every query answers in one batch, so there is never a locator to continue.</summary>
        public QueryResult queryMore(string queryLocator)
        {
            Session();
            throw Fault("INVALID_QUERY_LOCATOR: invalid query locator");
        }

        public SaveResult[] create(sObject[] sObjects)
        {
            Session();
            return sObjects.Select(o => Save(o, true)).ToArray();
        }

        public SaveResult[] update(sObject[] sObjects)
        {
            Session();
            return sObjects.Select(o => Save(o, false)).ToArray();
        }

        public void loginAsync(string username, string password, object userState)
        {
            StandIn.Run(userState, () => login(username, password), (r, e, s) => { if (loginCompleted != null) loginCompleted(this, new loginCompletedEventArgs(r, e, s)); });
        }

        public void queryAsync(string soql, object userState)
        {
            StandIn.Run(userState, () => query(soql), (r, e, s) => { if (queryCompleted != null) queryCompleted(this, new queryCompletedEventArgs(r, e, s)); });
        }

        public void createAsync(sObject[] sObjects, object userState)
        {
            StandIn.Run(userState, () => create(sObjects), (r, e, s) => { if (createCompleted != null) createCompleted(this, new createCompletedEventArgs(r, e, s)); });
        }

        public void updateAsync(sObject[] sObjects, object userState)
        {
            StandIn.Run(userState, () => update(sObjects), (r, e, s) => { if (updateCompleted != null) updateCompleted(this, new updateCompletedEventArgs(r, e, s)); });
        }

        public void describeSObjectsAsync(string[] names)
        {
            StandIn.Run(null, () => describeSObjects(names), (r, e, s) => { if (describeSObjectsCompleted != null) describeSObjectsCompleted(this, new describeSObjectsCompletedEventArgs(r, e, s)); });
        }

        private static SaveResult Save(sObject o, bool create)
        {
            string[] spec;
            if (o == null || o.type == null || !Prefix.TryGetValue(o.type, out spec)) return Failed("INVALID_TYPE: sObject type '" + (o == null ? null : o.type) + "' is not supported.");
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Any element name is stored as a field, so create and update accept fields the object
            // type does not have. Salesforce rejects such a save with an INVALID_FIELD error.
            foreach (XmlElement e in o.Any ?? new XmlElement[0]) if (e != null) fields[e.LocalName] = e.InnerText;
            lock (Org)
            {
                Record record;
                if (create)
                {
                    string[] missing = spec.Skip(1).Where(f => string.IsNullOrEmpty(Get(fields, f))).ToArray();
                    if (missing.Length > 0) return Failed("REQUIRED_FIELD_MISSING: Required fields are missing: [" + string.Join(", ", missing) + "]");
                    _serial++;
                    record = new Record { Type = Prefix.Keys.First(k => k.Equals(o.type, StringComparison.OrdinalIgnoreCase)) };
                    record.Fields["Id"] = spec[0] + _serial.ToString("D12");
                    // Only Id, CreatedDate and the Case or Lead extras below are filled in by the
                    // org. Salesforce also fills system fields such as OwnerId and
                    // LastModifiedDate, and updates the latter on every save.
                    record.Fields["CreatedDate"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                    if (record.Type == "Case") record.Fields["CaseNumber"] = (1000 + _serial).ToString("D8");
                    if (record.Type == "Lead") record.Fields["IsConverted"] = "false";
                    Records.Add(record);
                }
                else
                {
                    string id = Get(fields, "Id");
                    record = Records.FirstOrDefault(r => r.Fields["Id"] == id && r.Type.Equals(o.type, StringComparison.OrdinalIgnoreCase));
                    if (record == null) return Failed("INVALID_ID_FIELD: invalid record id '" + id + "'");
                }
                foreach (var f in fields) if (!f.Key.Equals("Id", StringComparison.OrdinalIgnoreCase)) record.Fields[f.Key] = f.Value;
                return new SaveResult { success = true, id = record.Fields["Id"] };
            }
        }

        private class Record
        {
            public string Type;
            public readonly Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        private static SaveResult Failed(string message) { return new SaveResult { errors = new[] { new Error { message = message } } }; }

        private static string Get(Dictionary<string, string> record, string field)
        {
            string value;
            return record.TryGetValue(field, out value) ? value : "";
        }

        private string Session()
        {
            string id = SessionHeaderValue == null ? null : SessionHeaderValue.sessionId;
            lock (Org) if (id == null || !Sessions.ContainsKey(id)) throw Fault("INVALID_SESSION_ID: Invalid Session ID found in SessionHeader: Illegal Session");
            return id;
        }

        private static SoapException Fault(string message) { return new SoapException(message, SoapException.ClientFaultCode); }
    }
}
