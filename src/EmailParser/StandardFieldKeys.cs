namespace EmailParser
{
    /// <summary>
    /// Keys of the nine standard fields every e-mail record holds in extra_items; the same hidden
    /// keys EmailSourceBase.GetDbTables lists and OB.E leaves out. 2206 takes the plain body and
    /// 254 the HTML-encoded one (EmailSourceBase.AddAttachmentContentToBody); 1666 goes with the
    /// body in FieldStartsWithContinuesUntil and holds the subject here.
    /// </summary>
    public static class StandardFieldKeys
    {
        public static string FromAddress => VG.W(1640);
        public static string ToAddress => VG.W(1649);
        public static string CC => VG.W(1654);
        public static string BCC => VG.W(1659);
        public static string Subject => VG.W(1666);
        public static string Cleaned_Body => VG.W(2206);
        public static string BodyHtml => VG.W(254);
        public static string Timestamp_Sent => VG.W(2215);
        public static string Timestamp_Received => VG.W(2240);
    }
}
