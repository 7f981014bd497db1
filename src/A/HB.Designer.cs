using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A {
    partial class HB {
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private A.DW ActionConditionTypeListView;
        private System.Windows.Forms.ImageList imageList1;

        protected override void Dispose(bool disposing) {
            if (disposing)
            {
                if (components != null)
                components.Dispose();
            }
                base.Dispose(disposing);
        }

        #region Component Designer generated code



        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HB));
            this.ActionConditionTypeListView = new A.DW();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // ActionConditionTypeListView
            // 
            this.ActionConditionTypeListView.AutoSize = true;
            this.ActionConditionTypeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActionConditionTypeListView.Location = new System.Drawing.Point(0, 0);
            this.ActionConditionTypeListView.Name = A.Properties.Resources.ActionConditions_0;
            this.ActionConditionTypeListView.V = "";
            this.ActionConditionTypeListView.J = 0;
            this.ActionConditionTypeListView.Size = new System.Drawing.Size(236, 44);
            this.ActionConditionTypeListView.TabIndex = 1;
            this.ActionConditionTypeListView.W += new A.DW.SW(this.OnSelectionChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ActionConditions_1")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, A.Properties.Resources.ActionConditions_2);
            this.imageList1.Images.SetKeyName(1, A.Properties.Resources.ActionConditions_3);
            this.imageList1.Images.SetKeyName(2, A.Properties.Resources.ActionConditions_4);
            this.imageList1.Images.SetKeyName(3, A.Properties.Resources.ActionConditions_5);
            this.imageList1.Images.SetKeyName(4, A.Properties.Resources.ActionConditions_6);
            this.imageList1.Images.SetKeyName(5, A.Properties.Resources.ActionConditions_7);
            this.imageList1.Images.SetKeyName(6, A.Properties.Resources.ActionConditions_8);
            this.imageList1.Images.SetKeyName(7, A.Properties.Resources.ActionConditions_9);
            this.imageList1.Images.SetKeyName(8, A.Properties.Resources.ActionConditions_10);
            // 
            // ActionConditions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ActionConditionTypeListView);
            this.Name = A.Properties.Resources.ActionConditions_11;
            this.Size = new System.Drawing.Size(236, 44);
            this.ResumeLayout(false);
        }


        #endregion
    }
}
