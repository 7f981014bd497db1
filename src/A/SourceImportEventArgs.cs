using System;

using EmailParser.Logic.EmailSources;

namespace A
{
    /// <summary>
    /// Carries the result of one source import: the source, the start and end times, and any
    /// exception raised during the import.
    /// </summary>
    class SourceImportEventArgs : EventArgs
    {
        /// <summary>
        /// exception that may have occured
        /// </summary>
        internal Exception exception_;

        /// <summary>
        /// source the import was done on
        /// </summary>
        internal PJ source_;

        /// <summary>
        /// start time
        /// </summary>
        internal DateTime start_time_;

        /// <summary>
        /// end time
        /// </summary>
        internal DateTime end_time_;

        /// <summary>
        /// Constructor
        /// </summary>
        internal SourceImportEventArgs()
        {
        }

        /// <summary>
        /// Public access to source the import was done on
        /// </summary>
        public PJ source
        { get { return source_; } }

        /// <summary>
        /// Public access to exception that might have occured
        /// </summary>
        public Exception exception
        { get { return exception_; } }
    }
}
