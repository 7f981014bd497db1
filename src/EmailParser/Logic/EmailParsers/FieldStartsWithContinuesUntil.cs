/*
 * Extracts the text lying between a start delimiter and an end delimiter found in the email body.
 * DefineDelimiterPosition locates each delimiter as a span of character indexes according to its
 * DelimiterType. The end search always starts where the start delimiter ends, and the value is the
 * text between the start span's end and the end span's start. With has_multiple_values the search
 * repeats from the end of the previous end delimiter until a delimiter is missing or the position
 * stops advancing. get_field_description_name renders the same settings as readable text.
 */
using System;
using System.Text.RegularExpressions;

namespace EmailParser.Logic.EmailParsers
{
    [Serializable]
    public class FieldStartsWithContinuesUntil : FieldBase
    {

        #region Enumerators
        /// <summary>
        /// How a delimiter is located; none and bydefault have no search case, so a delimiter of
        /// either type is never found.
        /// </summary>
        public enum DelimiterType
        {
            regular_expression = 0,
            wildcard_expression = 1,
            text = 2,
            any_of_these_chars = 3,
            end_of_line = 4,
            none = 5,
            bydefault = 6,
            specific_position = 7,
        }
        #endregion

        #region Declarations

        public DelimiterType start_delimiter_type { get; set; } = DelimiterType.text;
        public string start_delimiter { get; set; } = "";
        /// <summary>
        /// Line and column used only when start_delimiter_type is specific_position; values of 0
        /// are treated as 1, and negatives make the delimiter unfound.
        /// </summary>
        public int start_line_pos { get; set; } = 1;
        public int start_char_pos { get; set; } = 1;
        public DelimiterType end_delimiter_type { get; set; } = DelimiterType.end_of_line;
        public string end_delimiter { get; set; } = "";
        /// <summary>
        /// Same rules as the start position, applied when end_delimiter_type is specific_position.
        /// </summary>
        public int end_line_pos { get; set; } = 1;
        public int end_char_pos { get; set; } = 1;
        public bool this_field_may_appear_multiple_times_in_the_same_email { get; set; } = false;
      
