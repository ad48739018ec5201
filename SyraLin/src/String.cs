using System;
using System.Text.RegularExpressions;

namespace SyraLin.VBScript
{
    /// <summary>
    /// "String" implements standard VBScript string(regex) functions, not available in C#.
    /// </summary>
    public class String
    {
        /// <summary>
        /// Left Function
        /// </summary>
        /// <param name="param"> string being returned from function </param>
        /// <param name="length"> providing length, returns from left </param>
        /// <returns></returns>
        public static string Left(string param, int length)
        {
            // A length at or above param.Length returns param unchanged, e.g. Left("ab", 5) gives
            // "ab" and Left("abcdef", 3) gives "abc".
            if (param.Length > length)
            {
                string result = param.Substring(0, length);
                return result;
            }

            // added this.
            return param;
        }
        /// <summary>
        /// Right Function: returns a string ending from end - word count.
        /// </summary>
        /// <param name="param"> string returned from function </param>
        /// <param name="length"> Length to be returning from right </param>
        /// <returns></returns>
        public static string Right(string param, int length)
        {
            //start at the index based on the lenght of the sting minus
            //the specified lenght and assign it a variable
            if (length >= param.Length)
                return param;
            string result = param.Substring
                                      (param.Length - length, length);
            //return the result of the operation
            return result;
        }
        /// <summary>
        /// Mid Function
        /// </summary>
        /// <param name="param"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string Mid(string param, int startIndex, int length)
        {
            //start at the specified index in the string ang get N number of
            //characters depending on the lenght and assign it to a variable
            string result = param.Substring(startIndex, Math.Min(length, param.Length - startIndex));
            //return the result of the operation
            return result;
        }
        /// <summary>
        /// Mid overload, same as mid(string,start, to end)
        /// </summary>
        /// <param name="param"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static string Mid(string param, int startIndex)
        {
            //start at the specified index and return all chars after it
            //and assign it to an empty string
            string result = param.Substring(startIndex);
            //return the result of the operation
            return result;
        }
        /// <summary>
        /// IsNumeric Function
        /// </summary>
        /// <param name="stringToCheck"></param>
        /// <returns></returns>
        public static bool isNumeric(string stringToCheck)
        {
            // Reg Expression for a valid number (could check against this if required)
            // Anchors
            // Anchors identify a specific points in your code to be matched. When other characters are preceded by an anchor, they have to occur at that place to be matched.
            // ^ - Start Of String. 
            // "^hello" = Matches string that starts with 'hello' 
            //
            // + - Quantifers OneOrMore match
            // Quantifiers are used to specify the number of occurrences to match.
            //   One or More: Match the preceeding element when it occurs one or more times. [A-Za-z0-9]+ would match a string that consists of only letters and numbers.
            //
            //$ - End of String.
            //   "hello$' = Matches string that ends with 'hello'
            //
            // | - Alternation
            //   Use the alternation character | to match any one of several regular expressions: "one|two|three" will match either 'one' or 'two' or 'three'.
            //
            // Custoformers 
            // They are grouping. They can have multiple captures if used with the repeat methods +. Groupings
            // Group your regular expression: () to control the scope of alternation within it and
            // to capture a match sub-string (submatch) while parsing. Example: two(cents|bits)
            //
            // Single Character Match
            // . - Dot matches any single character
            // \d - Digits 
            // \D - None Digits
            //
            //
            // ? - Zero or One matches perceeding item
            // [,]? - Matches a comma, zero or 1 time.
            //
            // * - Zero or More Matches
            //   Match the preceeding element when it occurs zero or more times: "hello*" would match 'hell' followed by zero or more occurances of the letter 'o'. 
            //   [0-9]* would match a string consisting of only numbers, but would also match an empty string.
            // 
            // [ABC] - Matches A, B or C.  
            // 

            Regex numberCheck = new Regex(@"(^[-+]?\d[\d,]*\.?\d*([Ee][-+]\d*)?$)|" + @"(^[-+]?[\d,]*\.\d+([Ee][-+]\d*)?$)");
            // The first alternative needs a digit before any point and the second needs one after
            // it, so "12", "1,234.5" and "-.5" match, but "" and "." do not. An exponent must
            // carry a sign: "1E+5" matches, "1E5" does not.
            return numberCheck.Match(stringToCheck).Success;            
        }
        /// <summary>
        /// IsEmail()
        /// </summary>
        /// <param name="inputEmail"></param>
        /// <returns></returns>
        public static bool isEmail(string inputEmail)
        {
            //Regex check for email

            // to allow nnn.nnn.nnn for [xxx.xxx.xxx.xxx] part of email
            string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                                  @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                                  @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

            //Note:
            //This will disallow email addresses with braces in their "name" portion,
            // e.g."name<xxx>@domain.com". It will also disallow valid web addresses
            // that use a net/company/cat extension, e.g. "www.gnet.net" is valid.
            // If you want to allow:
            // 1) Valid email addresses with braces "<>" in their "name" portion, use
            // this expression: "^(.+<)?([a-zA-Z0-9_-\.]+@)((\[[0-9]{1,3}\.[0-9]{1,3}
            // \.[0-9]{1,3}\.)|(([a-zA-Z0-9-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})>?$"
            //
            // 2) Valid email addresses with the net/com/cat domain extension,
            // use this expression: "^([a-zA-Z0-9_-\.]+)@((\[[0-9]{1,3}\.[0-9]
            // {1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"

            Regex re = new Regex(strRegex);
            if (re.IsMatch(inputEmail))
                return true;
            else
                return false;

        }
    }
}
