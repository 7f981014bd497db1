/*
 * Runs one processing pass over e-mail. Enabled processes set to run before any e-mail run first,
 * and the fields they leave are collected. Each enabled source is then prepared and its e-mails
 * are fetched one at a time. For each e-mail, filters, parsers and per-email processes run in that
 * order, and failures in those steps are logged through W so later items still run. Outputs are
 * then cleared before the next e-mail. After all sources, the after-all processes run, and
 * progress is reported through US throughout.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;

namespace A {
    public class OB
    {
        /// <summary>
        /// Obtains emails from the enabled email sources.
        /// For each email, runs the email filters and the email parsers.
        /// Executes the automated processes, depending on their run condition.
        /// </summary>
        public void U()
        {
            // A ThreadAbortException raised in the pass is handled by the catch below, which logs
            // a stop message in place of the finished one; other exceptions that are not caught
            // inside leave this method.
            try
            {
                US.T(VG.W(81341), US.MessageType.start_and_finished, null, null);
                // The fields are gathered once per pass and handed unchanged to every per-email
                // process run through D.
                NameValueCollection initialFields = E();
                IEnumerator<EmailParser.Logic.EmailSources.EmailSourceBase> sources = VS.U.Where(source => source.enabled).GetEnumerator();
                while (sources.MoveNext())
                {
                    EmailParser.Logic.EmailSources.EmailSourceBase source = sources.Current;
                    // C, D and V run in that order. Only a failure in D is caught and logged, so
                    // an exception from C or V ends the pass.
                    source.C();
                    try
                    {
                        source.D();
                    }
                    catch (Exception ex)
                    {
                        W(ex);
                    }
                    source.V();
                    List<string> emailIds = source.N();
                    // Numbering starts at 1, so the third of seven ids gives emailNumberText "3"
                    // and emailCountText "7" in the status lines.
                    int emailNumber = 1;
                    int emailCount = emailIds.Count();
                    US.V(source.id);
                    IEnumerator<string> ids = emailIds.GetEnumerator();
                    while (ids.MoveNext())
                    {
                        string emailId = ids.Current;
                        XS email = source.L(emailId);
                        US.S = email;
                        // Each e-mail gets empty events and is marked processed before any filter
                        // or parser runs.
                        email.events = "";
                        email.is_processed = true;
                        string emailNumberText = emailNumber.ToString();
                        string emailCountText = emailCount.ToString();
                        US.C(source.id, source.email_address + VG.W(20452) + emailNumberText + VG.W(2326) + emailCountText + VG.W(20457));
                        US.T(VG.W(81374) + emailNumberText + VG.W(2326) + emailCountText, US.MessageType.email_x_of_y, null, email);
                        US.T(VG.W(81409), US.MessageType.general, null, null);
                        US.T("", US.MessageType.table_extracted_fields, email.Z, null);
                        // The e-mail is stored on its source before B, S and D run, and
                        // ClearOutputs sets it back to null afterwards.
                        source.output_email = email;
                        // The field is added when absent and overwritten when present, so it ends
                        // up holding one value, the text of ML.W().
                        if (email.Z[VG.W(2631)] == null)
                        {
                            email.Z.Add(VG.W(2631), ML.W().ToString());
                        }
                        else
                        {
                            email.Z[VG.W(2631)] = ML.W().ToString();
                        }
                        // YW runs before the steps and after them, and on failure it runs again
                        // before the exception is rethrown.
                        email.YW();
                        try
                        {
                            B();
                            S();
                            D(initialFields);
                        }
                        catch
                        {
                            email.YW();
                            throw;
                        }
                        email.YW();
                        US.S = null;
                        // Outputs on every source, filter, parser and process are reset between
                        // e-mails, so nothing left from this e-mail reaches the next.
                        ClearOutputs();
                        emailNumber++;
                    }
                    // After the source's last e-mail, its status goes back to the e-mail address
                    // alone, without the number and count.
                    US.C(source.id, source.email_address);
                }
                // Runs only after every enabled source has been worked through.
                J();
                US.O();
                US.T("", US.MessageType.general, null, null);
                US.T(VG.W(81490), US.MessageType.start_and_finished, null, null);
                US.V(-1);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // On abort, outputs are cleared and a stop message is logged, and US.V(-1) is
                // still called as it is at the end of a full pass.
                ClearOutputs();
                US.T(VG.W(81525), US.MessageType.start_and_finished, null, null);
                US.V(-1);
            }
        }
        /// <summary>
        /// Rethrows ThreadAbortException so an abort still ends the pass when it passes through
        /// catch blocks that call W. Other errors are logged as error messages. When an inner
        /// exception exists, only its message is logged: a wrapper around an I/O error logs the I/O
        /// error's text.
        /// </summary>
        public static void W(Exception exception)
        {
            if (exception.GetType() == typeof(System.Threading.ThreadAbortException))
            {
                throw exception;
            }
            if (exception.InnerException != null)
            {
                US.T(VG.W(239) + exception.InnerException.Message + VG.W(110), US.MessageType.error, null, null);
                return;
            }
            US.T(VG.W(239) + exception.Message + VG.W(110), US.MessageType.error, null, null);
        }
        /// <summary>
        /// Walks all sources, not only enabled ones. It resets each source's output e-mail, each
        /// filter's two outputs and has_been_run flag, then each parser's and each process's output
        /// e-mail.
        /// </summary>
        private static void ClearOutputs()
        {
            IEnumerator<EmailParser.Logic.EmailSources.EmailSourceBase> sources = VS.U.GetEnumerator();
            while (sources.MoveNext())
            {
                EmailParser.Logic.EmailSources.EmailSourceBase source = sources.Current;
                source.output_email = null;
                IEnumerator<EmailParser.Logic.EmailSources.EmailFilter> filters = source.email_filters.GetEnumerator();
                while (filters.MoveNext())
                {
                    EmailParser.Logic.EmailSources.EmailFilter filter = filters.Current;
                    filter.output_email_that_passed_the_filter = null;
                    filter.output_email_that_have_not_passed_the_filter = null;
                    filter.has_been_run = false;
                }
            }
            IEnumerator<EmailParser.Logic.EmailParsers.EmailParser> parsers = VS.W.GetEnumerator();
            while (parsers.MoveNext())
            {
                parsers.Current.output_email = null;
            }
            IEnumerator<EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase> processes = VS.Y.GetEnumerator();
            while (processes.MoveNext())
            {
                processes.Current.output_email = null;
            }
        }
        /// <summary>
        /// The source list is not filtered by enabled here; every filter of every source runs in
        /// list order, and a failing filter is logged while the next one still runs.
        /// </summary>
        public static void B()
        {
            IEnumerator<EmailParser.Logic.EmailSources.EmailSourceBase> sources = VS.U.GetEnumerator();
            while (sources.MoveNext())
            {
                IEnumerator<EmailParser.Logic.EmailSources.EmailFilter> filters = sources.Current.email_filters.GetEnumerator();
                while (filters.MoveNext())
                {
                    EmailParser.Logic.EmailSources.EmailFilter filter = filters.Current;
                    try
                    {
                        filter.U();
                    }
                    catch (Exception ex)
                    {
                        W(ex);
                    }
                }
            }
        }
        /// <summary>
        /// W gives the e-mail that a parser works on, or null to skip that parser. Y is called only
        /// with a non-null e-mail, and failures are logged per parser.
        /// </summary>
        public static void S()
        {
            IEnumerator<EmailParser.Logic.EmailParsers.EmailParser> parsers = VS.W.GetEnumerator();
            while (parsers.MoveNext())
            {
                EmailParser.Logic.EmailParsers.EmailParser parser = parsers.Current;
                try
                {
                    XS email = parser.W();
                    if (email != null)
                    {
                        parser.Y(email);
                    }
                }
                catch (Exception ex)
                {
                    W(ex);
                }
            }
        }
        /// <summary>
        /// Selects enabled processes with either per-email run condition and runs each with no
        /// e-mail, the given fields and false. ToList fixes the selection before any process runs.
        /// </summary>
        public static void D(NameValueCollection fields)
        {
            IEnumerator<EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase> processes = VS.Y.Where(process =>
                (process.run_condition == EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenEmailsAreAvailableFromThisEmailSource
                || process.run_condition == EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser)
                && process.enabled).ToList().GetEnumerator();
            while (processes.MoveNext())
            {
                EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase process = processes.Current;
                try
                {
                    process.B(null, fields, false);
                }
                catch (Exception ex)
                {
                    W(ex);
                }
            }
        }
        /// <summary>
        /// Runs enabled after-all processes with neither an e-mail nor fields. When none qualify,
        /// it returns before logging the blank lines and the title.
        /// </summary>
        public static void J()
        {
            List<EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase> processes = VS.Y.Where(process =>
                process.run_condition == EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterAllEmailsAreProcessed
                && process.enabled).ToList();
            if (processes.Count() == 0)
            {
                return;
            }
            US.T("", US.MessageType.general, null, null);
            US.T("", US.MessageType.general, null, null);
            US.T(VG.W(81560), US.MessageType.title, null, null);
            IEnumerator<EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase> enumerator = processes.GetEnumerator();
            while (enumerator.MoveNext())
            {
                EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase process = enumerator.Current;
                try
                {
                    process.B(null, null, false);
                }
                catch (Exception ex)
                {
                    W(ex);
                }
            }
        }
        /// <summary>
        /// Runs enabled before-any processes and merges the fields each leaves into one collection,
        /// skipping nine keys from VG.W. Values are appended, so two processes setting the same key
        /// give it two values. With no such processes, an empty collection returns without logging.
        /// </summary>
        public static NameValueCollection E()
        {
            List<EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase> processes = VS.Y.Where(process =>
                process.run_condition == EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed
                && process.enabled).ToList();
            NameValueCollection result = new NameValueCollection();
            if (processes.Count() == 0)
            {
                return result;
            }
            US.T("", US.MessageType.general, null, null);
            US.T("", US.MessageType.general, null, null);
            US.T(VG.W(81633), US.MessageType.title, null, null);
            IEnumerator<EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase> enumerator = processes.GetEnumerator();
            while (enumerator.MoveNext())
            {
                EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase process = enumerator.Current;
                try
                {
                    // A new XS for each process keeps one process's fields separate from the next
                    // one's.
                    XS processEmail = new XS();
                    process.B(processEmail, null, false);
                    foreach (string key in processEmail.Z)
                    {
                        if (key != VG.W(1640)
                            && key != VG.W(1649)
                            && key != VG.W(1654)
                            && key != VG.W(1659)
                            && key != VG.W(1666)
                            && key != VG.W(2206)
                            && key != VG.W(254)
                            && key != VG.W(2215)
                            && key != VG.W(2240))
                        {
                            // GetValues returns every value stored under the key, so fields with
                            // several values are copied over whole.
                            foreach (string value in processEmail.Z.GetValues(key))
                            {
                                result.Add(key, value);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    W(ex);
                }
            }
            return result;
        }
    }
}
