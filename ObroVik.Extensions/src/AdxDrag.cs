using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    /// <summary>One drop target a form offers: the sides of a host window it may be docked to.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct AdxDragItemParams
    {
        public DragWindowLayouts DragLayout;
        public AdxItemType ItemType;
        public IntPtr ItemHandle;
    }

    /// <summary>The list of drop targets a form sends with msgSetDragItems.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct AdxDragItemListHeader
    {
        [MarshalAs(UnmanagedType.Bool)]
        public bool Allowed;
        public int Count;
        public IntPtr ListItems;
    }

    /// <summary>What the form answers about a drop target (msgGetDragLaoyoutParams).</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct AdxDragLayoutParams
    {
        [MarshalAs(UnmanagedType.Bool)]
        public bool Disabled;
        public AdxItemType ItemType;
        public ADXWindowLayout Layout;
        public int LayoutSize;
        public IntPtr AppHandle;
    }

    /// <summary>A borderless top-level window that is never activated and stays out of the taskbar.</summary>
    internal class AdxRegionShadowForm : Form
    {
        public AdxRegionShadowForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        internal IntPtr AdxHandle
        {
            get { return Handle; }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }

    /// <summary>A borderless top-level window whose content is painted by Draw.</summary>
    internal class ADXLayeredForm : AdxRegionShadowForm
    {
        internal virtual void Draw(Graphics canvas, Rectangle rect)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>The drop button for one side of a host window.</summary>
    internal class AdxDragControl : AdxDragCustomControl
    {
        public AdxDragControl(AdxDragCustomControl AParent, AdxRegionDragContainer AOwner,
                                  AdxItemType AItemType, ADXWindowLayout ALayout, IntPtr AHandle)
            : base(AParent, AOwner, AItemType, ALayout, AHandle)
        {
        }

        /// <summary>The button sits inside the window's rectangle, edgeOffset from the side it stands for.</summary>
        protected override void SetBounds()
        {
            Rectangle img = owner.GetResourceBitmapRect(layout);
            Rectangle r = windowRect;
            int x, y;
            switch (layout)
            {
                case ADXWindowLayout.Left:
                    x = r.Left + edgeOffset;
                    y = r.Top + (r.Height - img.Height) / 2;
                    break;
                case ADXWindowLayout.Right:
                    x = r.Right - edgeOffset - img.Width;
                    y = r.Top + (r.Height - img.Height) / 2;
                    break;
                case ADXWindowLayout.Top:
                    x = r.Left + (r.Width - img.Width) / 2;
                    y = r.Top + edgeOffset;
                    break;
                case ADXWindowLayout.Bottom:
                    x = r.Left + (r.Width - img.Width) / 2;
                    y = r.Bottom - edgeOffset - img.Height;
                    break;
                default:
                    x = r.Left + (r.Width - img.Width) / 2;
                    y = r.Top + (r.Height - img.Height) / 2;
                    break;
            }
            bounds = new Rectangle(x, y, img.Width, img.Height);
        }

        internal override void GetLayoutParams(ref AdxDragLayoutParams param)
        {
            base.GetLayoutParams(ref param);
            param.Disabled = State == ADXDrawControlState.Disabled;
        }

        internal override void Paint(Graphics ACanvas)
        {
            owner.DrawResourceImage(ACanvas, bounds.X, bounds.Y, layout);
            if (State == ADXDrawControlState.Focused)
            {
                using (Pen p = new Pen(Color.FromArgb(77, 122, 209), 2))
                    ACanvas.DrawRectangle(p, bounds);
            }
            base.Paint(ACanvas);
        }
    }

    /// <summary>The drop button for a side of an Office task pane area.</summary>
    internal class AdxDragControlCTP : AdxDragControl
    {
        public AdxDragControlCTP(AdxDragCustomControl AParent, AdxRegionDragContainer AOwner,
                                     AdxItemType AItemType, ADXWindowLayout ALayout, IntPtr AHandle)
            : base(AParent, AOwner, AItemType, ALayout, AHandle)
        {
        }
    }

    /// <summary>The drop button for a side of a reading pane: placed in the pane's own rectangle.</summary>
    internal class AdxDragControlRP : AdxDragControl
    {
        public AdxDragControlRP(AdxDragCustomControl AParent, AdxRegionDragContainer AOwner,
                                    AdxItemType AItemType, ADXWindowLayout ALayout, IntPtr AHandle)
            : base(AParent, AOwner, AItemType, ALayout, AHandle)
        {
        }

        protected override void SetBounds()
        {
            Rectangle keep = windowRect;
            windowRect = subClassRect.IsEmpty ? windowRect : subClassRect;
            base.SetBounds();
            windowRect = keep;
        }
    }

    /// <summary>
    /// The cross of drop buttons in the middle of a window: a client button with the four sides
    /// around it.
    /// </summary>
    internal class AdxDragControlTotal : AdxDragCustomControl
    {
        public AdxDragControlTotal(AdxDragCustomControl AParent, AdxRegionDragContainer AOwner,
                                       AdxItemType AItemType, IntPtr AHandle)
            : base(AParent, AOwner, AItemType, ADXWindowLayout.Client, AHandle)
        {
        }

        protected override void SetBounds()
        {
            Rectangle img = owner.GetResourceBitmapRect(ADXWindowLayout.Client);
            bounds = new Rectangle(windowRect.Left + (windowRect.Width - img.Width) / 2,
                                   windowRect.Top + (windowRect.Height - img.Height) / 2, img.Width, img.Height);
        }

        internal override void Paint(Graphics ACanvas)
        {
            owner.DrawResourceImage(ACanvas, bounds.X, bounds.Y, ADXWindowLayout.Client);
            if (State == ADXDrawControlState.Focused)
            {
                using (Pen p = new Pen(Color.FromArgb(77, 122, 209), 2))
                    ACanvas.DrawRectangle(p, Rectangle.Inflate(bounds, -edgeOffsetClient, -edgeOffsetClient));
            }
            base.Paint(ACanvas);
        }
    }

    /// <summary>The drop cross of a reading pane.</summary>
    internal class AdxDragControlTotalRP : AdxDragControlTotal
    {
        public AdxDragControlTotalRP(AdxDragCustomControl AParent, AdxRegionDragContainer AOwner,
                                         AdxItemType AItemType, ADXWindowLayout ALayout, IntPtr AHandle)
            : base(AParent, AOwner, AItemType, AHandle)
        {
            this.layout = ALayout;
        }
    }
}
