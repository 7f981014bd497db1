using System.Windows.Forms;

namespace EmailParser
{
  partial class EmptyUserControl
  {
    private global::System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
            GX.W(components);
        }
      }
      YQ.W(this, disposing);
    }

    private void InitializeComponent()
    {
      this.components = RZ.W();
      CH.W(this, AutoScaleMode.Inherit);
    }
  }
}
