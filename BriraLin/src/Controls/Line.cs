using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace BriraLin.Controls {
	#region Line class

	/// <summary>
	/// Role for a <see cref="Line"/>. This defines the actual drawing and other characteristics
	/// that the item has.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Line: ICloneable {
		/// <summary>
		/// These defaults match the DefaultValue attributes below, so the designer only serializes
		/// values that differ.
		/// </summary>
		Color lineColor = Color.FromKnownColor(KnownColor.WindowFrame);
		LineJoin	lineJoin = LineJoin.Miter;
		DashStyle	lineStyle = DashStyle.Solid;
		 int	lineWidth =1;


		#region Constructor

		/// <summary>
		/// Constructor for the Line class.
		/// </summary>
		public Line(){
		}

		#endregion

		#region Event Definitions

		/// <summary>
		/// Event that is triggered when the Color of the Line item changes
		/// </summary>
		public event EventHandler ColorChanged;

		/// <summary>
		/// Event that is triggered when the Join of the Line item changes
		/// </summary>
		public event EventHandler JoinChanged;

		/// <summary>
		/// Event that is triggered when the Style of the Line item changes
		/// </summary>
		public event EventHandler StyleChanged;

		/// <summary>
		/// Event that is triggered when the Width of the Line item changes
		/// </summary>
		public event EventHandler WidthChanged;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets/sets the Color of this line item. Color is defined as a
		/// Color structure.
		/// </summary>
		[DefaultValue(typeof(Color), "WindowFrame")]
		public Color Color
		{
			get
			{
				return lineColor;
			}
			set
			{
				// Setting the same color again raises no event.
				if(lineColor != value)
				{
					lineColor = value;
					if(ColorChanged != null)
						ColorChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gets/sets the Join characteristic for this line item. Join is defined
		/// as a LineJoin enumeration
		/// </summary>
		[DefaultValue(typeof(LineJoin), "Miter")]
		public LineJoin Join
		{
			get
			{
				return lineJoin;
			}
			set
			{
				if(lineJoin != value)
				{
					lineJoin = value;
					if(JoinChanged != null)
						JoinChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gets/sets the line Style the Line item uses. Line Style is defined as a
		/// DashStyle enumeration.
		/// </summary>
		[DefaultValue(typeof(DashStyle), "Solid")]
		public DashStyle Style
		{
			get
			{
				return lineStyle;
			}
			set
			{
				if(lineStyle != value)
				{
					// Custom is rejected because GetPen only copies the dash style and has no dash
					// pattern to go with it.
					if(value == DashStyle.Custom)
						throw new ArgumentException("Custom line style not supported", "LineStyle");
					lineStyle = value;
					if(StyleChanged != null)
						StyleChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gets/sets the Width of the Line item. Line Width is defined as an integer.
		/// </summary>
		[DefaultValue(1)]
		public int Width
		{
			get
			{
				return lineWidth;
			}
			set
			{
				// No range check is done here, so zero or negative widths are stored and passed to
				// the Pen.
				if(lineWidth != value)
				{
					lineWidth = value;
					if(WidthChanged != null)
						WidthChanged(this, new EventArgs());
				}
			}
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Method to return a shallow copy of the current Line item.
		/// </summary>
		public object Clone()
		{
			// Every field is a value type, so the copy is fully independent, but it does carry the
			// original's event subscribers.
			return MemberwiseClone();
		}

		/// <summary>
		/// Method to return a pen based on the current properties of the Line item.
		/// </summary>
		public Pen GetPen()
		{
			// A new Pen is made on each call and the caller owns it and must dispose it.
			Pen pen = new Pen(lineColor, lineWidth);
			pen.DashStyle					= lineStyle;
			// Inset keeps the stroke inside a closed outline, so wide lines do not spill past the
			// shape's bounds.
			pen.Alignment					= PenAlignment.Inset;
			pen.LineJoin					= lineJoin;
			return pen;
		}

		#endregion
	}
	#endregion
}
