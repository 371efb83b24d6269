using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using BriraLin;

namespace BriraLin.Menus
{
	/// <summary>
	/// Drop down menu that displays all named colors as images and a 'More colors' item that opens the standard Windows color dialog.
	/// </summary>
	public class ColorPickerDropDown : System.Windows.Forms.ToolStripDropDownMenu
	{
		/// <summary>
		/// Creates a new color picker drop down
		/// </summary>
		/// <param name="container"></param>
		public ColorPickerDropDown(IContainer container)
		{
			// A null container is allowed; otherwise the container disposes this drop-down along
			// with its own components.
			if (container != null) {
				container.Add(this);
			}
			// Defers layout until all 65 items are added.
			this.SuspendLayout();
			
			// Must precede the cast: LayoutSettings is a TableLayoutSettings only under Table
			// style, else settings would be null.
			this.LayoutStyle = ToolStripLayoutStyle.Table;
			TableLayoutSettings settings = this.LayoutSettings as TableLayoutSettings;
			settings.ColumnCount = 8;
			settings.RowCount = 8;
			
			//use reflection to populate color list
			System.Collections.ArrayList namedColors = new System.Collections.ArrayList();
			foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor))) {
				if (!Color.FromKnownColor(knownColor).IsSystemColor) {
					namedColors.Add(knownColor);
				}
			}
			Array colors = namedColors.ToArray();
			ToolStripItem colorItem;
			for (int i = 0; i < settings.ColumnCount; i++) {
				for (int j = 0; j < settings.RowCount; j++) {
					//create image for each color
					Bitmap image = new Bitmap(16, 16);
					Color colorForImage = Color.Empty;
					using (Graphics g = Graphics.FromImage(image)) {						
						// Row-major index into the KnownColor values: i=1, j=2 gives 10; the 8x8
						// grid uses indices 0 to 63.
						colorForImage = Color.FromKnownColor((KnownColor)colors.GetValue(i * settings.ColumnCount + j));						
						g.Clear(colorForImage);
						g.DrawRectangle(Pens.Black, 0, 0, 15, 15);
					}
					
					//add image to items
					colorItem = this.Items.Add(image);

					//save color name associated with image in tag
						colorItem.Text = colorForImage.Name;
						colorItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
						colorItem.Tag = colorForImage;
				} 
			}

			//add 'more colors' item
			colorItem = this.Items.Add("More colors…");
			colorItem.Click += new EventHandler(moreColorsItem_Click);
			// Column 0, row 8 places it below the eight colour rows; the span of 8 stretches it
			// across the grid.
			settings.SetCellPosition(colorItem, new TableLayoutPanelCellPosition(0, 8));
			settings.SetColumnSpan(colorItem, 8);
			colorItem.Dock = DockStyle.Fill;
			colorItem.Padding = new Padding(0, 2, 0, 2);
			colorItem.Margin = new Padding(2, 0, 2, 0);
			this.ResumeLayout();
		}

		/// <summary>
		/// gets the default padding to be 2 because 0 is too small
		/// </summary>
		protected override Padding DefaultPadding {
			get {
				return new Padding(2);
			}
		}

		//opens the standard color dialog
		private void moreColorsItem_Click(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog()){
				if (dialog.ShowDialog() == DialogResult.OK) {
					//report the chosen color like a grid item: name in text, color in tag
					ToolStripItem customItem = new ToolStripMenuItem(dialog.Color.Name);
					customItem.Tag = dialog.Color;
					this.OnItemClicked(new ToolStripItemClickedEventArgs(customItem));
				}
			}
		}

		/// <summary>
		/// Lays out the items.
		/// </summary>
		/// <param name="e">layout event args</param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
		}
	}
}
