using System;
using System.Windows.Forms;

namespace EmailParser
{
    partial class TextInputForm
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.TableLayoutPanel layoutPanel;
        private global::System.Windows.Forms.Button okButton;
        private global::System.Windows.Forms.TextBox inputTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                GX.W(components);
            }
            QC.W(this, disposing);
        }


        private void InitializeComponent()
        {
            this.layoutPanel = KZ.W();
            this.okButton = RN.W();
            this.inputTextBox = BZ.W();
            WZ.B(layoutPanel);
            WZ.Y(this);
            KM.W(layoutPanel, 1);
            UM.W(YM.W(layoutPanel), WM.W(SizeType.Percent, 100f));
            AH.W(IH.W(layoutPanel), okButton, 0, 1);
            AH.W(IH.W(layoutPanel), inputTextBox, 0, 0);
            QH.W(layoutPanel, DockStyle.Fill);
            OH.W(layoutPanel, new global::System.Drawing.Point(0, 0));
            DH.B(layoutPanel, ResourceStrings.Get(579));
            LH.W(layoutPanel, 2);
            RH.W(ZV.W(layoutPanel), ZH.W(SizeType.Percent, 100f));
            RH.W(ZV.W(layoutPanel), ZH.W(SizeType.Absolute, 40f));
            MH.Y(layoutPanel, new global::System.Drawing.Size(376, 371));
            HH.W(layoutPanel, 0);

            QH.W(okButton, DockStyle.Fill);
            OH.W(okButton, new global::System.Drawing.Point(3, 334));
            DH.B(okButton, ResourceStrings.Get(8139));
            MH.Y(okButton, new global::System.Drawing.Size(370, 34));
            HH.W(okButton, 0);

            LF.W(okButton, ResourceStrings.Get(8158));
            HN.W(okButton, true);
            CN.W(okButton, new EventHandler(this.okButton_Click));

            QH.W(inputTextBox, DockStyle.Fill);
            OH.W(inputTextBox, new global::System.Drawing.Point(3, 3));
            DM.W(inputTextBox, true);

            DH.B(inputTextBox, ResourceStrings.Get(8163));
            MH.Y(inputTextBox, new global::System.Drawing.Size(370, 325));
            HH.W(inputTextBox, 1);

            XN.W(this, new global::System.Drawing.SizeF(12f, 25f));
            CH.W(this, AutoScaleMode.Inherit);

            FH.W(this, new global::System.Drawing.Size(376, 371));
            VN.W(this, false);
            TH.W(GH.Y(this), this.layoutPanel);
            DH.Y(this, ResourceStrings.Get(8190));
            LF.W(this, ResourceStrings.Get(8235));
            AC.B(layoutPanel, false);
            UH.Y(layoutPanel);
            AC.Y(this, false);
        }
    }
}
