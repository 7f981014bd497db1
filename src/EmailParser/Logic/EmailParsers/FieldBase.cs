using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Helpers;

namespace EmailParser.Logic.EmailParsers
{
	/// <summary>
	/// The XmlInclude list lets XmlSerializer store the concrete field types; a new subclass must
	/// be added here to be saved.
	/// </summary>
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
		[XmlIgnore]
		public List<string> field_values = new List<string>();
		public string get_field_from { get; set; } = "";

        public abstract FieldResult ApplyField(string text);
        public abstract string get_field_description_name();

	    public string test_input_text { get; set; } = "";
		[XmlIgnore]
		public bool isProcessed = false;

		/// <summary>
		/// Description of the field function
		/// </summary>
		[XmlIgnore]
		public string description
		{
			get { return get_field_description_name(); }
		}

		public class FieldResult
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

			public FieldResult()
			{
				values = new List<string>();
				error = "";
			}
		}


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
