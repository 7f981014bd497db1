/*
 * Extracts field values by turning a wildcard expression into a case-insensitive, multiline
 * regular expression and matching it against the email body. ApplyField takes the first match, or
 * every match when has_multiple_values is set. ExtractCaptures turns each match into strings: the
 * captures of a group named after field_name when that group captured text, otherwise the whole
 * matched text. Any exception, including a pattern that fails to build, becomes an Error result.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EmailParser.Logic.EmailParsers
{
    [Serializable]
    public class FieldWildcardExp : FieldBase
    {

        #region Declarations
        public string expression;
        #endregion

        #region Constructor
        public FieldWildcardExp()
        {

        }
        #endregion

        #region Functions
        #region Public Overrides
        public override ParseResult ApplyField(string email_body)
        {
            ParseResult result = new ParseResult();
            try
            {
                // Same escape-and-replace conversion as WildcardRegex.WildcardToPattern, without
                // the fixed text that method adds around the pattern.
                Regex my_regex = new Regex(Regex.Escape(this.expression).Replace(EncodedStrings.Get(97612), EncodedStrings.Get(97617)).Replace(EncodedStrings.Get(97622), EncodedStrings.Get(110)), RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if(this.has_multiple_values)
                {
                    // Strings from all matches are concatenated in match order, so one match can
                    // contribute several captures.
                    foreach (Match match1 in my_regex.Matches(email_body))
                    {
                        result.strings_extracted.AddRange(this.ExtractCaptures(match1));
                    }
                    if(result.strings_extracted.Count == 0)
                    {
                        result.result = ParseResult.ResultType.NoMatches;
                    }
                    else
                    {
                        result.result = ParseResult.ResultType.MultipleMatches;
                    }
                    
                }
                else
                {
                    // Only the first match is read; a failed match yields no strings and so
                    // NoMatches.
                    Match match = my_regex.Match(email_body);
                    result.strings_extracted.AddRange(this.ExtractCaptures(match));
                    if(result.strings_extracted.Count == 0)
                    {
                        result.result = ParseResult.ResultType.NoMatches;
                    }
                    else
                    {
                        result.result = ParseResult.ResultType.SingleMatch;
                    }

                }
            }
            catch (Exception ex)
            {
                result.result = ParseResult.ResultType.Error;
                result.error_message = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Returns no strings for a failed match. A named group with text yields each of its
        /// captures, e.g. several for a repeated group. Otherwise the match's own capture list
        /// gives the whole matched text once. Exceptions here are swallowed, and whatever was
        /// already collected is returned.
        /// </summary>
        private List<string> ExtractCaptures(Match match)
        {
            List<string> my_list = new List<string>();
            try
            {
                if(match.Success)
                {
                    if(match.Groups[this.field_name] != null)
                    {
                        if(match.Groups[this.field_name].Length > 0)
                        {
                            foreach(Capture capture1 in match.Groups[this.field_name].Captures)
                            {
                                my_list.Add(capture1.Value);
                            }
                            return my_list;
                        }
                    }
                }
            if(match.Success)
            {
                foreach(Capture capture2 in match.Captures)
                {
                    my_list.Add(capture2.Value);
                }
            }
            }
            catch
            {

            }
            return my_list;
        }
        /// <summary>
        /// The wording depends on whether expression is blank; both forms include expression and
        /// get_field_from.
        /// </summary>
        public override string get_field_description_name()
        {
            string str;
            if (this.expression.Trim().Length == 0)
            {
                str = EncodedStrings.Get(102356) + this.expression + EncodedStrings.Get(100962) + this.get_field_from + EncodedStrings.Get(110);
            }
            else
            {
                str = EncodedStrings.Get(102481) + this.expression + EncodedStrings.Get(100962) + this.get_field_from + EncodedStrings.Get(110);
            }
            return str;
        }
        #endregion
        #endregion

    }


}
