/*
 * Represents a website visitor as an agsXMPP element. It holds site and visitor identifiers, IP,
 * timestamps, URLs, search engine data, chat state and a wide set of browser and device
 * capabilities. Each property reads and writes the text of one child element. Several tag names
 * differ from their property names, so the XML uses names like cs_user_id and crdate. Most
 * capability fields are kept as raw strings, while the IDs, flags, dates and enums are parsed back
 * on read.
 */
using System;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oWebVisitor : Element
    {
        public oWebVisitor()
        {
            this.TagName = "oWebVisitor";
            this.Namespace = "syralin:oWebVisitor";
        }
        /// <summary>
        /// The WebsiteID property is stored under the child tag cs_user_id, so the XML uses that
        /// name.
        /// </summary>
        public int WebsiteID
        {
            get { return GetTagInt("cs_user_id"); }
            set { SetTag("cs_user_id", value.ToString()); }
        }
        /// <summary>
        /// The visitor's unique ID is stored under the tag guest_user_id.
        /// </summary>
        public string Visitor_UniqueID
        {
            get { return GetTag("guest_user_id"); }
            set { SetTag("guest_user_id", value.ToString()); }
        }
        public string IP
        {
            get { return GetTag("ip"); }
            set { SetTag("ip", value.ToString()); }
        }
        /// <summary>
        /// Stored under crdate. The date is written with DateTime.ToString and parsed with
        /// Convert.ToDateTime in the current culture. A missing element reads back as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime VisitArriveTimeDate
        {
            get { return Convert.ToDateTime(GetTag("crdate")); }
            set { SetTag("crdate", value.ToString()); }
        }
        /// <summary>
        /// The last ping time is stored under csbean_crdate and goes through the same
        /// culture-dependent round trip.
        /// </summary>
        public DateTime VisitorLastPingTimeDate
        {
            get { return Convert.ToDateTime(GetTag("csbean_crdate")); }
            set { SetTag("csbean_crdate", value.ToString()); }
        }
        /// <summary>
        /// OriginalURL and CurrentURL both use the page_full_url child. Writing either changes what
        /// both return, so both read the same value.
        /// </summary>
        public string OriginalURL
        {
            get { return GetTag("page_full_url"); }
            set { SetTag("page_full_url", value.ToString()); }
        }
        public string CurrentURL
        {
            get { return GetTag("page_full_url"); }
            set { SetTag("page_full_url", value.ToString()); }
        }
        /// <summary>
        /// The referring URL is stored under referrer_full_url. InitialReferringURL further down is
        /// a separate child element.
        /// </summary>
        public string ReferringURL
        {
            get { return GetTag("referrer_full_url"); }
            set { SetTag("referrer_full_url", value.ToString()); }
        }
        public string Language
        {
            get { return GetTag("language"); }
            set { SetTag("language", value.ToString()); }
        }
        public string GuestUserInfo
        {
            get { return GetTag("GuestUserInfo"); }
            set { SetTag("GuestUserInfo", value.ToString()); }
        }
        /// <summary>
        /// This timestamp uses its own property name as the tag, unlike the other two dates.
        /// </summary>
        public DateTime InternalLastUpdated
        {
            get { return Convert.ToDateTime(GetTag("InternalLastUpdated")); }
            set { SetTag("InternalLastUpdated", value.ToString()); }
        }
        public string PagesVisited
        {
            get { return GetTag("PagesVisited"); }
            set { SetTag("PagesVisited", value.ToString()); }
        }
        public bool IsBlocked
        {
            get { return GetTagBool("IsBlocked"); }
            set { SetTag("IsBlocked", value.ToString()); }
        }
        /// <summary>
        /// This property has the same name as its enum type, WebVisitorUpdateType, and
        /// ObjectActionType below does the same. The getter passes the enum type to GetTagEnum and
        /// casts the returned object back.
        /// </summary>
        public WebVisitorUpdateType WebVisitorUpdateType
        {
            get { return (WebVisitorUpdateType)GetTagEnum("WebVisitorUpdateType", typeof(WebVisitorUpdateType)); }
            set { SetTag("WebVisitorUpdateType", value.ToString()); }
        }
        public ObjectActionType ObjectActionType
        {
            get { return (ObjectActionType)GetTagEnum("ObjectActionType", typeof(ObjectActionType)); }
            set { SetTag("ObjectActionType", value.ToString()); }
        }
        public string PageGroup
        {
            get { return GetTag("PageGroup"); }
            set { SetTag("PageGroup", value.ToString()); }
        }
        /// <summary>
        /// The SearchEngine property is stored under the tag SearchEngineType and parsed as a
        /// SearchEngineType member name.
        /// </summary>
        public SearchEngineType SearchEngine
        {
            get { return (SearchEngineType)GetTagEnum("SearchEngineType", typeof(SearchEngineType)); }
            set { SetTag("SearchEngineType", value.ToString()); }
        }
        public string SearchEngineKeywords
        {
            get { return GetTag("SearchEngineKeywords"); }
            set { SetTag("SearchEngineKeywords", value.ToString()); }
        }
        public string InitialReferringURL
        {
            get { return GetTag("InitialReferringURL"); }
            set { SetTag("InitialReferringURL", value.ToString()); }
        }
        public string InitialLandingPage
        {
            get { return GetTag("InitialLandingPage"); }
            set { SetTag("InitialLandingPage", value.ToString()); }
        }
        /// <summary>
        /// ChattingWith is free text, and these properties don't parse or check it.
        /// </summary>
        public string ChattingWith
        {
            get { return GetTag("ChattingWith"); }
            set { SetTag("ChattingWith", value.ToString()); }
        }
        /// <summary>
        /// Only CanEngage and IsBlocked are parsed as booleans.
        /// </summary>
        public bool CanEngage
        {
            get { return GetTagBool("CanEngage"); }
            set { SetTag("CanEngage", value.ToString()); }
        }
        /// <summary>
        /// This and the other capability fields that follow are kept as strings and never parsed to
        /// bool, so they return exactly the text that was set.
        /// </summary>
        public string SupportsActiveX
        {
            get { return GetTag("SupportsActiveX"); }
            set { SetTag("SupportsActiveX", value.ToString()); }
        }
        public string SupportsBackgroundSounds
        {
            get { return GetTag("SupportsBackgroundSounds"); }
            set { SetTag("SupportsBackgroundSounds", value.ToString()); }
        }
        public string BrowserIsBeta
        {
            get { return GetTag("BrowserIsBeta"); }
            set { SetTag("BrowserIsBeta", value.ToString()); }
        }
        public string SupportsVoiceCalls
        {
            get { return GetTag("SupportsVoiceCalls"); }
            set { SetTag("SupportsVoiceCalls", value.ToString()); }
        }
        public string SupportsCookies
        {
            get { return GetTag("SupportsCookies"); }
            set { SetTag("SupportsCookies", value.ToString()); }
        }
        public string SupportsFrames
        {
            get { return GetTag("SupportsFrames"); }
            set { SetTag("SupportsFrames", value.ToString()); }
        }
        public string SupportsJavaApplets
        {
            get { return GetTag("SupportsJavaApplets"); }
            set { SetTag("SupportsJavaApplets", value.ToString()); }
        }
        public string SupportsJavascript
        {
            get { return GetTag("SupportsJavascript"); }
            set { SetTag("SupportsJavascript", value.ToString()); }
        }
        public string IsMobileDevice
        {
            get { return GetTag("IsMobileDevice"); }
            set { SetTag("IsMobileDevice", value.ToString()); }
        }
        public string MobileDeviceMFG
        {
            get { return GetTag("MobileDeviceMFG"); }
            set { SetTag("MobileDeviceMFG", value.ToString()); }
        }
        public string MobileDeviceModel
        {
            get { return GetTag("MobileDeviceModel"); }
            set { SetTag("MobileDeviceModel", value.ToString()); }
        }
        public string MachinePlatform
        {
            get { return GetTag("MachinePlatform"); }
            set { SetTag("MachinePlatform", value.ToString()); }
        }
        /// <summary>
        /// Screen depth, height and width are strings too, so any numeric use needs its own
        /// parsing.
        /// </summary>
        public string ScreenDepth
        {
            get { return GetTag("ScreenDepth"); }
            set { SetTag("ScreenDepth", value.ToString()); }
        }
        public string ScreenHeight
        {
            get { return GetTag("ScreenHeight"); }
            set { SetTag("ScreenHeight", value.ToString()); }
        }
        public string ScreenWidth
        {
            get { return GetTag("ScreenWidth"); }
            set { SetTag("ScreenWidth", value.ToString()); }
        }
        public string Browser
        {
            get { return GetTag("Browser"); }
            set { SetTag("Browser", value.ToString()); }
        }
        public string BrowserType
        {
            get { return GetTag("BrowserType"); }
            set { SetTag("BrowserType", value.ToString()); }
        }
        public string BrowserVersion
        {
            get { return GetTag("BrowserVersion"); }
            set { SetTag("BrowserVersion", value.ToString()); }
        }
        public string UserAgent
        {
            get { return GetTag("UserAgent"); }
            set { SetTag("UserAgent", value.ToString()); }
        }
        /// <summary>
        /// Id is a separate child element from WebsiteID, which is stored as cs_user_id, and from
        /// Visitor_UniqueID, which is stored as guest_user_id.
        /// </summary>
        public int Id
        {
            get { return GetTagInt("Id"); }
            set { SetTag("Id", value.ToString()); }
        }
        public string Site_Name
        {
            get { return GetTag("Site_Name"); }
            set { SetTag("Site_Name", value.ToString()); }
        }
    }
}
