/*
 * Runs a configured list of fields over one email and writes their values back into that same
 * email. Apply resets the fields and then makes passes over them. In each pass a field reads
 * either a key of the email's ExtractedMailData or another field that already holds values, and
 * the passes stop once one resolves nothing new. Apply then pads empty fields, logs a table, adds
 * the values to the email and raises NewEmailArrived. GetEmailFromParentSource asks the owning
 * filter or source for the email to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Xml.Serialization;
using EmailParser.Logic.EmailSources;
using Helpers;

namespace EmailParser.Logic.EmailParsers
{
	[Serializable]
	public class EmailParser
	{
		public EmailParser()
		{
			fields = new List<FieldBase>();
		}

		public int id { get; set; }
		public bool enabled { get; set; } = true;
		/// <summary>
		/// Read by GetEmailFromParentSource: a value above zero selects the filter's passed output,
		/// and zero or below selects its not-passed output.
		/// </summary>
		public int applied_to_emails_from_emailsource_or_filter_id { get; set; }
		public string name { get; set; }
		public List<FieldBase> fields { get; set; }

		public bool convert_result_to_plain_text { get; set; }
		public bool contains_multiple_field_values { get; set; }

		public EmailParser Clone()
		{
			return (EmailParser)Tools.ObjectDeepClone(this);
		}
		
		/// <summary>
		/// output_email is set during parsing, if needed.
		/// </summary>
		[XmlIgnore]
		public EmailContainer output_email = null;

		/// <summary>
		/// Returns null if no source was found.
		/// </summary>
		public EmailContainer GetEmailFromParentSource()
		{
			EmailContainer source_email = null;

			var parent = Tools.ParentForm(this);
			// No parent gives null, and so does a parent that is neither an EmailFilter nor a
			// direct subclass of EmailSourceBase.
			if (parent == null) return null;

			var parent_type = parent.GetType();

			if (parent_type == typeof(EmailFilter))
			{
				var source_filter = parent as EmailFilter;

				if (applied_to_emails_from_emailsource_or_filter_id > 0)
				{
					source_email = source_filter.output_email_that_passed_the_filter;
				}
				else
				{
					source_email = source_filter.output_email_that_have_not_passed_the_filter;
				}
			}
			else if (parent_type.BaseType == typeof(EmailSourceBase))
			{
				// The test compares only the immediate base type, so a source that derives from
				// EmailSourceBase through another class does not reach here.
				var source_email_source = parent as EmailSourceBase;
				source_email = source_email_source.output_email;
			}

			return source_email;
		}
		public EmailContainer W() => GetEmailFromParentSource();

		public void Apply(EmailContainer input_email)
		{
			Logging.Log("");
			Logging.Log("Applying email parser " + name, Logging.MessageType.title);
			Logging.Log(id);

			//Clear all field values.
			foreach (FieldBase field in fields)
			{
				var output = field.field_values;
				output.Clear();
				field.isProcessed = false;
			}
			// Apply (all) fields depending on has applied.
			int n_applied_fields_start;
			int n_applied_fields_now;

			do
			{
				// The loop repeats while a pass raises the processed count. Example: fields are
				// listed C, B, A, where A reads the email's Subject, B reads A and C reads B. Pass
				// 1 resolves A, pass 2 resolves B, pass 3 resolves C, and pass 4 adds none and
				// ends the loop.
				n_applied_fields_start = fields.Count(f => f.isProcessed);

				var unapplied_fields_all = fields.Where(f => f.isProcessed == false);
				foreach (var m_field in unapplied_fields_all)
				{
					//Get the source field values.
					if (input_email != null)
					{
						// An email key with the source name takes precedence over a field of that
						// name, and only the key's first value is passed to ApplyField.
						if (input_email.ExtractedMailData.GetValues(m_field.get_field_from) != null)
						{
							var source_field_processing_result = m_field.ApplyField(input_email.ExtractedMailData.GetValues(m_field.get_field_from)[0]);
							m_field.field_values = source_field_processing_result.values;
							// The field counts as processed even if it returned no values or an
							// error, so it is not retried in a later pass.
							m_field.isProcessed = true;
							if (source_field_processing_result.result_type == FieldResult.ResultType.Error)
							{
								Logging.Log("Field error: " + m_field.field_name, Logging.MessageType.error);
								string[] errors = source_field_processing_result.error.Split(Environment.NewLine.ToCharArray());
								foreach (var err in errors)
									Logging.Log(err, Logging.MessageType.error);
							}
							continue;
						}
					}

					//get the source field ID from within the fields collection.
					if (fields.Exists(c => c.field_name == m_field.get_field_from && c.field_values != null && c.field_values.Count() > 0))
					{
						var source_field = fields.Where(c => c.field_name == m_field.get_field_from).FirstOrDefault();

						if (source_field != null)
							m_field.field_values = m_field.ApplyField(source_field.field_values[0]).values;
						m_field.isProcessed = true;
					}
					else
					{
						m_field.isProcessed = false;
					}
				}
				n_applied_fields_now = fields.Count(f => f.isProcessed);

			} while (n_applied_fields_now > n_applied_fields_start); //Keep applying till nothing changes anymore


			// Every field ends with at least one entry, so each one appears in the log table and
			// in the email data.
			foreach (var field in fields.Where(fl => fl.field_values.Count() == 0))
				field.field_values.Add("");

			//Log the extraced fields.
			Logging.Log("All fields have been applied. The extracted data:");
			Logging.Log("", Logging.MessageType.table_extracted_fields, CreateExtractedFieldsTable(fields));

			//Assign the result to the output_email.
			output_email = input_email;
			// output_email refers to the input container, so the caller's email gains every
			// field's values as extra keys.
			foreach (var applied_field in fields)
			{
				foreach (var value in applied_field.field_values)
				{
					output_email.ExtractedMailData.Add(applied_field.field_name, value);
				}
			}
			output_email.NewEmailArrived();
		}
		public void Y(EmailContainer input_email) => Apply(input_email);

		private NameValueCollection CreateExtractedFieldsTable(List<FieldBase> fields)
		{
			NameValueCollection extracted_fields = new NameValueCollection();

			foreach (var field in fields)
				foreach (var value in field.field_values)
					extracted_fields.Add(field.field_name, value);

			return extracted_fields;
		}
	}
}
