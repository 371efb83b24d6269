using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Presentation.WinForms
{
	/// <summary>
	/// A list box of the colours of a ColorSet, each drawn as a swatch followed by its name.
	/// The items are Color values.
	/// </summary>
	public class ColorList : System.Windows.Forms.ListBox
	{
		private ColorSet colorSet = ColorSet.Web;
		private ColorSortOrder colorSortOrder = ColorSortOrder.Unsorted;
		private Color[] customColors = new Color[0];

		public ColorList()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			Fill();
		}

		[DefaultValue(ColorSet.Web)]
		public ColorSet ColorSet
		{
			get { return colorSet; }
			set { colorSet = value; Fill(); }
		}

		[DefaultValue(ColorSortOrder.Unsorted)]
		public ColorSortOrder ColorSortOrder
		{
			get { return colorSortOrder; }
			set { colorSortOrder = value; Fill(); }
		}

		[Browsable(false)]
		public Color[] CustomColors
		{
			get { return customColors; }
			set { customColors = value ?? new Color[0]; Fill(); }
		}

		private void Fill()
		{
			var colors = ColorSets.Get(colorSet, customColors);
			ColorSets.Sort(colors, colorSortOrder);
			BeginUpdate();
			Items.Clear();
			foreach (Color c in colors)
				Items.Add(c);
			EndUpdate();
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count && Items[e.Index] is Color)
			{
				Color c = (Color)Items[e.Index];
				Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 22, Math.Max(1, e.Bounds.Height - 4));
				using (SolidBrush brush = new SolidBrush(c))
					e.Graphics.FillRectangle(brush, swatch);
				e.Graphics.DrawRectangle(SystemPens.WindowText, swatch);
				Rectangle text = new Rectangle(swatch.Right + 4, e.Bounds.Top, Math.Max(0, e.Bounds.Right - swatch.Right - 4), e.Bounds.Height);
				TextRenderer.DrawText(e.Graphics, c.Name, e.Font, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
