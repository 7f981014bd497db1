using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace  A {
    public partial class XB {
        private System.ComponentModel.IContainer components;
        private A.DW conditionsListView;
        private System.Windows.Forms.ImageList conditionImageList;
        private System.Windows.Forms.ImageList actionImageList;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WinForms Designer generated code


        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XB));
            this.conditionImageList = new System.Windows.Forms.ImageList(this.components);
            this.actionImageList = new System.Windows.Forms.ImageList(this.components);
            this.conditionsListView = new A.DW();
            this.SuspendLayout();
            // 
            // conditionImageList
            // 
            this.conditionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ControlConditions_0")));
            this.conditionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.conditionImageList.Images.SetKeyName(0, A.Properties.Resources.ControlConditions_1);
            this.conditionImageList.Images.SetKeyName(1, A.Properties.Resources.ControlConditions_2);
            this.conditionImageList.Images.SetKeyName(2, A.Properties.Resources.ControlConditions_3);
            this.conditionImageList.Images.SetKeyName(3, A.Properties.Resources.ControlConditions_4);
            // 
            // actionImageList
            // 
            this.actionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ControlConditions_5")));
            this.actionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.actionImageList.Images.SetKeyName(0, A.Properties.Resources.ControlConditions_6);
            this.actionImageList.Images.SetKeyName(1, A.Properties.Resources.ControlConditions_7);
            this.actionImageList.Images.SetKeyName(2, A.Properties.Resources.ControlConditions_8);
            this.actionImageList.Images.SetKeyName(3, A.Properties.Resources.ControlConditions_9);
            this.actionImageList.Images.SetKeyName(4, A.Properties.Resources.ControlConditions_10);
            this.actionImageList.Images.SetKeyName(5, A.Properties.Resources.ControlConditions_11);
            this.actionImageList.Images.SetKeyName(6, A.Properties.Resources.ControlConditions_12);
            this.actionImageList.Images.SetKeyName(7, A.Properties.Resources.ControlConditions_13);
            this.actionImageList.Images.SetKeyName(8, A.Properties.Resources.ControlConditions_14);
            this.actionImageList.Images.SetKeyName(9, A.Properties.Resources.ControlConditions_15);
            this.actionImageList.Images.SetKeyName(10, A.Properties.Resources.ControlConditions_16);
            this.actionImageList.Images.SetKeyName(11, A.Properties.Resources.ControlConditions_17);
            this.actionImageList.Images.SetKeyName(12, A.Properties.Resources.ControlConditions_18);
            this.actionImageList.Images.SetKeyName(13, A.Properties.Resources.ControlConditions_19);
            this.actionImageList.Images.SetKeyName(14, A.Properties.Resources.ControlConditions_20);
            // 
            // conditionsListView
            // 
            this.conditionsListView.AutoSize = true;
            this.conditionsListView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionsListView.Location = new System.Drawing.Point(0, 0);
            this.conditionsListView.Margin = new System.Windows.Forms.Padding(0);
            this.conditionsListView.Name = A.Properties.Resources.ControlConditions_21;
            this.conditionsListView.V = "";
            this.conditionsListView.J = 0;
            this.conditionsListView.Size = new System.Drawing.Size(270, 26);
            this.conditionsListView.TabIndex = 1;
            this.conditionsListView.W += new A.DW.SW(this.OnSelectionChanged);
            // 
            // ControlConditions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.conditionsListView);
            this.Name = A.Properties.Resources.ControlConditions_22;
            this.Size = new System.Drawing.Size(270, 26);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
