/*
 * Holds two field kinds. FieldEmpty's ApplyField only sets an error text.
 * FieldFilteringAndReplacing passes its input through a set of optional steps and returns one
 * value. The steps run in a fixed order, each on the previous step's output, and any exception
 * turns the result into an Error with no value. get_field_description_name lists the enabled steps
 * for display.
 */
using System;
using System.Text.RegularExpressions;
using Helpers;

namespace EmailParser.Logic.EmailParsers
{
	[Serializable]
	public class FieldEmpty : FieldBase
	{
		public FieldEmpty()
		{
		}

		public override FieldResult ApplyField(string text)
		{
			return new FieldResult() { error = "This field is empty." };
		}

		public override string get_field_description_name()
		{
			return "";
		}
	}

	[Serializable]
	public class FieldFilteringAndReplacing : FieldBase
	{
		public bool remove_blank_lines;
		public bool remove_all_line_breaks;
		public bool replace_the_following_text;
		public bool replace_the_following_text_text_is_wildcard_expression;
		public bool replace_any_of_the_following_characters;
		public bool uppercase_the_text;
		public bool lowercase_the_text;
		public bool trim_the_text;
		public bool convert_html_to_plain_text;
		public string replace_the_following_text_text = "";
		public string replace_the_following_text_with_this_text = "";
		public string replace_any_of_the_following_characters_text = "";
		public string replace_any_of_the_following_characters_with_this_text = "";

		public FieldFilteringAndReplacing()
		{
		}

		public override FieldResult ApplyField(string text)
		{
			FieldResult result = new FieldResult();
			string output = text;
			try
			{
				if (remove_blank_lines)
				{
					// Multiline makes ^ and $ match at each line, so a whitespace-only line is
					// removed together with the line breaks after it. Example: "a\r\n  \r\nb"
					// becomes "a\r\nb".
					output = Regex.Replace(output, @"^\s*$[\r\n]*", "", RegexOptions.Multiline);
				}
				if (remove_all_line_breaks)
				{
					output = output.Replace("\r", "").Replace("\n", "");
				}
				if (replace_the_following_text)
				{
					if (replace_the_following_text_text.Length > 0)
					{
						// When this flag is set, the search text is treated as a .NET regular
						// expression, and the replacement may use $1-style group references.
						if (replace_the_following_text_text_is_wildcard_expression)
							output = Regex.Replace(output, replace_the_following_text_text, replace_the_following_text_with_this_text, RegexOptions.Multiline);
						else
							output = output.Replace(replace_the_following_text_text, replace_the_following_text_with_this_text);
					}
				}
				if (replace_any_of_the_following_characters)
				{
					if (replace_any_of_the_following_characters_text.Length > 0)
					{
						string characters = replace_any_of_the_following_characters_text;
						// Characters are replaced one after another, so a replacement that
						// contains a later listed character gets replaced again. Example:
						// characters "ab" with replacement "xb" turn "a" into "xb" and then into
						// "xxb".
						for (int n = 0; n < characters.Length; n++)
						{
							char character = characters[n];
							output = output.Replace(character.ToString(), replace_any_of_the_following_characters_with_this_text);
						}
					}
				}
				if (uppercase_the_text)
					output = output.ToUpper();
				// With both case flags set, lower casing runs second and wins; both calls use the
				// current culture.
				if (lowercase_the_text)
					output = output.ToLower();
				if (trim_the_text)
					output = output.Trim();
				// HTML conversion runs after trimming, so its output is not trimmed.
				if (convert_html_to_plain_text)
				{
					HTMLConverter converter = new HTMLConverter();
					output = converter.HtmlToPlainTextCode(output);
				}
			}
			catch (Exception ex)
			{
				result.result_type = FieldResult.ResultType.Error;
				result.error = ex.ToStringWithType();
				return result;
			}
			// Success always yields exactly one value, which may be empty.
			result.result_type = FieldResult.ResultType.SingleMatch;
			result.values.Add(output);
			return result;
		}

		public override string get_field_description_name()
		{
			if (!remove_blank_lines && !remove_all_line_breaks)
			{
				if (!replace_the_following_text && !replace_any_of_the_following_characters && !uppercase_the_text && !lowercase_the_text && !trim_the_text && !convert_html_to_plain_text)
					return "";
			}

			string text = "Filtering and replacing: ";
			if (remove_blank_lines)
				text = text + "remove blank lines, ";
			if (remove_all_line_breaks)
				text = text + "remove all line breaks, ";
			if (replace_the_following_text)
				text = text + "replace the following text, ";
			if (replace_any_of_the_following_characters)
				text = text + "replace any of the following characters, ";
			if (uppercase_the_text)
				text = text + "uppercase the text, ";
			if (lowercase_the_text)
				text = text + "lowercase the text, ";
			if (trim_the_text)
				text = text + "trim the text, ";
			if (convert_html_to_plain_text)
				text = text + "convert HTML to plain text, ";

			// Drops the trailing ", " left by the last enabled step. Example: with only
			// trim_the_text set and source Body, the text is "Filtering and replacing: trim the
			// text from field Body".
			if (text.Length > 2)
			{
				if (text.Substring(text.Length - 2, 2) == ", ")
					text = text.Substring(0, text.Length - 2);
			}
			text = text + " from field " + get_field_from;
			return text;
		}
	}
}
