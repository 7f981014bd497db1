using System.Runtime.CompilerServices;

namespace EmbeddedStrings
{
    /// <summary>
    /// Named entries of the program's hidden string table, which is not in the repository. Like
    /// VG.W's "s" + id, each entry gives a placeholder that names it: its own name.
    /// </summary>
    internal static class Strings
    {
        internal static string _and => Get();
        internal static string _in_body => Get();
        internal static string _in_subject => Get();
        internal static string _message__ => Get();
        internal static string additional_filters_negative_all => Get();
        internal static string additional_filters_negative_any => Get();
        internal static string additional_filters_positive_all => Get();
        internal static string additional_filters_positive_any => Get();
        internal static string advanced_scripted_filter => Get();
        internal static string body_filter_found__ => Get();
        internal static string body_filter_not_found__ => Get();
        internal static string com_delimiter => Get();
        internal static string compilation_of_script_cannot_be_completed_due_to_the_following_error => Get();
        internal static string containing__ => Get();
        internal static string doing_filter => Get();
        internal static string done_filtering_to_sourceid_of_filterdata => Get();
        internal static string email_was_received_after__ => Get();
        internal static string email_was_received_before__ => Get();
        internal static string error_at_line_colon => Get();
        internal static string executing_advanced_scripted_filter => Get();
        internal static string filter__no_filters_were_selected___skipped_filters => Get();
        internal static string filter_value_end => Get();
        internal static string from_filter_found__ => Get();
        internal static string from_filter_not_found__ => Get();
        internal static string from_is => Get();
        internal static string inserted_no_filters_so_all_emails_will_pass_this_filter => Get();
        internal static string received_after__ => Get();
        internal static string received_before__ => Get();
        internal static string subject_filter_found__ => Get();
        internal static string subject_filter_not_found__ => Get();
        internal static string text_plain => Get();
        internal static string that_message_cannot_be_empty__complete_skipping_the_filter => Get();
        internal static string this_email_did_not_pass_the_filter__this_email_has_been_marked_not_to_be_added_to_the_database_during_saving => Get();
        internal static string this_email_did_pass_the_filter__this_email_has_been_marked_to_be_added_to_the_database_during_saving => Get();
        internal static string to_definition => Get();
        internal static string to_filter_found__ => Get();
        internal static string to_filter_not_found__ => Get();

        private static string Get([CallerMemberName] string name = "") => name;
    }
}
