/*
 * Fans one email out into several runs. For each listed key that holds several values, it builds a
 * copy of the email's fields in which that key holds a single value, taking the first, second,
 * third value and so on in step across all listed keys. Each copy is written into the email and
 * this process's output_email, and then ProcessTransformation(true) is called inside an extra log
 * indent. Afterwards the email's original field collection is put back, and the result is true
 * whether or not any copy was made.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessRepeat : AutomatedProcessBase
    {
        #region Instance fields

        /// <summary>
        /// Names of the fields whose values are spread over separate runs. Null or an empty list
        /// makes Run return true at once without doing anything.
        /// </summary>
        public List<string> iterate_on_these_fields = null;

        #endregion

        #region Public methods

        #region Run
        
        public override bool Run(XmlFileData output_email)
        {
			if (iterate_on_these_fields == null || iterate_on_these_fields.Count == 0)
			{
				return true;	
			}

            // First, calculate what is the longest array size of the fields we iterate on
            NameValueCollection fields = output_email.Fields;
            List<NameValueCollection> email_fields_to_send = new List<NameValueCollection>();

            // The run count is the largest value count among the listed keys. Keys missing from
            // the email are ignored, so if none of them exist the count stays 0 and no run is
            // dispatched.
            int largest_field_array_size = 0;
            foreach (string key in iterate_on_these_fields)
            {
                if (fields.GetValues(key) != null)
                {
                    int element_count = fields.GetValues(key).Count<string>(); // NOTE: using System.Linq
                    if (element_count > largest_field_array_size)
                    {
                        largest_field_array_size = element_count;
                    }
                }
            }

            // Second, create a new email from the original for each array in the largest array size (going in parallel)
            for (int i=1; i<=largest_field_array_size; i++)
            {
                // Each copy starts from a clone of all fields, so fields that are not listed are
                // carried over unchanged; only the listed keys are then narrowed to one value.
                NameValueCollection new_email_variables = Tools.CloneNameValueCollection(fields);
                foreach (string key in iterate_on_these_fields)
                {
                    if (new_email_variables.GetValues(key) != null)
                    {
                        if (new_email_variables.GetValues(key).Count<string>() > 0)
                        {
                            // The key is removed before it is added so that it ends with exactly
                            // one value; Add alone would append to the existing list of values.
                            new_email_variables.Remove(key);

                            string key_value = "";
                            // i is 1-based, so value i-1 is read from the original collection,
                            // which still holds every value for the key.
                            if (i <= fields.GetValues(key).Count<string>())
                            {
                                key_value = fields.GetValues(key)[i-1];
                            }
                            else // we have exceeded the length of this field, so we will repeat the last element
                            {
                                // Example: A holds a1,a2,a3 and B holds b1, so the largest count
                                // is 3. Three copies are made: A=a1,B=b1; A=a2,B=b1; A=a3,B=b1. B
                                // keeps reusing its last value once it runs out.
                                key_value = fields.GetValues(key).Last<string>(); // NOTE: using System.Linq
                            }

                            new_email_variables.Add(key, key_value);
                        }
                    }
                }
                email_fields_to_send.Add(new_email_variables);
            }

			// Create user-friendly message to display the participant fields
			string participant_fields_message = "";
			foreach (string key in iterate_on_these_fields)
			{
				participant_fields_message += key + ", ";
			}
			// Turns "A, B, " into "A, B" for the log lines.
			participant_fields_message = participant_fields_message.TrimEnd(new char[] { ',', ' ' });

            // Log the analysis and the recognition process
			if (email_fields_to_send.Count == 0)
			{
				// Only the wording changes here; the messages differ by the number of keys and by
				// the number of copies.
				if (iterate_on_these_fields.Count > 1)
				{
					Tools.Log("It has not been found any element for key(s) " + participant_fields_message, Tools.MessageType.general, null, null);
				}
				else
				{
					Tools.Log("It has not been found any element for key " + participant_fields_message, Tools.MessageType.general, null, null);
				}
				// Nothing has been replaced yet, so returning here leaves the email's fields as
				// they were.
				return true;
			}
			else if (email_fields_to_send.Count == 1)
			{
				if (iterate_on_these_fields.Count > 1)
				{
					Tools.Log("It has been found 1 element for key(s) " + participant_fields_message, Tools.MessageType.general, null, null);
				}
				else
				{
					Tools.Log("It has been found 1 element for key " + participant_fields_message, Tools.MessageType.general, null, null);
				}
			}
			else // More than one element was found
			{
				if (iterate_on_these_fields.Count > 1)
				{
					Tools.Log("It has been found " + email_fields_to_send.Count + " elements for keys " + participant_fields_message, Tools.MessageType.general, null, null);
				}
				else
				{
					Tools.Log("It has been found " + email_fields_to_send.Count + " elements for key " + participant_fields_message, Tools.MessageType.general, null, null);
				}
			}

			int num_email_to_send = 1;
            foreach (NameValueCollection email_fields_to_send_item in email_fields_to_send)
            {
                NameValueCollection email_fields_for_log = new NameValueCollection();
                foreach (string key in email_fields_to_send_item.AllKeys)
                {
					// The log table for each run shows only the listed keys, each with the single
					// value chosen for that run.
					if (iterate_on_these_fields.Contains(key))
					{
						string[] element = email_fields_to_send_item.GetValues(key);
		                for (int i = 0; i < element.Length; i++)
		                {
		                    string value = element[i];
		                    email_fields_for_log.Add(key, value);
		                }
					}
                }

                // Show log
				Tools.unindent_amount++;
				// Three blank lines set each dispatched run apart in the log.
				Tools.Log("", Tools.MessageType.general, null, null);
				Tools.Log("", Tools.MessageType.general, null, null);
				Tools.Log("", Tools.MessageType.general, null, null);

                Tools.Log("Dispatching element " + (num_email_to_send++) + " of " + email_fields_to_send.Count, Tools.MessageType.general, null, null);
                Tools.Log("", Tools.MessageType.table_extracted_fields, email_fields_for_log, null);

                // Recursion
                try
                {
                    // The current copy is stored both on the email object and on this instance's
                    // output_email before ProcessTransformation(true) is invoked.
                    output_email.Fields = email_fields_to_send_item;
                    this.output_email = output_email;

                    ProcessTransformation(true);
                }
                catch (Exception ex)
                {
                    // A ThreadAbortException is passed on. Any other error is logged, using the
                    // inner exception's message when there is one, and the loop goes on with the
                    // next copy.
                    if (ex is System.Threading.ThreadAbortException)
                    {
                        throw ex;
                    }

					if (ex.InnerException != null)
					{
						Tools.Log("Error: " + ex.InnerException.Message + ".", Tools.MessageType.error, null, null);
					}
					else
					{
						Tools.Log("Error: " + ex.Message + ".", Tools.MessageType.error, null, null);
					}
                }
				// Matches the increment above; it runs for every copy whose error was caught.
				Tools.unindent_amount--;
            }

            // Finally, restore the original fields and continue processing
            output_email.Fields = fields;

            return true; // we do not return false, as datasets not found are not treated as errors
        }

        #endregion

        #region GetListOfFieldsCreated
        /// <summary>
        /// Returns an empty list because Run only narrows the values of keys that already exist and
        /// adds no new field name.
        /// </summary>
        public override List<string> GetListOfFieldsCreated()
        {
            return new List<string>();
        }

        #endregion

        #endregion
    }
}
