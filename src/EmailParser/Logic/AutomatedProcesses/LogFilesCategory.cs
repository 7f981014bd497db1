/*
 * Holds one log category: a name, a start and finish time, a message format string and an optional
 * table of critical messages. The constructor stores its Name argument in MessageFormat and leaves
 * the Name field unset, so CategoryName returns null until U is assigned. The one-letter
 * properties read or write the same fields as the named ones.
 */
using System;
using System.Collections.Generic;

namespace EmailParser.Logic.AutomatedProcesses
{
    internal class LogFilesCategory
    {
        internal string Name;
        internal DateTime StartTime;
        internal DateTime FinishTime;
        internal string MessageFormat;
        internal System.Collections.Hashtable _critical;

        internal LogFilesCategory(string Name, DateTime StartTime, DateTime FinishTime)
        {
            MessageFormat = Name;
            this.StartTime = StartTime;
            this.FinishTime = FinishTime;
        }

        public string CategoryName
        {
            get
            {
                return Name;
            }
        }

        public DateTime StartDateTime
        {
            get
            {
                return StartTime;
            }
        }

        public DateTime FinishDateTime
        {
            get
            {
                return FinishTime;
            }
        }

        public string Format
        {
            get
            {
                return MessageFormat;
            }
        }

        public System.Collections.IDictionary Critical
        {
            get
            {
                // Creates an empty Hashtable on first read, so callers can add entries without a
                // null check.
                if ((_critical == null))
                {
                    _critical = new System.Collections.Hashtable();
                }
                return _critical;
            }
        }
        internal string U { get { return Name; } set { Name = value; } }
        internal string B => MessageFormat;
        internal DateTime J => StartDateTime;
        internal DateTime Y { get { return FinishTime; } set { FinishTime = value; } }
        internal System.Collections.IDictionary V => Critical;
        internal bool C => NeedExactMerge;
        /// <summary>
        /// determines that we need an accurate merge because some of the messages are flagged as critical
        /// </summary>
        /// <value><c>true</c> if [need exact merge]; otherwise, <c>false</c>.</value>
        internal bool NeedExactMerge
        {
            get
            {
                // Reading Critical creates an empty table but leaves this false; it turns true
                // only once the table holds an entry.
                return ((_critical != null)
                            && _critical.Count > 0);
            }
        }

    }
}
