/*
 * Layered form that is shown without taking activation and paints its area through the owning
 * container's painter shadow drawing; with no owner it draws nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
	#region ADXFloatingShadowForm Class

	internal class ADXFloatingShadowForm : ADXLayeredForm
	{
		private ADXContainerControl owner = null;

		internal ADXFloatingShadowForm(ADXContainerControl Owner)
		{
			owner = Owner;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		internal override void Draw(Graphics canvas, Rectangle rect)
		{
			if (owner != null)
				owner.Painter.DrawShadow(canvas, rect);
		}
	}

	#endregion
}
