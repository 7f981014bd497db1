using System;

namespace A
{
    /// <summary>
    /// Event data carrying two byte arrays and two flags; both flags start false, and only S and E
    /// can change them afterward.
    /// </summary>
    internal class AD :EventArgs
    {
        internal byte[] firstBuffer;
        internal byte[] secondBuffer;
        internal bool firstFlag = false;
        internal bool secondFlag = false;
        /// <summary>
        /// Keeps the caller's array references without copying, so later changes to either array
        /// show through D and J.
        /// </summary>
        internal AD(byte[] first, byte[] second)
        {
            this.firstBuffer = first;
            secondBuffer = second;
        }

        public bool S
        {
            get { return firstFlag; }
            set { firstFlag = value; }
        }
        public byte[] D
        {
            get { return firstBuffer; }
        }
        public byte[] J
        {
            get { return secondBuffer; }
        }

        public bool E
        {
            get { return secondFlag; }
            set { secondFlag = value; }
        }
    }
}
