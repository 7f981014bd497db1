using System;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// A labelled bar showing how much of a licence limit is left (MP's side panel).
    /// </summary>
    internal class ZP : Panel
    {
        internal ZP(string text, int value, int maximum)
        {
            Label label = new Label();
            label.Text = text;
            label.Dock = DockStyle.Top;
            ProgressBar bar = new ProgressBar();
            bar.Maximum = maximum;
            bar.Value = Math.Min(value, maximum);
            bar.Dock = DockStyle.Top;
            Controls.Add(bar);
            Controls.Add(label);
            Height = label.Height + bar.Height;
        }
    }
}
