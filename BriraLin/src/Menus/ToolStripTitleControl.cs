/*
 * Shows a title string after a thin two-line vertical separator and sizes its own width to fit the
 * text. Setting Title or a non-null Font measures the text and sets the width to the 6-pixel
 * separator area plus that measurement. Call Init with the hosting ToolStrip before reading
 * Renderer. OnPaint draws a dark line at x=0 and a light line at x=1, then draws the text from
 * x=6, vertically centred and unwrapped, in gray when the control is disabled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Controls;


namespace BriraLin.Menus
{
 public class ToolStripTitleControl : UserControl
  {
    /// <summary>
    /// Pixels kept to the left of the text for the separator lines. Text is drawn from this x, and
    /// UpdateControlSize adds it to the measured text width.
    /// </summary>
    private const int separatorSize = 6;

    private ToolStrip container = null;
    private MyToolStripTitle owner = null;

    private ContentAlignment textAlign = ContentAlignment.MiddleLeft;
    private Color innerSeparatorColor = Color.Black;
    private Color outerSeparatorColor = Color.White;
    private string labelText = string.Empty;
    private string sizeString = string.Empty;

    private IContainer components = null;
    
    public ToolStripTitleControl()
    {
      InitializeComponent();
      // Replaces the designer size of 59x22. The width changes again whenever Title or Font is
      // set.
      Size = new Size(10, 21);
    }

    public string Title
    {
      get
      {
        return labelText;
      }
      set
      {
        labelText = value;
        // The control is resized before Invalidate, so the repaint uses the new width.
        UpdateControlSize();
        Invalidate();
      }
    }

    public ToolStripRenderer Renderer
    {
      // Get it from the owner.
      get
      {
        // Stays null until Init has supplied the ToolStrip.
        if (container != null)
          return container.Renderer;
        else
          return null;
      }
    }

    public ContentAlignment TextAlign
    {
      get
      {
        return textAlign;
      }
      set
      {
        textAlign = value;
      }
    }

    public override Font Font
    {
      get
      {
        return base.Font;
      }
      set
      {
        base.Font = value;
        // A null Font skips measuring, so the width stays as it was.
        if (value != null)
          UpdateControlSize();
      }
    }

    public override Color BackColor
    {
      get
      {
        return base.BackColor;
      }
      set
      {
        base.BackColor = value;
      }
    }

    public override Color ForeColor
    {
      get
      {
        return base.ForeColor;
      }
      set
      {
        base.ForeColor = value;
      }
    }

    public Color InnerSeparatorColor
    {
      get
      {
        return innerSeparatorColor;
      }
      set
      {
        innerSeparatorColor = value;
      }
    }

    public Color OuterSeparatorColor
    {
      get
      {
        return outerSeparatorColor;
      }
      set
      {
        outerSeparatorColor = value;
      }
    }

    public override bool Focused
    {
      get
      {
        // Always reports false, whatever the real input focus is.
        return false;
      }
    }

    #region Init

    public void Init(ToolStrip container, MyToolStripTitle owner)
    {
      this.owner = owner;
      this.container = container;
    }

    #endregion

    #region Control Overrides

    private void UpdateControlSize()
    {
      int titleWidth = 0;
      int titleHeight = ClientRectangle.Bottom - ClientRectangle.Top;

      using (Graphics g = CreateGraphics())
      {
        // Add extra W to avoid clipping.
        if (!string.IsNullOrEmpty(labelText))
        {
            // For example, if the text plus "W" measures 54.7 pixels, it truncates to 54 and the
            // control becomes 60 wide.
            titleWidth = (int)g.MeasureString(labelText + "W", Font).Width;
        }
      }

      // Only the width changes. An empty title leaves just the 6-pixel separator area.
      Size = new Size(separatorSize + titleWidth, Height);
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      base.OnPaintBackground(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      using (Pen innerPen = new Pen(innerSeparatorColor))
      {
        e.Graphics.DrawLine(innerPen, 0, 0, 0, Height);
      }

      using (Pen outerPen = new Pen(outerSeparatorColor))
      {
        e.Graphics.DrawLine(outerPen, 1, 0, 1, Height);
      }

      if (!string.IsNullOrEmpty(labelText))
      {
        // The client width is passed as the layout limit, so the measured width cannot be wider
        // than the control.
        int titleWidth = (int)e.Graphics.MeasureString(labelText, Font,
         ClientRectangle.Width).Width;

        // Has to fit in remaining labelRect.
        RectangleF labelRect = new RectangleF(
          separatorSize,
          ClientRectangle.Top,
          titleWidth,
          ClientRectangle.Height);

        StringFormat stringFormat = new StringFormat();
        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        stringFormat.LineAlignment = StringAlignment.Center;
        stringFormat.Alignment = StringAlignment.Near;
        stringFormat.Trimming = StringTrimming.None;

        if (this.Enabled)
        {
          using (SolidBrush foreBrush = new SolidBrush(ForeColor))
          {
            e.Graphics.DrawString(labelText, Font, foreBrush, labelRect, stringFormat);
          }
        }

        else
        {
          // A disabled control draws its text in the system gray text colour instead of ForeColor.
          using (SolidBrush foreBrush = new SolidBrush(SystemColors.GrayText))
          {
            e.Graphics.DrawString(labelText, Font, foreBrush, labelRect, stringFormat);
          }
        }
      }
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      // Designer components are disposed only on an explicit Dispose, not when called from the
      // finalizer.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ToolStripTitleControl
      // 

      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

      this.DoubleBuffered = true;

      this.Name = "ToolStripTitleControl";
      this.Padding = new System.Windows.Forms.Padding(separatorSize - 1, 0, 0, 0);
      this.Size = new System.Drawing.Size(59, 22);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
