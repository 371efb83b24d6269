// ***********************************************************************
// <summary>
// Represents a DegreeEditor control, which allows the user to edit angle
// values in degrees and radians. Derived from Control, this class provides
// mouse and keyboard interactions, painting of the angle indicator, and
// editing behavior for the angle value.
// </summary>
// ***********************************************************************

namespace BriraLin.Controls.Design
{

#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

/// <summary>
/// Class DegreeEditor.
/// Implements the <see cref="System.Windows.Forms.Control" />
/// </summary>
/// <seealso cref="System.Windows.Forms.Control" />
public class DegreeEditor : Control
{
    #region Fields

    /// <summary>
    /// The angle
    /// </summary>
    private float angle;

    /// <summary>
    /// The angle string
    /// </summary>
    private string angleStr;

    /// <summary>
    /// The components
    /// </summary>
    private Container components = null;

    /// <summary>
    /// The foreground brush
    /// </summary>
    private Brush foreBrush;

    /// <summary>
    /// The foreground pen
    /// </summary>
    private Pen forePen;

    /// <summary>
    /// The mouse down
    /// </summary>
    private bool mouseDown = false;

    /// <summary>
    /// The radian string
    /// </summary>
    private string radianStr;

    /// <summary>
    /// The show degrees
    /// </summary>
    private bool showDegrees = true;

    /// <summary>
    /// The show radians
    /// </summary>
    private bool showRadians = true;

    /// <summary>
    /// The center point
    /// </summary>
    private Point c;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DegreeEditor" /> class.
    /// </summary>
    public DegreeEditor()
    {
      InitializeComponent();
      // The dial is repainted on every mouse move during a drag, so painting is buffered.
      DoubleBuffered = true;
      // Fills angleStr before the first paint, which draws it.
      RefreshText();
    }

    #endregion

    #region Events

    /// <summary>
    /// Occurs when [angle changed].
    /// </summary>
    [Category("Property Changed")]
    public event System.EventHandler AngleChanged;

    /// <summary>
    /// Occurs when [show degrees change].
    /// </summary>
    [Category("Property Changed")]
    public event System.EventHandler ShowDegreesChange;

