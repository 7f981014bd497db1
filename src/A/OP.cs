/*
 * Gathers a run record: user, OS, machine code, screen, application and runtime versions, plus a
 * property table W and a list U of timed LP entries. Entries are added through VW, XW and CW, and
 * each of these also pushes the record's end time forward. TW writes the whole record as XML
 * through a KP wrapper, and GW rebuilds a record from such XML. QW checks a byte payload by
 * passing its base64 text and N.RY to N.YP, which must return the payload's length. Because of
 * that, MW must be set to a non-null OD before LW, OW, QW, ZW or NW can work.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using EmailParser.Logic;

namespace A
{
    internal class OP
    {
        /// <summary>
        /// The timed entries, in the order added. HW appends to it, GW fills it, and TW writes one
        /// element per entry.
        /// </summary>
        internal System.Collections.ArrayList U;
        public IDictionary EW { get { return W; } }

        /// <summary>
        /// Named properties. TW writes one element per pair and GW reads them back into this table.
        /// </summary>
        internal System.Collections.Hashtable W;
        /// <summary>
        /// Set only by GW, to a newly generated Guid string, so two parses of the same data get
        /// different ids.
        /// </summary>
        internal string Y;

        private string userName = string.Empty;
        private string osVersion = string.Empty;
        private int machineCode;
        private System.DateTime startTime = DateTime.MinValue;
        private System.DateTime endTime = DateTime.MinValue;
        /// <summary>
        /// Holds the text of N.ED; the MW setter keeps it in step with N.
        /// </summary>
        internal string E = string.Empty;
        private string screenSize = string.Empty;
        /// <summary>
        /// Sentinel end time for an entry opened by XW and not yet closed by CW.
        /// </summary>
        internal static DateTime Z = DateTime.MaxValue;

        private string applicationName = string.Empty;
        private float applicationVersion = 0;
        private float runtimeVersion = 0;

        internal OD N;

        public OP()
        {
            Initialize();
        }
        public ArrayList L
        {
            get
            {
                return U;
            }
        }

        public string O
        {
            get
            {
                return Y;
            }
        }

        public string A
        {
            get
            {
                return userName;
            }
            set { userName = value; }
        }

        public string I
        {
            get
            {
                return this.osVersion;
            }
            set
            {
                this.osVersion = value;
            }
        }

        public System.DateTime UW
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public System.DateTime WW
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public int YW
        {
            get { return machineCode; }
            set { machineCode = value; }
        }

        public string KW
        {
            get { return screenSize; }
            set { screenSize = value; }
        }

        public string BW
        {
            get { return this.applicationName; }
            set { applicationName = value; }
        }

        public float SW
        {
            get { return applicationVersion; }
            set { applicationVersion = value; }
        }

        public float DW
        {
            get { return runtimeVersion; }
            set { runtimeVersion = value; }
        }


        private void Initialize()
        {
            //Init
            U = new ArrayList();
            W = new System.Collections.Hashtable();
            osVersion = Environment.OSVersion.ToString();
            userName = Environment.UserName;
            // The username is replaced by the base64 of BP.U's bytes when that result is
            // non-empty. Otherwise the plain name is kept.
            byte[] buser = BP.U(userName, 32771u);
            if (buser != null && buser.Length > 0)
            {
                userName = Convert.ToBase64String(buser);
            }

            // Machine code and screen size share one try, so if YE.UW throws, the screen size
            // stays empty too. Failures are swallowed and the fields keep their defaults.
            try
            {
                machineCode = (int)YE.UW();
                System.Drawing.Rectangle srec = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                screenSize = srec.Width.ToString() + VG.W(119838) + srec.Height.ToString();
            }
            catch
            {
            }
            runtimeVersion = ToVersionNumber(System.Environment.Version);
            //Add Self Info
            try
            {
                // GetEntryAssembly can return null in some hosts. The resulting exception is
                // caught, leaving the name empty and the version 0.
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetEntryAssembly();
                System.Reflection.AssemblyName asmnm = asm.GetName();
                applicationName = asmnm.Name;
                applicationVersion = ToVersionNumber(asmnm.Version);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Folds a Version into one float: minors up to 10 are divided by 10, larger ones by 100.
        /// For example, 2.5 gives 2.5 and 3.15 gives 3.15. Build and revision are dropped.
        /// </summary>
        private float ToVersionNumber(System.Version version)
        {
            float ver = version.Major;
            if (version.Minor <= 10)
            {
                ver += ((float)(version.Minor)) / 10;
            }
            else
            {
                ver += ((float)(version.Minor)) / 100;
            }
            return ver;
        }

        public bool TW(System.IO.Stream stream)
        {
            //Create Output
            try
            {
                // Called first, so the start time is fixed by the first write and the end time is
                // always the moment of writing.
                UpdateTimes();
                KP pswitch = new KP(stream);

                System.Xml.XmlWriter pw = new System.Xml.XmlTextWriter(pswitch, new System.Text.UTF8Encoding(false));
                pw.WriteStartElement(VG.W(119845));
                pw.WriteAttributeString(VG.W(119868), userName);
                pw.WriteAttributeString(VG.W(119881), E);
                pw.WriteAttributeString(VG.W(119920), osVersion);
                pw.WriteAttributeString(VG.W(119925), startTime.Ticks.ToString((System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                pw.WriteAttributeString(VG.W(119944), endTime.Ticks.ToString((System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                pw.WriteAttributeString(VG.W(119959), machineCode.ToString((System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                pw.WriteAttributeString(VG.W(119984), screenSize);
                pw.WriteAttributeString(VG.W(117390), applicationName);
                pw.WriteAttributeString(VG.W(120017), applicationVersion.ToString((System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                pw.WriteAttributeString(VG.W(120038), runtimeVersion.ToString((System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));

                //Add properties
                foreach (System.Collections.DictionaryEntry t in W)
                {
                    pw.WriteStartElement(VG.W(120059));
                    pw.WriteAttributeString(VG.W(37738), t.Key as string);
                    // A null top-level property value is written as a VG.W placeholder text, while
                    // a null entry property value further down omits the attribute entirely.
                    pw.WriteAttributeString(VG.W(74178), (null != t.Value ? t.Value.ToString() : VG.W(120068)));
                    pw.WriteEndElement();
                }

                //Add Receivers
                foreach (LP r in U)
                {
                    pw.WriteStartElement(VG.W(120081));
                    pw.WriteAttributeString(VG.W(37738), r.B);
                    // Times are written as invariant-culture tick counts, so the output does not
                    // depend on the machine's number format.
                    pw.WriteAttributeString(VG.W(119925), r.J.Ticks.ToString((System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                    pw.WriteAttributeString(VG.W(119944), r.Y.Ticks.ToString((System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                    //Check for properties
                    if (r.C)
                    {
                        foreach (System.Collections.DictionaryEntry rr in r.V)
                        {
                            string val = (rr.Value != null) ? rr.Value.ToString() : null;
                            pw.WriteStartElement(VG.W(120059));
                            pw.WriteAttributeString(VG.W(37738), rr.Key.ToString());
                            if (val != null)
                            {
                                pw.WriteAttributeString(VG.W(74178), val);
                            }
                            pw.WriteEndElement();
                        }
                    }

                    pw.WriteEndElement();
                }

                pw.WriteEndElement();

                pw.Flush();
                pw.Close();

                return true;
            }
            catch
            {
                // Any failure returns false, and whatever the writer already emitted may remain in
                // the stream.
                return false;
            }
        }

        //Static methods
        //Try to create log info from stream
        internal static OP GW(System.IO.Stream stream)
        {
            try
            {
                // Any exception, including malformed XML, makes this return null, so callers must
                // check the result. DTD processing is prohibited on the reader.
                OP log = new OP();
                KP ps = new KP(stream);
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(ps);
                reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;

                QP xnd = QP.T(reader);

                QP lognode = xnd.D;
                log.Y = System.Guid.NewGuid().ToString(VG.W(120096));
                log.userName = lognode.C(VG.W(119868), string.Empty);
                log.E = lognode.C(VG.W(119881), string.Empty);
                log.osVersion = lognode.C(VG.W(119920), string.Empty);
                // Defaults for missing attributes: start time MinValue, end time MaxValue, runtime
                // version 2.0, and everything else empty or zero.
                log.startTime = lognode.C(VG.W(119925), DateTime.MinValue);
                log.endTime = lognode.C(VG.W(119944), DateTime.MaxValue);
                log.machineCode = lognode.C(VG.W(119959), 0);
                log.screenSize = lognode.C(VG.W(119984), string.Empty);
                log.applicationName = lognode.C(VG.W(117390), string.Empty);
                log.applicationVersion = lognode.C(VG.W(120017), 0f);
                log.runtimeVersion = lognode.C(VG.W(120038), 2.0f);

                foreach (QP n in lognode.S)
                {
                    // Children are told apart by element name, as entries or properties. Children
                    // with any other name are ignored.
                    if (n.U == VG.W(120081))
                    {
                        string nm = n.C(VG.W(37738), string.Empty);
                        // Entry times missing from the XML default to the current UTC time.
                        DateTime bt = n.C(VG.W(119925), DateTime.UtcNow);
                        DateTime et = n.C(VG.W(119944), DateTime.UtcNow);
                        LP nr = new LP(nm, bt, et);
                        nr.U = System.Guid.NewGuid().ToString(VG.W(120096));
                        //Check for properties
                        if (n.B)
                        {
                            foreach (QP pl in n.S)
                            {
                                // Entry properties without a name are skipped, while a missing
                                // value is stored as null.
                                nm = pl.C(VG.W(37738), (string)null);
                                if (nm != null)
                                {
                                    string val = pl.C(VG.W(74178), (string)null);
                                    nr.V[nm] = val;
                                }
                            }
                        }

                        log.U.Add(nr);
                    }
                    else if (n.U == VG.W(120059))
                    {
                        string nm = n.C(VG.W(37738), string.Empty);
                        string val = n.C(VG.W(74178), string.Empty);
                        if (nm != null)
                            log.W[nm] = val;
                    }
                }

                return log;
            }
            catch
            {
                return null; //flag as problem to the outside
            }
        }

        //Internal
        private void UpdateTimes()
        {
            // MinValue means no start time yet, so the start is set only once, while the end time
            // moves to now on every call.
            if (startTime == DateTime.MinValue)
            {
                startTime = DateTime.UtcNow;
            }
            endTime = DateTime.UtcNow;
        }

        public LP VW(string name)
        {
            return HW(name, NP.U);
        }

        public LP XW(string name)
        {
            return HW(name, NP.W);
        }

        public LP CW(string name)
        {
            return HW(name, NP.Y);
        }

        /// <summary>
        /// Three kinds: NP.U adds an instant entry with start and end both now, and NP.W opens an
        /// entry whose end is Z. Any other kind closes the most recent still-open entry with the
        /// same name, searching from the end of the list. With duplicate open names, only the
        /// latest is closed. When nothing matches, the result is null.
        /// </summary>
        internal LP HW(string name, NP kind)
        {
            LP lr = null;
            UpdateTimes();
            DateTime utctime = DateTime.UtcNow;
            if (kind == NP.U)
            {
                lr = new LP(name, utctime, utctime);
                U.Add(lr);
            }
            else if (kind == NP.W)
            {
                lr = new LP(name, utctime, Z);
                int idx = U.Add(lr);
            }
            else
            {
                for (int i = U.Count - 1; i >= 0; i--)
                {
                    LP qc = U[i] as LP;
                    if (qc.Y == Z && qc.B == name)
                    {
                        qc.Y = utctime;
                        lr = qc;
                        break;
                    }
                }
            }
            return lr;
        }

        public OD MW
        {
            get { return N; }
            // Assigning null clears E; any other value copies N.ED's text into E.
            set
            {
                N = value;
                if (N != null)
                {
                    E = N.ED.ToString();
                }
                else
                {
                    E = string.Empty;
                }
            }
        }

        public bool RW(string path)
        {
            // The using block closes the file before the result is returned. Errors from
            // File.OpenRead, and exceptions thrown by QW, reach the caller.
            using (FileStream fs = File.OpenRead(path))
            {
                return ZW(fs);
            }
        }

        //Stream verification
        public bool ZW(System.IO.Stream stream)
        {
            // The buffer is sized by Length and one Read must fill it, so the stream needs to be
            // at its start. A short read returns false without calling QW.
            byte[] rb = new byte[stream.Length];
            return stream.Read(rb, 0, rb.Length) == rb.Length && QW(rb);
        }

        public void NW(string directory, string suffix, ref int processed, ref int total)
        {
            // The counters are reset before the directory check, so a missing directory reports 0
            // of 0.
            processed = 0;
            total = 0;
            if (Directory.Exists(directory) == false) return;

            string[] pbuf = Directory.GetFiles(directory, VG.W(104952) + suffix);
            foreach (string buf in pbuf)
            {
                total++;
                // A file is deleted only when RW returns true. An exception from RW or QW stops
                // the loop and leaves the counters at their partial values.
                if (RW(buf) == true)
                {
                    processed++;
                    File.Delete(buf);
                }
            }
        }

        //Saves file 
        public bool LW()
        {
            // Both checks throw rather than return false: there must be an N, and YP.N(N.MB) must
            // be false.
            if (N == null) throw new System.InvalidOperationException(VG.W(120099));
            if (YP.N(N.MB) == true)
            {
                throw new System.InvalidOperationException(VG.W(120170));
            }
            MemoryStream ms = new MemoryStream();
            if (TW(ms))
            {
                byte[] rb = ms.ToArray();
                return QW(rb);
            }
            return false;
        }

        public bool OW(byte[] data)
        {
            return QW(data);
        }

        /// <summary>
        /// The payload goes out as base64 text, paired with N.RY under two VG.W keys, through N.YP.
        /// The reply must parse as an integer equal to the byte count. For example, a 120-byte
        /// payload becomes 160 base64 characters and the reply must be "120". A non-numeric reply
        /// makes int.Parse throw. A mismatch throws with both lengths, so this never returns false.
        /// </summary>
        internal bool QW(byte[] data)
        {
            string ab64 = Convert.ToBase64String(data);

            string[] ss = { VG.W(120269), VG.W(110292) };
            string[] name = { ab64, N.RY };
            string ln = N.YP(VG.W(120288), ss, name);

            int i_ln = int.Parse(ln);

            if (i_ln != data.Length)
            {
                throw new System.Exception(string.Format(VG.W(120319), data.Length, i_ln));
            }
            return true;
        }
    }
}
