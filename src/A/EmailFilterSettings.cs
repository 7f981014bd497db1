/*
 * A dialog that edits one EmailFilter of an email source. The constructor builds the controls, and
 * LoadFilter copies each filter field into its control. The checkbox handlers keep each dependent
 * input in step with its checkbox. Save checks the name, builds a new EmailFilter from the
 * controls into U and closes with OK; Test builds one the same way and opens it in a TestWindow.
 * The filter and source ids, and the script text, travel between load and build in hidden labels,
 * and W must be set before LoadFilter runs because it reads W.email_filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EmailParser.Logic;
using EmailParser.Logic.EmailSources;
using EmailParser.Properties;

namespace A
{
	public class EmailFilterSettings : Form
	{
		/// <summary>
		/// The filter built by a successful Save. It is assigned only in buttonSave_Click, so after
		/// Cancel it keeps its previous value, which is null for a new form.
		/// </summary>
		public EmailFilter U;

		/// <summary>
		/// The source whose email_filters supplies the candidates for the additional-filters list.
		/// It is assigned only when both constructor arguments are non-null.
		/// </summary>
		public EmailSourceBase W;

		/// <summary>
		/// Handed to the script dialog and stored by reference in every built filter, so the
		/// dialog, BuildFilter and the loaded filter can all hold the same list object.
		/// </summary>
		private List<string> scriptReferencedAssemblies;

		private IContainer components;
		private Button buttonSave;
		private Button buttonCancel;
		private Label labelSourceFilterId;
		private Label labelFilterId;
		private Label labelName;
		private TextBox textBoxName;
		private Label labelScriptFilter;
		private TabControl tabControl;
		private TabPage tabPageFilters;
		private TabPage tabPageTest;
		private Button buttonTest;
		private S testAccountControl;
		private TableLayoutPanel tableLayoutPanelMain;
		private TextBox textBoxBody;
		private CheckBox checkBoxBody;
		private CheckBox checkBoxTo;
		private TextBox textBoxFrom;
		private TextBox textBoxTo;
		private TextBox textBoxSubject;
		private DateTimePicker dateTimePickerReceivedBefore;
		private DateTimePicker dateTimePickerReceivedAfter;
		private CheckBox checkBoxSubject;
		private CheckBox checkBoxReceivedAfter;
		private CheckBox checkBoxFrom;
		private CheckBox checkBoxReceivedBefore;
		private TabPage tabPageAdditionalFilters;
		private Label labelNoFilters;
		private LY additionalFiltersCondition;
		private CheckBox checkBoxAdditionalFilters;
		private CheckedListBox checkedListBoxAdditionalFilters;
		private GroupBox groupBoxAdvanced;
		private LinkLabel linkLabelScriptHelp;
		private CheckBox checkBoxScriptFilter;
		private Button buttonEditScript;
		private CheckBox checkBoxRegex;
		private LinkLabel linkLabelRegexReference;
		private TableLayoutPanel tableLayoutPanelFilters;
		private FlowLayoutPanel flowLayoutPanelAdvanced;
		private LinkLabel linkLabelInfo;
		private FlowLayoutPanel flowLayoutPanelName;
		private FlowLayoutPanel flowLayoutPanelButtons;
		private TableLayoutPanel tableLayoutPanelTest;
		private TableLayoutPanel tableLayoutPanelAdditionalFilters;

		private void QY_Load(object sender, EventArgs e)
		{
			SY.W(this);
		}

		/// <summary>
		/// If either argument is null, the method returns before W and the assembly list are set,
		/// leaving the controls at their designer defaults.
		/// </summary>
		public EmailFilterSettings(EmailFilter filter, EmailSourceBase emailSource)
		{
			this.InitializeComponent();
			if (filter == null || emailSource == null)
			{
				return;
			}
			this.W = emailSource;
			this.scriptReferencedAssemblies = new List<string>();
			this.LoadFilter(filter);
		}

		/// <summary>
		/// Each CheckedChanged handler is called directly with null arguments right after its
		/// checkbox is set. This applies the dependent-control state whether or not setting the box
		/// raised an event.
		/// </summary>
		private void LoadFilter(EmailFilter filter)
		{
			LF.W(this.labelFilterId, filter.id.ToString());
			LF.W(this.labelSourceFilterId, filter.filters_email_from_the_email_source_id.ToString());
			LF.W(this.textBoxName, filter.name);
			LF.W(this.textBoxFrom, filter.from);
			LF.W(this.textBoxTo, filter.to);
			LF.W(this.textBoxSubject, filter.subject);
			LF.W(this.textBoxBody, filter.body);
			TI.W(this.dateTimePickerReceivedAfter, filter.received_after);
			TI.W(this.dateTimePickerReceivedBefore, filter.received_before);
			SA.W(this.checkBoxFrom, filter.apply_from);
			this.checkBoxFrom_CheckedChanged(null, null);
			SA.W(this.checkBoxTo, filter.apply_to);
			this.checkBoxTo_CheckedChanged(null, null);
			SA.W(this.checkBoxSubject, filter.apply_subject);
			this.checkBoxSubject_CheckedChanged(null, null);
			SA.W(this.checkBoxBody, filter.apply_body);
			this.checkBoxBody_CheckedChanged(null, null);
			// The pickers first get the apply flags directly; the handlers called just below apply
			// the same values again from the checkboxes.
			PYW.Y(this.dateTimePickerReceivedBefore, filter.apply_received_before);
			PYW.Y(this.dateTimePickerReceivedAfter, filter.apply_received_after);
			SA.W(this.checkBoxReceivedBefore, filter.apply_received_before);
			this.checkBoxReceivedBefore_CheckedChanged(null, null);
			SA.W(this.checkBoxReceivedAfter, filter.apply_received_after);
			this.checkBoxReceivedAfter_CheckedChanged(null, null);
			SA.W(this.checkBoxScriptFilter, filter.apply_script_filter);
			// Taken by reference from the loaded filter, so later script edits and BuildFilter
			// work on this same list.
			this.scriptReferencedAssemblies = filter.script_referenced_assemblies;
			this.checkBoxScriptFilter_CheckedChanged(null, null);
			LF.W(this.labelScriptFilter, filter.script_filter);
			SA.W(this.checkBoxAdditionalFilters, filter.apply_additional_filters);
			this.additionalFiltersCondition.Y = filter.additional_filters_condition;
			// Every filter of the source except the one being edited, matched by id, goes to the
			// list with a flag that is true when its id is in ids_of_additional_filters. Example:
			// the source has ids 1, 2 and 3, filter 2 is being edited and
			// ids_of_additional_filters is [3], so 1 gets false and 3 gets true.
			foreach (EmailFilter otherFilter in this.W.email_filters)
			{
				if (otherFilter.id != filter.id)
				{
					if (filter.ids_of_additional_filters.Exists(id => id == otherFilter.id))
						MUY.W(HUY.W(this.checkedListBoxAdditionalFilters), otherFilter, true);
					else MUY.W(HUY.W(this.checkedListBoxAdditionalFilters), otherFilter, false);
				}
			}
			// When the list ends up empty (the source has only this filter), the no-filters label
			// gets true and the list and its checkbox get false; otherwise the reverse. The
			// handler call below then applies the checkbox state.
			if (CUY.W(HUY.W(this.checkedListBoxAdditionalFilters)) == 0)
			{
				NV.W(this.labelNoFilters, true);
				PYW.Y(this.checkedListBoxAdditionalFilters, false);
				OF.W(this.checkedListBoxAdditionalFilters, VSW.W());
				PYW.Y(this.checkBoxAdditionalFilters, false);
			}
			else
			{
				NV.W(this.labelNoFilters, false);
				PYW.Y(this.checkedListBoxAdditionalFilters, true);
				OF.W(this.checkedListBoxAdditionalFilters, MSW.W());
				PYW.Y(this.checkBoxAdditionalFilters, true);
			}
			this.checkBoxAdditionalFilters_CheckedChanged(null, null);
			// Seeds the test account control from the saved TestingEmail setting; BuildFilter
			// writes it back.
			this.testAccountControl.WY(VJW.W(global::EmailParser.Properties.Settings.Default.TestingEmail));
		}

		/// <summary>
		/// Builds a fresh EmailFilter and leaves the loaded one untouched. Ids are read back from
		/// the hidden labels that LoadFilter filled. Each EmailFilter that NUY.W yields from the
		/// list adds its id, in that order. Every call also overwrites the TestingEmail setting,
		/// including calls from Test.
		/// </summary>
		private EmailFilter BuildFilter()
		{
			EmailFilter emailFilter = new EmailFilter();
			emailFilter.name = ZF.W(this.textBoxName);
			emailFilter.from = ZF.W(this.textBoxFrom);
			emailFilter.to = ZF.W(this.textBoxTo);
			emailFilter.subject = ZF.W(this.textBoxSubject);
			emailFilter.body = ZF.W(this.textBoxBody);
			emailFilter.received_before = RL.W(this.dateTimePickerReceivedBefore);
			emailFilter.received_after = RL.W(this.dateTimePickerReceivedAfter);
			emailFilter.apply_from = LI.W(this.checkBoxFrom);
			emailFilter.apply_to = LI.W(this.checkBoxTo);
			emailFilter.apply_subject = LI.W(this.checkBoxSubject);
			emailFilter.apply_body = LI.W(this.checkBoxBody);
			emailFilter.apply_received_before = LI.W(this.checkBoxReceivedBefore);
			emailFilter.apply_received_after = LI.W(this.checkBoxReceivedAfter);
			emailFilter.apply_script_filter = LI.W(this.checkBoxScriptFilter);
			emailFilter.script_filter = ZF.W(this.labelScriptFilter);
			emailFilter.script_referenced_assemblies = this.scriptReferencedAssemblies;
			emailFilter.apply_additional_filters = LI.W(this.checkBoxAdditionalFilters);
			emailFilter.additional_filters_condition = this.additionalFiltersCondition.Y;
			foreach (EmailFilter current in NUY.W(this.checkedListBoxAdditionalFilters))
			{
				emailFilter.ids_of_additional_filters.Add(current.id);
			}
			emailFilter.id = CXW.W(ZF.W(this.labelFilterId));
			emailFilter.filters_email_from_the_email_source_id = CXW.W(ZF.W(this.labelSourceFilterId));
			global::EmailParser.Properties.Settings.Default.TestingEmail = VPW.W(this.testAccountControl.HY());
			return emailFilter;
		}

		/// <summary>
		/// From, To, Subject and Body use identical handlers. The checked branch passes false, then
		/// true, to the box's helpers and hands the text box to CV.W. The unchecked branch passes
		/// the opposite values and hands buttonSave to CV.W. A change to one handler must be made
		/// in all four.
		/// </summary>
		private void checkBoxFrom_CheckedChanged(object sender, EventArgs e)
		{
			if (LI.W(this.checkBoxFrom))
			{
				SM.W(this.textBoxFrom, false);
				PYW.Y(this.textBoxFrom, true);
				GR.W(this.textBoxFrom, TSW.W());
				OF.W(this.textBoxFrom, MSW.W());
				CV.W(this.textBoxFrom);
				return;
			}
			SM.W(this.textBoxFrom, true);
			PYW.Y(this.textBoxFrom, false);
			GR.W(this.textBoxFrom, FR.W());
			OF.W(this.textBoxFrom, QPW.W());
			CV.W(this.buttonSave);
		}

		private void checkBoxTo_CheckedChanged(object sender, EventArgs e)
		{
			if (LI.W(this.checkBoxTo))
			{
				SM.W(this.textBoxTo, false);
				PYW.Y(this.textBoxTo, true);
				GR.W(this.textBoxTo, TSW.W());
				OF.W(this.textBoxTo, MSW.W());
				CV.W(this.textBoxTo);
				return;
			}
			SM.W(this.textBoxTo, true);
			PYW.Y(this.textBoxTo, false);
			GR.W(this.textBoxTo, FR.W());
			OF.W(this.textBoxTo, QPW.W());
			CV.W(this.buttonSave);
		}

		private void checkBoxSubject_CheckedChanged(object sender, EventArgs e)
		{
			if (LI.W(this.checkBoxSubject))
			{
				SM.W(this.textBoxSubject, false);
				PYW.Y(this.textBoxSubject, true);
				GR.W(this.textBoxSubject, TSW.W());
				OF.W(this.textBoxSubject, MSW.W());
				CV.W(this.textBoxSubject);
				return;
			}
			SM.W(this.textBoxSubject, true);
			PYW.Y(this.textBoxSubject, false);
			GR.W(this.textBoxSubject, FR.W());
			OF.W(this.textBoxSubject, QPW.W());
			CV.W(this.buttonSave);
		}

		private void checkBoxBody_CheckedChanged(object sender, EventArgs e)
		{
			if (LI.W(this.checkBoxBody))
			{
				SM.W(this.textBoxBody, false);
				PYW.Y(this.textBoxBody, true);
				GR.W(this.textBoxBody, TSW.W());
				OF.W(this.textBoxBody, MSW.W());
				CV.W(this.textBoxBody);
				return;
			}
			SM.W(this.textBoxBody, true);
			PYW.Y(this.textBoxBody, false);
			GR.W(this.textBoxBody, FR.W());
			OF.W(this.textBoxBody, QPW.W());
			CV.W(this.buttonSave);
		}

		/// <summary>
		/// The picker's state follows the checkbox directly, with no other changes.
		/// </summary>
		private void checkBoxReceivedBefore_CheckedChanged(object sender, EventArgs e)
		{
			PYW.Y(this.dateTimePickerReceivedBefore, LI.W(this.checkBoxReceivedBefore));
		}

		private void checkBoxReceivedAfter_CheckedChanged(object sender, EventArgs e)
		{
			PYW.Y(this.dateTimePickerReceivedAfter, LI.W(this.checkBoxReceivedAfter));
		}

		/// <summary>
		/// Acts only when LUY.W reports true for the box. It then sets the matching checkbox and
		/// passes false to SM.W, as the checked branch of that box's handler does.
		/// </summary>
		private void textBoxFrom_MouseClick(object sender, MouseEventArgs e)
		{
			if (LUY.W(this.textBoxFrom))
			{
				SA.W(this.checkBoxFrom, true);
				SM.W(this.textBoxFrom, false);
			}
		}

		private void textBoxTo_MouseClick(object sender, MouseEventArgs e)
		{
			if (LUY.W(this.textBoxTo))
			{
				SA.W(this.checkBoxTo, true);
				SM.W(this.textBoxTo, false);
			}
		}

		private void textBoxSubject_MouseClick(object sender, MouseEventArgs e)
		{
			if (LUY.W(this.textBoxSubject))
			{
				SA.W(this.checkBoxSubject, true);
				SM.W(this.textBoxSubject, false);
			}
		}

		private void OnIgnoredEvent(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Flips the checkbox and then runs its handler so the edit button follows the new state.
		/// </summary>
		private void ToggleScriptFilter(object sender, EventArgs e)
		{
			SA.W(this.checkBoxScriptFilter, !LI.W(this.checkBoxScriptFilter));
			this.checkBoxScriptFilter_CheckedChanged(null, null);
		}

		/// <summary>
		/// This handler and the next are identical: each flips the additional-filters checkbox and
		/// reapplies the list and condition state.
		/// </summary>
		private void OnAdditionalFiltersLabelClick(object sender, EventArgs e)
		{
			SA.W(this.checkBoxAdditionalFilters, !LI.W(this.checkBoxAdditionalFilters));
			this.checkBoxAdditionalFilters_CheckedChanged(null, null);
		}

		private void OnAdditionalFiltersListClick(object sender, EventArgs e)
		{
			SA.W(this.checkBoxAdditionalFilters, !LI.W(this.checkBoxAdditionalFilters));
			this.checkBoxAdditionalFilters_CheckedChanged(null, null);
		}

		/// <summary>
		/// The edit-script button follows the script checkbox.
		/// </summary>
		private void checkBoxScriptFilter_CheckedChanged(object sender, EventArgs e)
		{
			if (LI.W(this.checkBoxScriptFilter))
			{
				PYW.Y(this.buttonEditScript, true);
				return;
			}
			PYW.Y(this.buttonEditScript, false);
		}

		/// <summary>
		/// The filter list and the condition selector follow the checkbox together.
		/// </summary>
		private void checkBoxAdditionalFilters_CheckedChanged(object sender, EventArgs e)
		{
			if (LI.W(this.checkBoxAdditionalFilters))
			{
				PYW.Y(this.checkedListBoxAdditionalFilters, true);
				PYW.Y(this.additionalFiltersCondition, true);
				return;
			}
			PYW.Y(this.checkedListBoxAdditionalFilters, false);
			PYW.Y(this.additionalFiltersCondition, false);
		}

		/// <summary>
		/// Opens the script dialog with the current script text from the hidden label and the
		/// shared assembly list. Only an OK result replaces the label text with the dialog's U; the
		/// dialog is disposed either way.
		/// </summary>
		private void buttonEditScript_Click(object sender, EventArgs e)
		{
			using (AY scriptDialog = new AY(ZF.W(this.labelScriptFilter), this.scriptReferencedAssemblies))
			{
				SWW.W(scriptDialog);
				if (DVW.W(scriptDialog) == DialogResult.OK)
				{
					LF.W(this.labelScriptFilter, scriptDialog.U);
				}
			}
		}

		/// <summary>
		/// When DX.Y of the processed name is zero, the name box blinks 5 times at 250 ms
		/// intervals, nothing is built and the dialog stays open. Otherwise the built filter is
		/// stored in U, passed to VS.VW, and the form closes with OK.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (DX.Y(JX.W(ZF.W(this.textBoxName))) == 0)
			{
				Blinker.Blink(this.textBoxName, 5, 250, SL.W(243, 132, 132), ZF.W(this.textBoxName));
				return;
			}
			this.U = this.BuildFilter();
			VS.VW(this.U);
			EJW.W(this, DialogResult.OK);
			OX.W(this);
		}

		/// <summary>
		/// Closes with Cancel without touching U.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			EJW.W(this, DialogResult.Cancel);
			OX.W(this);
		}

		/// <summary>
		/// Shared by the Enable handlers: each checks its box and runs that box's handler. When the
		/// box is already checked, this only reapplies the same checked-branch values.
		/// </summary>
		private void EnableFromFilter(object sender, EventArgs e)
		{
			SA.W(this.checkBoxFrom, true);
			this.checkBoxFrom_CheckedChanged(null, null);
		}

		private void EnableToFilter(object sender, EventArgs e)
		{
			SA.W(this.checkBoxTo, true);
			this.checkBoxTo_CheckedChanged(null, null);
		}

		private void EnableSubjectFilter(object sender, EventArgs e)
		{
			SA.W(this.checkBoxSubject, true);
			this.checkBoxSubject_CheckedChanged(null, null);
		}

		private void EnableBodyFilter(object sender, EventArgs e)
		{
			SA.W(this.checkBoxBody, true);
			this.checkBoxBody_CheckedChanged(null, null);
		}

		/// <summary>
		/// Does nothing unless the account control's UY passes. The test runs on the current
		/// unsaved control state, and building it also stores the testing email setting. The test
		/// window is disposed when it closes.
		/// </summary>
		private void buttonTest_Click(object sender, EventArgs e)
		{
			if (!this.testAccountControl.UY())
			{
				return;
			}
			XS account = this.testAccountControl.YY();
			using (TestWindow testDialog = new TestWindow(this.BuildFilter(), account))
			{
				JVW.W(testDialog, this);
			}
		}

		/// <summary>
		/// Each link handler passes a fixed address to Process.Start, which opens it with the
		/// system's default handler.
		/// </summary>
		private void OpenRegexTutorial(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://www.regexone.com/");
		}

		private void OpenSearch(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://www.google.com/");
		}

		private void linkLabelInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://regexr.com/");
		}

		/// <summary>
		/// Pairs with SY.W(this) in QY_Load, so each shown form goes through both calls.
		/// </summary>
		private void QY_FormClosing(object sender, FormClosingEventArgs e)
		{
			SY.U(this);
		}

		private void linkLabelRegexReference_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://docs.microsoft.com/en-us/dotnet/standard/base-types/regular-expression-language-quick-reference");
		}

		private void linkLabelScriptHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://www.google.com/");
		}

		/// <summary>
		/// Disposes the designer component container only on explicit disposal, then defers to the
		/// base Form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and arranges every control, wires the event handlers and sets the default
		/// condition, which LoadFilter later overrides. The three hidden labels that carry the ids
		/// and the script text are placed on the form itself, outside tableLayoutPanelMain.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = HZ.W(typeof(EmailFilterSettings));
			this.buttonSave = RN.W();
			this.buttonCancel = RN.W();
			this.labelSourceFilterId = TZ.W();
			this.labelFilterId = TZ.W();
			this.labelName = TZ.W();
			this.textBoxName = BZ.W();
			this.labelScriptFilter = TZ.W();
			this.tabControl = EZ.W();
			this.tabPageFilters = JZ.W();
			this.tableLayoutPanelFilters = KZ.W();
			this.checkBoxFrom = UJW.W();
			this.groupBoxAdvanced = WJW.W();
			this.flowLayoutPanelAdvanced = YA.W();
			this.checkBoxRegex = UJW.W();
			this.linkLabelRegexReference = WA.W();
			this.checkBoxScriptFilter = UJW.W();
			this.buttonEditScript = RN.W();
			this.linkLabelScriptHelp = WA.W();
			this.checkBoxTo = UJW.W();
			this.dateTimePickerReceivedAfter = KA.W();
			this.dateTimePickerReceivedBefore = KA.W();
			this.textBoxBody = BZ.W();
			this.checkBoxSubject = UJW.W();
			this.textBoxSubject = BZ.W();
			this.textBoxTo = BZ.W();
			this.textBoxFrom = BZ.W();
			this.checkBoxReceivedAfter = UJW.W();
			this.checkBoxReceivedBefore = UJW.W();
			this.checkBoxBody = UJW.W();
			this.tabPageAdditionalFilters = JZ.W();
			this.checkBoxAdditionalFilters = UJW.W();
			this.checkedListBoxAdditionalFilters = OUY.W();
			this.labelNoFilters = TZ.W();
			this.tabPageTest = JZ.W();
			this.tableLayoutPanelTest = KZ.W();
			this.buttonTest = RN.W();
			this.tableLayoutPanelMain = KZ.W();
			this.linkLabelInfo = WA.W();
			this.flowLayoutPanelName = YA.W();
			this.flowLayoutPanelButtons = YA.W();
			this.additionalFiltersCondition = new LY();
			this.testAccountControl = new S();
			this.tableLayoutPanelAdditionalFilters = KZ.W();
			WZ.B(this.tabControl);
			WZ.B(this.tabPageFilters);
			WZ.B(this.tableLayoutPanelFilters);
			WZ.B(this.groupBoxAdvanced);
			WZ.B(this.flowLayoutPanelAdvanced);
			WZ.B(this.tabPageAdditionalFilters);
			WZ.B(this.tabPageTest);
			WZ.B(this.tableLayoutPanelTest);
			WZ.B(this.tableLayoutPanelMain);
			WZ.B(this.flowLayoutPanelName);
			WZ.B(this.flowLayoutPanelButtons);
			WZ.B(this.tableLayoutPanelAdditionalFilters);
			WZ.Y(this);
			// buttonSave
			XH.W(this.buttonSave, true);
			QH.W(this.buttonSave, DockStyle.Right);
			OH.W(this.buttonSave, new Point(740, 5));
			IM.Y(this.buttonSave, new Padding(5));
			DH.B(this.buttonSave, VG.W(33851));
			CM.W(this.buttonSave, new Padding(10));
			MH.Y(this.buttonSave, new Size(129, 55));
			HH.W(this.buttonSave, 54);
			LF.W(this.buttonSave, VG.W(8158));
			HN.W(this.buttonSave, true);
			CN.W(this.buttonSave, new EventHandler(this.buttonSave_Click));
			// buttonCancel
			XH.W(this.buttonCancel, true);
			LQW.W(this.buttonCancel, DialogResult.Cancel);
			QH.W(this.buttonCancel, DockStyle.Right);
			OH.W(this.buttonCancel, new Point(601, 5));
			IM.Y(this.buttonCancel, new Padding(5));
			DH.B(this.buttonCancel, VG.W(2450));
			CM.W(this.buttonCancel, new Padding(10));
			MH.Y(this.buttonCancel, new Size(129, 55));
			HH.W(this.buttonCancel, 55);
			LF.W(this.buttonCancel, VG.W(2477));
			HN.W(this.buttonCancel, true);
			CN.W(this.buttonCancel, new EventHandler(this.buttonCancel_Click));
			// labelSourceFilterId
			XH.W(this.labelSourceFilterId, true);
			OH.W(this.labelSourceFilterId, new Point(24, 718));
			IM.Y(this.labelSourceFilterId, new Padding(4, 0, 4, 0));
			DH.B(this.labelSourceFilterId, VG.W(39267));
			MH.Y(this.labelSourceFilterId, new Size(527, 25));
			HH.W(this.labelSourceFilterId, 100);
			LF.W(this.labelSourceFilterId, VG.W(39267));
			NV.W(this.labelSourceFilterId, false);
			// labelFilterId
			XH.W(this.labelFilterId, true);
			OH.W(this.labelFilterId, new Point(24, 734));
			IM.Y(this.labelFilterId, new Padding(4, 0, 4, 0));
			DH.B(this.labelFilterId, VG.W(39370));
			MH.Y(this.labelFilterId, new Size(280, 25));
			HH.W(this.labelFilterId, 98);
			LF.W(this.labelFilterId, VG.W(39370));
			NV.W(this.labelFilterId, false);
			// labelName
			XH.W(this.labelName, true);
			QH.W(this.labelName, DockStyle.Fill);
			GR.W(this.labelName, UA.W());
			OH.W(this.labelName, new Point(10, 10));
			IM.Y(this.labelName, new Padding(10));
			DH.B(this.labelName, VG.W(5607));
			MH.Y(this.labelName, new Size(171, 25));
			HH.W(this.labelName, 101);
			LF.W(this.labelName, VG.W(39427));
			UR.W(this.labelName, ContentAlignment.TopRight);
			// textBoxName
			TQ.W(this.textBoxName, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			OF.W(this.textBoxName, MSW.W());
			OH.W(this.textBoxName, new Point(195, 4));
			IM.Y(this.textBoxName, new Padding(4));
			DH.B(this.textBoxName, VG.W(39462));
			MH.Y(this.textBoxName, new Size(396, 31));
			HH.W(this.textBoxName, 1);
			// labelScriptFilter
			XH.W(this.labelScriptFilter, true);
			OH.W(this.labelScriptFilter, new Point(20, 703));
			IM.Y(this.labelScriptFilter, new Padding(4, 0, 4, 0));
			DH.B(this.labelScriptFilter, VG.W(39507));
			MH.Y(this.labelScriptFilter, new Size(252, 25));
			HH.W(this.labelScriptFilter, 82);
			LF.W(this.labelScriptFilter, VG.W(39507));
			NV.W(this.labelScriptFilter, false);
			// tabControl
			TH.W(GH.B(this.tabControl), this.tabPageFilters);
			TH.W(GH.B(this.tabControl), this.tabPageAdditionalFilters);
			TH.W(GH.B(this.tabControl), this.tabPageTest);
			QH.W(this.tabControl, DockStyle.Fill);
			OH.W(this.tabControl, new Point(4, 176));
			IM.Y(this.tabControl, new Padding(4));
			DH.B(this.tabControl, VG.W(1073));
			AM.W(this.tabControl, 0);
			MH.Y(this.tabControl, new Size(872, 710));
			HH.W(this.tabControl, 109);
			// tabPageFilters
			HHW.W(this.tabPageFilters, true);
			TH.W(GH.B(this.tabPageFilters), this.tableLayoutPanelFilters);
			HM.W(this.tabPageFilters, new Point(8, 39));
			IM.Y(this.tabPageFilters, new Padding(4));
			DH.B(this.tabPageFilters, VG.W(1096));
			CM.W(this.tabPageFilters, new Padding(4));
			MH.Y(this.tabPageFilters, new Size(856, 663));
			XM.W(this.tabPageFilters, 0);
			LF.W(this.tabPageFilters, VG.W(39560));
			VM.W(this.tabPageFilters, true);
			// tableLayoutPanelFilters
			HHW.W(this.tableLayoutPanelFilters, true);
			KM.W(this.tableLayoutPanelFilters, 2);
			UM.W(YM.W(this.tableLayoutPanelFilters), NQ.W());
			UM.W(YM.W(this.tableLayoutPanelFilters), WM.W(SizeType.Percent, 100f));
			AH.W(IH.W(this.tableLayoutPanelFilters), this.checkBoxFrom, 0, 0);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.groupBoxAdvanced, 0, 6);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.checkBoxTo, 0, 1);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.dateTimePickerReceivedAfter, 1, 5);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.dateTimePickerReceivedBefore, 1, 4);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.textBoxBody, 1, 3);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.checkBoxSubject, 0, 2);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.textBoxSubject, 1, 2);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.textBoxTo, 1, 1);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.textBoxFrom, 1, 0);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.checkBoxReceivedAfter, 0, 5);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.checkBoxReceivedBefore, 0, 4);
			AH.W(IH.W(this.tableLayoutPanelFilters), this.checkBoxBody, 0, 3);
			QH.W(this.tableLayoutPanelFilters, DockStyle.Fill);
			OH.W(this.tableLayoutPanelFilters, new Point(4, 4));
			IM.Y(this.tableLayoutPanelFilters, new Padding(10));
			DH.B(this.tableLayoutPanelFilters, VG.W(1456));
			CM.W(this.tableLayoutPanelFilters, new Padding(15));
			LH.W(this.tableLayoutPanelFilters, 7);
			RH.W(ZV.W(this.tableLayoutPanelFilters), ZH.W(SizeType.Absolute, 50f));
			RH.W(ZV.W(this.tableLayoutPanelFilters), ZH.W(SizeType.Absolute, 50f));
			RH.W(ZV.W(this.tableLayoutPanelFilters), ZH.W(SizeType.Absolute, 50f));
			RH.W(ZV.W(this.tableLayoutPanelFilters), ZH.W(SizeType.Absolute, 50f));
			RH.W(ZV.W(this.tableLayoutPanelFilters), ZH.W(SizeType.Absolute, 49f));
			RH.W(ZV.W(this.tableLayoutPanelFilters), ZH.W(SizeType.Absolute, 51f));
			RH.W(ZV.W(this.tableLayoutPanelFilters), ZH.W(SizeType.Absolute, 200f));
			MH.Y(this.tableLayoutPanelFilters, new Size(848, 655));
			HH.W(this.tableLayoutPanelFilters, 149);
			// checkBoxFrom
			XH.W(this.checkBoxFrom, true);
			QH.W(this.checkBoxFrom, DockStyle.Fill);
			OH.W(this.checkBoxFrom, new Point(19, 19));
			IM.Y(this.checkBoxFrom, new Padding(4));
			DH.B(this.checkBoxFrom, VG.W(39581));
			MH.Y(this.checkBoxFrom, new Size(244, 42));
			HH.W(this.checkBoxFrom, 129);
			LF.W(this.checkBoxFrom, VG.W(39606));
			HN.W(this.checkBoxFrom, true);
			VDW.W(this.checkBoxFrom, new EventHandler(this.checkBoxFrom_CheckedChanged));
			// groupBoxAdvanced
			YBW.W(this.tableLayoutPanelFilters, this.groupBoxAdvanced, 2);
			TH.W(GH.B(this.groupBoxAdvanced), this.flowLayoutPanelAdvanced);
			QH.W(this.groupBoxAdvanced, DockStyle.Fill);
			OH.W(this.groupBoxAdvanced, new Point(19, 319));
			IM.Y(this.groupBoxAdvanced, new Padding(4));
			DH.B(this.groupBoxAdvanced, VG.W(5726));
			CM.W(this.groupBoxAdvanced, new Padding(10));
			MH.Y(this.groupBoxAdvanced, new Size(810, 317));
			HH.W(this.groupBoxAdvanced, 148);
			XDW.W(this.groupBoxAdvanced, false);
			LF.W(this.groupBoxAdvanced, VG.W(39641));
			// flowLayoutPanelAdvanced
			TH.W(GH.B(this.flowLayoutPanelAdvanced), this.checkBoxRegex);
			TH.W(GH.B(this.flowLayoutPanelAdvanced), this.linkLabelRegexReference);
			TH.W(GH.B(this.flowLayoutPanelAdvanced), this.checkBoxScriptFilter);
			TH.W(GH.B(this.flowLayoutPanelAdvanced), this.buttonEditScript);
			TH.W(GH.B(this.flowLayoutPanelAdvanced), this.linkLabelScriptHelp);
			QH.W(this.flowLayoutPanelAdvanced, DockStyle.Fill);
			FQ.W(this.flowLayoutPanelAdvanced, FlowDirection.TopDown);
			OH.W(this.flowLayoutPanelAdvanced, new Point(10, 34));
			IM.Y(this.flowLayoutPanelAdvanced, new Padding(10));
			DH.B(this.flowLayoutPanelAdvanced, VG.W(3692));
			MH.Y(this.flowLayoutPanelAdvanced, new Size(790, 273));
			HH.W(this.flowLayoutPanelAdvanced, 151);
			GQ.W(this.flowLayoutPanelAdvanced, false);
			// checkBoxRegex
			XH.W(this.checkBoxRegex, true);
			OH.W(this.checkBoxRegex, new Point(5, 5));
			IM.Y(this.checkBoxRegex, new Padding(5));
			DH.B(this.checkBoxRegex, VG.W(24101));
			MH.Y(this.checkBoxRegex, new Size(634, 29));
			HH.W(this.checkBoxRegex, 17);
			LF.W(this.checkBoxRegex, VG.W(39658));
			HN.W(this.checkBoxRegex, true);
			// linkLabelRegexReference
			XH.W(this.linkLabelRegexReference, true);
			OF.W(this.linkLabelRegexReference, QM.W());
			OH.W(this.linkLabelRegexReference, new Point(5, 44));
			IM.Y(this.linkLabelRegexReference, new Padding(5));
			DH.B(this.linkLabelRegexReference, VG.W(39781));
			MH.Y(this.linkLabelRegexReference, new Size(136, 25));
			HH.W(this.linkLabelRegexReference, 147);
			EQ.W(this.linkLabelRegexReference, true);
			LF.W(this.linkLabelRegexReference, VG.W(39858));
			PQ.W(this.linkLabelRegexReference, new LinkLabelLinkClickedEventHandler(this.linkLabelRegexReference_LinkClicked));
			// checkBoxScriptFilter
			XH.W(this.checkBoxScriptFilter, true);
			OH.W(this.checkBoxScriptFilter, new Point(5, 79));
			IM.Y(this.checkBoxScriptFilter, new Padding(5));
			DH.B(this.checkBoxScriptFilter, VG.W(39885));
			MH.Y(this.checkBoxScriptFilter, new Size(356, 29));
			HH.W(this.checkBoxScriptFilter, 18);
			LF.W(this.checkBoxScriptFilter, VG.W(39914));
			HN.W(this.checkBoxScriptFilter, true);
			VDW.W(this.checkBoxScriptFilter, new EventHandler(this.checkBoxScriptFilter_CheckedChanged));
			// buttonEditScript
			XH.W(this.buttonEditScript, true);
			OH.W(this.buttonEditScript, new Point(5, 118));
			IM.Y(this.buttonEditScript, new Padding(5));
			DH.B(this.buttonEditScript, VG.W(39987));
			MH.Y(this.buttonEditScript, new Size(397, 35));
			HH.W(this.buttonEditScript, 19);
			LF.W(this.buttonEditScript, VG.W(40020));
			HN.W(this.buttonEditScript, true);
			CN.W(this.buttonEditScript, new EventHandler(this.buttonEditScript_Click));
			// linkLabelScriptHelp
			XH.W(this.linkLabelScriptHelp, true);
			OF.W(this.linkLabelScriptHelp, QM.W());
			OH.W(this.linkLabelScriptHelp, new Point(5, 163));
			IM.Y(this.linkLabelScriptHelp, new Padding(5));
			DH.B(this.linkLabelScriptHelp, VG.W(40043));
			MH.Y(this.linkLabelScriptHelp, new Size(173, 25));
			HH.W(this.linkLabelScriptHelp, 150);
			EQ.W(this.linkLabelScriptHelp, true);
			LF.W(this.linkLabelScriptHelp, VG.W(22488));
			PQ.W(this.linkLabelScriptHelp, new LinkLabelLinkClickedEventHandler(this.linkLabelScriptHelp_LinkClicked));
			// checkBoxTo
			XH.W(this.checkBoxTo, true);
			QH.W(this.checkBoxTo, DockStyle.Fill);
			OH.W(this.checkBoxTo, new Point(19, 69));
			IM.Y(this.checkBoxTo, new Padding(4));
			DH.B(this.checkBoxTo, VG.W(40112));
			MH.Y(this.checkBoxTo, new Size(244, 42));
			HH.W(this.checkBoxTo, 134);
			LF.W(this.checkBoxTo, VG.W(40133));
			HN.W(this.checkBoxTo, true);
			VDW.W(this.checkBoxTo, new EventHandler(this.checkBoxTo_CheckedChanged));
			// dateTimePickerReceivedAfter
			QH.W(this.dateTimePickerReceivedAfter, DockStyle.Fill);
			OH.W(this.dateTimePickerReceivedAfter, new Point(271, 268));
			IM.Y(this.dateTimePickerReceivedAfter, new Padding(4));
			DH.B(this.dateTimePickerReceivedAfter, VG.W(40164));
			MH.Y(this.dateTimePickerReceivedAfter, new Size(558, 31));
			HH.W(this.dateTimePickerReceivedAfter, 16);
			// dateTimePickerReceivedBefore
			QH.W(this.dateTimePickerReceivedBefore, DockStyle.Fill);
			OH.W(this.dateTimePickerReceivedBefore, new Point(271, 219));
			IM.Y(this.dateTimePickerReceivedBefore, new Padding(4));
			DH.B(this.dateTimePickerReceivedBefore, VG.W(40203));
			MH.Y(this.dateTimePickerReceivedBefore, new Size(558, 31));
			HH.W(this.dateTimePickerReceivedBefore, 15);
			// textBoxBody
			OF.W(this.textBoxBody, MSW.W());
			QH.W(this.textBoxBody, DockStyle.Fill);
			OH.W(this.textBoxBody, new Point(271, 169));
			IM.Y(this.textBoxBody, new Padding(4));
			DH.B(this.textBoxBody, VG.W(3254));
			MH.Y(this.textBoxBody, new Size(558, 31));
			HH.W(this.textBoxBody, 14);
			// checkBoxSubject
			XH.W(this.checkBoxSubject, true);
			QH.W(this.checkBoxSubject, DockStyle.Fill);
			OH.W(this.checkBoxSubject, new Point(19, 119));
			IM.Y(this.checkBoxSubject, new Padding(4));
			DH.B(this.checkBoxSubject, VG.W(40244));
			MH.Y(this.checkBoxSubject, new Size(244, 42));
			HH.W(this.checkBoxSubject, 127);
			LF.W(this.checkBoxSubject, VG.W(40275));
			HN.W(this.checkBoxSubject, true);
			VDW.W(this.checkBoxSubject, new EventHandler(this.checkBoxSubject_CheckedChanged));
			// textBoxSubject
			OF.W(this.textBoxSubject, MSW.W());
			QH.W(this.textBoxSubject, DockStyle.Fill);
			OH.W(this.textBoxSubject, new Point(271, 119));
			IM.Y(this.textBoxSubject, new Padding(4));
			DH.B(this.textBoxSubject, VG.W(3076));
			MH.Y(this.textBoxSubject, new Size(558, 31));
			HH.W(this.textBoxSubject, 13);
			// textBoxTo
			QH.W(this.textBoxTo, DockStyle.Fill);
			OH.W(this.textBoxTo, new Point(271, 69));
			IM.Y(this.textBoxTo, new Padding(4));
			DH.B(this.textBoxTo, VG.W(3105));
			MH.Y(this.textBoxTo, new Size(558, 31));
			HH.W(this.textBoxTo, 12);
			// textBoxFrom
			OF.W(this.textBoxFrom, MSW.W());
			QH.W(this.textBoxFrom, DockStyle.Fill);
			OH.W(this.textBoxFrom, new Point(271, 19));
			IM.Y(this.textBoxFrom, new Padding(4));
			DH.B(this.textBoxFrom, VG.W(3124));
			MH.Y(this.textBoxFrom, new Size(558, 31));
			HH.W(this.textBoxFrom, 11);
			// checkBoxReceivedAfter
			XH.W(this.checkBoxReceivedAfter, true);
			QH.W(this.checkBoxReceivedAfter, DockStyle.Fill);
			OH.W(this.checkBoxReceivedAfter, new Point(19, 268));
			IM.Y(this.checkBoxReceivedAfter, new Padding(4));
			DH.B(this.checkBoxReceivedAfter, VG.W(40316));
			MH.Y(this.checkBoxReceivedAfter, new Size(244, 43));
			HH.W(this.checkBoxReceivedAfter, 128);
			LF.W(this.checkBoxReceivedAfter, VG.W(40343));
			HN.W(this.checkBoxReceivedAfter, true);
			VDW.W(this.checkBoxReceivedAfter, new EventHandler(this.checkBoxReceivedAfter_CheckedChanged));
			// checkBoxReceivedBefore
			XH.W(this.checkBoxReceivedBefore, true);
			QH.W(this.checkBoxReceivedBefore, DockStyle.Fill);
			OH.W(this.checkBoxReceivedBefore, new Point(19, 219));
			IM.Y(this.checkBoxReceivedBefore, new Padding(4));
			DH.B(this.checkBoxReceivedBefore, VG.W(40364));
			MH.Y(this.checkBoxReceivedBefore, new Size(244, 41));
			HH.W(this.checkBoxReceivedBefore, 130);
			LF.W(this.checkBoxReceivedBefore, VG.W(40393));
			HN.W(this.checkBoxReceivedBefore, true);
			VDW.W(this.checkBoxReceivedBefore, new EventHandler(this.checkBoxReceivedBefore_CheckedChanged));
			// checkBoxBody
			XH.W(this.checkBoxBody, true);
			QH.W(this.checkBoxBody, DockStyle.Fill);
			OH.W(this.checkBoxBody, new Point(19, 169));
			IM.Y(this.checkBoxBody, new Padding(4));
			DH.B(this.checkBoxBody, VG.W(40416));
			MH.Y(this.checkBoxBody, new Size(244, 42));
			HH.W(this.checkBoxBody, 137);
			LF.W(this.checkBoxBody, VG.W(40441));
			HN.W(this.checkBoxBody, true);
			VDW.W(this.checkBoxBody, new EventHandler(this.checkBoxBody_CheckedChanged));
			// tabPageAdditionalFilters
			TH.W(GH.B(this.tabPageAdditionalFilters), this.tableLayoutPanelAdditionalFilters);
			HM.W(this.tabPageAdditionalFilters, new Point(8, 39));
			IM.Y(this.tabPageAdditionalFilters, new Padding(4));
			DH.B(this.tabPageAdditionalFilters, VG.W(1218));
			MH.Y(this.tabPageAdditionalFilters, new Size(856, 663));
			XM.W(this.tabPageAdditionalFilters, 2);
			LF.W(this.tabPageAdditionalFilters, VG.W(40476));
			VM.W(this.tabPageAdditionalFilters, true);
			// checkBoxAdditionalFilters
			XH.W(this.checkBoxAdditionalFilters, true);
			QH.W(this.checkBoxAdditionalFilters, DockStyle.Fill);
			OH.W(this.checkBoxAdditionalFilters, new Point(10, 10));
			IM.Y(this.checkBoxAdditionalFilters, new Padding(10));
			DH.B(this.checkBoxAdditionalFilters, VG.W(40513));
			MH.Y(this.checkBoxAdditionalFilters, new Size(836, 29));
			HH.W(this.checkBoxAdditionalFilters, 24);
			LF.W(this.checkBoxAdditionalFilters, VG.W(40564));
			HN.W(this.checkBoxAdditionalFilters, true);
			VDW.W(this.checkBoxAdditionalFilters, new EventHandler(this.checkBoxAdditionalFilters_CheckedChanged));
			// checkedListBoxAdditionalFilters
			QH.W(this.checkedListBoxAdditionalFilters, DockStyle.Fill);
			PYW.Y(this.checkedListBoxAdditionalFilters, false);
			TM.W(this.checkedListBoxAdditionalFilters, true);
			OH.W(this.checkedListBoxAdditionalFilters, new Point(10, 121));
			IM.Y(this.checkedListBoxAdditionalFilters, new Padding(10));
			DH.B(this.checkedListBoxAdditionalFilters, VG.W(40609));
			MH.Y(this.checkedListBoxAdditionalFilters, new Size(836, 186));
			HH.W(this.checkedListBoxAdditionalFilters, 27);
			// labelNoFilters
			XH.W(this.labelNoFilters, true);
			OF.W(this.labelNoFilters, VSW.W());
			GR.W(this.labelNoFilters, FR.W());
			OH.W(this.labelNoFilters, new Point(10, 327));
			IM.Y(this.labelNoFilters, new Padding(10));
			DH.B(this.labelNoFilters, VG.W(40652));
			MH.Y(this.labelNoFilters, new Size(212, 25));
			HH.W(this.labelNoFilters, 112);
			LF.W(this.labelNoFilters, VG.W(40709));
			NV.W(this.labelNoFilters, false);
			// tabPageTest
			TH.W(GH.B(this.tabPageTest), this.tableLayoutPanelTest);
			HM.W(this.tabPageTest, new Point(8, 39));
			IM.Y(this.tabPageTest, new Padding(4));
			DH.B(this.tabPageTest, VG.W(3277));
			CM.W(this.tabPageTest, new Padding(4));
			MH.Y(this.tabPageTest, new Size(856, 663));
			XM.W(this.tabPageTest, 1);
			LF.W(this.tabPageTest, VG.W(10684));
			VM.W(this.tabPageTest, true);
			// tableLayoutPanelTest
			KM.W(this.tableLayoutPanelTest, 1);
			UM.W(YM.W(this.tableLayoutPanelTest), WM.W(SizeType.Percent, 100f));
			AH.W(IH.W(this.tableLayoutPanelTest), this.testAccountControl, 0, 0);
			AH.W(IH.W(this.tableLayoutPanelTest), this.buttonTest, 0, 1);
			QH.W(this.tableLayoutPanelTest, DockStyle.Fill);
			OH.W(this.tableLayoutPanelTest, new Point(4, 4));
			DH.B(this.tableLayoutPanelTest, VG.W(3147));
			LH.W(this.tableLayoutPanelTest, 2);
			RH.W(ZV.W(this.tableLayoutPanelTest), ZH.W(SizeType.Percent, 100f));
			RH.W(ZV.W(this.tableLayoutPanelTest), NH.W());
			MH.Y(this.tableLayoutPanelTest, new Size(848, 655));
			HH.W(this.tableLayoutPanelTest, 72);
			// buttonTest
			TQ.W(this.buttonTest, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			XH.W(this.buttonTest, true);
			OF.W(this.buttonTest, SL.W(255, 255, 225));
			GR.W(this.buttonTest, SL.W(50, 50, 50));
			OH.W(this.buttonTest, new Point(5, 595));
			IM.Y(this.buttonTest, new Padding(5));
			DH.B(this.buttonTest, VG.W(40754));
			CM.W(this.buttonTest, new Padding(10));
			MH.Y(this.buttonTest, new Size(838, 55));
			HH.W(this.buttonTest, 70);
			LF.W(this.buttonTest, VG.W(40815));
			HN.W(this.buttonTest, false);
			CN.W(this.buttonTest, new EventHandler(this.buttonTest_Click));
			// tableLayoutPanelMain
			KM.W(this.tableLayoutPanelMain, 1);
			UM.W(YM.W(this.tableLayoutPanelMain), WM.W(SizeType.Percent, 100f));
			AH.W(IH.W(this.tableLayoutPanelMain), this.linkLabelInfo, 0, 0);
			AH.W(IH.W(this.tableLayoutPanelMain), this.flowLayoutPanelName, 0, 1);
			AH.W(IH.W(this.tableLayoutPanelMain), this.tabControl, 0, 2);
			AH.W(IH.W(this.tableLayoutPanelMain), this.flowLayoutPanelButtons, 0, 3);
			QH.W(this.tableLayoutPanelMain, DockStyle.Fill);
			OH.W(this.tableLayoutPanelMain, new Point(0, 0));
			IM.Y(this.tableLayoutPanelMain, new Padding(4));
			DH.B(this.tableLayoutPanelMain, VG.W(579));
			LH.W(this.tableLayoutPanelMain, 5);
			RH.W(ZV.W(this.tableLayoutPanelMain), NH.W());
			RH.W(ZV.W(this.tableLayoutPanelMain), NH.W());
			RH.W(ZV.W(this.tableLayoutPanelMain), ZH.W(SizeType.Percent, 100f));
			RH.W(ZV.W(this.tableLayoutPanelMain), NH.W());
			RH.W(ZV.W(this.tableLayoutPanelMain), NH.W());
			MH.Y(this.tableLayoutPanelMain, new Size(880, 961));
			HH.W(this.tableLayoutPanelMain, 110);
			// linkLabelInfo
			XH.W(this.linkLabelInfo, true);
			OF.W(this.linkLabelInfo, SL.W(255, 255, 225));
			QH.W(this.linkLabelInfo, DockStyle.Fill);
			WBW.W(this.linkLabelInfo, new LinkArea(170, 200));
			OH.W(this.linkLabelInfo, new Point(4, 0));
			IM.Y(this.linkLabelInfo, new Padding(4, 0, 4, 0));
			DH.B(this.linkLabelInfo, VG.W(37331));
			IAW.W(this.linkLabelInfo, new Padding(15));
			MH.Y(this.linkLabelInfo, new Size(872, 107));
			HH.W(this.linkLabelInfo, 112);
			EQ.W(this.linkLabelInfo, true);
			LF.W(this.linkLabelInfo, VG.W(40860));
			UBW.W(this.linkLabelInfo, true);
			PQ.W(this.linkLabelInfo, new LinkLabelLinkClickedEventHandler(this.linkLabelInfo_LinkClicked));
			// flowLayoutPanelName
			XH.W(this.flowLayoutPanelName, true);
			TH.W(GH.B(this.flowLayoutPanelName), this.labelName);
			TH.W(GH.B(this.flowLayoutPanelName), this.textBoxName);
			QH.W(this.flowLayoutPanelName, DockStyle.Fill);
			OH.W(this.flowLayoutPanelName, new Point(10, 117));
			IM.Y(this.flowLayoutPanelName, new Padding(10));
			DH.B(this.flowLayoutPanelName, VG.W(3491));
			MH.Y(this.flowLayoutPanelName, new Size(860, 45));
			HH.W(this.flowLayoutPanelName, 109);
			GQ.W(this.flowLayoutPanelName, false);
			// flowLayoutPanelButtons
			XH.W(this.flowLayoutPanelButtons, true);
			RQ.W(this.flowLayoutPanelButtons, AutoSizeMode.GrowAndShrink);
			TH.W(GH.B(this.flowLayoutPanelButtons), this.buttonSave);
			TH.W(GH.B(this.flowLayoutPanelButtons), this.buttonCancel);
			QH.W(this.flowLayoutPanelButtons, DockStyle.Fill);
			FQ.W(this.flowLayoutPanelButtons, FlowDirection.RightToLeft);
			OH.W(this.flowLayoutPanelButtons, new Point(3, 893));
			DH.B(this.flowLayoutPanelButtons, VG.W(3769));
			MH.Y(this.flowLayoutPanelButtons, new Size(874, 65));
			HH.W(this.flowLayoutPanelButtons, 56);
			// additionalFiltersCondition
			XH.W(this.additionalFiltersCondition, true);
			QH.W(this.additionalFiltersCondition, DockStyle.Fill);
			OH.W(this.additionalFiltersCondition, new Point(10, 59));
			IM.Y(this.additionalFiltersCondition, new Padding(10));
			DH.B(this.additionalFiltersCondition, VG.W(41260));
			this.additionalFiltersCondition.Y = EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters;
			MH.Y(this.additionalFiltersCondition, new Size(836, 42));
			HH.W(this.additionalFiltersCondition, 26);
			// testAccountControl
			SQ.W(this.testAccountControl, true);
			this.testAccountControl.OW = (List<string>)EH.W(resources, VG.W(10538));
			XH.W(this.testAccountControl, true);
			this.testAccountControl.MW = "";
			this.testAccountControl.NW = "";
			this.testAccountControl.LW = "";
			this.testAccountControl.RW = "";
			this.testAccountControl.IW = false;
			this.testAccountControl.CW = "";
			OH.W(this.testAccountControl, new Point(5, 5));
			IM.Y(this.testAccountControl, new Padding(5));
			DH.B(this.testAccountControl, VG.W(10603));
			CM.W(this.testAccountControl, new Padding(10));
			MH.Y(this.testAccountControl, new Size(838, 580));
			this.testAccountControl.ZW = "";
			HH.W(this.testAccountControl, 71);
			this.testAccountControl.HW = "";
			// tableLayoutPanelAdditionalFilters
			XH.W(this.tableLayoutPanelAdditionalFilters, true);
			KM.W(this.tableLayoutPanelAdditionalFilters, 1);
			UM.W(YM.W(this.tableLayoutPanelAdditionalFilters), WM.W(SizeType.Percent, 100f));
			AH.W(IH.W(this.tableLayoutPanelAdditionalFilters), this.labelNoFilters, 0, 3);
			AH.W(IH.W(this.tableLayoutPanelAdditionalFilters), this.checkedListBoxAdditionalFilters, 0, 2);
			AH.W(IH.W(this.tableLayoutPanelAdditionalFilters), this.additionalFiltersCondition, 0, 1);
			AH.W(IH.W(this.tableLayoutPanelAdditionalFilters), this.checkBoxAdditionalFilters, 0, 0);
			QH.W(this.tableLayoutPanelAdditionalFilters, DockStyle.Fill);
			OH.W(this.tableLayoutPanelAdditionalFilters, new Point(0, 0));
			DH.B(this.tableLayoutPanelAdditionalFilters, VG.W(7136));
			LH.W(this.tableLayoutPanelAdditionalFilters, 4);
			RH.W(ZV.W(this.tableLayoutPanelAdditionalFilters), NH.W());
			RH.W(ZV.W(this.tableLayoutPanelAdditionalFilters), NH.W());
			RH.W(ZV.W(this.tableLayoutPanelAdditionalFilters), NH.W());
			RH.W(ZV.W(this.tableLayoutPanelAdditionalFilters), NH.W());
			MH.Y(this.tableLayoutPanelAdditionalFilters, new Size(856, 663));
			HH.W(this.tableLayoutPanelAdditionalFilters, 113);
			// EmailFilterSettings
			NQW.W(this, this.buttonSave);
			XN.W(this, new SizeF(12f, 25f));
			CH.W(this, AutoScaleMode.Font);
			ZQW.W(this, this.buttonCancel);
			FH.W(this, new Size(880, 961));
			TH.W(GH.Y(this), this.tableLayoutPanelMain);
			TH.W(GH.Y(this), this.labelScriptFilter);
			TH.W(GH.Y(this), this.labelSourceFilterId);
			TH.W(GH.Y(this), this.labelFilterId);
			IKW.W(this, new Padding(4));
			DH.Y(this, VG.W(41311));
			GJW.W(this, false);
			QKW.W(this, false);
			TJW.W(this, SizeGripStyle.Hide);
			SH.Y(this, FormStartPosition.CenterParent);
			LF.W(this, VG.W(41346));
			OKW.W(this, new FormClosingEventHandler(this.QY_FormClosing));
			LKW.W(this, new EventHandler(this.QY_Load));
			AC.B(this.tabControl, false);
			AC.B(this.tabPageFilters, false);
			AC.B(this.tableLayoutPanelFilters, false);
			UH.Y(this.tableLayoutPanelFilters);
			AC.B(this.groupBoxAdvanced, false);
			AC.B(this.flowLayoutPanelAdvanced, false);
			UH.Y(this.flowLayoutPanelAdvanced);
			AC.B(this.tabPageAdditionalFilters, false);
			UH.Y(this.tabPageAdditionalFilters);
			AC.B(this.tabPageTest, false);
			AC.B(this.tableLayoutPanelTest, false);
			UH.Y(this.tableLayoutPanelTest);
			AC.B(this.tableLayoutPanelMain, false);
			UH.Y(this.tableLayoutPanelMain);
			AC.B(this.flowLayoutPanelName, false);
			UH.Y(this.flowLayoutPanelName);
			AC.B(this.flowLayoutPanelButtons, false);
			UH.Y(this.flowLayoutPanelButtons);
			AC.B(this.tableLayoutPanelAdditionalFilters, false);
			UH.Y(this.tableLayoutPanelAdditionalFilters);
			AC.Y(this, false);
			UH.B(this);
		}
	}
}
