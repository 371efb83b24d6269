/*
 * Supporting types for the page setup dialog. A timer re-raises a repeat event for one stored
 * control while it runs. A panel draws a scaled miniature of the page, with text-like lines placed
 * inside the margins passed to it. Enums name the dialog's tab pages and the page-centering
 * choices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

#pragma warning disable CS0067 // Event is never used

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Provides user interface for setting document page setup properties: margins, header/footer margins, paper size, layout.
    /// This is a dialog box that contains several tabs for only different aspects of document page setup.
    /// </summary>
    partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        public enum ActiveTabPages { None, MarginsLeft, MarginsRight, Paper, Layout };

        /// <summary>
        /// Each tick is passed on as OnRepeat. It fires between StartRepeat and StopRepeat, using
        /// the stored control as the sender.
        /// </summary>
        internal class KeyRepeater : System.Windows.Forms.Timer
        {
            public event EventHandler OnRepeat;

            private object source = null;

            public KeyRepeater()
            {
                this.Tick += new EventHandler(KeyRepeater_Tick);
            }

            /// <summary>
            /// Timer Tick event
            /// </summary>
            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                // Ticks are dropped when nobody subscribes or no source is stored, so a tick
                // queued after StopRepeat raises nothing.
                if (OnRepeat != null && source != null) OnRepeat(source, e);
            }

            /// <summary>
            /// Starts the automatic events after the key is held down.
            /// </summary>
            /// <param name="source">TextBox control that receives and repeats events.</param>
            public void StartRepeat(object source)
            {
                this.source = source;
                this.Start();
            }

            /// <summary>
            /// Stops the automatic events .
            /// </summary>
            public void StopRepeat()
            {
                this.Stop();
                // Clearing the source after stopping makes any late tick a no-op.
                source = null;
            }
        }

        internal class PagePreviewPanel : Panel
        {
            private Padding margins = Padding.Empty;
            private Size docSize = Size.Empty;
            private bool portrait = true;
            private Size initialSize = Size.Empty;
            private Point initialLocation = Point.Empty;

            public PagePreviewPanel() : base()
            {
            }

            /// <summary>
            /// Sets page margins and layout.
            /// </summary>
            /// <param name="margins"></param>
            /// <param name="docSize"></param>
            /// <param name="portrait"></param>
            public void SetMargins(Padding margins, Size docSize, bool portrait)
            {
                this.margins = margins;
                this.docSize = docSize;
                this.portrait = portrait;
                // Invalidate schedules OnPaint, which reads these fields. A zero or negative
                // document size leaves the preview blank.
                this.Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);

                int pw = docSize.Width;
                int ph = docSize.Height;
                if (pw <= 0 || ph <= 0) return;

                // ww and wh are the pixels shown per 100 document units. For example, with pw =
                // 600 and a width of 120, ww is 20, so a left margin of 100 becomes 100 / 100 * 20
                // = 20 pixels.
                float ww = 100f / pw * this.DisplayRectangle.Width;
                float wh = 100f / ph * this.DisplayRectangle.Height;

                float ml = margins.Left / 100f * ww;
                float mr = margins.Right / 100f * ww;
                float mt = margins.Top / 100f * wh;
                float mb = margins.Bottom / 100f * wh;

                int x1 = (int)(ml);
                int y1 = (int)(mt);
                int y2 = (int)(this.DisplayRectangle.Height - mb);
                // x2 is the width of the text area, not a right edge. It is the panel width minus
                // both margins, and lines run from x1 to x1 + x2.
                int x2 = this.DisplayRectangle.Width - (int)(ml + mr);

                if (x2 <= 0) return;
                if (y1 >= y2) return;

                // The first line of each block is indented by 10% of the text width, and the last
                // line is 30% of it long. With x2 = 80, these are 8 and 24 pixels.
                int offset = (int)(x2 / 100f * 10);
                int offset2 = (int)(x2 / 100f * 30);

                using (Pen p1 = new Pen(Brushes.Black, 1))
                {
                    // Each block of five lines mimics a paragraph: one indented line, three full
                    // lines, then one short line. Lines are 4 pixels apart, with 8 pixels before
                    // the next block. Drawing stops as soon as y1 reaches the bottom margin.
                    while (y1 < y2)
                    {
                        e.Graphics.DrawLine(p1, x1 + offset, y1, x1 + x2, y1); y1 += 4;
                        if (y1 >= y2) break;
                        e.Graphics.DrawLine(p1, x1, y1, x1 + x2, y1); y1 += 4;
                        if (y1 >= y2) break;
                        e.Graphics.DrawLine(p1, x1, y1, x1 + x2, y1); y1 += 4;
                        if (y1 >= y2) break;
                        e.Graphics.DrawLine(p1, x1, y1, x1 + x2, y1); y1 += 4;
                        if (y1 >= y2) break;
                        e.Graphics.DrawLine(p1, x1, y1, x1 + offset2, y1); y1 += 8;
                    }
                }
            }
        }

        public enum CenterOnPageAlignment { None, Horizontally, Vertically }
    }
}
