using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace BriraLin.RTF {
	/// <summary>
	/// A small RTF writer: plain runs of text with a font, size, style and colours each. Fonts
	/// and colours are gathered into the document's tables as they are used.
	/// </summary>
	public class RTFBuilder : RTFBuilderbase {

		private static readonly Dictionary<RTFFont, string> fontNames = new Dictionary<RTFFont, string> {
			{ RTFFont.Arial, "Arial" },
			{ RTFFont.ArialBlack, "Arial Black" },
			{ RTFFont.BookmanOldStyle, "Bookman Old Style" },
			{ RTFFont.Broadway, "Broadway" },
			{ RTFFont.CenturyGothic, "Century Gothic" },
			{ RTFFont.Consolas, "Consolas" },
			{ RTFFont.CordiaNew, "Cordia New" },
			{ RTFFont.CourierNew, "Courier New" },
			{ RTFFont.FontTimesNewRoman, "Times New Roman" },
			{ RTFFont.Garamond, "Garamond" },
			{ RTFFont.Georgia, "Georgia" },
			{ RTFFont.Impact, "Impact" },
			{ RTFFont.LucidaConsole, "Lucida Console" },
			{ RTFFont.Symbol, "Symbol" },
			{ RTFFont.WingDings, "WingDings" },
			{ RTFFont.MSSansSerif, "MS Sans Serif" },
		};

		private readonly StringBuilder body = new StringBuilder();
		private readonly List<RTFFont> fonts = new List<RTFFont>();
		private readonly List<Color> colors = new List<Color>();

		private readonly RTFFont defaultFont;
		private readonly float defaultFontSize;

		// Format of the next run.
		private FontStyle fontStyle;
		private float fontSize;
		private RTFFont font;
		private Color foreColor;
		private Color backColor;

		public RTFBuilder()
			: this(RTFFont.Arial, 10f) {
		}

		public RTFBuilder(float defaultFontSize)
			: this(RTFFont.Arial, defaultFontSize) {
		}

		public RTFBuilder(RTFFont defaultFont, float defaultFontSize) {
			this.defaultFont = defaultFont;
			this.defaultFontSize = defaultFontSize > 0 ? defaultFontSize : 10f;
			fonts.Add(defaultFont);
			ResetFormat();
		}

		public override RTFBuilderbase Append(string value) {
			if (!string.IsNullOrEmpty(value)) {
				OpenRun();
				body.Append(Escape(value));
				body.Append('}');
			}
			ResetFormat();
			return this;
		}

		public override RTFBuilderbase AppendLine(string value) {
			Append(value);
			return AppendLine();
		}

		public override RTFBuilderbase AppendLine() {
			body.Append(@"\par").AppendLine();
			ResetFormat();
			return this;
		}

		public override RTFBuilderbase FontStyle(FontStyle fontStyle) {
			this.fontStyle = fontStyle;
			return this;
		}

		public override RTFBuilderbase FontSize(float fontSize) {
			if (fontSize > 0)
				this.fontSize = fontSize;
			return this;
		}

		public override RTFBuilderbase Font(RTFFont font) {
			this.font = font;
			return this;
		}

		public override RTFBuilderbase ForeColor(Color color) {
			foreColor = color;
			return this;
		}

		public override RTFBuilderbase BackColor(Color color) {
			backColor = color;
			return this;
		}

		public override void Clear() {
			body.Length = 0;
			fonts.Clear();
			fonts.Add(defaultFont);
			colors.Clear();
			ResetFormat();
		}

		/// <summary>
		/// The whole RTF document.
		/// </summary>
		public override string ToString() {
			StringBuilder rtf = new StringBuilder();
			rtf.Append(@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033");

			rtf.Append(@"{\fonttbl");
			for (int i = 0; i < fonts.Count; i++)
				rtf.Append(@"{\f").Append(i).Append(@"\fnil\fcharset0 ").Append(fontNames[fonts[i]]).Append(";}");
			rtf.Append('}');

			if (colors.Count > 0) {
				// Entry 0 is the "auto" colour, so colour n is \cf(n+1).
				rtf.Append(@"{\colortbl ;");
				foreach (Color c in colors)
					rtf.Append(@"\red").Append(c.R).Append(@"\green").Append(c.G).Append(@"\blue").Append(c.B).Append(';');
				rtf.Append('}');
			}

			rtf.AppendLine();
			rtf.Append(@"\viewkind4\uc1\pard\f0\fs").Append(HalfPoints(defaultFontSize)).Append(' ');
			rtf.Append(body);
			rtf.Append('}');
			return rtf.ToString();
		}

		private void OpenRun() {
			body.Append('{');
			int fontIndex = fonts.IndexOf(font);
			if (fontIndex < 0) {
				fonts.Add(font);
				fontIndex = fonts.Count - 1;
			}
			body.Append(@"\f").Append(fontIndex);
			body.Append(@"\fs").Append(HalfPoints(fontSize));
			if ((fontStyle & System.Drawing.FontStyle.Bold) != 0) body.Append(@"\b");
			if ((fontStyle & System.Drawing.FontStyle.Italic) != 0) body.Append(@"\i");
			if ((fontStyle & System.Drawing.FontStyle.Underline) != 0) body.Append(@"\ul");
			if ((fontStyle & System.Drawing.FontStyle.Strikeout) != 0) body.Append(@"\strike");
			if (!foreColor.IsEmpty) body.Append(@"\cf").Append(ColorIndex(foreColor));
			if (!backColor.IsEmpty) body.Append(@"\highlight").Append(ColorIndex(backColor));
			body.Append(' ');
		}

		private int ColorIndex(Color color) {
			Color rgb = Color.FromArgb(color.R, color.G, color.B);
			int index = colors.IndexOf(rgb);
			if (index < 0) {
				colors.Add(rgb);
				index = colors.Count - 1;
			}
			return index + 1;
		}

		private void ResetFormat() {
			fontStyle = System.Drawing.FontStyle.Regular;
			fontSize = defaultFontSize;
			font = defaultFont;
			foreColor = Color.Empty;
			backColor = Color.Empty;
		}

		private static string HalfPoints(float size) {
			return ((int)Math.Round(size * 2)).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Escapes the RTF control characters; line breaks become \line, tabs \tab, and
		/// characters beyond ASCII \uN?.
		/// </summary>
		public static string Escape(string value) {
			StringBuilder sb = new StringBuilder(value.Length);
			for (int i = 0; i < value.Length; i++) {
				char c = value[i];
				switch (c) {
					case '\\': sb.Append(@"\\"); break;
					case '{': sb.Append(@"\{"); break;
					case '}': sb.Append(@"\}"); break;
					case '\t': sb.Append(@"\tab "); break;
					case '\r':
						if (i + 1 < value.Length && value[i + 1] == '\n') i++;
						sb.Append(@"\line ");
						break;
					case '\n': sb.Append(@"\line "); break;
					case '\v': sb.Append(@"\line "); break;
					default:
						if (c < 0x20)
							break;
						if (c > 0x7f)
							sb.Append(@"\u").Append((short)c).Append('?');
						else
							sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}
	}
}