    /// <summary>
    /// Occurs when [show radians change].
    /// </summary>
    [Category("Property Changed")]
    public event System.EventHandler ShowRadiansChange;

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the angle.
    /// </summary>
    /// <value>The angle.</value>
    [DefaultValue(0.0f)]
    [Category("Appearance")]
    public float Angle
    {
      get
      {
        return angle;
      }
      set
      {
        // Setting the same value raises nothing, and it also skips the text refresh and repaint in
        // OnAngleChange.
        if (angle != value)
        {
          angle = value;
          OnAngleChange(new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [show degrees].
    /// </summary>
    /// <value><c>true</c> if [show degrees]; otherwise, <c>false</c>.</value>
    [DefaultValue(true)]
    [Category("Appearance")]
    public bool ShowDegrees
    {
      get
      {
        return showDegrees;
      }
      set
      {
        if (showDegrees != value)
        {
          showDegrees = value;
          OnShowDegreesChange(new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [show radians].
    /// </summary>
    /// <value><c>true</c> if [show radians]; otherwise, <c>false</c>.</value>
    [DefaultValue(true)]
    [Category("Appearance")]
    public bool ShowRadians
    {
      get
      {
        return showRadians;
      }
      set
      {
        if (showRadians != value)
        {
          showRadians = value;
          OnShowRadiansChange(new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// Gets or sets the <see cref="Control.Text" /> associated with this control.
    /// </summary>
    /// <value>The text.</value>
    public override string Text
    {
      get
      {
        // One decimal place, so 45.25 reads back as "45.3".
        return string.Format("{0:F1}", angle);
      }
      set
      {
        try
        {
          // This parses with the current culture. Any failure, including null, sets the angle to
          // 0.
          Angle = float.Parse(value);
        }
        catch
        {
          Angle = 0;
        }
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Raises the <see cref="E:AngleChange" /> event.
    /// </summary>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    public virtual void OnAngleChange(System.EventArgs e)
    {
      if (AngleChanged != null)
      {
        AngleChanged(this, e);
      }

      // The labels are recomputed after the handlers run and before the repaint.
      RefreshText();
      Refresh();
    }

    /// <summary>
    /// Raises the <see cref="E:ShowDegreesChange" /> event.
    /// </summary>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    public virtual void OnShowDegreesChange(System.EventArgs e)
    {
      if (ShowDegreesChange != null)
      {
        ShowDegreesChange(this, e);
      }

      Refresh();
    }

    /// <summary>
    /// Raises the <see cref="E:ShowRadiansChange" /> event.
    /// </summary>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    public virtual void OnShowRadiansChange(System.EventArgs e)
    {
      if (ShowRadiansChange != null)
      {
        ShowRadiansChange(this, e);
      }

      Refresh();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">if set to <c>true</c> [disposing].</param>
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
    /// Raises the <see cref="E:ForeColorChanged" /> event.
    /// </summary>
    /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
    protected override void OnForeColorChanged(System.EventArgs e)
    {
      // OnPaint needs both of these objects. They are rebuilt on every ForeColor change.
      foreBrush = new SolidBrush(ForeColor);
      forePen = new Pen(foreBrush);
      base.OnForeColorChanged(e);
    }

    /// <summary>
    /// Raises the <see cref="E:HandleCreated" /> event.
    /// </summary>
    /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
    protected override void OnHandleCreated(System.EventArgs e)
    {
      base.OnHandleCreated(e);

      // If ForeColor never changed, the brush and pen are created here so that they exist before
      // the first paint.
      if (foreBrush == null)
      {
        OnForeColorChanged(e);
      }
    }

    /// <summary>
    /// Raises the <see cref="E:KeyDown" /> event.
    /// </summary>
    /// <param name="e">A <see cref="T:System.Windows.Forms.KeyEventArgs" /> that contains the event data.</param>
    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Up:
        case Keys.Add:
          // Steps up by one and wraps 359 to 0. A fractional angle keeps its fraction, so 359.5
          // becomes 0.5.
          Angle = (angle + 1) % 360;
          break;
        case Keys.Down:
        case Keys.Subtract:
          // For an angle in [0, 360) this steps down by one and wraps 0 to 359. Writing angle - 1
          // would give -1, because C# % keeps the sign of the dividend.
          Angle = (angle + 359) % 360;
          break;
      }

      base.OnKeyDown(e);
    }

    /// <summary>
    /// Raises the <see cref="E:MouseDown" /> event.
    /// </summary>
    /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs" /> that contains the event data.</param>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      mouseDown = true;
    }

    /// <summary>
    /// Raises the <see cref="E:MouseMove" /> event.
    /// </summary>
    /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs" /> that contains the event data.</param>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      // c is only set in OnPaint, so a drag that starts before the first paint is ignored.
      if (mouseDown && !c.IsEmpty)
      {
        Point pt = new Point(e.X, e.Y);
        // Makes the mouse position relative to the dial centre before it is converted to polar
        // form.
        pt.Offset(-c.X, -c.Y);
        System.Diagnostics.Trace.WriteLine(pt, "MousePt");
        PolarPoint pp = PolarPoint.FromPoint(pt);
        // This writes the field rather than Angle, so AngleChanged is not raised on every move of
        // a drag. It is raised once, on mouse up.
        angle = (float)Math.Round(pp.Angle);
        Refresh();
        RefreshText();
      }
    }

    /// <summary>
    /// Raises the <see cref="E:MouseUp" /> event.
    /// </summary>
    /// <param name="e">A <see cref="MouseEventArgs" /> that contains the event data.</param>
    protected override void OnMouseUp(MouseEventArgs e)
    {
      // The flag is cleared first so that handlers run after the drag has ended.
      mouseDown = false;
      base.OnMouseUp(e);
      // AngleChanged is raised on every mouse up, even after a plain click or an unchanged angle.
      // Hosts that close on this event therefore close on any click.
      OnAngleChange(new System.EventArgs());
    }

    /// <summary>
    /// Raises the <see cref="E:Paint" /> event.
    /// </summary>
    /// <param name="e">A <see cref="PaintEventArgs" /> that contains the event data.</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      // Reserves one text line under the dial for the labels, or nothing when neither label is
      // shown.
      int measureHeight = (showDegrees || showRadians) ? (int)Math.Ceiling(e.Graphics.MeasureString("X", Font).Height) : 0;
      // The dial fits the space above the labels. At 78x78 with a 13-pixel line, size is Min(75,
      // 63) = 63.
      int size = Math.Min(Width - 3, Height - measureHeight - 2);

      e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      // forePen is shared, so its width is set before each use and put back to 1 for the hand.
      forePen.Width = 2;
      // With those numbers the circle is drawn at (7, 1), centred in the band above the labels.
      e.Graphics.DrawEllipse(forePen, (Width - size - 1) / 2, (Height - measureHeight - size) / 2, size, size);
      // Stored for OnMouseMove, which measures mouse angles from this point.
      c = new Point(Width / 2, (Height - measureHeight) / 2);
      // A radius of size / 2 makes the hand end on the circle.
      PolarPoint polarPoint = new PolarPoint(size / 2d, PolarPoint.DegreesToRadians(angle));
      Point p = polarPoint.ToPoint();
      p.Offset(c.X, c.Y);
      forePen.Width = 1;
      e.Graphics.DrawEllipse(forePen, c.X - 1, c.Y - 1, 2, 2);
      e.Graphics.DrawLine(forePen, c, p);

      if (showDegrees || showRadians)
      {
        StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
        Rectangle r = new Rectangle(0, Height - measureHeight, Width, measureHeight);

        if (showDegrees)
        {
          // With both labels, degrees go left and radians right. A single label is centred.
          if (showRadians)
            stringFormat.Alignment = StringAlignment.Near;
          else
            stringFormat.Alignment = StringAlignment.Center;

          e.Graphics.DrawString(angleStr, Font, foreBrush, r, stringFormat);
        }

        if (showRadians)
        {
          if (showDegrees)
            stringFormat.Alignment = StringAlignment.Far;
          else
            stringFormat.Alignment = StringAlignment.Center;

          e.Graphics.DrawString(radianStr, Font, foreBrush, r, stringFormat);
        }
      }
    }

    /// <summary>
    /// Raises the <see cref="E:Resize" /> event.
    /// </summary>
    /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
    protected override void OnResize(System.EventArgs e)
    {
      base.OnResize(e);
      // The dial's size and centre depend on the control size, so it is redrawn.
      Refresh();
    }

    /// <summary>
    /// Inits this instance.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

    /// <summary>
    /// Refreshes the text.
    /// </summary>
    private void RefreshText()
    {
      angleStr = string.Format("{0:F1}°", angle);

      if (showRadians)
      {
        // The radian label is the angle as a multiple of pi, angle / 180. For example, 90 degrees
        // gives 0.5.
        Fraction f = new Fraction(angle / 180d);

        // 0 and 180 get fixed labels instead of a fraction.
        if (angle == 0)
          radianStr = "0";
        else if (angle == 180)
          radianStr = "p";
        else
          radianStr = string.Format("{0}p/{1}", f.Numerator, f.Denominator);
      }
    }

    #endregion
  }

  /// <summary>
  /// Class DegreeTypeEditor.
  /// Implements the <see cref="System.Drawing.Design.UITypeEditor" />
  /// </summary>
  /// <seealso cref="System.Drawing.Design.UITypeEditor" />
  public class DegreeTypeEditor : System.Drawing.Design.UITypeEditor
  {
    #region Fields

    /// <summary>
    /// The ed SVC
    /// </summary>
    private IWindowsFormsEditorService edSvc = null;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DegreeTypeEditor" /> class.
    /// </summary>
    public DegreeTypeEditor() {}

    #endregion

    #region Methods

    /// <summary>
    /// Edits the value.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="provider">The provider.</param>
    /// <param name="value">The value.</param>
    /// <returns>object.</returns>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // Without a context, an instance or a provider, the value is returned unchanged.
      if (context != null && context.Instance != null && provider != null)
      {
        edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

        if (edSvc != null)
        {
          DegreeEditor de = new DegreeEditor();
          de.Size = new Size(78, 78);
          de.ShowRadians = false;
          de.AngleChanged += Popped;
          // The value must be a boxed float, or this unboxing cast throws. The handler is attached
          // before this line, so a different starting angle raises AngleChanged here.
          de.Angle = (float)value;

          edSvc.DropDownControl(de);
          // DropDownControl returns only once the drop-down closes, so this reads the final angle.
          value = de.Angle;

          // Cleared so that a later AngleChanged from the dial no longer tries to close a
          // drop-down.
          edSvc = null;
        }
      }
      return value;
    }

    /// <summary>
    /// Gets the edit style.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <returns>Gets the edit style.</returns>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.DropDown;
    }

    /// <summary>
    /// Popped the specified sender.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
    private void Popped(object sender, System.EventArgs e)
    {
      if (edSvc != null)
        edSvc.CloseDropDown();
    }

    #endregion
  }

  /// <summary>
  /// Implements the degree type editor popup class.
  /// Implements the <see cref="BriraLin.Controls.PopupForm" />
  /// </summary>
  /// <seealso cref="BriraLin.Controls.PopupForm" />
  internal class DegreeTypeEditorPopup : PopupForm
  {
    #region Fields

    /// <summary>
    /// The components
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The degree editor1
    /// </summary>
    private DegreeEditor degreeEditor1;

    /// <summary>
    /// The panel1
    /// </summary>
    private Panel panel1;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DegreeTypeEditorPopup" /> class.
    /// </summary>
    public DegreeTypeEditorPopup()
    {
      InitializeComponent();
      // A Form must not be top-level before it can be placed inside another control.
      TopLevel = false;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <value>The value.</value>
    public float Value
    {
      get
      {
        return degreeEditor1.Angle;
      }
      set
      {
        // Assigning the current angle raises no AngleChanged, so it does not call Pop.
        degreeEditor1.Angle = value;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Cleans up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
    /// Handles the AngleChanged event of the degreeEditor1 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
    private void degreeEditor1_AngleChanged(object sender, System.EventArgs e)
    {
      // Any angle change, including the one on mouse up, calls Pop.
      Pop();
    }

    /// <summary>
    /// Inits this instance.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.degreeEditor1 = new BriraLin.Controls.Design.DegreeEditor();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.degreeEditor1});
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(80, 80);
      this.panel1.TabIndex = 0;
      // 
      // degreeEditor1
      // 
      this.degreeEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.degreeEditor1.Location = new System.Drawing.Point(0, 0);
      this.degreeEditor1.Name = "degreeEditor1";
      this.degreeEditor1.Size = new System.Drawing.Size(78, 78);
      this.degreeEditor1.TabIndex = 0;
      this.degreeEditor1.Text = "0.0";
      this.degreeEditor1.AngleChanged += new System.EventHandler(this.degreeEditor1_AngleChanged);
      // 
      // DegreeTypeEditorPopup
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(80, 80);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel1});
      this.Name = "DegreeTypeEditorPopup";
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
