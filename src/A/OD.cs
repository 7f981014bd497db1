using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace A
{
    /// <summary>
    /// Status flags of a licence (also called ZD). Y (no flag set) is the only valid status.
    /// </summary>
    [Flags]
    internal enum AE
    {
        Y = 0,
        T = 1,
        V = 2,
        C = 4,
        D = 8
    }

    /// <summary>
    /// The licence: its code (CB) and its trial data are kept on disk in the user's application
    /// data, in a folder named by the application key UE. No key can be verified here, so every
    /// licence code is refused: ZK never reads as valid, and activation and the web service fail.
    /// </summary>
    internal class OD
    {
        internal string UE;
        internal RD HP;
        internal string CB;
        internal bool KP;
        /// <summary>
        /// Trial data read back with a date later than now counts as expired (TrialInfo).
        /// </summary>
        internal bool WD = true;
        internal Guid ED;
        /// <summary>
        /// Address of the web service; none is set, so YP refuses every call.
        /// </summary>
        internal string MB;
        internal string RY;
        internal string FP;
        internal string ZT;
        internal string QP;
        internal string NP;
        internal DateTime TD;
        internal DateTime PD;
        internal bool XD;
        internal bool VS;
        internal bool MS;
        internal bool LS;
        internal int TS;
        internal int GS;
        internal int XS;
        internal int CS;
        internal int RS;
        internal int ZS;
        private Hashtable errors = new Hashtable();

        private string Folder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), UE); }
        }

        /// <summary>
        /// No key can be verified here, so no code (and no missing code) reads as valid.
        /// </summary>
        internal ZD ZK
        {
            get { return ZD.T; }
        }

        /// <summary>
        /// Days left of the 30-day evaluation (the bound LB.J reads), counted from the stored trial
        /// start; the first read stores the start.
        /// </summary>
        internal int FS
        {
            get { return 30 - new TrialInfo(this).DaysSinceFirstLaunch; }
        }

        internal string CD
        {
            get { return CB; }
        }

        /// <summary>
        /// Reads the stored licence code; false when none is stored.
        /// </summary>
        internal bool IK()
        {
            string path = Path.Combine(Folder, "licence");
            if (!File.Exists(path))
            {
                return false;
            }
            CB = File.ReadAllText(path);
            return true;
        }

        /// <summary>
        /// Stores the licence code.
        /// </summary>
        internal void UB()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "licence"), CB);
        }

        /// <summary>
        /// Nothing stays open between calls, so there is nothing to release.
        /// </summary>
        internal void GK()
        {
        }

        internal void EB(byte[] data)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(Path.Combine(Folder, "trial"), data);
        }

        /// <summary>
        /// The stored trial data, or null when there is none yet.
        /// </summary>
        internal byte[] PB()
        {
            string path = Path.Combine(Folder, "trial");
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        internal string JP()
        {
            return CB;
        }

        internal string QD()
        {
            return CB;
        }

        internal bool RB()
        {
            return ZK == ZD.Y;
        }

        /// <summary>
        /// A licence no key verifies runs as an evaluation.
        /// </summary>
        internal bool KE()
        {
            return !RB();
        }

        /// <summary>
        /// Activation is needed while the licence is not valid.
        /// </summary>
        internal bool YE()
        {
            return !RB();
        }

        /// <summary>
        /// Nothing is held for a failed activation; the stored state stays as it is.
        /// </summary>
        internal void WE()
        {
        }

        /// <summary>
        /// Activation cannot verify any serial here: it is refused, and the reason is kept for XJ.
        /// </summary>
        internal ND UP(string serial, string user)
        {
            errors[ZD.Y] = new InvalidOperationException("No activation service is available; the serial number cannot be verified.");
            return ND.W;
        }

        internal Exception XJ(ZD status)
        {
            return errors[status] as Exception;
        }

        internal void VP(OD other)
        {
            CB = other.CB;
        }

        /// <summary>
        /// Calls a method of the web service at MB with the given form values and returns its
        /// reply. Without an address the call is refused.
        /// </summary>
        internal string YP(string method, string[] names, string[] values)
        {
            if (string.IsNullOrEmpty(MB))
            {
                throw new InvalidOperationException("No web service address is set.");
            }
            NameValueCollection form = new NameValueCollection();
            for (int i = 0; i < names.Length; i++)
            {
                form.Add(names[i], values[i]);
            }
            using (WebClient client = new WebClient())
            {
                return Encoding.UTF8.GetString(client.UploadValues(MB + method, form));
            }
        }
    }
}
