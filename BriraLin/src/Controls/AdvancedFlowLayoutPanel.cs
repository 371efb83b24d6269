/*
 * A FlowLayoutPanel whose layout engine can be supplied from outside. The first time LayoutEngine
 * is read with a LayoutCreate handler attached, it raises that event and caches the engine the
 * handler put in the arguments. Until an engine is cached it falls back to the base engine. The
 * constructor turns on double-buffered user painting, and FillControlWidth lets derived classes
 * stretch a child across the client width.
 */
using BriraLin.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace BriraLin.Controls
{
    public class AdvancedFlowLayoutPanel : FlowLayoutPanel
    {
        public event EventHandler<LayoutCreateEventArgs> LayoutCreate;

        private LayoutEngine layoutEngine = null;

        public override LayoutEngine LayoutEngine
        {
            get
            {
                // The event is raised only while nothing is cached, so if a handler leaves
                // LayoutEngine null, the next read raises it again.
                if (layoutEngine == null)
                {
                    var handler = LayoutCreate;
                    if (handler != null)
                    {
                        var e = new LayoutCreateEventArgs();
                        handler(this, e);
                        layoutEngine = e.LayoutEngine;
                    }
                }
                return (layoutEngine != null ? layoutEngine : base.LayoutEngine);
            }
        }

        public AdvancedFlowLayoutPanel()
            : base()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint
                            | ControlStyles.UserPaint
                            | ControlStyles.OptimizedDoubleBuffer
                            | ControlStyles.ResizeRedraw
                , true);

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        protected void FillControlWidth(Control c)
        {
            // The width is the client width minus the child's horizontal margins, and the height
            // is left as is; for example, client width 300 with margins 5 and 10 gives 285.
            c.Size = new Size(
                ClientSize.Width - c.Margin.Left - c.Margin.Right
                , c.Height);
        }
    }
}
