/*
 * Field that extracts values with a regular expression, matched case-insensitively with ^ and $ at
 * line boundaries. With has_multiple_values set it gathers values from every match, otherwise only
 * from the first. Any exception, such as an invalid pattern, yields an Error result.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Helpers;

namespace EmailParser.Logic.EmailParsers
{
	[Serializable]
	public class FieldRegExp : FieldBase
	{
		public FieldRegExp()
		{
		}

		public string expression { get; set; } = "";

		public override FieldResult ApplyField(string text)
		{
			FieldResult result = new FieldResult();
			try
			{
				var reg = new Regex(expression, RegexOptions.Multiline | RegexOptions.IgnoreCase);
				if (has_multiple_values)
				{
					foreach (Match reg_match in reg.Matches(text))
					{
						result.values.AddRange(GetCaptureGroups(reg_match));
					}

					if (result.values.Count == 0)
					{
						result.result_type = FieldResult.ResultType.NoMatches;
					}
					else
					{
						result.result_type = FieldResult.ResultType.MultipleMatches;
					}

				}
				else
				{
					var reg_match = reg.Match(text);
					result.values.AddRange(GetCaptureGroups(reg_match));

					if (result.values.Count == 0)
					{
						result.result_type = FieldResult.ResultType.NoMatches;
					}
					else
					{
						result.result_type = FieldResult.ResultType.SingleMatch;
					}
				}
			}
			catch (Exception ex)
			{
				result.result_type = FieldResult.ResultType.Error;
				result.error = ex.ToStringWithType();
			}
			return result;
		}

		private List<string> GetCaptureGroups(Match reg_match)
		{
			List<string> result = new List<string>();
			try
			{
				if (reg_match.Success)
				{
					// A group named like the field supplies one value per capture; otherwise the
					// whole match text is used. Example: field_name amount and expression
					// (?<amount>\d+) on "Total 42" give "42".
					if ((reg_match.Groups[this.field_name] != null) && (reg_match.Groups[this.field_name].Captures.Count > 0))
					{
						foreach (Capture capture in reg_match.Groups[this.field_name].Captures)
						{
							result.Add(capture.Value);
						}
						return result;
					}
					// A successful Match holds its own text as a capture, so this branch returns
					// the whole match.
					if ((reg_match.Captures.Count >= 1))
					{
						foreach (Capture capture in reg_match.Captures)
						{
							result.Add(capture.Value);
						}
						return result;
					}
				}
			}
			catch { }
			return result;
		}

		public override string get_field_description_name()
		{
			// A blank expression gets a warning prefix, and both description texts end with a
			// newline.
			if (expression.Trim().Length == 0)
			{
				return "Regular expression is empty! \"" + expression + "\" X " +
								get_field_from + Environment.NewLine;
			}
			else
			{
				return "Regular expression \"" + expression + "\" X " +
								get_field_from + Environment.NewLine;
			}
		}
	}
}
