namespace A
{
    using EmailParser.Logic.AutomatedProcesses;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class AutomatedProcessRepeatControl : UserControl
    {
        public AutomatedProcessSettings ProcessEditor;
        private IContainer components;
        private ListBox repeatFieldsList;
        private LinkLabel helpLink;
        private GroupBox repeatGroupBox;
        private Button removeButton;
        private TableLayoutPanel layoutPanel;

        public AutomatedProcessRepeatControl()
        {
            this.InitializeComponent();
        }

        public void LoadConfig(AutomatedProcessRepeat process)
        {
            if ((process != null) && (process.iterate_on_these_fields != null))
            {
                foreach (string str in process.iterate_on_these_fields)
                {
                    int num = this.repeatFieldsList.Items.Add(str);
                }
            }
        }

        public AutomatedProcessRepeat RetrieveConfig()
        {
            AutomatedProcessRepeat repeat = new AutomatedProcessRepeat {
                iterate_on_these_fields = new List<string>()
            };
            foreach (object item in this.repeatFieldsList.Items)
            {
                repeat.iterate_on_these_fields.Add(Convert.ToString(item));
            }
            return repeat;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (this.repeatFieldsList.SelectedItem != null)
            {
                this.repeatFieldsList.Items.Remove(this.repeatFieldsList.SelectedItem);
            }
        }

        private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process process = Process.Start("https://github.com/melrero/EmailParser/wiki/automatedprocess_repeat");
        }

        private void layoutPanel_CursorChanged(object sender, EventArgs e)
        {
            if (this.CanSelect && (this.ProcessEditor != null))
            {
                this.ProcessEditor.FocusProcess(this.repeatFieldsList, "a_repeat");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.repeatFieldsList = new ListBox();
            this.helpLink = new LinkLabel();
            this.repeatGroupBox = new GroupBox();
            this.removeButton = new Button();
            this.layoutPanel = new TableLayoutPanel();
            this.repeatGroupBox.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.repeatFieldsList.Dock = DockStyle.Fill;
            this.repeatFieldsList.IntegralHeight = true;
            this.repeatFieldsList.ItemHeight = 0x19;
            this.repeatFieldsList.Location = new Point(3, 3);
            this.repeatFieldsList.Name = "m_repeatFieldsList";
            this.repeatFieldsList.Size = new Size(0x1a7, 0x133);
            this.repeatFieldsList.TabIndex = 0x44;
            this.helpLink.Anchor = AnchorStyles.Top;
            this.helpLink.ForeColor = SystemColors.ControlText;
            this.helpLink.LinkArea = new LinkArea(170, 30);
            this.helpLink.Location = new Point(0x105, 0x1d5);
            this.helpLink.Name = "m_validationLink";
            this.helpLink.Size = new Size(0x25d, 0x93);
            this.helpLink.TabIndex = 0x47;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "Repite una variable. Ve a la wiki para m\x00e1s detalles.";
            this.helpLink.UseCompatibleTextRendering = true;
            this.helpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.helpLink_LinkClicked);
            this.repeatGroupBox.Anchor = AnchorStyles.Top;
            this.repeatGroupBox.Controls.Add(this.layoutPanel);
            this.repeatGroupBox.Location = new Point(0x144, 40);
            this.repeatGroupBox.Margin = new Padding(10);
            this.repeatGroupBox.Name = "ProcessErrmailGroupBox";
            this.repeatGroupBox.Padding = new Padding(10);
            this.repeatGroupBox.Size = new Size(0x1c1, 0x196);
            this.repeatGroupBox.TabIndex = 0x48;
            this.repeatGroupBox.TabStop = false;
            this.repeatGroupBox.Text = "AutomatedProcess de repetici\x00f3n";
            this.removeButton.Anchor = AnchorStyles.Top;
            this.removeButton.AutoSize = true;
            this.removeButton.Image = NB.borrar;
            this.removeButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.removeButton.Location = new Point(0x59, 0x13c);
            this.removeButton.Name = "m_repeatFieldRemoveButton";
            this.removeButton.Size = new Size(250, 0x2b);
            this.removeButton.TabIndex = 0x45;
            this.removeButton.Text = "Eliminar";
            this.removeButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new EventHandler(this.removeButton_Click);
            this.layoutPanel.ColumnCount = 1;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.layoutPanel.Controls.Add(this.removeButton, 0, 1);
            this.layoutPanel.Controls.Add(this.repeatFieldsList, 0, 0);
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.Location = new Point(10, 0x22);
            this.layoutPanel.Name = "tableLayoutPanel1";
            this.layoutPanel.RowCount = 2;
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.Size = new Size(0x1ad, 0x16a);
            this.layoutPanel.TabIndex = 0x49;
            this.layoutPanel.CursorChanged += new EventHandler(this.layoutPanel_CursorChanged);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.helpLink);
            base.Controls.Add(this.repeatGroupBox);
            base.Name = "AutomatedProcessRepeat";
            base.Size = new Size(0x44b, 0x33a);
            this.repeatGroupBox.ResumeLayout(false);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
