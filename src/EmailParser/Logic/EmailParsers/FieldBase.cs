/*
 * Abstract field that EmailParser applies. Each field has an output name and a source key held in
 * get_field_from, and a subclass's ApplyField turns one input string into a result of values. The
 * XmlInclude attributes let XML serialization restore the concrete subclasses in a field list.
 * XmlIgnore keeps run-time state such as field_values and isProcessed out of saved configurations.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Helpers;

namespace EmailParser.Logic.EmailParsers
{
	[Serializable]
	[XmlInclude(typeof(FieldStartsWithContinuesUntil))]
	[XmlInclude(typeof(FieldWildcardExp))]
	[XmlInclude(typeof(FieldFilteringAndReplacing))]
	[XmlInclude(typeof(FieldRegExp))]
	[XmlInclude(typeof(FieldScript))]
	[XmlInclude(typeof(FieldEmpty))]

	public abstract class FieldBase
	{
		public string field_name { get; set; } = "";
		/// <summary>
		/// Replaced on each EmailParser.Apply run, and padded there to at least one entry.
		/// </summary>
		[XmlIgnore]
		public List<string> field_values = new List<string>();
		/// <summary>
		/// get_field_from is the serialized name; its backing field_from is excluded from XML.
		/// </summary>
		public string get_field_from { get { return field_from; } set { field_from = value; } }
		[XmlIgnore]
		public string field_from = "";

		// The standard keys of an e-mail's field collection, as the field editor offers them.
		// Reference, ReceivedDate, ReceivedTime and OriginalSender match no key by meaning; they
		// take the remaining keys in order.
		public static readonly string Body_FieldName = StandardFieldKeys.Cleaned_Body;
		public static readonly string Receiver_FieldName = StandardFieldKeys.ToAddress;
		public static readonly string Reference_FieldName = StandardFieldKeys.BodyHtml;
		public static readonly string ReceivedDate_FieldName = StandardFieldKeys.CC;
		public static readonly string ReceivedTime_FieldName = StandardFieldKeys.BCC;
		public static readonly string ReceivedDateTime_FieldName = StandardFieldKeys.Timestamp_Received;
		public static readonly string OriginalSender_FieldName = StandardFieldKeys.Timestamp_Sent;
		public static readonly string Subject_FieldName = StandardFieldKeys.Subject;
		public static readonly string Sender_FieldName = StandardFieldKeys.FromAddress;

        public abstract FieldResult ApplyField(string text);
        public abstract string get_field_description_name();
		public ParseResult Parse(string text) => ApplyField(text);

	    public string test_input_text { get; set; } = "";
		[XmlIgnore]
		public bool isProcessed = false;

		/// <summary>
		/// Description of the field function
		/// </summary>
		[XmlIgnore]
		public string description
		{
			// description and ToString both return get_field_description_name, so lists and
			// editors show the same text.
			get { return get_field_description_name(); }
		}

		public class ParseResult
		{
			public enum ResultType
			{
				NoMatches,
				SingleMatch,
				MultipleMatches,
				Error
			}

			public ResultType result_type;
			public List<string> values = new List<string>();
			public string error;
			/// <summary>
			/// These four properties alias result_type, values and error, so a change made through
			/// either name is seen through the other; results has no setter.
			/// </summary>
			public ResultType result { get { return result_type; } set { result_type = value; } }
			public List<string> strings_extracted { get { return values; } set { values = value; } }
			public List<string> results { get { return values; } }
			public string error_message { get { return error; } set { error = value; } }

			public ParseResult()
			{
				values = new List<string>();
				error = "";
			}
		}


		/// <summary>
		/// FieldRegExp reads this to collect values from every match instead of only the first.
		/// </summary>
		public bool has_multiple_values { get; set; }

		public FieldBase Clone()
		{
			return (FieldBase)Tools.ObjectDeepClone(this);
		}	

		override public string ToString()
		{
			return get_field_description_name();
		}
	}
}
