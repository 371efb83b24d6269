/*
 * Draws a one-pixel border around a panel according to a string tag, and reserves matching padding
 * so child controls sit inside it. The tag picks the shape. "TopMenu" gets a full rectangle. The
 * "QCB1" to "QCB12" and "KDDM" tags get the left, bottom and right edges, or a full rectangle when
 * the theme asks for it. Any other tag draws nothing. Setting the tag recomputes the reserved
 * padding and repaints, and UpdateTheme supplies the line color (black until it is called).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BriraLin.AppContainer;

namespace BriraLin.Menus
{
    public class MyStripPanel : Panel
    {
        #region constants
        private const int borderWidth = 1;
        #endregion

        /// <summary>
        /// Pixels reserved on each bordered side by CalculateInternalPadding.
        /// </summary>
        private int borderSize = 1;
        private string tag = string.Empty;
        /// <summary>
        /// Stored padding with internalPadding already added; this is the value handed to the base
        /// panel.
        /// </summary>
        private Padding padding = new Padding(0);
        /// <summary>
        /// Padding reserved for the current tag's border, which the Padding getter hides from
        /// callers.
        /// </summary>
        private Padding internalPadding = new Padding(0);
        private ThemeInfo theme = null;
        private Color separatorColor = Color.Black;
        private bool showQCBSeparator = false;
        public MyStripPanel()
        {
            // Paint styles are applied only outside design mode; the padding computation yields
            // zero here because the tag starts empty.
            if (!this.DesignMode)
            {
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                CalculateInternalPadding();
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                // Sets the native window's caption text.
                p.Caption = "MyStripPanel";
                return p;
            }
        }
        [DefaultValue(typeof(Color), "Transparent")]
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
        /// <summary>
        /// Hides the inherited object Tag with a string that selects border shape and padding, so
        /// every change recomputes padding and repaints.
        /// </summary>
        public string Tag
        {
            get {return tag;}
            set 
            { 
                tag = value;
                CalculateInternalPadding();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Callers see and set only their own padding, because the border's share is added on set
        /// and subtracted on get. With tag "TopMenu" and borderSize 1, setting 4 on every side
        /// stores 5, and the getter returns 4.
        /// </summary>
        public Padding Padding 
        {
            get 
            {
                Padding p = padding;
                p.Left -= internalPadding.Left;
                p.Right -= internalPadding.Right;
                p.Top -= internalPadding.Top;
                p.Bottom -= internalPadding.Bottom;
                return p;
            }
            set
            {
                value.Left += internalPadding.Left;
                value.Right += internalPadding.Right;
                value.Top += internalPadding.Top;
                value.Bottom += internalPadding.Bottom;
                padding = value;
                base.Padding = value;
            }
        }

        /// <summary>
        /// Caches the border color and the full-rectangle switch; repainting, child controls
        /// included, happens only when invalidate is true, otherwise the values show on the next
        /// paint.
        /// </summary>
        public void UpdateTheme(ThemeInfo theme, bool invalidate = false)
        {
            this.theme = theme;
            this.separatorColor = theme.GetColorOf(ThemePartNames.menuBorderColor);
            this.showQCBSeparator = theme.ShowQCBSeparator;
            if (invalidate)
            {
                this.Invalidate(true);
            }
        }
        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            // Puts the stored combined value back into the base panel after any padding change, so
            // a value set through the base property does not replace it.
            base.Padding = this.padding;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
            // The border is drawn after the base paint so it lies over the background.
            DrawSeparator(e.Graphics, this.ClientRectangle, separatorColor, showQCBSeparator);
        }
        private void CalculateInternalPadding()
        {
            Padding p = new Padding(0);
            // These reservations mirror what DrawSeparator paints: all four sides for the top
            // menu, no top side for the QCB and KDDM tags.
            if (tag == "TopMenu")
            {
                p.Left = borderSize;
                p.Right = borderSize;
                p.Top = borderSize;
                p.Bottom = borderSize;
            }
            else if (tag == "QCB1" ||
                tag == "QCB2" ||
                tag == "QCB3" ||
                tag == "QCB4" ||
                tag == "QCB5" ||
                tag == "QCB6" || 
                tag == "QCB7" || 
                tag == "QCB8" || 
                tag == "QCB9" ||
                tag == "QCB10" ||
                tag == "QCB11" ||
                tag == "QCB12" ||
                tag == "KDDM")
            {
                p.Left = borderSize;
                p.Right = borderSize;
                p.Bottom = borderSize;
            }


            // Reads padding through the getter while the old internal part is still in place, then
            // writes it back through the setter with the new one, so the caller's padding
            // survives. Caller padding 4 moving from "TopMenu" to "QCB3" stores left 5, right 5,
            // top 4, bottom 5.
            Padding backup = this.Padding;
            internalPadding = p;
            this.Padding = backup;
            

        }
        private void DrawSeparator(Graphics g, Rectangle rect, Color separatorColor, bool showQCBSeparator)
        {
            if (!String.IsNullOrEmpty(tag))
            {
                if (tag == "TopMenu")
                {
                    ControlPaint.DrawBorder(g, rect, separatorColor, ButtonBorderStyle.Solid);
                }
                else if (tag == "QCB1" ||
                    tag == "QCB2" ||
                    tag == "QCB3" ||
                    tag == "QCB4" ||
                    tag == "QCB5" ||
                    tag == "QCB6" ||
                    tag == "QCB7" ||
                    tag == "QCB8" ||
                    tag == "QCB9" ||
                    tag == "QCB10" ||
                    tag == "QCB11" ||
                    tag == "QCB12" ||
                    tag == "KDDM")
                {
                    // Full rectangle when the theme enables it, otherwise an outline open at the
                    // top.
                    if (showQCBSeparator)
                        ControlPaint.DrawBorder(g, rect, separatorColor, ButtonBorderStyle.Solid);
                    else
                    {
                        // Traces top-left down to bottom-left, across to bottom-right, up to
                        // top-right, then back down to bottom-right, leaving the top edge undrawn.
                        // Right and Bottom are exclusive, hence the minus one to stay inside the
                        // client area.
                        Point[] pts = new Point[6];
                        pts[0].X = rect.Left;
                        pts[0].Y = rect.Top;
                        //left vertical
                        pts[1].X = pts[0].X;
                        pts[1].Y = rect.Bottom - 1;

                        //bottom horizontal
                        pts[2].X = pts[0].X;
                        pts[2].Y = rect.Bottom - 1;
                        pts[3].X = rect.Right - 1;
                        pts[3].Y = pts[2].Y;

                        //top 
                        pts[4].X = pts[3].X;
                        pts[4].Y = pts[0].Y;

                        pts[5].X = pts[3].X;
                        pts[5].Y = pts[3].Y;

                        
                        using (Pen p = new Pen(separatorColor))
                        {
                            g.DrawLines(p, pts);
                        }
                    }
                }
            }
        }
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize (eventargs);
            // Repaints so the border follows the new client rectangle.
            this.Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
    }
}