        public bool convert_field_value_from_HTML_to_plain_text { get; set; } = false;
        #endregion
        #region Constructor
        public FieldStartsWithContinuesUntil()
        {

        }
        #endregion
        #region Functions
        #region Public overrides
        public override ParseResult ApplyField(string email_body)
        {
            ParseResult result = new ParseResult();
            try
            {

                // has_multiple_values comes from FieldBase and selects between taking the first
                // value and collecting every occurrence.
                if(!this.has_multiple_values)
                {
                    DelimiterPosition new_start = this.DefineDelimiterPosition(0, this.start_delimiter, this.start_line_pos, this.start_char_pos, this.start_delimiter_type, email_body);
                    if(new_start == null)
                    {                        
                        // A missing delimiter returns the fresh result, with no strings added and
                        // its result type left unset here.
                        return result;
                    }

                    // Searching from new_start.end keeps the end delimiter after the start
                    // delimiter. E.g. body "Name: Bob\r\nAge: 5" with text start "Name: " gives
                    // start span 0..6; end_of_line then finds '\r' at 9, and the value is the
                    // three characters from 6, "Bob".
                    DelimiterPosition new_end = this.DefineDelimiterPosition(new_start.end, this.end_delimiter, this.end_line_pos, this.end_char_pos, this.end_delimiter_type, email_body);
                    if(new_end == null)
                    {                        
                        return result;
                    }

                    // Negative only when an end position lies before the start, which only
                    // specific_position can produce; it is clamped to an empty value that counts
                    // as NoMatches.
                    int isize = new_end.start - new_start.end;
                    if(isize < 0)
                    {
                        isize = 0;
                    }
                    string value = email_body.Substring(new_start.end, isize);

                    if(value.Length > 0)
                    {
                        result.strings_extracted.Add(value);
                        result.result = ParseResult.ResultType.SingleMatch;
                    }
                    else
                    {
                        result.result = ParseResult.ResultType.NoMatches;
                    }


                }
                else
                {
                    // Index where the next start search begins; after each pass it moves to the
                    // end of the last end delimiter.
                    int new_start_position = 0;
                    bool stop_searching;
                    do
                    {
                        stop_searching = false;
                        DelimiterPosition new_start = this.DefineDelimiterPosition(new_start_position, this.start_delimiter, this.start_line_pos, this.start_char_pos, this.start_delimiter_type, email_body);
                        if(new_start == null)
                        {
                            stop_searching = true;
                        }
                        DelimiterPosition new_end = null;
                        if(new_start != null)
                        {
                            new_end = this.DefineDelimiterPosition(new_start.end, this.end_delimiter, this.end_line_pos, this.end_char_pos, this.end_delimiter_type, email_body);
                        }
                        if(new_end == null)
                        {
                            stop_searching = true;
                        }

                        if(!stop_searching)
                        {
                            // Stops when the end delimiter did not move past the previous search
                            // point, which would otherwise repeat forever; the value found in this
                            // last pass is still taken.
                            if(new_end.end <= new_start_position)
                            {
                                stop_searching = true;
                            }
                            // E.g. "a:1\r\na:2" with text start "a:" and end_of_line: pass one
                            // takes "1" and moves to 3. Pass two finds "a:" at 5 and takes "2" up
                            // to the body's end at 9. Pass three finds no start and stops.
                            new_start_position = new_end.end;
                            int new_size = new_end.start - new_start.end;
                            if(new_size < 0)
                            {
                                new_size = 0;
                            }
                            string value = email_body.Substring(new_start.end, new_size);

                            // Empty values are dropped, so zero-width pairs add nothing.
                            if(value.Length > 0)
                            {
                                result.strings_extracted.Add(value);
                            }
                        }

                    } while (stop_searching == false);

                    if(result.strings_extracted.Count > 0)
                    {
                        result.result = ParseResult.ResultType.MultipleMatches;
                    }
                    else
                    {
                        result.result = ParseResult.ResultType.NoMatches;
                    }
                }

            }
            catch(Exception ex1)
            {
                result.result = ParseResult.ResultType.Error;
                // The message is prefixed with a fixed text before being stored.
                result.error_message = EncodedStrings.Get(239) + ex1.Message;
            }
            return result;
        }
        /// <summary>
        /// Returns the span of the delimiter found at or after first_character, or null when it is
        /// not found. start is the index of the delimiter's first character and end the index just
        /// past it. Zero-width spans, with start equal to end, mark a point rather than a
        /// delimiter.
        /// </summary>
        private DelimiterPosition DefineDelimiterPosition(int first_character, string delimiter, int line_pos, int char_pos, DelimiterType delimiter_type, string email_body)
        {
            DelimiterPosition my_position = new DelimiterPosition();

            switch (delimiter_type)
            {
                case DelimiterType.any_of_these_chars:
                    // The delimiter string is treated as a set of single characters, and the span
                    // covers the one character found; an empty set finds nothing.
                    char[] chars = new char[delimiter.Length];
                    int t = 0;
                    foreach (char char1 in delimiter)
                    {
                        chars[t++] = char1;
                    }
                    my_position.start = email_body.IndexOfAny(chars, first_character);
                    my_position.end = (my_position.start + 1);
                    if(my_position.start < 0)
                    {
                        return null;
                    }
                    return my_position;
                // Zero-width span at the first '\r' or '\n', so the line break stays out of the
                // value. With no line break left it points at the end of the body, so this type
                // never returns null.
                case DelimiterType.end_of_line:
                    char[] char_separator_array = new char[2];
                    char_separator_array[0] = '\r';
                    char_separator_array[1] = '\n';
                    my_position.start = email_body.IndexOfAny(char_separator_array, first_character);
                    if(my_position.start < 0)
                    {
                        my_position.start = email_body.Length;
                        my_position.end = email_body.Length;
                        return my_position;
                    }
                    my_position.end = my_position.start;
                    return my_position;
                case DelimiterType.regular_expression:
                    // Multiline lets ^ and $ match at line boundaries; only the first match at or
                    // after first_character is used.
                    Regex my_regex = new Regex(delimiter, RegexOptions.Multiline);
                    MatchCollection my_regex_results = my_regex.Matches(email_body, first_character);
                    if(my_regex_results.Count == 0)
                    {
                        return null;
                    }
                    my_position.start = my_regex_results[0].Index;
                    my_position.end = my_position.start + my_regex_results[0].Length;
                    return my_position;

                case DelimiterType.text:
                    // IndexOf(string, int) compares using the current culture. An empty delimiter
                    // matches at first_character itself with a zero-width span.
                    my_position.start = email_body.IndexOf(delimiter, first_character);
                    if(my_position.start < 0)
                    {
                        return null;
                    }
                    my_position.end = my_position.start + delimiter.Length;
                    return my_position;
                case DelimiterType.wildcard_expression:
                    // The delimiter is escaped so it matches literally, then two escaped sequences
                    // are swapped for pattern fragments to form a regular expression; the first
                    // match is used as in the regular_expression case.
                    Regex my_script_regex = new Regex(Regex.Escape(delimiter).Replace(EncodedStrings.Get(97612), EncodedStrings.Get(101278)).Replace(EncodedStrings.Get(97622), EncodedStrings.Get(110)), RegexOptions.Multiline);
                    MatchCollection my_script_matches = my_script_regex.Matches(email_body, first_character);
                    if(my_script_matches.Count == 0)
                    {
                        return null;
                    }
                    my_position.start = my_script_matches[0].Index;
                    my_position.end = my_position.start + my_script_matches[0].Length;
                    return my_position;
                case DelimiterType.specific_position:
                    // Negative coordinates fail and zero is raised to 1. first_character is only
                    // bounds-checked: the position is always counted from the top of the body.
                    if(line_pos < 0 || char_pos < 0)
                    {
                        return null;
                    }
                    int line;
                    if(line_pos < 1)
                    {
                        line = 1;
                    }
                    else
                    {
                        line = line_pos;
                    }
                    int column;
                    if(char_pos < 1)
                    {
                        column = 1;
                    }
                    else
                    {
                        column = char_pos;
                    }
                    if(first_character > email_body.Length)
                    {
                        return null;
                    }
                    // The span is zero-width at the addressed character. As a start, the value
                    // begins with that character; as an end, the value stops just before it.
                    int out_character = this.ReturnCharacterOfPosition(line, column, email_body);
                    if(out_character >= 0)
                    {
                        my_position.start = out_character;
                        my_position.end = out_character;
                        return my_position;
                    }
                    return null;
                default:
                    return null;
            }

        }


