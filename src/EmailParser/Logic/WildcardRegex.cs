/*
 * Regular expression built from a wildcard string; the attachment saver uses it to match file
 * names against its filter patterns.
 */
using System;

using System.Text.RegularExpressions;

namespace EmailParser.Logic
{
    public class WildcardRegex : Regex
    {

        #region Constructors

        public WildcardRegex(string patern)
            : base(WildcardToPattern(patern))
        {

        }
        public WildcardRegex(string patern, RegexOptions options)
            : base(WildcardToPattern(patern), options)
        {

        }
        #endregion
        #region Static
        /// <summary>
        /// Escapes the wildcard so its characters are literal, swaps two escaped sequences for
        /// pattern fragments, then wraps the result in fixed text.
        /// </summary>
        public static string WildcardToPattern(string wildcard)
        {
            return EncodedStrings.Get(97609) + Regex.Escape(wildcard).Replace(EncodedStrings.Get(97612), EncodedStrings.Get(97617)).Replace(EncodedStrings.Get(97622), EncodedStrings.Get(110)) + EncodedStrings.Get(97627);
        }

        #endregion

    }


}
