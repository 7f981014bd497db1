namespace A
{
    /// <summary>
    /// EmailParser.ImagedCombobox under the short names the obfuscated forms use (HB, XB,
    /// SubFilterSetEditorUC); each member hands on to the readable one.
    /// </summary>
    public class DW : EmailParser.ImagedCombobox
    {
        public System.Windows.Forms.ComboBox.ObjectCollection U => Items;
        public BW C => SelectedItem as BW;
        public int J { get => SelectedIndex; set => SelectedIndex = value; }
        public void E(string message) => Disable(message);
        public void T() => Enable();
        public void D() => ExternalItemUpdate();
        public string V { get => CodeOne; set => CodeOne = value; }
        public event SW W { add => SelectionChanged += value.Invoke; remove => SelectionChanged -= value.Invoke; }

        public delegate void SW();

        /// <summary>
        /// One list entry (ImageComboData).
        /// </summary>
        public class BW : ImageComboData
        {
            public bool U { get => IsHeader; set => IsHeader = value; }
            public string W { get => CommOne; set => CommOne = value; }
            public System.Drawing.Image E { get => Image; set => Image = value; }
            public int D { get => Index; set => Index = value; }
            public int Y { get => Start; set => Start = value; }
            public int B { get => Offset; set => Offset = value; }
            public int J { get => Indent; set => Indent = value; }
        }
    }
}
