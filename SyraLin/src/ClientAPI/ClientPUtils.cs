using System;
using System.Globalization;
using agsXMPP.Xml.Dom;

namespace SyraLin.ClientAPI
{
    /// <summary>
    /// Rebuilds a date that the current culture cannot read from an item's element text.
    /// </summary>
    public class ClientPUtils
    {
        /// <summary>
        /// Reads the date held for the named property: its element text in the invariant
        /// culture, else in en-US, en-GB and the current culture; DateTime.Now when none parses.
        /// </summary>
        public static DateTime GetLocalizedVisitorTime(Element item, string property)
        {
            string tag = property;
            if (property == "VisitArriveTimeDate") tag = "crdate";
            else if (property == "VisitorLastPingTimeDate") tag = "csbean_crdate";

            string text = item.GetTag(tag);
            DateTime result;
            foreach (CultureInfo culture in new CultureInfo[] { CultureInfo.InvariantCulture, new CultureInfo("en-US"), new CultureInfo("en-GB"), CultureInfo.CurrentCulture })
            {
                if (!string.IsNullOrEmpty(text) && DateTime.TryParse(text, culture, DateTimeStyles.AllowWhiteSpaces, out result))
                    return result;
            }
            return DateTime.Now;
        }
    }
}
