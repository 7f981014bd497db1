/*
 * Holds three UI helpers. QP is a small tree of named nodes with string attributes. T builds it
 * from an XmlReader, V queries it by child name, and the typed C overloads read attributes,
 * falling back to a caller default. FormWelcome is a fixed-size modal dialog that fills its label
 * and title from Text1 when it loads and takes its button images from embedded resources. HB lists
 * a fixed set of run conditions in a DW list, converts the selected row's D code to and from a
 * RunCondition, and raises U when the list's selection changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;


namespace A {
    /// <summary>
    /// Tree node. U is the element name, W holds the child nodes in document order, and Y maps
    /// attribute local names to values. W and Y stay null until something needs them.
    /// </summary>
    internal class QP {
        internal string U;
        internal ArrayList W;
        internal Hashtable Y;

        internal QP() {

        }
        /// <summary>
        /// Returns U, so the synthetic root that T returns shows as null.
        /// </summary>
        public override string ToString() {
            return U;
        }

        /// <summary>
        /// True only when at least one child exists. Unlike S, it never creates the list.
        /// </summary>
        internal bool B {
            get {
                return W != null && W.Count > 0;
            }
        }
        /// <summary>
        /// Creates the child list on first access. After reading S on a leaf, W is non-null but B
        /// is still false.
        /// </summary>
        internal ArrayList S {
            get {
                if (W == null) {
                    W = new ArrayList();
                }
                return W;
            }
        }
        /// <summary>
        /// Returns the first child, or null when there are no children or the first entry is not a
        /// QP.
        /// </summary>
        internal QP D {
            get {
                if (W == null || W.Count < 1) {
                    return null;
                }
                return W[0] as QP;
            }
        }
        /// <summary>
        /// Returns the last child, with the same null cases as D.
        /// </summary>
        internal QP J {
            get {
                if (W == null || W.Count < 1) {
                    return null;
                }

                return W[W.Count - 1] as QP;
            }
        }
        /// <summary>
        /// Creates the attribute table on first access. T fills it through this property.
        /// </summary>
        internal Hashtable E {
            get {
                if (Y == null) {
                    Y = new Hashtable();
                }
                return Y;
            }
        }

        /// <summary>
        /// Reads the reader to its end and nests each element under the nearest open element. The
        /// stack's last entry is the element whose children are being collected. Text, comments and
        /// all other node kinds are skipped.
        /// </summary>
        internal static QP T(XmlReader reader) {
            // stack[0] is an unnamed root that is never popped, so top-level elements have a
            // parent to attach to.
            ArrayList stack = new ArrayList();
            stack.Add(new QP());
            while (reader.Read()) {

                switch (reader.NodeType) {

                    case XmlNodeType.Element:

                        // Read before moving to the attributes, because once the reader sits on an
                        // attribute node IsEmptyElement no longer describes the element.
                        bool isEmpty = reader.IsEmptyElement;

                        QP node = new QP();
                        node.U = reader.Name;
                        if (reader.HasAttributes) {
                            reader.MoveToFirstAttribute();
                            // Hashtable.Add throws on a repeated key, so two attributes with the
                            // same local name under different prefixes make T throw.
                            node.E.Add(reader.LocalName, reader.Value);
                            while (reader.MoveToNextAttribute()) {
                                node.E.Add(reader.LocalName, reader.Value);
                            }
                        }

                        QP parent = stack[stack.Count - 1] as QP;

                        parent.S.Add(node);

                        // A self-closing element produces no EndElement. Pushing it would leave it
                        // open, and its later siblings would become its children.
                        if (!isEmpty) {
                            stack.Add(node);

                        }



                        break;
                    case XmlNodeType.EndElement:

                        // Closes the innermost open element, which restores its parent as the
                        // target for the next sibling.
                        stack.RemoveAt(stack.Count - 1);

                        break;
                    default:

                        break;
                }


            }
            // For "<a x='1'><b/><c/></a>" the root has one child "a". Its E["x"] is "1" and its
            // children are "b" and "c".
            return stack[0] as QP;
        }
        /// <summary>
        /// Returns a new list of direct children whose U matches name exactly and case-sensitively.
        /// The list is empty when there are none, including when W was never created. Grandchildren
        /// are not searched.
        /// </summary>
        internal ArrayList V(string name) {
            ArrayList result = new ArrayList();
            if (W == null) {
                return result;
            }
            foreach (QP child in W) {
                if (child.U == name) {
                    result.Add(child);
                }
            }
            return result;
        }
        /// <summary>
        /// All C overloads share one pattern. A missing table or key leaves the default, and any
        /// exception while converting is swallowed and also yields the default. Here "42" gives 42,
        /// while "4.2", "abc" or a value beyond int range gives defaultValue.
        /// </summary>
        internal int C(string key, int defaultValue) {
            int result = defaultValue;

            try {
                if (Y != null) {
                    object value = Y[key] as object;
                    if (value != null) {
                        result = int.Parse(value as string, CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
            }
            catch {

            }

            return result;
        }
        internal long C(string key, long defaultValue) {
            long result = defaultValue;

            try {
                if (Y != null) {
                    object value = Y[key] as object;
                    if (value != null) {
                        // NumberStyles.Integer allows surrounding whitespace and a leading sign,
                        // but no thousands separators or decimal point.
                        result = long.Parse(value as string, System.Globalization.NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
            }
            catch {

            }

            return result;
        }
        internal float C(string key, float defaultValue) {
            float result = defaultValue;

            try {
                if (Y != null) {
                    object value = Y[key] as object;
                    if (value != null) {
                        // Invariant culture makes '.' the decimal separator whatever the machine's
                        // culture is.
                        result = float.Parse(value as string, CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
            }
            catch {

            }

            return result;
        }
        internal DateTime C(string key, DateTime defaultValue) {
            DateTime result = defaultValue;

            try {
                if (Y != null) {
                    object value = Y[key] as object;
                    if (value != null) {
                        // The attribute holds a tick count. "0" gives DateTime.MinValue, and a
                        // negative or too-large count throws inside new DateTime, so the default
                        // is returned.
                        long ticks = long.Parse(value as string, System.Globalization.NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);
                        result = new DateTime(ticks);
                    }
                }
            }
            catch {

            }

            return result;
        }
        internal bool C(string key, bool defaultValue) {
            bool result = defaultValue;

            try {
                if (Y != null) {
                    object value = Y[key] as object;
                    if (value != null) {
                        // bool.Parse accepts "true" or "false" in any letter case. "1" or "yes"
                        // fails and gives the default.
                        result = bool.Parse(value as string);
                    }
                }
            }
            catch {

            }

            return result;
        }
        internal string C(string key, string defaultValue) {
            string result = defaultValue;

            try {
                if (Y != null) {
                    object value = Y[key] as object;
                    if (value != null) {
                        // Returns the stored text unchanged, so an empty attribute value yields ""
                        // rather than the default.
                        result = value as string;
                    }
                }
            }
            catch {

            }

            return result;
        }
    }
    #region AboutWindow

    /// <summary>
    /// Modal dialog with a message label and two buttons: btnHelp closes with OK and btnCloseHelp
    /// with Cancel. Enter and Esc trigger them through AcceptButton and CancelButton.
    /// </summary>
    internal class FormWelcome : Form
    {
        private System.Windows.Forms.Label HelpMessage;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCloseHelp;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Name inserted into the message and the title in frmAboutLoad. It starts from a resource
        /// string and can be replaced through T.
        /// </summary>
        internal string Text1 = A.Properties.Resources.ClassesForward_CustomDesign_0;

        public FormWelcome() {
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.HelpMessage = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCloseHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // HelpMessage
            // 
            this.HelpMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpMessage.Location = new System.Drawing.Point(12, 9);
            this.HelpMessage.Name = A.Properties.Resources.ClassesForward_CustomDesign_1;
            this.HelpMessage.Size = new System.Drawing.Size(624, 158);
            this.HelpMessage.TabIndex = 0;
            this.HelpMessage.Text = A.Properties.Resources.ClassesForward_CustomDesign_2;
            this.HelpMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(133, 181);
            this.btnHelp.Name = A.Properties.Resources.ClassesForward_CustomDesign_3;
            this.btnHelp.Size = new System.Drawing.Size(378, 43);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Text = "       online instructions";
            // 
            // btnCloseHelp
            // 
            this.btnCloseHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCloseHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseHelp.Location = new System.Drawing.Point(133, 230);
            this.btnCloseHelp.Name = A.Properties.Resources.ClassesForward_CustomDesign_4;
            this.btnCloseHelp.Size = new System.Drawing.Size(378, 43);
            this.btnCloseHelp.TabIndex = 2;
            this.btnCloseHelp.Text = "       close this window";
            // 
            // FormWelcome
            // 
            this.AcceptButton = this.btnHelp;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCloseHelp;
            this.ClientSize = new System.Drawing.Size(648, 285);
            this.Controls.Add(this.btnCloseHelp);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.HelpMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = A.Properties.Resources.ClassesForward_CustomDesign_5;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = A.Properties.Resources.ClassesForward_CustomDesign_6;
            this.Load += new System.EventHandler(this.frmAboutLoad);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Loads an embedded resource by its manifest name. Any failure, including a name with no
        /// resource, returns null instead of throwing.
        /// </summary>
        internal static Bitmap LoadBitmap(string ImageFileName)
        {
            try
            {
                System.IO.Stream data = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageFileName);
                using (data)
                {
                    return new Bitmap(data);
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Runs on Load, so T must be set before the dialog is shown for the new name to appear.
        /// Text1 fills the {0} slot in both the message and the window title.
        /// </summary>
        private void frmAboutLoad(object sender, EventArgs e)
        {
            string _message = "{0}" + "\r\n" + A.Properties.Resources.ClassesForward_CustomDesign_8;
            HelpMessage.Text = string.Format(_message, Text1);
            string _Text2 = "{0} " + A.Properties.Resources.ClassesForward_CustomDesign_9;
            this.Text = string.Format(_Text2, Text1);

            try
            {
                // If the first resource name yields no image, a second name is tried. A button
                // that gets neither has no image.
                btnHelp.Image = LoadBitmap(A.Properties.Resources.ClassesForward_CustomDesign_10);
                if (btnHelp.Image == null)
                    btnHelp.Image = LoadBitmap(A.Properties.Resources.ClassesForward_CustomDesign_11);

                btnCloseHelp.Image = LoadBitmap(A.Properties.Resources.ClassesForward_CustomDesign_12);
                if (btnCloseHelp.Image == null)
                    btnCloseHelp.Image = LoadBitmap(A.Properties.Resources.ClassesForward_CustomDesign_13);
            }
            catch { }
        }

        /// <summary>
        /// Reads and writes Text1. Setting it after the dialog has loaded does not update the text
        /// already shown.
        /// </summary>
        public string T
        {
            get
            {
                return Text1;
            }
            set
            {
                Text1 = value;
            }
        }



        /// <summary>
        /// Shows the dialog modally and returns true only when it closed with btnHelp. Esc,
        /// btnCloseHelp or the title-bar close button give false.
        /// </summary>
        public bool V(IWin32Window owner)
        {
            ShowDialog();

            return DialogResult == DialogResult.OK;
        }
    }
    #endregion
    #region ActionConditions
    public partial class HB : UserControl {
        /// <summary>
        /// Builds the fixed list in three groups. Each group starts with a blank spacer and a
        /// header row, both with U set to true, followed by its selectable rows. Each selectable
        /// row carries a D code that S converts to a RunCondition. The order on screen is 1, 2 |
        /// 10, 3, 4, 5, 6, 7 | 8, 9, so codes do not follow display order.
        /// </summary>
        public HB() {
            InitializeComponent();
        
            ActionConditionTypeListView.D();

            DW.BW spacer1 = new DW.BW();
            spacer1.W = "";
            spacer1.U = true;
            ActionConditionTypeListView.U.Add(spacer1);

            DW.BW header1 = new DW.BW();
            header1.W = A.Properties.Resources.ClassesForward_CustomDesign_14;
            header1.U = true;
            ActionConditionTypeListView.U.Add(header1);

            DW.BW emailSourceRow = new DW.BW();
            emailSourceRow.W = A.Properties.Resources.ClassesForward_CustomDesign_15;
            // Image indices refer to imageList1 as loaded by the designer. Rows 8 and 9 share
            // image 3.
            emailSourceRow.E = imageList1.Images[0];
            emailSourceRow.D = 1;
            ActionConditionTypeListView.U.Add(emailSourceRow);

            DW.BW emailParserRow = new DW.BW();
            emailParserRow.W = A.Properties.Resources.ClassesForward_CustomDesign_16;
            emailParserRow.E = imageList1.Images[2];
            emailParserRow.D = 2;
            ActionConditionTypeListView.U.Add(emailParserRow);

            DW.BW spacer2 = new DW.BW();
            spacer2.W = "";
            spacer2.U = true;
            ActionConditionTypeListView.U.Add(spacer2);

            DW.BW header2 = new DW.BW();
            header2.W = A.Properties.Resources.ClassesForward_CustomDesign_17;
            header2.U = true;
            ActionConditionTypeListView.U.Add(header2);

            DW.BW afterActionRow = new DW.BW();
            afterActionRow.W = A.Properties.Resources.ClassesForward_CustomDesign_18;
            afterActionRow.E = imageList1.Images[1];
            afterActionRow.D = 10;
            ActionConditionTypeListView.U.Add(afterActionRow);

            DW.BW afterSuccessRow = new DW.BW();
            afterSuccessRow.W = A.Properties.Resources.ClassesForward_CustomDesign_19;
            afterSuccessRow.E = imageList1.Images[6];
            afterSuccessRow.D = 3;
            ActionConditionTypeListView.U.Add(afterSuccessRow);

            DW.BW afterFailureRow = new DW.BW();
            afterFailureRow.W = A.Properties.Resources.ClassesForward_CustomDesign_20;
            afterFailureRow.E = imageList1.Images[7];
            afterFailureRow.D = 4;
            ActionConditionTypeListView.U.Add(afterFailureRow);

            DW.BW scriptCallRow = new DW.BW();
            scriptCallRow.W = A.Properties.Resources.ClassesForward_CustomDesign_21;
            scriptCallRow.E = imageList1.Images[8];
            scriptCallRow.D = 5;
            ActionConditionTypeListView.U.Add(scriptCallRow);

            DW.BW conditionMetRow = new DW.BW();
            conditionMetRow.W = A.Properties.Resources.ClassesForward_CustomDesign_22;
            conditionMetRow.E = imageList1.Images[4];
            conditionMetRow.D = 6;
            ActionConditionTypeListView.U.Add(conditionMetRow);

            DW.BW conditionNotMetRow = new DW.BW();
            conditionNotMetRow.W = A.Properties.Resources.ClassesForward_CustomDesign_23;
            conditionNotMetRow.E = imageList1.Images[5];
            conditionNotMetRow.D = 7;
            ActionConditionTypeListView.U.Add(conditionNotMetRow);

            DW.BW spacer3 = new DW.BW();
            spacer3.W = "";
            spacer3.U = true;
            ActionConditionTypeListView.U.Add(spacer3);

            DW.BW header3 = new DW.BW();
            header3.W = A.Properties.Resources.ClassesForward_CustomDesign_24;
            header3.U = true;
            ActionConditionTypeListView.U.Add(header3);

            DW.BW beforeAllRow = new DW.BW();
            beforeAllRow.W = A.Properties.Resources.ClassesForward_CustomDesign_25;
            beforeAllRow.E = imageList1.Images[3];
            beforeAllRow.D = 8;
            ActionConditionTypeListView.U.Add(beforeAllRow);

            DW.BW afterAllRow = new DW.BW();
            afterAllRow.W = A.Properties.Resources.ClassesForward_CustomDesign_26;
            afterAllRow.E = imageList1.Images[3];
            afterAllRow.D = 9;
            ActionConditionTypeListView.U.Add(afterAllRow);

        }

        /// <summary>
        /// Raised by OnSelectionChanged, which the designer subscribes to the list's W event.
        /// </summary>
        [System.ComponentModel.Description("Fires when the selection has changed.")]
        [System.ComponentModel.Category("Action")]
        public event CB U;

        public delegate void CB();

        /// <summary>
        /// Converts between the list selection and a RunCondition. The getter reads the selected
        /// row's D, and the setter writes the matching code to the list's J. For example, a
        /// selected row with D 3 reads as AfterThisActionSuccessfullyRuns, and assigning
        /// AfterThisAction writes 10.
        /// </summary>
        public EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition S {
            get {
                // With nothing selected, the result is NotSet.
                if (ActionConditionTypeListView.C == null) {
                    return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.NotSet;
                }
                switch (ActionConditionTypeListView.C.D) {
                    case 1:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenEmailsAreAvailableFromThisEmailSource;
                    case 2:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser;
                    case 3:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterThisActionSuccessfullyRuns;
                    case 4:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterThisActionFails;
                    case 5:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenCalledByThisScriptAction;
                    case 6:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenAConditionIsMet;
                    case 7:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenAConditionIsNotMet;
                    case 8:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed;
                    case 9:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterAllEmailsAreProcessed;
                    case 10:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterThisAction;
                    // Any code outside 1–10 also reads as NotSet.
                    default:
                        return EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.NotSet;
                }
            }
            set {
                switch (value) {
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenEmailsAreAvailableFromThisEmailSource:
                        ActionConditionTypeListView.J = 1;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser:
                        ActionConditionTypeListView.J = 2;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterThisActionSuccessfullyRuns:
                        ActionConditionTypeListView.J = 3;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterThisActionFails:
                        ActionConditionTypeListView.J = 4;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenCalledByThisScriptAction:
                        ActionConditionTypeListView.J = 5;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenAConditionIsMet:
                        ActionConditionTypeListView.J = 6;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.WhenAConditionIsNotMet:
                        ActionConditionTypeListView.J = 7;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed:
                        ActionConditionTypeListView.J = 8;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterAllEmailsAreProcessed:
                        ActionConditionTypeListView.J = 9;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.AfterThisAction:
                        ActionConditionTypeListView.J = 10;
                        break;
                    case EmailParser.Logic.AutomatedProcesses.AutomatedProcessBase.RunCondition.NotSet:
                    default:
                        // NotSet and any value without its own case write 0, which no selectable
                        // row in the constructor uses.
                        ActionConditionTypeListView.J = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards the list's selection change to subscribers of U, doing nothing when there are
        /// none.
        /// </summary>
        private void OnSelectionChanged() {
            if (U != null) {
                U();
            }
        }
    }
    #endregion
}
