/*
 * User control that edits which of four additional filter conditions applies, through the single
 * child control conditionSelector. The constructor adds one item per condition, each labelled with
 * the enum member's name, in pass-any, pass-all, blocked-by-any, blocked-by-all order.
 * AdditionalCondition translates between the condition enum and the child's numeric J value, 1 to
 * 4 in that same order. Pass-any is the fallback in both directions. Y forwards both ways to
 * AdditionalCondition, so it shares those fallbacks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.Layout;

using EmailParser.Logic.EmailSources;
using EmailParser.Logic;

namespace A
{
    public class SubFilterSetEditorUC : UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent, so the constructor must call that before using this
        /// field.
        /// </summary>
        private DW conditionSelector;

        public SubFilterSetEditorUC()
        {
            this.InitializeComponent();
            
            this.conditionSelector.D();

            // The item texts are not in the source; each item shows the name of its condition
            // (the list draws the Y..B part of the text in bold, so the text must be that long).
            DW.BW passAnyItem = new DW.BW();
            // W is the enum member name exactly as ToString gives it, underscores included, e.g.
            // "Must_pass_any_of_the_following_filters".
            passAnyItem.W = EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters.ToString();
            passAnyItem.Y = 0;
            passAnyItem.B = 8;
            // D = 1 pairs this item with case 1 in the getter and J = 1 in the setter. Each item's
            // D must stay in step with those numbers.
            passAnyItem.D = 1;
            this.conditionSelector.U.Add(passAnyItem);

            DW.BW passAllItem = new DW.BW();
            passAllItem.W = EmailFilter.AdditionalFilterCondition.Must_pass_all_of_the_following_filters.ToString();
            passAllItem.Y = 0;
            passAllItem.B = 8;
            passAllItem.D = 2;
            this.conditionSelector.U.Add(passAllItem);

            DW.BW blockedByAnyItem = new DW.BW();
            blockedByAnyItem.W = EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters.ToString();
            blockedByAnyItem.Y = 3;
            blockedByAnyItem.B = 14;
            blockedByAnyItem.D = 3;
            this.conditionSelector.U.Add(blockedByAnyItem);

            DW.BW blockedByAllItem = new DW.BW();
            blockedByAllItem.W = EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_all_of_the_following_filters.ToString();
            blockedByAllItem.Y = 3;
            blockedByAllItem.B = 14;
            blockedByAllItem.D = 4;
            this.conditionSelector.U.Add(blockedByAllItem);
        }

        /// <summary>
        /// Maps by hand instead of casting, so the J numbers do not depend on the enum's underlying
        /// values.
        /// </summary>
        public EmailFilter.AdditionalFilterCondition AdditionalCondition {
            get {
                switch (this.conditionSelector.J) {
                    case 1
                        : return EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters;
                    case 2
                        : return EmailFilter.AdditionalFilterCondition.Must_pass_all_of_the_following_filters;
                    case 3
                        : return EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters;
                    case 4
                        : return EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_all_of_the_following_filters;
                    // Any J outside 1 to 4 reads as pass-any. A fresh control, whose J is still
                    // the 0 set in InitializeComponent, therefore reports
                    // Must_pass_any_of_the_following_filters.
                    default
                        : return EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters;
                }
            }
            // Any value other than the four named members, such as an undefined enum value cast
            // from an int, is stored as 1, so reading it back gives pass-any.
            set {
                if (value == EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters) {
                    this.conditionSelector.J = 1;
                } else if (value == EmailFilter.AdditionalFilterCondition.Must_pass_all_of_the_following_filters) {
                    this.conditionSelector.J = 2;
                } else if (value == EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters) {
                    this.conditionSelector.J = 3;
                } else if (value == EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_all_of_the_following_filters) {
                    this.conditionSelector.J = 4;
                } else {
                    this.conditionSelector.J = 1;
                }
            }
        }

        // The name the filter editor (EmailFilterSettings) uses.
        public EmailFilter.AdditionalFilterCondition Y { get => AdditionalCondition; set => AdditionalCondition = value; }

        /// <summary>
        /// InitializeComponent here does not create components, so the null check is what keeps
        /// disposal from throwing.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.conditionSelector = new DW();
            this.SuspendLayout();
            //
            // conditionSelector
            //
            conditionSelector.AutoSize = true;
            conditionSelector.Dock = DockStyle.Fill;
            conditionSelector.Location = new Point(0, 0);
            conditionSelector.Name = "conditionSelector";
            conditionSelector.V = "";
            conditionSelector.J = 0;
            conditionSelector.Size = new Size(262, 27);
            conditionSelector.TabIndex = 1;
            //
            // SubFilterSetEditorUC
            //
            AutoScaleDimensions = new SizeF(12F, 25F);
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            Controls.Add(this.conditionSelector);
            this.Name = "SubFilterSetEditorUC";
            this.Size = new Size(262, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
