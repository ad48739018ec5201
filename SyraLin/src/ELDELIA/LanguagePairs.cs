using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ELDELIA
{
	/// <summary>
	/// The language pairs the translation server offers, the dictionaries of the active pair, and the
	/// active source and target languages (two-letter codes, "en" to "en" when nothing is chosen).
	/// </summary>
	public class LanguagePairs
	{
        #region Instance Variables

        protected string activesourcelanguage = "en";
        protected string activetargetlanguage = "en";
        protected List<string> keys = new List<string>();
        protected List<string> names = new List<string>();
        protected List<string> dictionaries = new List<string>();

        #endregion

        #region Properties

        public string ActiveSourceLanguage
        {
            get { return activesourcelanguage; }
            set { activesourcelanguage = value; }
        }

        public string ActiveTargetLanguage
        {
            get { return activetargetlanguage; }
            set { activetargetlanguage = value; }
        }

        public int NameCount
        {
            get { return names.Count; }
        }

        public int DictionaryCount
        {
            get { return dictionaries.Count; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The server sends each pair as &lt;LanguagePair Key="en-fr" Name="English to French"&gt;, and
        /// ParseLanguagePairs hands over the tag text; the Key attribute is kept.
        /// </summary>
        public void AddLanguageKey(string tag)
        {
            keys.Add(GetAttribute(tag, "Key"));
        }

        /// <summary>
        /// Keeps the Name attribute of the tag text, e.g. "English to French".
        /// </summary>
        public void AddLanguageName(string tag)
        {
            names.Add(GetAttribute(tag, "Name"));
        }

        public string GetName(int index)
        {
            return names[index];
        }

        public void AddDictionary(string dictionary)
        {
            dictionaries.Add(dictionary);
        }

        public string GetDictionary(int index)
        {
            return dictionaries[index];
        }

        public void ClearDictionaries()
        {
            dictionaries.Clear();
        }

        /// <summary>
        /// The value of attribute="..." in the tag text; the text itself when it has no such attribute.
        /// </summary>
        protected string GetAttribute(string tag, string attribute)
        {
            Match match = Regex.Match(tag, attribute + "=\"([^\"]*)\"");
            return match.Success ? match.Groups[1].Value : tag.Trim();
        }

        #endregion
	}
}
