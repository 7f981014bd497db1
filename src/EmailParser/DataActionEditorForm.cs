/*
 * Edits one data-action field definition and keeps a live preview of what it extracts from sample
 * text. The constructor fills the source list and loads the given field into the controls. It then
 * starts a background loop that waits for a signal each time the sample text or settings need
 * rechecking. On each signal the loop rebuilds a field object from the controls on the UI thread,
 * parses the sample text off that thread, and marshals the outcome back into one of several
 * overlaid result panels. On Save, the name is checked against the other fields before the rebuilt
 * object is exposed through the public field and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EmailParser.Logic; using EmailParser.Logic.EmailParsers;
using System.Threading;
using System.Linq;


namespace EmailParser
{
    public partial class DataActionEditorForm : Form
    {
        /// <summary>
        /// Assigned only when Save passes validation, so a caller should read it after an OK dialog
        /// result; the constructor argument of the same name is used only to fill the controls.
        /// </summary>
        public FieldBase fieldBase;

        /// <summary>
        /// Names of the other fields, used both as extra source choices and as the set a new name
        /// must not collide with.
        /// </summary>
        private List<string> otherFieldNames;
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Auto-reset, so several Set calls made before the worker waits again collapse into a
        /// single wake-up and a single re-parse.
        /// </summary>
        private AutoResetEvent workerResetEvent;

        /// <summary>
        /// Order matters here: the source items must exist before LoadFieldInformation selects one,
        /// and the reset event is created only after loading.
        /// </summary>
        public DataActionEditorForm(FieldBase fieldBase, List<string> otherFieldNames)
        {
            InitializeComponent();

            // add combobox options for the fixed email fields, these always take the first nine places
            cbCSVColumn.Items.Add("Email Body");
            cbCSVColumn.Items.Add("Email Receiver");
            cbCSVColumn.Items.Add(FieldBase.Reference_FieldName);
            cbCSVColumn.Items.Add(FieldBase.ReceivedDate_FieldName);
            cbCSVColumn.Items.Add(FieldBase.ReceivedTime_FieldName);
            cbCSVColumn.Items.Add(FieldBase.ReceivedDateTime_FieldName);
            cbCSVColumn.Items.Add(FieldBase.OriginalSender_FieldName);
            cbCSVColumn.Items.Add("Email Subject");
            cbCSVColumn.Items.Add("Email Sender");

            // add combobox options for the other field names            
            foreach (string otherFieldName in otherFieldNames)
            {
                // These follow the nine fixed entries, so an other field's index is always 9 or
                // more, which is how ExtractSettings tells them apart.
                cbCSVColumn.Items.Add(otherFieldName);
            }
            // Default selection; it stays in place if LoadFieldInformation finds no entry matching
            // the field's source.
            cbCSVColumn.SelectedIndex = 0;

            this.otherFieldNames = otherFieldNames;

            // load fields
            LoadFieldInformation(fieldBase);

            // a single read only result column with wrapping cells
            dgvResult.ColumnCount = 1;
            // The grid has exactly one column, which the multiple-matches branch renames to the
            // field name.
            dgvResult.ReadOnly = true;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.BackColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.True;
            dgvResult.DefaultCellStyle = cellStyle;
            // resize the columns to fit the avaliable window space, stretch accross
            dgvResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvResult.AutoSize = true;
            // prevent manual resizing of columns
            dgvResult.AllowUserToResizeColumns = false;

            // setup ability to update result when user is typing for test
            backgroundWorker1 = new BackgroundWorker();
            // LoadFieldInformation has already set the sample text by now, and its TextChanged saw
            // a null event and returned, so no preview runs until a later signal.
            workerResetEvent = new AutoResetEvent(false);
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            // The worker loops for the whole life of the form rather than once per change; closing
            // the form cancels it.
            backgroundWorker1.RunWorkerAsync();         
        }

        // place the cursor at the end of the field name
        private void DataActionEditorForm_Load(object sender, EventArgs e)
        {
            tbFieldName.Select(tbFieldName.Text.Length, 0);
        }

        // show only the settings control of the data action the user has chosen
        private void cbEmailType_SelectedValueChanged(object sender, EventArgs e)
        {
            AdvancedTextExtractorControl.Visible = false;
            regExpControl.Visible = false;
            dataExtractorControl.Visible = false;
            scriptControl.Visible = false;

            // The cases follow the item order of the Data Action list; LoadFieldInformation and
            // ExtractSettings use the same index-to-control mapping, so all three must change
            // together.
            switch (cbEmailType.SelectedIndex)
            {
                case 0:
                    AdvancedTextExtractorControl.Visible = true;
                    dataExtractorControl.Visible = false;
                    regExpControl.Visible = false;
                    fieldFilteringAndReplacingControl.Visible = false;
                    scriptControl.Visible = false;
                    bool temp1 = AdvancedTextExtractorControl.ForceShowInputTextResults();
                    break;
                case 1:
                    AdvancedTextExtractorControl.Visible = false;
                    dataExtractorControl.Visible = false;
                    regExpControl.Visible = true;
                    fieldFilteringAndReplacingControl.Visible = false;
                    scriptControl.Visible = false;
                    regExpControl.ForceShowInputTextResults();
                    break;
                case 2:
                    AdvancedTextExtractorControl.Visible = false;
                    dataExtractorControl.Visible = true;
                    regExpControl.Visible = false;
                    fieldFilteringAndReplacingControl.Visible = false;
                    scriptControl.Visible = false;
                    bool temp = dataExtractorControl.ForceShowInputTextResults();
                    break;
                case 3:
                    AdvancedTextExtractorControl.Visible = false;
                    dataExtractorControl.Visible = false;
                    regExpControl.Visible = false;
                    fieldFilteringAndReplacingControl.Visible = true;
                    scriptControl.Visible = false;
                    fieldFilteringAndReplacingControl.ForceShowInputTextResults();
                    break;
                case 4:
                    AdvancedTextExtractorControl.Visible = false;
                    dataExtractorControl.Visible = false;
                    regExpControl.Visible = false;
                    fieldFilteringAndReplacingControl.Visible = false;
                    scriptControl.Visible = true;
                    scriptControl.ForceShowInputTextResults();
                    break;
            }
        }

        // signal the background worker that the test text has changed
        private void tbTestEmail_TextChanged(object sender, EventArgs e)
        {
            // Null only while the constructor is still loading the field, because setting the
            // sample text there raises this event before the reset event exists.
            if (workerResetEvent == null)
            {
                return;
            }
            workerResetEvent.Set();
        }        

        // update the result each time the background worker gets signaled
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so every read or write of a control goes through
            // Invoke to run on the UI thread.
            do
            {
                try
                {
                    // wait for a signal, checking for cancellation in between
                    bool signaled;
                    do
                    {
                        if (backgroundWorker1.CancellationPending)
                        {
                            return;
                        }
                        // Waiting in 100 ms slices means a cancel request is noticed within about
                        // 100 ms even when no signal arrives.
                        signaled = workerResetEvent.WaitOne(100);
                    } while (!signaled);

                    FieldBase fieldSettings = null;
                    // ExtractSettings reads controls, so it has to run on the UI thread; the
                    // spinner is shown in the same call.
                    this.Invoke((MethodInvoker)delegate
                    {
                        SetUIToWait();
                        fieldSettings = ExtractSettings();
                    });

                    if (fieldSettings == null)
                    {
                        // In this do-while, continue jumps to the cancellation test and then back
                        // to waiting.
                        continue;
                    }

                    // give the user a moment to finish typing
                    Thread.Sleep(1000);
                    string testText = null;
                    this.Invoke((MethodInvoker)delegate
                    {
                        testText = tbTestEmail.Text;
                    });
                    // Parsing happens off the UI thread on the copied text, so a slow parse leaves
                    // the form responsive.
                    FieldBase.ParseResult result = fieldSettings.Parse(testText);

                    switch (result.result_type)
                    {
                        case FieldBase.ParseResult.ResultType.SingleMatch:
                            this.Invoke((MethodInvoker)delegate
                            {
                                SetUIToSingleResult();
                                // A single match is shown as the first entry of the results list
                                // in the read-only text box.
                                tbResult.Text = result.results[0];
                            });
                            break;
                        case FieldBase.ParseResult.ResultType.MultipleMatches:
                            this.Invoke((MethodInvoker)delegate
                            {
                                SetUIToGrid();
                                // Old rows are removed first so the grid shows only this pass's
                                // matches.
                                dgvResult.Rows.Clear();
                                foreach (string value in result.results)
                                {
                                    dgvResult.Rows.Add(new object[] { value });
                                }
                                dgvResult.Columns[0].HeaderText = tbFieldName.Text;
                            });
                            break;
                        case FieldBase.ParseResult.ResultType.NoMatches:
                            this.Invoke(new MethodInvoker(SetUIToNoMatches));
                            break;
                        case FieldBase.ParseResult.ResultType.Error:
                            this.Invoke((MethodInvoker)delegate
                            {
                                SetUIToError();
                                lblError.Text = result.error_message;
                            });
                            break;
                    }
                }
                catch
                {
                }
            } while (!backgroundWorker1.CancellationPending);
        }

        // fill the ui from the fieldsettings object
        private void LoadFieldInformation(FieldBase fieldBase)
        {
            // Fills the controls from a stored field; called once from the constructor.
            tbFieldName.Text = fieldBase.field_name;

            // The type test is exact, so a subclass of these types matches none of the branches,
            // leaving no data action selected and making ExtractSettings produce a FieldEmpty.
            if (fieldBase.GetType() == typeof(FieldStartsWithContinuesUntil))
            {
                // Setting the index raises SelectedValueChanged, which shows the matching settings
                // control before SetFromSettings fills it.
                cbEmailType.SelectedIndex = 0;
                AdvancedTextExtractorControl.SetFromSettings(fieldBase as FieldStartsWithContinuesUntil);
            }
            else if (fieldBase.GetType() == typeof(FieldWildcardExp))
            {
                cbEmailType.SelectedIndex = 1;
                regExpControl.SetFromSettings(fieldBase as FieldWildcardExp);
            }
            else if (fieldBase.GetType() == typeof(FieldRegExp))
            {
                cbEmailType.SelectedIndex = 2;
                dataExtractorControl.SetFromSettings(fieldBase as FieldRegExp);
            }
            else if (fieldBase.GetType() == typeof(FieldFilteringAndReplacing))
            {
                cbEmailType.SelectedIndex = 3;
                fieldFilteringAndReplacingControl.SetFromSettings(fieldBase as FieldFilteringAndReplacing);
            }
            else if (fieldBase.GetType() == typeof(FieldScript))
            {
                cbEmailType.SelectedIndex = 4;
                scriptControl.SetFromSettings(fieldBase as FieldScript);
            }

            // The fixed sources map by position, not by item text, to indexes 0 to 8 in the same
            // order the constructor added them.
            if (fieldBase.field_from == FieldBase.Body_FieldName)
            {
                cbCSVColumn.SelectedIndex = 0;
            }
            else if (fieldBase.field_from == FieldBase.Receiver_FieldName)
            {
                cbCSVColumn.SelectedIndex = 1;
            }
            else if (fieldBase.field_from == FieldBase.Reference_FieldName)
            {
                cbCSVColumn.SelectedIndex = 2;
            }
            else if (fieldBase.field_from == FieldBase.ReceivedDate_FieldName)
            {
                cbCSVColumn.SelectedIndex = 3;
            }
            else if (fieldBase.field_from == FieldBase.ReceivedTime_FieldName)
            {
                cbCSVColumn.SelectedIndex = 4;
            }
            else if (fieldBase.field_from == FieldBase.ReceivedDateTime_FieldName)
            {
                cbCSVColumn.SelectedIndex = 5;
            }
            else if (fieldBase.field_from == FieldBase.OriginalSender_FieldName)
            {
                cbCSVColumn.SelectedIndex = 6;
            }
            else if (fieldBase.field_from == FieldBase.Subject_FieldName)
            {
                cbCSVColumn.SelectedIndex = 7;
            }
            else if (fieldBase.field_from == FieldBase.Sender_FieldName)
            {
                cbCSVColumn.SelectedIndex = 8;
            }
            else
            {
                // the value is the name of one of the other fields
                foreach (object item in cbCSVColumn.Items)
                {
                    // Compares with the item text; if two items had the same text the loop keeps
                    // going and the last match stays selected.
                    if (item.ToString() == fieldBase.field_from)
                    {
                        cbCSVColumn.SelectedItem = item;
                    }
                }
            }

            // Setting the text last raises TextChanged, but during construction the reset event is
            // still null and the handler returns.
            tbTestEmail.Text = fieldBase.test_input_text;
        }

        // create fieldsettings object from the ui
        private FieldBase ExtractSettings()
        {
            FieldBase fieldSettings;
            // Each settings control builds its own field subtype; index -1, when no data action is
            // selected, yields a FieldEmpty.
            switch (cbEmailType.SelectedIndex)
            {
                case 0:
                    fieldSettings = AdvancedTextExtractorControl.GetFromSettings();
                    break;
                case 1:
                    fieldSettings = regExpControl.GetFromSettings();
                    break;
                case 2:
                    fieldSettings = dataExtractorControl.GetFromSettings();
                    break;
                case 3:
                    fieldSettings = fieldFilteringAndReplacingControl.GetFromSettings();
                    break;
                case 4:
                    fieldSettings = scriptControl.GetFromSettings();
                    break;
                default:
                    fieldSettings = new FieldEmpty();
                    break;
            }

            // The name, source and sample text are set here on top of whatever the settings
            // control returned.
            fieldSettings.field_name = tbFieldName.Text;
                        
            // Indexes 0 to 8 store the FieldBase constant for that fixed source, e.g. index 7
            // stores Subject_FieldName whatever the list shows for it.
            if (cbCSVColumn.SelectedIndex <= 8 /* the first nine entries are the fixed email fields */ &&
                cbCSVColumn.SelectedIndex >= 0)
            {
                switch (cbCSVColumn.SelectedIndex)
                {
                    case 0:
                        fieldSettings.field_from = FieldBase.Body_FieldName;
                        break;
                    case 1:
                        fieldSettings.field_from = FieldBase.Receiver_FieldName;
                        break;
                    case 2:
                        fieldSettings.field_from = FieldBase.Reference_FieldName;
                        break;
                    case 3:
                        fieldSettings.field_from = FieldBase.ReceivedDate_FieldName;
                        break;
                    case 4:
                        fieldSettings.field_from = FieldBase.ReceivedTime_FieldName;
                        break;
                    case 5:
                        fieldSettings.field_from = FieldBase.ReceivedDateTime_FieldName;
                        break;
                    case 6:
                        fieldSettings.field_from = FieldBase.OriginalSender_FieldName;
                        break;
                    case 7:
                        fieldSettings.field_from = FieldBase.Subject_FieldName;
                        break;
                    case 8:
                        fieldSettings.field_from = FieldBase.Sender_FieldName;
                        break;
                }                
            }
            else if (cbCSVColumn.SelectedItem != null)
            {
                // An index of 9 or more is one of the other fields, stored by its name as shown in
                // the list.
                fieldSettings.field_from = cbCSVColumn.SelectedItem.ToString();
            }
            else
            {
                // Reached only when nothing is selected, so the source is stored as an empty
                // string.
                fieldSettings.field_from = "";
            }
            
            fieldSettings.test_input_text = tbTestEmail.Text;
            return fieldSettings;
        }

        private bool FieldNameExists(string input, List<string> fieldNamesList)
        {
            // Ordinal ignore-case comparison, so "Total" and "total" count as the same name.
            return fieldNamesList.Exists(delegate(string field_name)
            {
                return (StringComparer.OrdinalIgnoreCase.Equals(field_name, input));
            });
        }

        // button clicks ----->
        private void btnUpdateRegExp_Click(object sender, EventArgs e)
        {
            // Trimming first makes a name of only spaces become empty and be rejected below.
            tbFieldName.Text = tbFieldName.Text.Trim();

            // A name is refused if it matches another field's name or is empty.
            if (FieldNameExists(tbFieldName.Text, otherFieldNames) || tbFieldName.Text.Length == 0)
            {
                Gen.FlashControl(tbFieldName, 5, 250, Color.FromArgb(243, 132, 132), tbFieldName.Text);
                // None keeps the dialog open.
                DialogResult = DialogResult.None;
            }
            else
            {
                // The object is rebuilt from the current controls rather than taken from the last
                // preview pass.
                fieldBase = ExtractSettings();
                // Setting DialogResult on a form shown as a dialog closes it; the Save button
                // itself has None in the designer, so only this line closes the dialog.
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        // <---------- end button clicks


        // listen for tab change, update the result when the results tab was clicked on
        private void tbCtrl_TestSampleEmail_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the Results tab; opening it relabels the sample box with the chosen
            // source and asks the worker for a fresh preview.
            if (tbCtrl_TestSampleEmail.SelectedIndex == 1)
            {
                lblDisplayResult.Text = "Sample text for " + cbCSVColumn.SelectedItem.ToString() + ":";
                workerResetEvent.Set();
            }
        }


        // make sure background worker is cancelled upon form close
        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only sets CancellationPending; the worker sees it at its next 100 ms wait slice or
            // at the end of its current pass.
            backgroundWorker1.CancelAsync();
            FormCleanup.Release(this);
        }


        // methods
        private void SetUIToWait()
        {
            // The five result views share the same docked space, so each SetUITo method shows
            // exactly one of them and hides the others; the loading image is shown only while
            // waiting for a parse.
            pbLoading.Visible = true;
            pnlSingleResult.Visible = false;
            pnlDGV.Visible = false;
            pnlNoMatches.Visible = false;
            pnlError.Visible = false;
        }

        private void SetUIToSingleResult()
        {
            pbLoading.Visible = false;
            pnlSingleResult.Visible = true;
            pnlDGV.Visible = false;
            pnlNoMatches.Visible = false;
            pnlError.Visible = false;
        }

        private void SetUIToGrid()
        {
            pbLoading.Visible = false;
            pnlSingleResult.Visible = false;
            pnlDGV.Visible = true;
            pnlNoMatches.Visible = false;
            pnlError.Visible = false;
        }

        private void SetUIToNoMatches()
        {
            pbLoading.Visible = false;
            pnlSingleResult.Visible = false;
            pnlDGV.Visible = false;
            pnlNoMatches.Visible = true;
            pnlError.Visible = false;
        }

        private void SetUIToError()
        {
            pbLoading.Visible = false;
            pnlSingleResult.Visible = false;
            pnlDGV.Visible = false;
            pnlNoMatches.Visible = false;
            pnlError.Visible = true;
        }
    }
}
