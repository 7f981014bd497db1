using System;

namespace EmailParser.Logic.EmailSources
{
    /// <summary>
    /// The source of no type chosen yet: it keeps the shared settings and reads no email.
    /// </summary>
    [Serializable()]
    public class EmailSourceEmpty : EmailSourceBase
    {
        public override void ProcessEmails() { }
        public override void TestConnection() { }
        public override void Requeue(SendToMailSource stms) { }
        public override void delete_emails(SendToMailSource stms) { }
        public override void FinishFetcher() { }
    }
}
