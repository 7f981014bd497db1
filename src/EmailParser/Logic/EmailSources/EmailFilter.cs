/*
 * Holds one user-defined email filter that tests the single current email of an email source and
 * records whether it passed. Execute looks up the source by database id, first runs every enabled
 * referenced filter that has not yet run, then calls Filter. Filter checks the to, from, subject,
 * body, date, compiled-script and referenced-filter conditions and stores the email in exactly one
 * of two output fields. Referenced filters share their results only through those output fields,
 * matched by the email's Uid, so they have to run before the filter that reads them.
 * FilterToString builds a readable summary of the same enabled conditions.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EmailParser.Logic.ScriptingInterface;
using System.Net.Mail;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Linq;
using Microsoft.CSharp;

namespace EmailParser.Logic.EmailSources
{
    /// <summary>
    /// This class serves as a filter system for the data of email from email sources.
    /// The execution of this filter is not per-email based, but rather will filter out or allow all of the data of an email source
    /// </summary>
    [Serializable]
    public class EmailFilter
    {
        /// <summary>
        /// How the results of the referenced filters are combined. Filter reads the passed output
        /// field for the two pass cases and the not-passed output field for the two blocked cases,
        /// and compares each by the email's Uid.
        /// </summary>
        [Serializable]
        public enum AdditionalFilterCondition
        {
            Must_pass_any_of_the_following_filters,
            Must_pass_all_of_the_following_filters,
            Must_be_blocked_by_any_of_the_following_filters,
            Must_be_blocked_by_all_of_the_following_filters
        }

        /// <summary>
        /// Starts with every condition switched off, empty texts, both date bounds at
        /// MiscFunctions.GetMinimumDateTime() and no output email, so a new filter passes every
        /// email until an apply flag is set. name is left null here, so ToString returns null until
        /// it is assigned.
        /// </summary>
        public EmailFilter()
        {
            this.from = "";
            this.apply_from = false;
            this.to = "";
            this.apply_to = false;
            this.subject = "";
            this.apply_subject = false;
            this.body = "";
            this.apply_body = false;
            this.received_after = MiscFunctions.GetMinimumDateTime();
            this.apply_received_after = false;
            this.received_before = MiscFunctions.GetMinimumDateTime();
            this.apply_received_before = false;
            this.script_filter = "";
            this.apply_script_filter = false;
            this.script_referenced_assemblies = new List<string>();
            this.apply_additional_filters = false;
            this.ids_of_additional_filters = new List<int>();
            this.additional_filters_condition = AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters;
            this.output_email_that_passed_the_filter = null;
            this.output_email_that_have_not_passed_the_filter = null;
        }

        public string name { get; set; }
        public int id { get; set; }
        /// <summary>
        /// Defaults to true. Execute returns at once for a disabled filter and skips disabled
        /// referenced filters, though Filter itself does not check this flag.
        /// </summary>
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Database id of the email source whose output_email this filter tests; Execute resolves
        /// it through EmailParserFunctions.GetSqlObjectByDatabaseId each time it runs.
        /// </summary>
        public int filters_email_from_the_email_source_id { get; set; }

        /* All filter properties should only apply if the boolean option is set to true.
         * That way the user can simply check the option and the data applies, or uncheck it and that single data does not
         */
        // Filter
        public string from { get; set; }
        /// <summary>
        /// Matching for from, to, subject and body is a case-insensitive substring test, so an
        /// empty text with its flag set matches any email whose field is not null.
        /// </summary>
        public bool apply_from { get; set; }

        // Filter
        public string to { get; set; }
        public bool apply_to { get; set; }

        // Filter
        public string subject { get; set; }
        public bool apply_subject { get; set; }

        // Filter
        public string body { get; set; }
        public bool apply_body { get; set; }

        //FILTER
        public DateTime received_after { get; set; }
        /// <summary>
        /// Lower bound for the sent date. An email sent exactly at this time still passes, and an
        /// email with no readable date (DateTime.MinValue) is not tested at all.
        /// </summary>
        public bool apply_received_after { get; set; }

        //FILTER
        public DateTime received_before { get; set; }
        /// <summary>
        /// Upper bound for the sent date, inclusive in the same way as received_after.
        /// </summary>
        public bool apply_received_before { get; set; }

        //FILTER
        public bool apply_script_filter { get; set; }
        /// <summary>
        /// C# source compiled on every Filter call when apply_script_filter is set; FilterScript
        /// decides which class inside it is used.
        /// </summary>
        public string script_filter { get; set; }
        /// <summary>
        /// Extra assemblies handed to the compiler alongside this assembly and System.dll.
        /// </summary>
        public List<string> script_referenced_assemblies { get; set; }

        /// <summary>
        /// Additional filters for more complex filter combinations.
        /// This is useful for:
        ///     ( filter1 | filter2 | ( filter3 & filter4 ) )
        ///     condition to satisfy = condition of eventual filter
        /// </summary>
        public bool apply_additional_filters { get; set; }
        /// <summary>
        /// Database ids of other filters. Ids that do not resolve to an object of exactly type
        /// EmailFilter are skipped in Execute, Filter and FilterToString alike.
        /// </summary>
        public List<int> ids_of_additional_filters { get; set; }
        /// <summary>
        /// A public field rather than a property, which XmlSerializer still reads and writes. The
        /// constructor sets it to Must_be_blocked_by_any_of_the_following_filters.
        /// </summary>
        public AdditionalFilterCondition additional_filters_condition;

        /// <summary>
        /// This will be filled if the email has passed the filter.
        /// This is really useful for usage in more complex filters,
        /// where the question is: "did the email pass filter x?"
        /// </summary>
        [XmlIgnore]
        public XmlEmail output_email_that_passed_the_filter = null;

        /// <summary>
        /// This will be filled if the email has not passed this filter
        /// </summary>
        [XmlIgnore]
        public XmlEmail output_email_that_have_not_passed_the_filter = null;

        /// <summary>
        /// Guards Execute against running twice. Nothing in this class sets it back to false, and
        /// being XmlIgnore it is not stored with the filter.
        /// </summary>
        [XmlIgnore]
        public bool has_been_run = false;

        /// <summary>
        /// Runs this filter once against the current output email of its source. The referenced
        /// filters run first so that their output fields refer to this email when Filter compares
        /// Uids. A referenced filter that already ran for a different email is not run again; its
        /// Uid does not match, so it counts as neither passed nor blocked.
        /// </summary>
        public void Execute()
        {
            if (!enabled || has_been_run)
                return;

            EmailSourceBase email_source;
            var o = EmailParserFunctions.GetSqlObjectByDatabaseId(filters_email_from_the_email_source_id);
            // Only an object whose direct base type is EmailSourceBase is accepted. A class
            // further down that hierarchy, a missing id or any other type makes Execute return
            // without setting has_been_run.
            if (o != null && o.GetType().BaseType == typeof(EmailSourceBase))
                email_source = o as EmailSourceBase;
            else
                return;

            var input_email = email_source.output_email;

            // A source with no output email leaves the filter unrun, so a later Execute call can
            // still process it.
            if (input_email == null)
                return;

            // Set before the referenced filters run, so a filter that lists itself, or two that
            // list each other, run once. Filter catches every exception, so the flag holds
            // whatever the outcome.
            this.has_been_run = true;

            foreach (var filter_id in this.ids_of_additional_filters)
            {
                var o2 = EmailParserFunctions.GetSqlObjectByDatabaseId(filter_id);
                // The exact type check excludes subclasses of EmailFilter as well as unrelated
                // objects; unresolved ids are skipped silently.
                if (o2 == null || o2.GetType() != typeof(EmailFilter))
                    continue;

                EmailFilter additional_filter = o2 as EmailFilter;
                if (additional_filter != null)
                {
                    if (additional_filter.enabled && !additional_filter.has_been_run)
                        additional_filter.Execute();
                }

            }

            // Tags console messages with this filter's id until the reset to -1 below, so the
            // messages from Filter are tied to this filter. Referenced filters have already
            // finished posting under their own ids above.
            MessageConsole.SetAdditionalInfoOfMessages(this.id);

            MessageConsole.Post("");
            MessageConsole.Post(EmbeddedStrings.Strings.doing_filter + this.name, MessageConsole.MessageType.title);
            
            // Filter catches its own exceptions and leaves the result in one of the two output
            // fields either way.
            this.Filter(input_email);

            // Runs after Filter whether the email passed or not.
            bool saved = input_email.AddItselfToTableIfItDoesNotExistAlready();

            MessageConsole.SetAdditionalInfoOfMessages(-1);
        }

        /// <summary>
        /// Used to display the filter by its name
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.name;
        }

        // The names the engine (OB) and the source editor (EmailSourceSettings) call.
        public void U() => Execute();
        /// <summary>
        /// Returns the same text as FilterToString.
        /// </summary>
        public string W() => FilterToString();

        /// <summary>
        /// Builds a one-line description of the enabled conditions in a fixed order. The order is
        /// to, from, subject, body, received before, received after and script, then the combine
        /// rule followed by the names of the referenced filters that resolve.
        /// </summary>
        public string FilterToString()
        {
            // When nothing would be tested, a fixed text is returned instead.
            // apply_additional_filters with an empty id list counts as nothing, while a non-empty
            // list counts even if none of its ids resolve.
            if (
                    (!this.apply_to) &&
                    (!this.apply_from) &&
                    (!this.apply_subject) &&
                    (!this.apply_body) &&
                    (!this.apply_received_after) &&
                    (!this.apply_received_before) &&
                    (!this.apply_script_filter) &&
                    (!this.apply_additional_filters || this.ids_of_additional_filters.Count == 0)
                )
            {
                return EmbeddedStrings.Strings.inserted_no_filters_so_all_emails_will_pass_this_filter;
            }

            string s = EmbeddedStrings.Strings.done_filtering_to_sourceid_of_filterdata;
            if (this.apply_to)
                s += EmbeddedStrings.Strings.to_definition + this.to + EmbeddedStrings.Strings._and;

            if (this.apply_from)
                s += EmbeddedStrings.Strings.from_is + this.from + EmbeddedStrings.Strings._and;

            if (this.apply_subject)
                s += EmbeddedStrings.Strings.containing__ + this.subject + EmbeddedStrings.Strings._in_subject;

            if (this.apply_body)
                s += EmbeddedStrings.Strings.containing__ + this.body + EmbeddedStrings.Strings._in_body;

            if (this.apply_received_before)
                s += EmbeddedStrings.Strings.received_before__ + this.received_before.ToString() + EmbeddedStrings.Strings._and;

            if (this.apply_received_after)
                s += EmbeddedStrings.Strings.received_after__ + this.received_after.ToString() + EmbeddedStrings.Strings._and;

            if (this.apply_script_filter)
                s += EmbeddedStrings.Strings.advanced_scripted_filter;

            // The list is checked again here because apply_additional_filters may be set with an
            // empty list next to other conditions; in that case no combine text or names are
            // added.
            if (this.apply_additional_filters)
            {
                if (this.ids_of_additional_filters.Count > 0)
                {
                    switch (this.additional_filters_condition)
                    {
                        case AdditionalFilterCondition.Must_pass_any_of_the_following_filters:
                            s += EmbeddedStrings.Strings.additional_filters_positive_any;
                            break;
                        case AdditionalFilterCondition.Must_pass_all_of_the_following_filters:
                            s += EmbeddedStrings.Strings.additional_filters_positive_all;
                            break;
                        case AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters:
                            s += EmbeddedStrings.Strings.additional_filters_negative_any;
                            break;
                        case AdditionalFilterCondition.Must_be_blocked_by_all_of_the_following_filters:
                            s += EmbeddedStrings.Strings.additional_filters_negative_all;
                            break;
                    }

                    foreach (var filter_id in this.ids_of_additional_filters)
                    {
                        var o2 = EmailParserFunctions.GetSqlObjectByDatabaseId(filter_id);
                        if (o2 == null)
                            continue;

                        if (o2.GetType() != typeof(EmailFilter))
                            continue;

                        EmailFilter additional_filter = o2 as EmailFilter;
                        // Each resolved name is followed by the _and text. The TrimEnd below then
                        // strips every trailing comma and space from the end of the whole string,
                        // not just one of each.
                        s += additional_filter.name + EmbeddedStrings.Strings._and;
                    }
                }
            }


            //remove last comma and space
            s = s.TrimEnd(new char[] { ',', ' ' });

            return s;
        }

        // Execute the filter and decide either to allow or to deny the email from passing this email source
        public void Filter(XmlEmail email)
        {
            // Every condition starts as passed, and only an applied condition can turn its flag
            // false. The email passes only if all eight flags stay true. Any exception thrown
            // inside lands in the catch below and marks the email as not passed, for example a
            // script compile error from CompileScript or a null field reaching ContainsText.
            try
            {
                // string versions of the email parts
                string to = "";
                string from = "";
                string subject = "";
                string body = "";
                DateTime received = DateTime.MinValue;

                // If one of these reads throws, the values after it keep their defaults. For
                // example, a failing read of email.to leaves from, subject and body empty and
                // received at DateTime.MinValue, which then switches off both date tests.
                try
                {
                    // to can be a list of comma delimited names
                    to = StringEx.TextBefore(email.to, EmbeddedStrings.Strings.com_delimiter);
                    from = email.from;
                    subject = email.subject;
                    body = email.body;
                    received = email.sent_date_time;
                }
                catch { }
                

                // Only posts a notice when all eight flags are off. It does not return, and the
                // email then passes because every flag below stays true.
                if (!this.apply_to)
                { if (!this.apply_from) { if (!this.apply_subject) { if (!this.apply_body) { if (!this.apply_received_before) { if (!this.apply_received_after) { if (!this.apply_script_filter) { if (!this.apply_additional_filters) { MessageConsole.Post(EmbeddedStrings.Strings.filter__no_filters_were_selected___skipped_filters, MessageConsole.MessageType.general); } } } } } } } }

                // Default to everything passing the filter
                bool to_pass = true;

                // TO filter
                if (this.apply_to)
                {
                    // Compares against to as cut by StringEx.TextBefore above, not against the
                    // full email.to text.
                    if (!this.ContainsText(to, this.to, StringComparison.OrdinalIgnoreCase)) {
                        MessageConsole.Post(EmbeddedStrings.Strings.to_filter_not_found__ + this.to + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); to_pass = false;
                    }
                    else
                    {
                        MessageConsole.Post(EmbeddedStrings.Strings.to_filter_found__ + this.to + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); to_pass = true;
                    }
                }

                // FROM filter
                bool from_pass = true;
                if (this.apply_from)                { if (!this.ContainsText(from, this.from, StringComparison.OrdinalIgnoreCase)) { MessageConsole.Post(EmbeddedStrings.Strings.from_filter_not_found__ + this.from + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); from_pass = false; } else { MessageConsole.Post(EmbeddedStrings.Strings.from_filter_found__ + this.from + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); from_pass = true; } }

                // SUBJECT filter
                bool subject_pass = true;
                if (this.apply_subject)                { if (!this.ContainsText(subject, this.subject, StringComparison.OrdinalIgnoreCase)) { MessageConsole.Post(EmbeddedStrings.Strings.subject_filter_not_found__ + this.subject + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); subject_pass = false; } else { MessageConsole.Post(EmbeddedStrings.Strings.subject_filter_found__ + this.subject + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); subject_pass = true; } }

                // BODY filter
                bool body_pass = true;
                if (this.apply_body)                { if (!this.ContainsText(body, this.body, StringComparison.OrdinalIgnoreCase)) { MessageConsole.Post(EmbeddedStrings.Strings.body_filter_not_found__ + this.body + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); body_pass = false; } else { MessageConsole.Post(EmbeddedStrings.Strings.body_filter_found__ + this.body + EmbeddedStrings.Strings.filter_value_end, MessageConsole.MessageType.general); body_pass = true; } }

                // RECEIVED BEFORE filter
                bool received_before_pass = true;
                if (this.apply_received_before)
                {
                    // An email with no usable date passes this test unchecked rather than failing
                    // it.
                    if (received != DateTime.MinValue)
                    {
                        // Strictly greater, so an email sent exactly at received_before passes.
                        if (received > this.received_before)
                        {
                            MessageConsole.Post(EmbeddedStrings.Strings.email_was_received_after__ + this.received_before.ToString(), MessageConsole.MessageType.general);
                            received_before_pass = false;
                        }
                        else
                        {
                            MessageConsole.Post(EmbeddedStrings.Strings.email_was_received_before__ + this.received_before.ToString(), MessageConsole.MessageType.general);
                            received_before_pass = true;
                        }
                    }
                }

                // RECEIVED AFTER filter
                bool received_after_pass = true;
                if (this.apply_received_after)                {
                    if (received != DateTime.MinValue)
                    {
                        // Strictly less, so this bound is inclusive too. With both date filters
                        // applied, an email passes only when received_after <= sent <=
                        // received_before.
                        if (received < this.received_after)
                        {
                            MessageConsole.Post(EmbeddedStrings.Strings.email_was_received_before__ + this.received_after.ToString(), MessageConsole.MessageType.general);
                            received_after_pass = false;
                        }
                        else
                        {
                            MessageConsole.Post(EmbeddedStrings.Strings.email_was_received_after__ + this.received_after.ToString(), MessageConsole.MessageType.general);
                            received_after_pass = true;
                        }
                    }
                }

                // SCRIPTED FILTER
                bool scripted_email_filter_passed = true;
                if (this.apply_script_filter)
                {
                    // Rebuilds the email from its raw data so the script gets a
                    // System.Net.Mail.MailMessage with every MIME part, not only the fields copied
                    // into XmlEmail.
                    MailBee.Mime.MailMessage message = new MailBee.Mime.MailMessage();
                    bool loaded = message.LoadMessage(email.raw_data);

                    #region add text version if there does not exist one
                    var mail = message.ToMailMessage();
                    // The script receives mail, so a plain-text view is added to it when none with
                    // the text_plain media type exists. When the message has no plain body at all,
                    // one is first made from the HTML body.
                    var TXT_version_of_body = mail.AlternateViews.FirstOrDefault(av => av.ContentType.MediaType == EmbeddedStrings.Strings.text_plain);

                    // add plaintext body version if there for some reason does not exist one inside the message
                    if (TXT_version_of_body == null)
                    {
                        // first try to create the plain text body from the html body
                        if (message.BodyPlainText.Length == 0)
                        {
                            message.MakePlainBodyFromHtmlBody();
                        }

                        mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(message.BodyPlainText, null, EmbeddedStrings.Strings.text_plain));

                    }
                    #endregion


                    // Any exception from compiling or running the script propagates to the outer
                    // catch, so the email is marked as not passed.
                    scripted_email_filter_passed = FilterScript(mail);
                }

                // ADDITIONAL FILTERS
                bool additional_filters_passed = true;
                if (this.apply_additional_filters)
                {
                    // Referenced filters are resolved again here rather than handed over by
                    // Execute. Called directly, Filter relies on whatever output fields those
                    // filters already hold.
                    List<EmailFilter> filters = new List<EmailFilter>();
                    foreach (var filter_id in this.ids_of_additional_filters)
                    {
                        var o2 = EmailParserFunctions.GetSqlObjectByDatabaseId(filter_id);
                        if (o2 == null || o2.GetType() != typeof(EmailFilter))
                            continue;

                        filters.Add(o2 as EmailFilter);
                    }

                    

                    // Example with three referenced filters where only the second passed this
                    // email (same Uid). Pass-any gives true and pass-all gives false. Blocked-any
                    // gives true if the first or third holds this email in its not-passed field.
                    // Blocked-all needs all three there and so gives false. With no resolved
                    // filters, both any cases give false and both all cases give true.
                    switch (this.additional_filters_condition)
                    {
                        // need at least one of the filters to pass
                        case AdditionalFilterCondition.Must_pass_any_of_the_following_filters:
                            additional_filters_passed = false;
                            foreach (var filter in filters)
                                if (filter.output_email_that_passed_the_filter != null)
                                    if (filter.output_email_that_passed_the_filter.Uid == email.Uid)
                                    {
                                        additional_filters_passed = true;
                                        break;
                                    }
                            break;
                        // need all the filters to pass
                        case AdditionalFilterCondition.Must_pass_all_of_the_following_filters:
                            additional_filters_passed = true;
                            foreach (var filter in filters)
                                if (!((filter.output_email_that_passed_the_filter != null) &&
                                    (filter.output_email_that_passed_the_filter.Uid == email.Uid)
                                    ))
                                {
                                    additional_filters_passed = false;
                                    break;
                                }
                            break;
                        // need at least one of the filters to fail
                        case AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters:
                            additional_filters_passed = false;
                            foreach (var filter in filters)
                                if (filter.output_email_that_have_not_passed_the_filter != null)
                                    if (filter.output_email_that_have_not_passed_the_filter.Uid == email.Uid)
                                    {
                                        additional_filters_passed = true;
                                        break;
                                    }
                            break;
                        // need all the filters to fail
                        case AdditionalFilterCondition.Must_be_blocked_by_all_of_the_following_filters:
                            additional_filters_passed = true;
                            foreach (var filter in filters)
                                if (!((filter.output_email_that_have_not_passed_the_filter != null) &&
                                    (filter.output_email_that_have_not_passed_the_filter.Uid == email.Uid)
                                    ))
                                {
                                    additional_filters_passed = false;
                                    break;
                                }
                            break;
                    }
                }

                if (
                        to_pass && 
                        from_pass && 
                        subject_pass && 
                        body_pass && 
                        received_before_pass && 
                        received_after_pass && 
                        scripted_email_filter_passed &&
                        additional_filters_passed
                    )
                {
                    MessageConsole.Post(EmbeddedStrings.Strings.this_email_did_pass_the_filter__this_email_has_been_marked_to_be_added_to_the_database_during_saving, MessageConsole.MessageType.general);
                    // The two output fields are always set as a pair, one to the email and one to
                    // null; the Uid checks in filters that reference this one rely on that.
                    this.output_email_that_passed_the_filter = email;
                    this.output_email_that_have_not_passed_the_filter = null;
                }
                else
                {
                    MessageConsole.Post(EmbeddedStrings.Strings.this_email_did_not_pass_the_filter__this_email_has_been_marked_not_to_be_added_to_the_database_during_saving, MessageConsole.MessageType.general);
                    this.output_email_that_have_not_passed_the_filter = email;
                    this.output_email_that_passed_the_filter = null;
                }
            }
            catch (Exception failure)
            {
                // The error is logged and the email counts as not passed, so a condition that
                // throws blocks the email instead of letting it through.
                MessageConsole.Post(failure.Format(), MessageConsole.MessageType.error);
                MessageConsole.Post(EmbeddedStrings.Strings.this_email_did_not_pass_the_filter__this_email_has_been_marked_not_to_be_added_to_the_database_during_saving, MessageConsole.MessageType.general);

                this.output_email_that_have_not_passed_the_filter = email;
                this.output_email_that_passed_the_filter = null;
            }
        }

        private bool ContainsText(string basestr, string substr, StringComparison comparison)
        {
            // IndexOf with an empty substr returns 0, so an empty filter text always matches. A
            // null basestr or substr throws, which Filter turns into a fail.
            return basestr.IndexOf(substr, comparison) >= 0;
        }

        /// <summary>
        /// Run a script that executes the filter - the script should contain a class deriving from ScriptBasedEmailFilter
        /// If the script throws an exception while applying the filter, the email does not pass the filter,
        /// since if an exception occurred it should not have been able to finish the filtering correctly
        /// </summary>
        /// <param name="mime_message">Mail to filter</param>
        /// <returns>true if email passes filter, otherwise false</returns>
        public bool FilterScript(MailMessage mime_message)
        {
            MessageConsole.Post(EmbeddedStrings.Strings.executing_advanced_scripted_filter, MessageConsole.MessageType.general);

            // The script is compiled afresh on each call. A compile error throws from
            // CompileScript and is not caught here.
            Assembly assembly = this.CompileScript(this.script_filter);

            bool filter_has_been_applied = false;
            // Takes the first type, in GetTypes order, whose direct base is ScriptBasedEmailFilter
            // and that has a public parameterless constructor, and returns its FilterEmail result.
            // A type deriving further down is ignored.
            foreach (var type in assembly.GetTypes())
                if (type.BaseType == typeof(ScriptBasedEmailFilter))
                {
                    filter_has_been_applied = true;
                    var con = type.GetConstructor(System.Type.EmptyTypes);

                    if (con != null)
                    {
                        if (con.IsPublic)
                        {
                            var s = con.Invoke(null) as ScriptBasedEmailFilter;
                            if (s != null)
                                return s.FilterEmail(mime_message);
                        }
                    }
                }

            // The notice is posted only when no type derives from ScriptBasedEmailFilter. A
            // deriving type without a public parameterless constructor leads to the same true
            // result, with no notice.
            if (!filter_has_been_applied)
                MessageConsole.Post(EmbeddedStrings.Strings.that_message_cannot_be_empty__complete_skipping_the_filter, MessageConsole.MessageType.error);

            // Falling through counts as passing, so a script that defines no usable filter class
            // does not block the email.
            return true;
        }

        /// <summary>
        /// Compiles source_code with the CodeDom C# provider into an in-memory library and returns
        /// the loaded assembly. When the compile fails, it throws with every compiler message
        /// instead.
        /// </summary>
        private Assembly CompileScript(string source_code)
        {
            CSharpCodeProvider c = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();

            cp.GenerateExecutable = false;
            cp.GenerateInMemory = true;

            // Referencing this assembly lets the script derive from ScriptBasedEmailFilter. This
            // assembly, System.dll and the configured assemblies are passed to the compiler.
            cp.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);
            cp.ReferencedAssemblies.Add("System.dll");
            foreach (var referenced_assembly in this.script_referenced_assemblies)
                cp.ReferencedAssemblies.Add(referenced_assembly);

            CompilerResults compiled = c.CompileAssemblyFromSource(cp, new string[] { source_code });
            // HasErrors ignores warnings, but the loop below writes every entry in Errors into the
            // exception text, warnings included. For two errors, the text is the header line
            // followed by two lines, each giving ce.Line and the message.
            if (compiled.Errors.HasErrors)
            {
                string error = EmbeddedStrings.Strings.compilation_of_script_cannot_be_completed_due_to_the_following_error + MiscFunctions.NewLineStringForLogs();
                foreach (CompilerError ce in compiled.Errors)
                    error += EmbeddedStrings.Strings.error_at_line_colon + ce.Line + EmbeddedStrings.Strings._message__ + ce.ErrorText + MiscFunctions.NewLineStringForLogs();

                throw new Exception(error);
            }

            return compiled.CompiledAssembly;
        }
    }
}
