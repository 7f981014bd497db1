/*
 * UserControl with no members besides a constructor that runs its designer setup.
 */
using System.Windows.Forms;

namespace EmailParser
{
  public partial class EmptyUserControl : UserControl
  {
    public EmptyUserControl()
    {
      this.InitializeComponent();
    }
  }
}
