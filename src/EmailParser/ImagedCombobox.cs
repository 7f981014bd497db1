using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace EmailParser
{
	/// <summary>
	/// A combobox control that draws images and two lines of text in each item.
	/// </summary>
	public class ImagedCombobox : System.Windows.Forms.UserControl
	{
		#region [ Member Variables ]

		public System.Windows.Forms.ComboBox.ObjectCollection Items;
		private System.ComponentModel.Container components = null;
		private SelectionChangeHandler selectionChangeHandler;
		private System.Windows.Forms.ComboBox cmbImages;
		private int lastSelectedIndex = -1;

		#endregion

		#region [ Construction ]

		public ImagedCombobox()
		{
			this.InitializeComponent();

			Items = this.cmbImages.Items;
			// Rows are 1.5 font heights tall; the minimum heights of 1.7 keep the closed box tall
			// enough for that row.
			cmbImages.ItemHeight = Convert.ToInt32(cmbImages.Font.Height * 1.5);
			this.cmbImages.MinimumSize = new System.Drawing.Size(cmbImages.Size.Width, Convert.ToInt32(cmbImages.Font.Height * 1.7));
			this.MinimumSize = new System.Drawing.Size(this.Size.Width, Convert.ToInt32(cmbImages.Font.Height * 1.7));
		}

		[Category("Action")]
		[Description("Fires when the selection has changed.")]
		public event SelectionChangeHandler SelectionChanged
		{
			add { selectionChangeHandler += value; }
			remove { selectionChangeHandler -= value; }
		}

		#endregion

		#region [ Control Methods ]

		/// Use this method if you need to programatically clear the combobox item collection.
		public void ExternalItemUpdate()
		{
			cmbImages.Items.Clear();
		}

		/// Set/Get the ImageComboData object based on its index in the collection.
		public int SelectedIndex
		{
			get
			{
				// An empty selection reports 0, the same value as an item whose Index is 0.
				if (cmbImages.SelectedItem != null)
					return (cmbImages.SelectedItem as ImageComboData).Index;
				return 0;
			}
			set
			{
				// Matches on ImageComboData.Index, not on the position in the list. If no item
				// matches, the selection stays as it was.
				foreach (ImageComboData item in cmbImages.Items)
				{
					if (item.Index == value)
					{
						cmbImages.SelectedItem = item;
						// Called directly so the host is notified even when SelectedItem did not
						// change and the combo raises no event of its own.
						cmbImages_OnSelectedIndexChanged(null, null);
						break;
					}
				}
			}
		}

		/// Disable the control.
		public void Disable(string message)
		{
			// The message argument is not used.
			this.Enabled = false;
		}

		/// Enable the control.
		public void Enable()
		{
			this.Enabled = true;
		}

		/// Set/Get the ImageComboData object based on its CommOne member.
		public string CodeOne
		{
			get
			{
				if (cmbImages.SelectedItem != null)
					return (cmbImages.SelectedItem as ImageComboData).CommOne;
				return "";
			}
			set
			{
				// An empty string is ignored, so it never matches an item whose CommOne is empty,
				// such as a header with no text.
				if (value.Length == 0)
					return;
				foreach (ImageComboData item in cmbImages.Items)
				{
					if (item.CommOne == value)
					{
						cmbImages.SelectedItem = item;
						cmbImages_OnSelectedIndexChanged(null, null);
						break;
					}
				}
			}
		}

		/// Get the selected item.
		public ImageComboData SelectedItem
		{
			get
			{
				if (cmbImages.SelectedItem != null)
					return cmbImages.SelectedItem as ImageComboData;
				return null;
			}
		}

		#endregion

		#region [ Control Event Handlers ]

		private void cmbImages_OnDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Icon size and text start come from the font height. Example: a font height of 20
			// gives a 26-pixel icon, and text starts at indent + 33 (26 * 1.3 rounded).
			int offset = Convert.ToInt32(cmbImages.Font.Height * 1.3);

			if (e.Index == -1)  //cursor is in the edit box
				return;

			// Items are painted while the list is open, and the closed box paints the selected
			// item in its edit portion.
			if (!cmbImages.DroppedDown && (e.State & System.Windows.Forms.DrawItemState.ComboBoxEdit) != System.Windows.Forms.DrawItemState.ComboBoxEdit)
				return;

			// Cast to get the data
			ImageComboData item = cmbImages.Items[e.Index] as ImageComboData;
			// The edit-box portion uses no indent, so its text is not shifted right.
			int indent;  //editbox show all text, no offset
			if ((e.State & System.Windows.Forms.DrawItemState.ComboBoxEdit) == System.Windows.Forms.DrawItemState.ComboBoxEdit)
				indent = 0;
			else
				indent = item.Indent + 4;  //adjusted by 4 pixels

			if (item.IsHeader)
			{
				using (SolidBrush brush = new SolidBrush(cmbImages.BackColor))
					e.Graphics.FillRectangle(brush, e.Bounds);
				if (item.CommOne.Length > 0)
				{
					Font fontCopyright = new Font(cmbImages.Font.FontFamily, cmbImages.Font.Size + 1, FontStyle.Regular);
					e.Graphics.DrawString(item.CommOne, fontCopyright, Brushes.DimGray,
						new Point(5, e.Bounds.Y));

					//draw a line through the middle of the header item, right of its text
					Size sizeCopyright = TextRenderer.MeasureText(item.CommOne, fontCopyright);
					// The line starts at the measured text width, which is counted from 0 although
					// the text is drawn at x = 5.
					e.Graphics.DrawLine(Pens.LightGray, (int)sizeCopyright.Width, e.Bounds.Y + e.Bounds.Height / 2, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height / 2);
					fontCopyright.Dispose();
				}
				return;
			}

			// Header rows have returned already, so Start and Offset are used only for selectable
			// rows; Start + Offset must not exceed CommOne.Length or Substring throws. Example:
			// "abcdef" with Start 2, Offset 3 splits into "ab", "cde" and "f".
			string textPrefix = item.CommOne.Substring(0, item.Start);
			string textBold = item.CommOne.Substring(item.Start, item.Offset);
			string textPostfix = item.CommOne.Substring(item.Start + item.Offset, item.CommOne.Length - item.Start - item.Offset);
			Font fontBold = new Font(cmbImages.Font, FontStyle.Bold);
			SizeF sizeTextPrefix = e.Graphics.MeasureString(textPrefix, this.cmbImages.Font);
			SizeF sizeTextBold = e.Graphics.MeasureString(textBold, fontBold);
			SizeF sizeTextPostfix = e.Graphics.MeasureString(textPostfix, this.cmbImages.Font);
			int imageDataWidth = (item.Image == null) ? 0 : item.Image.Width;
			int x1 = indent + Convert.ToInt32(offset * 1.3);
			int x2 = x1 + (int)sizeTextPrefix.Width;
			int x3 = x2 + (int)sizeTextBold.Width;

			// Draw the background of the item not being highlighted.  Fill the background and
			// event nodes in the image area with the control's back color.
			if ((e.State & System.Windows.Forms.DrawItemState.Focus) == 0)
			{
				using (SolidBrush brush = new SolidBrush(cmbImages.BackColor))
					e.Graphics.FillRectangle(brush, e.Bounds);
				e.Graphics.DrawString(textPrefix, cmbImages.Font, Brushes.Black, new Point(x1, e.Bounds.Y + (e.Bounds.Height - cmbImages.Font.Height) / 2));
				e.Graphics.DrawString(textBold, fontBold, Brushes.Black, new Point(x2, e.Bounds.Y + (e.Bounds.Height - cmbImages.Font.Height) / 2));
				e.Graphics.DrawString(textPostfix, cmbImages.Font, Brushes.Black, new Point(x3, e.Bounds.Y + (e.Bounds.Height - cmbImages.Font.Height) / 2));

				if (item.CommTwo.Length > 0)
				{
					// The second line sits a fixed 18 pixels below the row top and starts after
					// the icon width at full image size, not the scaled size.
					e.Graphics.DrawString(item.CommTwo, cmbImages.Font, Brushes.Gray,
						new Point(imageDataWidth + 5 + indent, e.Bounds.Y + 18));
				}
				if (item.Image != null)
				{
					using (Bitmap image = new Bitmap(item.Image, new Size(offset, offset)))
						e.Graphics.DrawImage(
							image,
							new Point(e.Bounds.X + indent, e.Bounds.Y));
				}
			}
			// Draw the background of the item being highlighted.  Fill the background and
			// event nodes in the image area with the highlight color.
			else
			{
				e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				e.Graphics.DrawString(textPrefix, cmbImages.Font, SystemBrushes.HighlightText, new Point(x1, e.Bounds.Y + (e.Bounds.Height - cmbImages.Font.Height) / 2));
				e.Graphics.DrawString(textBold, fontBold, SystemBrushes.HighlightText, new Point(x2, e.Bounds.Y + (e.Bounds.Height - cmbImages.Font.Height) / 2));
				e.Graphics.DrawString(textPostfix, cmbImages.Font, SystemBrushes.HighlightText, new Point(x3, e.Bounds.Y + (e.Bounds.Height - cmbImages.Font.Height) / 2));

				if (item.CommTwo.Length > 0)
				{
					e.Graphics.DrawString(item.CommTwo, cmbImages.Font, Brushes.Gray,
						new Point(imageDataWidth + 5 + indent, e.Bounds.Y + 18));
				}
				if (item.Image != null)
				{
					using (Bitmap image = new Bitmap(item.Image, new Size(offset, offset)))
						e.Graphics.DrawImage(
							image,
							new Point(e.Bounds.X + indent, e.Bounds.Y));
				}
			}
			fontBold.Dispose();
		}

		// This method is invoked after an item in the collection is selected.
		// We use this to invoke the SelectionChanged event.
		private void cmbImages_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbImages.SelectedIndex < 0)
				return;

			// A header row cannot stay selected: the previous selection is restored and the host
			// is still notified. With lastSelectedIndex at -1 the selection is cleared.
			if ((cmbImages.Items[cmbImages.SelectedIndex] as ImageComboData).IsHeader)
			{
				cmbImages.SelectedIndex = (this.lastSelectedIndex < cmbImages.Items.Count) ? this.lastSelectedIndex : -1;
				if (selectionChangeHandler != null)
				{
					selectionChangeHandler();
				}
			}
			else if (selectionChangeHandler != null)
			{
				// Re-selecting the same row does not notify the host, except for row 0, which
				// notifies every time.
				if ((this.lastSelectedIndex != cmbImages.SelectedIndex) || cmbImages.SelectedIndex == 0)
				{
					this.lastSelectedIndex = cmbImages.SelectedIndex;
					selectionChangeHandler();
				}
			}
		}

		// Need this event handler to allow the drawing of items with multiple lines.
		private void cmbImages_OnMeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			// An entry that is not an ImageComboData gets the base size rather than failing here.
			ImageComboData item = cmbImages.Items[e.Index] as ImageComboData;
			if (item != null)
			{
				if (item.CommTwo.Length > 0)
				{
					// Rows with a second line are twice the base height so that line fits below
					// the first.
					e.ItemHeight = cmbImages.ItemHeight * 2;
					e.ItemWidth = cmbImages.Width;
				}
				else
				{
					e.ItemWidth = cmbImages.Width;
					e.ItemHeight = cmbImages.ItemHeight;
				}
			}
			else
			{
				e.ItemWidth = cmbImages.Width;
				e.ItemHeight = cmbImages.ItemHeight;
			}
		}

		// Expands the width of the drop-down list when it opens, so it can show
		// long items without a horizontal scroll bar.
		void cmbImages_OnDropDown(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;

			int width = comboBox.DropDownWidth;
			Graphics g = comboBox.CreateGraphics();
			Font font = comboBox.Font;
			// The scroll-bar width is added only when there are more items than the list shows at
			// once.
			int vertScrollBarWidth =
				(comboBox.Items.Count > comboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

			// Every entry must be an ImageComboData, or this cast throws.
			foreach (ImageComboData s in comboBox.Items)
			{
				// Only CommOne is measured, so the list width ignores the icon, indent, bold text
				// and second line. The width only grows and never shrinks when the list opens.
				int newWidth = (int)g.MeasureString(s.CommOne, font).Width + vertScrollBarWidth;
				if (width < newWidth)
				{
					width = newWidth;
				}
			}
			g.Dispose();

			comboBox.DropDownWidth = width;
		}

		#endregion

		#region [ Public Utility Methods ]

		/// <summary>
		/// One list entry. The drawing code needs CommOne and CommTwo to be non-null.
		/// </summary>
		public class ImageComboData
		{
			public ImageComboData()
			{
			}
			public bool IsHeader;
			public int Start;
			public int Offset;
			public int Indent;
			public int Index;
			public string CommOne = "";
			public string CommTwo = "";
			public Image Image;
		}

		public delegate void SelectionChangeHandler();

		#endregion

		#region [ Windows Forms Designer Generated Code ]

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbImages = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// cmbImages
			// 
			this.cmbImages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbImages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cmbImages.DropDownHeight = 250;
			this.cmbImages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbImages.FormattingEnabled = true;
			this.cmbImages.IntegralHeight = false;
			this.cmbImages.ItemHeight = 12;
			this.cmbImages.Location = new System.Drawing.Point(0, 0);
			this.cmbImages.Margin = new System.Windows.Forms.Padding(0);
			this.cmbImages.MinimumSize = new System.Drawing.Size(50, 0);
			this.cmbImages.Name = "cmbImages";
			this.cmbImages.Size = new System.Drawing.Size(502, 18);
			this.cmbImages.TabIndex = 0;
			this.cmbImages.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cmbImages_OnMeasureItem);
			this.cmbImages.DropDown += new System.EventHandler(this.cmbImages_OnDropDown);
			this.cmbImages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbImages_OnDrawItem);
			this.cmbImages.SelectedIndexChanged += new System.EventHandler(this.cmbImages_OnSelectedIndexChanged);
			// 
			// ImagedCombobox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbImages);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ImagedCombobox";
			this.Size = new System.Drawing.Size(502, 40);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
