/*
 * Fills a DW list with one or two rows per object: email sources, email filters, parsers and
 * automated processes. Each row uses the object's id as D. Assigning E rebuilds the rows, keeps
 * the previously selected id when a row with that id still exists, and then raises W. J reads and
 * writes the list's selection, and the designer subscribes OnSelectionChanged to the list's W
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace A {
    public partial class XB : UserControl {
        /// <summary>
        /// Forwards directly to the list's J, so setting an id that has no row is left to DW.
        /// </summary>
        public int J {
            get {
                return conditionsListView.J;
            }
            set {
                conditionsListView.J = value;
            }
        }
        /// <summary>
        /// Passed to the list's E when E is assigned an empty list.
        /// </summary>
        public string U = "";
        public XB() {
            InitializeComponent();
        }

        /// <summary>
        /// value must not be null, because value.Count is read before anything else. The selected D
        /// is captured before the rows are rebuilt so the selection can be restored.
        /// </summary>
        public List<object> E {
            set {
                int selectedId = 0;
                if (conditionsListView.C != null) {
                    selectedId = conditionsListView.C.D;
                }
                // The empty case clears the rows and returns early without raising W.
                if (value.Count == 0) {
                    conditionsListView.E(U);
                    conditionsListView.U.Clear();
                    return;
                }
                conditionsListView.T();
                conditionsListView.D();
                foreach (object item in value) {
                    AddItem(item);
                }
                // Matching is by D alone, not by kind. A source and a parser that share an id both
                // match, and J is set once per match. For a filter with id 7 there are rows 7 and
                // -7, so each keeps its own selection.
                foreach (DW.BW row in conditionsListView.U) {
                    if (row.D == selectedId) {
                        conditionsListView.J = selectedId;
                    }
                }
                // Raised on every non-empty assignment, even when the selection did not change.
                OnSelectionChanged();
            }
        }

        [System.ComponentModel.Description("Fires when the selection has changed.")]
        [System.ComponentModel.Category("Action")]
        public event VB W;

        public delegate void VB();

        /// <summary>
        /// Sources and processes are recognised by their immediate base class, filters and parsers
        /// by exact type. A class one level further down, or any other object, adds no row.
        /// </summary>
        private void AddItem(object item) {
            Type type = item.GetType();
            Type baseType = item.GetType().BaseType;

            if (baseType == typeof(EmailParser.Logic.EmailSources.EmailSourceBase)) {
                AddEmailSource(item as EmailParser.Logic.EmailSources.EmailSourceBase);
            }
            else if (type == typeof(EmailParser.Logic.EmailSources.EmailFilter)) {
                AddEmailFilter(item as EmailParser.Logic.EmailSources.EmailFilter);
            }
            else if (type == typeof(EmailParser.Logic.EmailParsers.EmailParser)) {
                AddEmailParser(item as EmailParser.Logic.EmailParsers.EmailParser);
            }
            else if (baseType == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase)) {
                AddAutomatedProcess(item as EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase);
            }


        }

        private void AddEmailSource(EmailParser.Logic.EmailSources.EmailSourceBase source) {
            DW.BW row = new DW.BW();
            row.W = source.email_address;
            row.E = conditionImageList.Images[1];
            row.D = source.id;

            conditionsListView.U.Add(row);
        }
        /// <summary>
        /// Adds two rows per filter that differ in label prefix, B value and sign of D. A filter
        /// with id 7 gives D 7 and D -7, so a filter with id 0 gives two rows with D 0.
        /// </summary>
        private void AddEmailFilter(EmailParser.Logic.EmailSources.EmailFilter filter) {
            DW.BW row = new DW.BW();
            row.W = A.Properties.Resources.ControlConditions_23 + filter.name;
            row.Y = 12;
            row.B = 11;
            row.J = 10;
            row.E = conditionImageList.Images[2];
            row.D = filter.id;

            conditionsListView.U.Add(row);

            DW.BW negatedRow = new DW.BW();
            negatedRow.W = A.Properties.Resources.ControlConditions_24 + filter.name;
            negatedRow.Y = 12;
            negatedRow.B = 15;
            negatedRow.J = 10;
            negatedRow.E = conditionImageList.Images[2];
            negatedRow.D = filter.id * -1;

            conditionsListView.U.Add(negatedRow);
            

        }
        private void AddEmailParser(EmailParser.Logic.EmailParsers.EmailParser parser) {
            DW.BW row = new DW.BW();
            row.W = parser.name;
            row.E = conditionImageList.Images[0];
            row.D = parser.id;

            conditionsListView.U.Add(row);
        }
        private void AddAutomatedProcess(EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase process) {
            DW.BW row = new DW.BW();
            row.W = process.name;
            row.E = GetProcessImage(process);
            row.D = process.id;

            conditionsListView.U.Add(row);
        }

        /// <summary>
        /// Compares exact runtime types. ODBC, MsSQL and MySQL processes share image 2.
        /// </summary>
        private System.Drawing.Image GetProcessImage(EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase process) {
            if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessODBC))
            {
                return actionImageList.Images[2];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessMsSQL))
            {
                return actionImageList.Images[2];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessMySQL))
            {
                return actionImageList.Images[2];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessRunExternalProgram))
            {
                return actionImageList.Images[1];
            }
            
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessRunShellCommand))
            {
                return actionImageList.Images[14];
            }



            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessScript))
            {
                return actionImageList.Images[12];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessSendEmail))
            {
                return actionImageList.Images[3];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcel))
            {
                return actionImageList.Images[0];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessTXT))
            {
                return actionImageList.Images[4];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailForward))
            {
                return actionImageList.Images[7];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailDeleter))
            {
                return actionImageList.Images[8];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessAttachmentSaver))
            {
                return actionImageList.Images[6];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailSaver))
            {
                return actionImageList.Images[9];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessBifurcator))
            {
                return actionImageList.Images[10];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessRepeat))
            {
                return actionImageList.Images[11];
            }
            else if (process.GetType() == typeof(EmailParser.Logic.AutomatedProcesses.AutomatedProcessStaticFields))
            {
                return actionImageList.Images[13];
            }
            
            // Any other process type, including a subclass of a listed type, gets image 5.
            return actionImageList.Images[5];
        }

        /// <summary>
        /// Raises W for subscribers when the list's selection changes and at the end of a non-empty
        /// assignment to E.
        /// </summary>
        private void OnSelectionChanged() {
            if (W != null) {
                W();
            }
        }
    }
}