        /// <summary>
        /// Converts a one-based line and column into a character index, or -1 when the body is too
        /// short or the line has fewer columns. Lines are counted by '\r' only, and '\n' and '\t'
        /// are skipped when counting columns.
        /// </summary>
        private int ReturnCharacterOfPosition(int start_line_pos, int start_char_pos, string email_body)
        {
            int inner_line_pos = start_line_pos;

            int email_len = email_body.Length - 1;

            int i = 0;
            if(start_line_pos <= 0 || 0 > start_char_pos)
            {
                return -1;
            }
            // Moves past one '\r' per line to skip; with CRLF endings i then rests on the '\n',
            // which the column loop skips.
            while(inner_line_pos > 1)
            {
                if(i > email_len)
                {
                    return -1;
                }
                if(email_body[i] == '\r')
                {
                       --inner_line_pos;
                }
                ++i;
            }
            int inner_char_pos = start_char_pos;
            while(inner_char_pos > 0)
            {
                if(i > email_len)
                {
                    return -1;
                }
                // Reaching the next line before the column is counted means the line is too short.
                if(email_body[i] == '\r')
                {
                    return -1;
                }
                if(email_body[i] != '\n' && email_body[i] != '\t')
                {
                    --inner_char_pos;
                }
                ++i;
            }

            int out_i;
            if (i > 0)
            {
               out_i = i - 1;
            }
            else
            {
                out_i = 0;
            }
            if(out_i > email_body.Length)
            {
                return -1;
            }
            return out_i;


        }

