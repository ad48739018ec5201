/*
 * Builds SOAP-style XML requests for a remote translation service, posts them over HTTP and
 * scrapes the replies with regular expressions into shared state. Post picks the envelope builder
 * and the parser from a LanguageActions value, and the parsers fill the TranslationMessage in Text
 * or the LanguagePairs object. ChangeLanguages turns a phrase like "French to German" into two
 * codes stored on LanguagePairs. It then posts an engine-features request, whose reply refills the
 * dictionary list that later translation envelopes include. Parse, build and language-change
 * errors are stored as text in the exception field instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;

namespace ELDELIA
{
	/// <summary>
	/// Summary description for Translation.
	/// </summary>
	public class Translation
	{
        #region Enums

        /// <summary>
        /// The request Post makes; None makes Post return false without sending anything.
        /// </summary>
        public enum LanguageActions
        {
            None = 0,
            LanguagePairs = 1,
            EngineFeatures = 2,
            Translate = 3,
            TranslateIncoming = 4
        }

        #endregion

        #region Instance Variables

        /// <summary>
        /// Post sets this before any network call, so its error text names the action that failed.
        /// </summary>
        protected LanguageActions _action = LanguageActions.None;
        protected LanguagePairs _languagepairs = new LanguagePairs();
        /// <summary>
        /// Holds the text of the last error caught by a parser, an envelope builder, Post or
        /// ChangeLanguages. Nothing here resets it after a successful call, so callers may find an
        /// earlier message in it.
        /// </summary>
        protected string exception=string.Empty;
        /// <summary>
        /// ParseTranslation fills this from Translate and TranslateIncoming replies, setting its
        /// members in place.
        /// </summary>
        protected TranslationMessage text = new TranslationMessage();

        #endregion

        #region Properties

        public ELDELIA.Translation.LanguageActions _Actions
        {
            get { return _action; }
        }

        public TranslationMessage Text
        {
            get { return text; }
        }

        public LanguagePairs _LanguagePairs
        {
            get { return _languagepairs; }
        }

        /// <summary>
        /// The setter lets callers overwrite the stored error text, for example to empty it before
        /// a call.
        /// </summary>
        public string Excetpion
        {
            get { return exception; }
            set { exception = value; }
        }

        #endregion

        #region Constructor

        #endregion

        #region Parsers

        /// <summary>
        /// Each regex match is one element on a single line: group 1 is the opening tag, group 2
        /// the content and group 3 the closing tag name that picks the field. For
        /// "&lt;Length&gt;12&lt;/Length&gt;", group 3 is Length, so Length becomes 12. A value that
        /// fails to convert stops the loop, keeps the fields already set and leaves its message in
        /// exception.
        /// </summary>
        protected void ParseTranslation(string response)
        {
            try
            {
                // Only Message is emptied here. SourceLanguage, TranslationLanguage and Length
                // keep their earlier values unless a match overwrites them, and Correspondance is
                // appended to.
                this.Text.Message=string.Empty;
                // Without RegexOptions.Singleline the dot does not match a newline, so an element
                // split across lines is not matched.
                System.Text.RegularExpressions.MatchCollection collectionXML = System.Text.RegularExpressions.Regex.Matches(response, @"<(.*?)>(.*?)</(.*?)>");

                foreach (System.Text.RegularExpressions.Match mtcThisXML in collectionXML)
                {
                    switch (mtcThisXML.Groups[3].Value)
                    {
                        case "SourceLanguage":
                            this.Text.SourceLanguage = mtcThisXML.Groups[2].Value;
                            break;
                        case "TranslationLanguage":
                            this.Text.TranslationLanguage = mtcThisXML.Groups[2].Value;
                            break;
                        case "Length":
                            this.Text.Length = Convert.ToInt32(mtcThisXML.Groups[2].Value);
                            break;
                        case "Translation":
                            // When a match starts at an outer element, as in
                            // "<a><Translation>hola</Translation>", group 2 is
                            // "<Translation>hola". Such content is skipped so that tag text never
                            // reaches Message.
                            if (mtcThisXML.Groups[2].Value.IndexOf("<Translation>") == -1)
                                this.Text.Message += mtcThisXML.Groups[2].Value;
                            break;
                        case "Correspondance":
                            this.Text.Correspondance += mtcThisXML.Groups[2].Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                exception = "Parse Translation error occured.\r\n" + ex.Message;
            }
        }

        /// <summary>
        /// Rebuilds the dictionary list from an engine-features reply. It looks only at elements
        /// that follow a &lt;TD&gt;, and adds those whose opening tag is Name.
        /// </summary>
        protected void ParseDictionaries(string response)
        {
            try
            {
                // The list is emptied first, so a reply that lists nothing leaves no dictionaries
                // for later translation envelopes.
                this._LanguagePairs.ClearDictionaries();

                System.Text.RegularExpressions.MatchCollection collectionXML = System.Text.RegularExpressions.Regex.Matches(response, @"<TD><(.*?)>(.*?)</(.*?)>");
                string _FirstCharacter;
                string _DictionaryName;

                foreach (System.Text.RegularExpressions.Match mtcThisXML in collectionXML)
                {
                    string _Type = mtcThisXML.Groups[1].Value;

                    switch (_Type)
                    {
                        case "Name":
                            // Keeps only the first character, so "legal" gives "L" and the stored
                            // name is "Legal". An empty value makes Remove throw, which ends
                            // parsing with the list only partly rebuilt.
                            _FirstCharacter = mtcThisXML.Groups[2].Value.ToString().Remove(1, mtcThisXML.Groups[2].Value.ToString().Length - 1);
                            _DictionaryName = _FirstCharacter.ToUpper() + mtcThisXML.Groups[2].Value.Remove(0, 1);
                            this._LanguagePairs.AddDictionary(_DictionaryName);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                exception = "Parse Dictionaries error occured.\r\n" + ex.Message;
            }
        }

        /// <summary>
        /// Each match that closes with LanguagePair adds one string, passed to both AddLanguageKey
        /// and AddLanguageName. The existing pairs are not cleared here first.
        /// </summary>
        protected void ParseLanguagePairs(string response)
        {
            try
            {
                System.Text.RegularExpressions.MatchCollection collectionXML = System.Text.RegularExpressions.Regex.Matches(response, @"<(.*?)>(.*?)</(.*?)>");

                foreach (System.Text.RegularExpressions.Match mtcThisXML in collectionXML)
                {
                    switch (mtcThisXML.Groups[3].Value)
                    {
                        case "LanguagePair":
                            // If the match began at an envelope element, as in
                            // "<SOAP:Body><LanguagePair>x</LanguagePair>", group 1 is SOAP:Body
                            // and group 2 still holds the inner opening tag, so group 2 is the one
                            // stored. Otherwise group 1, the opening tag name, is stored.
                            if (mtcThisXML.Groups[1].Value.IndexOf("SOAP") == -1)
                            {
                                this._LanguagePairs.AddLanguageKey(mtcThisXML.Groups[1].Value);
                                this._LanguagePairs.AddLanguageName(mtcThisXML.Groups[1].Value);
                            }
                            else if (mtcThisXML.Groups[2].Value.IndexOf("LanguagePair") > 0)
                            {
                                this._LanguagePairs.AddLanguageKey(mtcThisXML.Groups[2].Value);
                                this._LanguagePairs.AddLanguageName(mtcThisXML.Groups[2].Value);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                exception = "Parse Language Pairs error occured.\r\n" + ex.Message;
            }
        }

        #endregion

        #region Envelopes

        /// <summary>
        /// Builds the request that translates from the active source language to the active target.
        /// The message is HTML-encoded into sourceText so that markup characters stay inside the
        /// element. On failure it returns an empty string and puts the reason in exception.
        /// </summary>
        protected string GetTranslationEnvelope(string Message)
        {
            try
            {
                if (this._LanguagePairs == null) return string.Empty;

                // The language codes are inserted without XML escaping. The returned
                // text is also later used as a String.Format pattern, after its braces are
                // doubled.
                string envelope = "<?xml version=\"1.0\"?>\r\n" +
                    "<SOAP:Envelope xmlns:SOAP=\"http://schemas.xmlsoap.org/soap/envelope/\"" +
                    " SOAP:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">\r\n" +
                    "<SOAP:Body xmlns:t='urn:LogoMedia.net-TranslationServer'>\r\n" +
                    "<Translate>\r\n" +
                    "<t:sourceLang>" + _languagepairs.ActiveSourceLanguage + "</t:sourceLang>\r\n" +
                    "<t:targetLang>" + _languagepairs.ActiveTargetLanguage + "</t:targetLang>\r\n" +
                    "<t:uiLang>" + _languagepairs.ActiveSourceLanguage + "</t:uiLang>\r\n" +
                    "<TicketValue>s:YOUR_TICKET</TicketValue>\r\n" +
                    "<t:Options>\r\n" +
                    "<t:Option Name=\"HTML\">0</t:Option>\r\n" +
                    "<t:Option Name=\"TransVersion\">1</t:Option>\r\n";

                int x;

                // Each non-empty dictionary becomes a lower-cased option named by its index. Empty
                // slots are skipped without renumbering, so General, an empty entry and Legal give
                // TDs_0 general and TDs_2 legal.
                for (x = 0; x < _languagepairs.DictionaryCount; x++)
                {
                    if (_languagepairs.GetDictionary(x) != string.Empty)
                    {
                        envelope += "<t:Option Name=\"TDs_" + x + "\">" + _languagepairs.GetDictionary(x).ToLower() + "</t:Option>\r\n";
                    }

                }

                envelope += "</t:Options>\r\n" +
                    "<sourceText xml:space=\"preserve\">" + System.Web.HttpUtility.HtmlEncode(Message) + "</sourceText>\r\n" +
                    "</Translate>\r\n" +
                    "</SOAP:Body>\r\n" +
                    "</SOAP:Envelope>\r\n";

                return envelope;
            }
            catch (Exception ex)
            {
                exception = "Error Creating Translation Envelope.\r\n" + ex.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the same envelope with source and target swapped, so that text in the active
        /// target language is translated into the active source language. It carries no dictionary
        /// options.
        /// </summary>
        protected string GetTranslateIncomingEnvelope(string Message)
        {
            try
            {
                if (this._LanguagePairs == null) return string.Empty;

                string envelope = "<?xml version=\"1.0\"?>\r\n" +
                    "<SOAP:Envelope xmlns:SOAP=\"http://schemas.xmlsoap.org/soap/envelope/\"" +
                    " SOAP:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">\r\n" +
                    "<SOAP:Body xmlns:t='urn:LogoMedia.net-TranslationServer'>\r\n" +
                    "<Translate>\r\n" +
                    "<t:sourceLang>" + _languagepairs.ActiveTargetLanguage + "</t:sourceLang>\r\n" +
                    "<t:targetLang>" + _languagepairs.ActiveSourceLanguage + "</t:targetLang>\r\n" +
                    "<t:uiLang>" + _languagepairs.ActiveTargetLanguage + "</t:uiLang>\r\n" +
                    "<TicketValue>s:YOUR_TICKET</TicketValue>\r\n" +
                    "<t:Options>\r\n" +
                    "<t:Option Name=\"HTML\">0</t:Option>\r\n" +
                    "<t:Option Name=\"TransVersion\">1</t:Option>\r\n" +
                    "</t:Options>\r\n" +
                    "<sourceText xml:space=\"preserve\">" + System.Web.HttpUtility.HtmlEncode(Message) + "</sourceText>\r\n" +
                    "</Translate>\r\n" +
                    "</SOAP:Body>\r\n" +
                    "</SOAP:Envelope>\r\n";

                return envelope;
            }
            catch (Exception ex)
            {
                exception = "Error Creating Translation Envelope.\r\n" + ex.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Sends only the three language codes, with no XML declaration or Translate element.
        /// ParseDictionaries reads the reply.
        /// </summary>
        protected string GetEngineFeaturesEnvelope()
        {
            try
            {
                string envelope = "<SOAP:Envelope xmlns:SOAP=\"http://schemas.xmlsoap.org/soap/envelope/\"" +
                    " SOAP:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">\r\n" +
                    "<SOAP:Body xmlns:t='urn:LogoMedia.net-TranslationServer'>\r\n" +
                    "<t:sourceLang>" + _languagepairs.ActiveSourceLanguage + "</t:sourceLang>\r\n" +
                    "<t:targetLang>" + _languagepairs.ActiveTargetLanguage + "</t:targetLang>\r\n" +
                    "<t:uiLang>" + _languagepairs.ActiveSourceLanguage + "</t:uiLang>\r\n" +
                    "</SOAP:Body>\r\n" +
                    "</SOAP:Envelope>\r\n";

                return envelope;
            }
            catch (Exception ex)
            {
                exception = "Error Engine Features Envelope.\r\n" + ex.ToString();
            }

            return string.Empty;
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Post Translation Data
        /// </summary>
        public bool Post(System.Uri requestUri, LanguageActions _Type, string MessageToTranslate)
        {
            // Each sending case builds an envelope, posts it as a UTF-8 body, reads the whole
            // reply and passes it to the matching parser. A result of true means a reply was read,
            // not that it parsed; parser failures show up only in exception.
            System.Text.UTF8Encoding encoding = new UTF8Encoding();
            string post_data = string.Empty;
            byte[] bytes;

            HttpWebRequest request = null;
            Stream oPostDataStream = null, objStream = null;
            StreamReader objStrmRdr = null;
            HttpWebResponse response = null;

            try
            {
                request = WebRequest.Create(requestUri) as HttpWebRequest;

                request.Method = "POST";
                // Each request opens a new connection. With a 10000 ms timeout, a stalled server
                // makes the call throw a WebException after 10 seconds, and Post returns false.
                request.KeepAlive = false;
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 10000;

                string encode_message = "";

                _action = _Type;

                switch (_action)
                {
                    case LanguageActions.EngineFeatures:

                        post_data = GetEngineFeaturesEnvelope();
                        post_data = String.Format(post_data, System.Web.HttpUtility.HtmlEncode(post_data));

                        bytes = encoding.GetBytes(post_data);
                        // Content-Length is the UTF-8 byte count, not the string length, so "é"
                        // counts as two bytes.
                        request.ContentLength = bytes.Length;

                        oPostDataStream = request.GetRequestStream();
                        oPostDataStream.Write(bytes, 0, bytes.Length);
                        // The request stream has to be closed before GetResponse so that the body
                        // is complete.
                        oPostDataStream.Close();

                        response = (HttpWebResponse)request.GetResponse();

                        objStream = response.GetResponseStream();
                        objStrmRdr = new StreamReader(objStream, System.Text.Encoding.UTF8);

                        ParseDictionaries(objStrmRdr.ReadToEnd());

                        return true;

                    case LanguageActions.Translate:

                        post_data = GetTranslationEnvelope(MessageToTranslate);
                        encode_message = EncodeMessage(post_data);
                        post_data = String.Format(post_data.Replace("{", "{{").Replace("}", "}}"), encode_message );
 

                        bytes = encoding.GetBytes(post_data);
                        request.ContentLength = bytes.Length;

                        oPostDataStream = request.GetRequestStream();
                        oPostDataStream.Write(bytes, 0, bytes.Length);
                        oPostDataStream.Close();

                        response = (HttpWebResponse)request.GetResponse();

                        objStream = response.GetResponseStream();
                        objStrmRdr = new StreamReader(objStream, System.Text.Encoding.UTF8);

                        ParseTranslation(objStrmRdr.ReadToEnd());

                        return true;

                    case LanguageActions.TranslateIncoming:

                        post_data = GetTranslateIncomingEnvelope(MessageToTranslate);
                        encode_message = EncodeMessage(post_data);
                        post_data = String.Format(post_data.Replace("{", "{{").Replace("}", "}}"), encode_message);


                        bytes = encoding.GetBytes(post_data);
                        request.ContentLength = bytes.Length;

                        oPostDataStream = request.GetRequestStream();
                        oPostDataStream.Write(bytes, 0, bytes.Length);
                        oPostDataStream.Close();

                        response = (HttpWebResponse)request.GetResponse();

                        objStream = response.GetResponseStream();
                        objStrmRdr = new StreamReader(objStream, System.Text.Encoding.UTF8);

                        ParseTranslation(objStrmRdr.ReadToEnd());

                        // Like Translate, this case returns true once a response is read.
                        return true;

                    // Writes no body and reads the reply with StreamReader's default encoding,
                    // unlike the other cases.
                    case LanguageActions.LanguagePairs:

                        response = (HttpWebResponse)request.GetResponse();

                        objStrmRdr = new StreamReader(response.GetResponseStream());

                        ParseLanguagePairs(objStrmRdr.ReadToEnd());

                        return true;

                    // The request object is created but never sent.
                    case LanguageActions.None:

                        return false;

                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught; any other exception leaves Post once the finally
                // block has run.
                exception = _action.ToString() + ": error occured " + ex.Message;
                return false;
            }
            finally
            {
                // Each stream is closed only if its step was reached, so cleanup works whichever
                // step threw.
                if (oPostDataStream != null)
                {
                    oPostDataStream.Close();
                    oPostDataStream.Dispose();
                }

                if (response != null)
                    response.Close();

                if (objStream != null)
                {
                    objStream.Close();
                    objStream.Dispose();
                }

                if (objStrmRdr != null)
                {
                    objStrmRdr.Close();
                    objStrmRdr.Dispose();
                }
            }

            // Reached only when _Type is a number outside the named values, because every named
            // case returns.
            return false;
        }

        /// <summary>
        /// Converts "&lt;language&gt; to &lt;language&gt;" into codes by plain substring
        /// replacement, stores them as the active source and target, then requests engine features
        /// to refresh the dictionary list. The result of Post is ignored. Any exception in this
        /// method resets both languages to en.
        /// </summary>
        public void ChangeLanguages(string language_pair)
        {
            try
            {
                Uri uri;

                // "English to English" is the default pair and makes no server call.
                if (language_pair != "English to English")
                {
                    language_pair = language_pair.Replace("Spanish", "es");
                    language_pair = language_pair.Replace("Pashto", "ps");
                    language_pair = language_pair.Replace("Indonesian", "id");
                    // The Trim calls below remove the trailing space from this code.
                    language_pair = language_pair.Replace("Tagalog", "tl ");
                    language_pair = language_pair.Replace("Arabic", "ar");
                    language_pair = language_pair.Replace("Chinese", "zh");
                    language_pair = language_pair.Replace("Dutch", "nl");
                    language_pair = language_pair.Replace("English", "en");
                    language_pair = language_pair.Replace("French", "fr");
                    language_pair = language_pair.Replace("German", "de");
                    language_pair = language_pair.Replace("Hebrew", "he");
                    language_pair = language_pair.Replace("Italian", "it");
                    language_pair = language_pair.Replace("Japanese", "ja");
                    language_pair = language_pair.Replace("Korean", "ko");
                    language_pair = language_pair.Replace("Persian", "fa");
                    language_pair = language_pair.Replace("Polish", "pl");
                    language_pair = language_pair.Replace("Portuguese", "pt");
                    language_pair = language_pair.Replace("Russian", "ru");
                    language_pair = language_pair.Replace("Turkish", "tr");
                    language_pair = language_pair.Replace("Ukrainian", "uk");

                    // "Spanish to French" has now become "es to fr". The part before " to " gives
                    // es, and the rest, " to fr", loses "to" and its spaces to give fr. A language
                    // not in the list stays a full word. If " to " is missing, IndexOf returns -1,
                    // Remove throws, and the catch resets both languages.
                    _languagepairs.ActiveSourceLanguage = language_pair.Remove(language_pair.IndexOf(" to ")).Trim();
                    _languagepairs.ActiveTargetLanguage = language_pair.Remove(0, language_pair.IndexOf(" to ")).Replace("to", "").Trim();

                    uri = new Uri("http://translationfarm.eldelia.com/GetEngineFeatures");
                    Post(uri, LanguageActions.EngineFeatures, string.Empty);
                }
                else
                {
                    _languagepairs.ActiveSourceLanguage = "en";
                    _languagepairs.ActiveTargetLanguage = "en";
                }
            }
            catch (Exception ex)
            {
                exception = "Change Language error occured.\r\n" + ex.Message;

                _languagepairs.ActiveSourceLanguage = "en";
                _languagepairs.ActiveTargetLanguage = "en";
            }
        }

        /// <summary>
        /// Sets both active languages to en, the pair that IsDefault tests for.
        /// </summary>
        public void SetToDefaultLanguage()
        {
            try
            {
                _languagepairs.ActiveTargetLanguage = "en";
                _languagepairs.ActiveSourceLanguage = "en";
            }
            catch (Exception ex)
            {
                ex.ToString();
                //Ignore
            }
        }

        /// <summary>
        /// Returns true only when both languages are en, and also returns true if reading them
        /// throws.
        /// </summary>
        public bool IsDefault()
        {
            try
            {
                if (_languagepairs.ActiveTargetLanguage == "en" && _languagepairs.ActiveSourceLanguage == "en")
                    return true;

                return false;
            }
            catch
            {
                //Ignore;
            }
             return true;
        }

        private string EncodeMessage(string outgoing_message)
        {
            string encoded_text;

            string encoded_message;
            string text_part;
            bool is_web_address;

            try
            {
                encoded_message = "";

                // Runs of spaces give empty words that are joined back, so inner spacing is kept
                // but leading spaces are lost: "  hi" splits into "", "" and "hi", and the result
                // is "hi".
                foreach (string text in outgoing_message.Split(' '))
                {
                    text_part = text;

                    text_part = text_part.Replace("\r\n", "");
                    text_part = text_part.Replace("\n", "");

                    is_web_address = false;

                    if (SyraLin.Globals.IsEmail(text))
                    {
                        is_web_address = true;
                    }
                    else if (text.IndexOf("http", 0, text.Length) > -1)
                    {
                        is_web_address = true;
                    }
                    else if (text.IndexOf("www.", 0, text.Length) > -1)
                    {
                        is_web_address = true;
                    }

                    if (is_web_address)
                    {
                        if (encoded_message.Length == 0)
                        {
                            encoded_message = text_part;
                        }
                        else
                        {
                            encoded_message = encoded_message + " " + text_part;
                        }
                    }
                    else
                    {
                        if (encoded_message.Length == 0)
                        {
                            encoded_message = text_part;
                        }
                        else
                        {
                            encoded_message = encoded_message + " " + System.Web.HttpUtility.HtmlEncode(text_part);
                        }
                    }



                }


                encoded_text = encoded_message;
            }
            catch
            {
                // Any exception, such as one from a null input, falls back to encoding the whole
                // text at once.
                encoded_text = System.Web.HttpUtility.HtmlEncode(outgoing_message);
            }

            return encoded_text;
        }

        #endregion
	}
}
