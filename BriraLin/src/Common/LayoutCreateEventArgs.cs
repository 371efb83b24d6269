using System;
using System.Windows.Forms.Layout;

namespace BriraLin.Common
{
	/// <summary>
	/// Asks the owner of a panel for the layout engine to use; a handler sets LayoutEngine.
	/// </summary>
	public class LayoutCreateEventArgs : EventArgs
	{
		public LayoutEngine LayoutEngine { get; set; }
	}
}
