using System;
using System.Drawing;

namespace BriraLin.RTF {
	/// <summary>
	/// Builds a rich-text (RTF) document piece by piece. The formatting methods set the format of
	/// the next Append only; after it the format goes back to the default. ToString returns the
	/// whole document, with its font and colour tables.
	/// </summary>
	public abstract class RTFBuilderbase {

		protected RTFBuilderbase() {
		}

		/// <summary>
		/// Appends text in the pending format (escaped for RTF).
		/// </summary>
		public abstract RTFBuilderbase Append(string value);

		/// <summary>
		/// Appends text and ends the paragraph.
		/// </summary>
		public abstract RTFBuilderbase AppendLine(string value);

		public abstract RTFBuilderbase AppendLine();

		/// <summary>
		/// Bold, italic, underline and strikeout for the next Append.
		/// </summary>
		public abstract RTFBuilderbase FontStyle(FontStyle fontStyle);

		public abstract RTFBuilderbase FontSize(float fontSize);

		public abstract RTFBuilderbase Font(RTFFont font);

		public abstract RTFBuilderbase ForeColor(Color color);

		public abstract RTFBuilderbase BackColor(Color color);

		/// <summary>
		/// Empties the document.
		/// </summary>
		public abstract void Clear();
	}
}
