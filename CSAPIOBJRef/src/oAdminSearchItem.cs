/*
 * Represents one admin search item as a syralin:oAdminSearchItem element. SearchValue, IDResult,
 * ValueResult and ExtraData are plain string tags. The three enum properties are written as member
 * names and read back with GetTagEnum. Each value sits in a child tag named after its property.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oAdminSearchItem : Element
    {
        #region Public Properties
        /// <summary>
        /// TagName is assigned first, and then the namespace that is built from it.
        /// </summary>
        public oAdminSearchItem()
        {
            TagName = "oAdminSearchItem";
            Namespace = "syralin:" + TagName;
        }
        public string SearchValue
        {
            get { return GetTag("SearchValue"); }
            set { SetTag("SearchValue", value.ToString()); }
        }
        public string IDResult
        {
            get { return GetTag("IDResult"); }
            set { SetTag("IDResult", value.ToString()); }
        }
        public string ValueResult
        {
            get { return GetTag("ValueResult"); }
            set { SetTag("ValueResult", value.ToString()); }
        }

        public string ExtraData
        {
            get { return GetTag("ExtraData"); }
            set { SetTag("ExtraData", value.ToString()); }
        }

        public AdminSearchType ZalriToSearchType
        {
            get
            {
                // The setter writes value.ToString(), so the tag holds the AdminSearchType member
                // name rather than its number; GetTagEnum parses that name back.
                return (AdminSearchType)GetTagEnum("ZalriToSearchType", typeof(AdminSearchType));
            }
            set
            {
                SetTag("ZalriToSearchType", value.ToString());
            }
        }
        /// <summary>
        /// ZalriToSearchResultType and ZalriToSearchAction both use AdminSearchResultType but are
        /// stored in separate tags.
        /// </summary>
        public AdminSearchResultType ZalriToSearchResultType
        {
            get
            {
                return (AdminSearchResultType)GetTagEnum("ZalriToSearchResultType", typeof(AdminSearchResultType));
            }
            set
            {
                SetTag("ZalriToSearchResultType", value.ToString());
            }
        }
        //action type if applicable
        public AdminSearchResultType ZalriToSearchAction
        {
            get
            {
                // Uses the same AdminSearchResultType as ZalriToSearchResultType, so the same
                // member names are valid in both tags.
                return (AdminSearchResultType)GetTagEnum("ZalriToSearchAction", typeof(AdminSearchResultType));
            }
            set
            {
                SetTag("ZalriToSearchAction", value.ToString());
            }
        }
        #endregion
    }
}
