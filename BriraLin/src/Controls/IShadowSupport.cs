/*
 * Declares how a control reports its shape and outline points for shadow drawing, plus delegate
 * types for state changes, side-image clicks, text handling and paint hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Controls;

namespace BriraLin.Controls {
    public interface IShadowSupport {

        ButtonBase.eShape ShapeType { get; }

        PointF[] GetControlPoints(float infX, float infY);

        bool IsShadowSupported { get; }
    }

	public delegate void ControlStateChanged_EventHandler(object sender, Object[] properties);

	public delegate void SideImageClicked_EventHandler(object sender, MouseEventArgs e);

	/// <summary>
	/// text is passed by ref, so a handler can replace the string the caller goes on to use.
	/// </summary>
	public delegate void OnApplyText_EventHandler(object sender, bool textChanged, ref string text);
	public delegate void OnFocusText_EventHandler(object sender, EventArgs e);
	public delegate void OnResetText_EventHandler(object sender, ref string text);

	public delegate void BeforePaint_EventHandler(Object sender, Graphics g, PointF[] points);
	public delegate void AfterPaint_EventHandler(Object sender, Graphics g, PointF[] points);
}
