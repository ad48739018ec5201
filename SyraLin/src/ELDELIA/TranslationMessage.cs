/*
 * Plain holder for one translation reply: five fields behind get/set properties, with no parsing
 * or checks of its own.
 */
using System;

namespace ELDELIA
{
	/// <summary>
	/// The fields of one translation reply, filled by Translation.ParseTranslation.
	/// </summary>
	public class TranslationMessage
	{
        #region Instance Variables

        /// <summary>
        /// Strings start as string.Empty and Length as 0, so a field that was never filled reads as
        /// empty rather than null; the setters still accept null.
        /// </summary>
        protected string message = string.Empty;
        protected string sourcelanguage = string.Empty;
        protected string translationlanguage = string.Empty;
        /// <summary>
        /// Length is set on its own; nothing here keeps it equal to Message.Length.
        /// </summary>
        protected int length = 0;
        protected string correspondance = string.Empty;

        #endregion

        #region Properties

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public string SourceLanguage
        {
            get { return sourcelanguage; }
            set { sourcelanguage = value; }
        }

        public string TranslationLanguage
        {
            get { return translationlanguage; }
            set { translationlanguage = value; }
        }

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        public string Correspondance
        {
            get { return correspondance; }
            set { correspondance = value; }
        }

        #endregion
	}
}