        private PositionDetails DeterminePositionDetails(int in_character, string email_body)
        {
            PositionDetails my_details = new PositionDetails();
            int str_len = email_body.Length - 1;
            if(in_character > email_body.Length - 1 || in_character < 0)
            {
                my_details.column = -1;
                my_details.line = -1;
            }
            my_details.column = 1;
            my_details.line = 1;
            for(int index = 0; index < in_character; ++index)
            {
                if(index > str_len)
                {
                    my_details.column = -1;
                    my_details.line = -1;
                    return my_details;
                }
                if(email_body[index] == '\r')
                {
                    ++my_details.line;
                    my_details.column = 1;
                }
                else
                {
                    ++my_details.column;
                }
            }

            return my_details;
            


        }
        /// <summary>
        /// Builds a readable description from get_field_from, the start delimiter and the end
        /// delimiter. The opening differs for two particular get_field_from values. A blank start
        /// delimiter of text, regular expression or wildcard type gets its own wording.
        /// </summary>
        public override string get_field_description_name()
        {
            string str;
            if (this.get_field_from == EncodedStrings.Get(2206) || this.get_field_from == EncodedStrings.Get(1666))
            {
                str = EncodedStrings.Get(101285) + this.get_field_from + EncodedStrings.Get(101334);
            }
            else
            {
                str = EncodedStrings.Get(101373) + this.get_field_from + EncodedStrings.Get(101334);
            }
            switch (this.start_delimiter_type)
            {
                case DelimiterType.any_of_these_chars:
                    str = str + EncodedStrings.Get(101422);
                    break;
                case DelimiterType.bydefault:
                    str = str + EncodedStrings.Get(2335);
                    break;
                case DelimiterType.end_of_line:
                    str = str + EncodedStrings.Get(101461);
                    break;
                case DelimiterType.none:
                    str = str + EncodedStrings.Get(2335);
                    break;
                case DelimiterType.regular_expression:
                    if (this.start_delimiter.Trim().Length == 0)
                    {
                        str = str + EncodedStrings.Get(101494);
                    }
                    else
                    {
                        str = str + EncodedStrings.Get(101551) + this.start_delimiter + EncodedStrings.Get(2335);
                    }
                    break;
                case DelimiterType.specific_position:
                    str = str + EncodedStrings.Get(101598) + this.start_line_pos + EncodedStrings.Get(101631) + this.start_char_pos + EncodedStrings.Get(2335);
                    break;
                case DelimiterType.text:
                    if (this.start_delimiter.Trim().Length == 0)
                    {
                        str = str + EncodedStrings.Get(101676);
                    }
                    else
                    {
                        str = str + EncodedStrings.Get(101705) + this.start_delimiter + EncodedStrings.Get(2335);
                    }
                    break;
                case DelimiterType.wildcard_expression:
                    if (this.start_delimiter.Trim().Length == 0)
                    {
                        str = str + EncodedStrings.Get(101724);
                    }
                    else
                    {
                        str = str + EncodedStrings.Get(101783) + this.start_delimiter + EncodedStrings.Get(2335);
                    }
                    break;
            }

            // End delimiter values are inserted as they are, without the blank check used for the
            // start.
            switch (this.end_delimiter_type)
            {
                case DelimiterType.any_of_these_chars:
                    str = str + EncodedStrings.Get(101832);
                    break;
                case DelimiterType.bydefault:
                    str = str + EncodedStrings.Get(2335);
                    break;
                case DelimiterType.end_of_line:
                    str = str + EncodedStrings.Get(101917);
                    break;
                case DelimiterType.none:
                    str = str + EncodedStrings.Get(2335);
                    break;
                case DelimiterType.regular_expression:
                    str = str + EncodedStrings.Get(101974) + this.end_delimiter + EncodedStrings.Get(102081);
                    break;
                case DelimiterType.specific_position:
                    str = str + EncodedStrings.Get(102100) + this.end_line_pos + EncodedStrings.Get(102157) + this.end_char_pos + EncodedStrings.Get(2335);
                    break;
                case DelimiterType.text:
                    str = str + EncodedStrings.Get(102200) + this.end_delimiter + EncodedStrings.Get(102081);
                    break;
                case DelimiterType.wildcard_expression:
                    str = str + EncodedStrings.Get(102247) + this.end_delimiter + EncodedStrings.Get(102081);
                    break;
            }


            return str;

        }
        #endregion
        #endregion

        /// <summary>
        /// Span of a located delimiter: start is its first index and end the index just past it;
        /// equal values mark a zero-width position.
        /// </summary>
        private class DelimiterPosition
        {
            public int start;
            public int end;
            public DelimiterPosition()
            {
            }
        }
        private class PositionDetails
        {
            public int line;
            public int column;
            public PositionDetails()
            {
            }
        }

    }

}
