/*
 * Three container controls derive from ADXContainerControl and adapt it to host windows of
 * different versions. Each picks a skin painter from the host version number and sizes the header,
 * padding, split area and skin-part offsets from AppVersion, the painter's fluent flag and the
 * shared offsets table. The base class calls these overrides. The version-dependent results assume
 * Initialize has already run, because it calls the base setup and then sets newDesign for v2013
 * and later, which Padding reads through NewDesign. The first class also shifts its ScreenPos, and
 * its AppWindow's, by single pixels for older hosts, and the last filters WM_WINDOWPOSCHANGING
 * messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    /// <summary>
    /// Container variant whose padding, header and screen-position rules differ from the other two
    /// classes mainly in its fluent padding, which uses offsets entries 7 and 4, and in its
    /// non-empty OffsetPanePosition.
    /// </summary>
    [ComVisible(false)]
    public class ADXContainerControlXL : ADXContainerControl
    {
        protected ADXContainerControlXL()
            : base()
        {
        }

        /// <summary>
        /// Internal, unlike the public owner constructors of the other two classes, so only code in
        /// this assembly can create it with an owner form.
        /// </summary>
        internal ADXContainerControlXL(ADXForm owner)
            : base(owner)
        {
        }

        /// <summary>
        /// The base setup runs first, so the version check reads AppVersion after the base has
        /// processed the item type and host handle. newDesign is only ever set to true here and
        /// never cleared.
        /// </summary>
        internal override void Initialize(int ItemType, IntPtr AHostHandle)
        {
            base.Initialize(ItemType, AHostHandle);

            if (AppVersion >= ADXHostVersion.v2013)
                newDesign = true;
        }

        /// <summary>
        /// hostVersion 16 or higher gets the 2016 painter and exactly 15 gets the 2013 painter.
        /// Every other value, including any below 15, falls back to the plain painter.
        /// </summary>
        internal override SkinPainter CreatePainter(int hostVersion)
        {
            if (hostVersion >= 16)
                return new SkinPainterXL2016(this);
            if (hostVersion == 15)
                return new SkinPainterXL2013(this);

            return new SkinPainterXL(this);
        }

        /// <summary>
        /// Left empty, so requests to enable or disable the host window have no effect for this
        /// container.
        /// </summary>
        internal override void HostEnableWindow(bool enabled)
        { }

        internal override bool EnableSeparator()
        {
            return true;
        }

        /// <summary>
        /// From v2013 the getter no longer reads the stored value, so a value passed to the setter
        /// only takes effect on older hosts that reach base.HeaderHeight.
        /// </summary>
        internal override int HeaderHeight
        {
            get
            {
                if (AppVersion >= ADXHostVersion.v2016)
                {
                    // Both 28 and the extra 8 go through GetDPISize, so the minimized fluent
                    // header grows by the same scaling as the base height.
                    int h = this.GetDPISize(28);
                    if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent() && this.IsMinimizedState())
                        h += this.GetDPISize(8);
                    
                    return h;
                }

                if (AppVersion >= ADXHostVersion.v2013)
                    return this.GetDPISize(23);

                return base.HeaderHeight;
            }
            set
            {
                base.HeaderHeight = value;
            }
        }

        public override Padding Padding
        {
            get
            {
                // Without the new design the side flags are forced to 0, which makes every
                // multiplier below equal to 1.
                int existsSides = NewDesign ? this.GetExistingLayouts() : 0;
                // Each Padding field becomes 1 when its bit is clear and 0 when it is set: bit 1
                // gives Left, 4 gives Top, 2 gives Right and 8 gives Bottom. For example, flags 5
                // give (0, 0, 1, 1), so a Top or Bottom pane loses its left margin but keeps its
                // right one.
                Padding o = new Padding(Convert.ToByte((existsSides & 1) == 0), Convert.ToByte((existsSides & 4) == 0)
                                                     , Convert.ToByte((existsSides & 2) == 0), Convert.ToByte((existsSides & 8) == 0));

                if (AppVersion >= ADXHostVersion.v2016)
                {
                    // The fluent and non-fluent switches have no default case, so any other layout
                    // drops out of both and gets zero padding below.
                    if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent())
                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left:
                                return new Padding(this.offsets[7], 0, this.offsets[4], this.offsets[4]);
                            case ADXWindowLayout.Right:
                                return new Padding(this.offsets[4], 0, this.offsets[7], this.offsets[4]);
                            case ADXWindowLayout.Top:
                                // Only horizontal layouts use the multipliers. A side flagged by
                                // GetExistingLayouts zeroes that side's margin, while Left and
                                // Right layouts always keep all four fixed margins.
                                return new Padding(this.offsets[7] * o.Left, 0, this.offsets[7] * o.Right, this.offsets[4]);
                            case ADXWindowLayout.Bottom:
                                return new Padding(this.offsets[7] * o.Left, this.offsets[4], this.offsets[7] * o.Right, this.offsets[4]);
                        }
                    else
                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left:
                                return new Padding(this.offsets[2], this.offsets[2], this.offsets[2], this.offsets[2]);
                            case ADXWindowLayout.Right:
                                return new Padding(this.offsets[2], this.offsets[2], this.offsets[2], this.offsets[2]);
                            case ADXWindowLayout.Top:
                                return new Padding(this.offsets[2] * o.Left, this.offsets[2], this.offsets[2] * o.Right, this.offsets[2]);
                            case ADXWindowLayout.Bottom:
                                return new Padding(this.offsets[2] * o.Left, this.offsets[2], this.offsets[2] * o.Right, this.offsets[2]);
                        }

                    return new Padding(0, 0, 0, 0);
                }
                else
                {
                    // Covers v2013 up to, but not including, v2016, because newer versions
                    // returned in the branch above.
                    if (AppVersion >= ADXHostVersion.v2013)
                    {
                        // A hidden pane gets an even offsets[2] margin on every side, whatever its
                        // layout.
                        if (this.IsHiddenState())
                            return new Padding(this.offsets[2], this.offsets[2], this.offsets[2], this.offsets[2]);

                        // In this range the side that faces the host content gets offsets[2] and
                        // the other sides get offsets[5], or offsets[6] at the bottom of Left,
                        // Right and Bottom panes.
                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left:
                                return new Padding(this.offsets[5], this.offsets[5], this.offsets[2], this.offsets[6]);
                            case ADXWindowLayout.Right:
                                return new Padding(this.offsets[2], this.offsets[5], this.offsets[5], this.offsets[6]);
                            case ADXWindowLayout.Top:
                                return new Padding(this.offsets[5], this.offsets[5], this.offsets[5], this.offsets[2]);
                            case ADXWindowLayout.Bottom: //container on the bottom pane
                                return new Padding(this.offsets[5], this.offsets[2], this.offsets[5], this.offsets[6]);
                            default:
                                return new Padding(0, 0, 0, 0);
                        }
                    }
                    else if (AppVersion < ADXHostVersion.v2007 && FormLayout != ADXWindowLayout.Bottom)
                        return new Padding(0, this.offsets[2], 0, 0);

                    // Reached for versions below v2013 that did not take the top-only offsets[2]
                    // margin, which versions below v2007 get for any layout except Bottom.
                    return base.Padding;
                }
            }
        }

        /// <summary>
        /// Returns the fixed handle value 1, the same in all three container classes, instead of a
        /// computed window handle.
        /// </summary>
        internal override IntPtr PositionInZOrder
        {
            get { return new IntPtr(1); }
        }

        /// <summary>
        /// Moves this control's ScreenPos and the AppWindow's ScreenPos by single pixels. The
        /// amounts depend on the host version and the pane layout.
        /// </summary>
        internal override void OffsetPanePosition()
        {
            // Without an AppWindow nothing is adjusted, not even this control's own position.
            if (AppWindow == null)
                return;

            // Hosts from v2013 on need no adjustment.
            if (AppVersion >= ADXHostVersion.v2013)
                return;

            if (AppVersion == ADXHostVersion.v2007)
            {
                switch (FormLayout)
                {
                    // Shifting both windows one pixel right while narrowing the AppWindow by one
                    // keeps the AppWindow's right edge where it was. For example, an AppWindow
                    // with x 100 and cx 300 becomes x 101 and cx 299, so its right edge stays at
                    // 400.
                    case ADXWindowLayout.Left:
                        ScreenPos.x++;
                        AppWindow.ScreenPos.x += 1;
                        AppWindow.ScreenPos.cx -= 1;
                        break;
                    case ADXWindowLayout.Right:
                        // Right and Top layouts adjust only while hidden. A Bottom layout is left
                        // unchanged on this version.
                        if (this.IsHiddenState())
                        {
                            ScreenPos.x -= 1;
                            AppWindow.ScreenPos.cx -= 1;
                        }
                        break;
                    case ADXWindowLayout.Top: //container on the top pane
                        if (this.IsHiddenState())
                        {
                            ScreenPos.y++;
                            AppWindow.ScreenPos.y++;
                            AppWindow.ScreenPos.cy -= 1;
                        }
                        break;
                }
            }
            else if (AppVersion == ADXHostVersion.v2010)
            {
                // On this version every layout is adjusted, and side panes also grow one pixel
                // past both their top and bottom edges.
                switch (FormLayout)
                {
                    // x moves one pixel left and the AppWindow widens by one, so its right edge
                    // stays fixed. y moves up one and cy grows by two, so a pane at y 50 with cy
                    // 200 spans 49 to 251 instead of 50 to 250.
                    case ADXWindowLayout.Left:
                        ScreenPos.x--;
                        AppWindow.ScreenPos.x -= 1;
                        AppWindow.ScreenPos.cx += 1;
                        ScreenPos.y -= 1;
                        ScreenPos.cy = ScreenPos.cy + 2;
                        break;
                    case ADXWindowLayout.Right:
                        ScreenPos.x++;
                        AppWindow.ScreenPos.cx += 1;
                        ScreenPos.y -= 1;
                        ScreenPos.cy = ScreenPos.cy + 2;
                        break;
                    case ADXWindowLayout.Top:
                        ScreenPos.y--;
                        AppWindow.ScreenPos.y -= 1;
                        AppWindow.ScreenPos.cy += 1;
                        break;
                    // Only this control moves down, while the AppWindow's height grows by one.
                    case ADXWindowLayout.Bottom:
                        ScreenPos.y++;
                        AppWindow.ScreenPos.cy += 1;
                        break;
                }
            }
            else
            {
                // Applies to every version below v2013 other than v2007 and v2010. Here the
                // AppWindow is changed only for the Right layout.
                switch (FormLayout)
                {
                    case ADXWindowLayout.Left:
                        ScreenPos.x++;
                        ScreenPos.y += 1;
                        ScreenPos.cy -= 1;
                        break;
                    case ADXWindowLayout.Right:
                        ScreenPos.x--;
                        AppWindow.ScreenPos.cx -= 1;
                        ScreenPos.y += 1;
                        ScreenPos.cy -= 1;
                        break;
                    case ADXWindowLayout.Top:
                        ScreenPos.x++;
                        ScreenPos.cx = ScreenPos.cx - 1;
                        ScreenPos.y++;
                        break;
                    case ADXWindowLayout.Bottom: //container on the bottom pane
                        ScreenPos.x++;
                        ScreenPos.cx = ScreenPos.cx - 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Below v2010 the window is really locked through WindowsAPI.APILockWindowUpdate and its
        /// result is returned. Newer hosts skip the call and report success with true.
        /// </summary>
        internal override bool AdxLockWindowUpdate(IntPtr HwndLock)
        {
            if (AppVersion < ADXHostVersion.v2010)
                return WindowsAPI.APILockWindowUpdate(HwndLock);

            return true;
        }

        /// <summary>
        /// Returns where a skin part is drawn relative to its area. Parts not handled for the
        /// current version fall through to the base class.
        /// </summary>
        internal override Point GetSkinPartOffset(AdxSkinPartKind kind)
        {
            if (AppVersion >= ADXHostVersion.v2016)
            {
                switch (kind)
                {
                    // From v2016 the header is offset by offsets[2] on both axes, whether the pane
                    // is horizontal or not.
                    case AdxSkinPartKind.Header:
                        return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(this.offsets[2], this.offsets[2]) : new Point(this.offsets[2], this.offsets[2]);
                    case AdxSkinPartKind.MainArea:
                        // Under the fluent painter the main area is inset by offsets[4]. Otherwise
                        // it stays at the origin.
                        return this.Painter != null && this.Painter.isFluent && this.IsSupportFluent() ? new Point(this.offsets[4], this.offsets[4]) : new Point(0, 0);
                }
            }
            // Also reached on v2016 or later for kinds other than Header and MainArea. Because
            // only Header is handled here, those kinds end up in the base method.
            if (AppVersion >= ADXHostVersion.v2013)
            {
                if (kind == AdxSkinPartKind.Header)
                    return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(1, 0) : new Point(0, 1);
            }

            // Versions below v2013 always use the base offsets.
            return base.GetSkinPartOffset(kind);
        }

        /// <summary>
        /// From v2013 printing only fills the clip rectangle with BackColor through the painter,
        /// and the base printing is skipped.
        /// </summary>
        protected override void OnPrint(PaintEventArgs e)
        {         
            if (AppVersion >= ADXHostVersion.v2013)
                Painter.FillColor(e.Graphics, e.ClipRectangle, this.BackColor);
            else
                base.OnPrint(e);
        }

        /// <summary>
        /// Fluent styling depends only on the host version. The painter's isFluent flag is checked
        /// separately at each call site.
        /// </summary>
        protected internal override bool IsSupportFluent()
        {
            return AppVersion >= ADXHostVersion.v2016;
        }

        /// <summary>
        /// A fluent painter gets a split area of 12 scaled by GetDPISize, and every other case uses
        /// the base size.
        /// </summary>
        internal override int GetSplitAreaSize()
        {
            if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent())
                return this.GetDPISize(12);

            return base.GetSplitAreaSize();
        }
    }

    /// <summary>
    /// Container variant with no pane-position adjustment. Its v2016 padding uses offsets entries
    /// 8, 5 and 4, and it always resizes with checkIgnore forced on.
    /// </summary>
    [ComVisible(false)]
    public class ADXContainerControlPP : ADXContainerControl
    {
        protected ADXContainerControlPP()
            : base()
        {
        }

        public ADXContainerControlPP(ADXForm owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Same order as the other variants: the base setup first, then the new design for v2013
        /// and later.
        /// </summary>
        internal override void Initialize(int ItemType, IntPtr AHostHandle)
        {
            base.Initialize(ItemType, AHostHandle);

            if (AppVersion >= ADXHostVersion.v2013)
                newDesign = true;
        }

        /// <summary>
        /// hostVersion 16 or higher gets the 2016 painter and exactly 15 gets the 2013 painter.
        /// Every other value gets the plain painter.
        /// </summary>
        internal override SkinPainter CreatePainter(int hostVersion)
        {
            if (hostVersion >= 16)
                return new SkinPainterPP2016(this);
            if (hostVersion == 15)
                return new SkinPainterPP2013(this);

            return new SkinPainterPP(this);
        }

        /// <summary>
        /// Same rules as the other variants: 28 scaled by GetDPISize from v2016, plus 8 scaled when
        /// the fluent pane is minimized, and 23 scaled for v2013 up to v2016. The setter's value
        /// only shows on older hosts.
        /// </summary>
        internal override int HeaderHeight
        {
            get
            {
                if (AppVersion >= ADXHostVersion.v2016)
                {
                    int h = this.GetDPISize(28);
                    if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent() && this.IsMinimizedState())
                        h += this.GetDPISize(8);

                    return h;
                }
                if (AppVersion >= ADXHostVersion.v2013)
                    return this.GetDPISize(23);

                return base.HeaderHeight;
            }
            set
            {
                base.HeaderHeight = value;
            }
        }

        /// <summary>
        /// Left empty, so this container never shifts its own or the application window's screen
        /// position.
        /// </summary>
        internal override void OffsetPanePosition()
        { }

        /// <summary>
        /// Uses the same side-flag multipliers as the other variants, where a side flagged by
        /// GetExistingLayouts gets a zero margin in horizontal layouts.
        /// </summary>
        public override Padding Padding
        {
            get
            {
                int existsSides = NewDesign ? this.GetExistingLayouts() : 0;
                Padding o = new Padding(Convert.ToByte((existsSides & 1) == 0), Convert.ToByte((existsSides & 4) == 0)
                                                     , Convert.ToByte((existsSides & 2) == 0), Convert.ToByte((existsSides & 8) == 0));

                if (AppVersion >= ADXHostVersion.v2016)
                {
                    // Read once before branching. Only the non-fluent switch uses it.
                    bool isNormalState = this.IsNormalState();
                    // Fluent panes get offsets[8] on the outer side and offsets[5] on top, except
                    // Bottom panes, which use offsets[4] there.
                    if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent())
                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left:
                                return new Padding(this.offsets[8], this.offsets[5], this.offsets[4], this.offsets[4]);
                            case ADXWindowLayout.Right:
                                return new Padding(this.offsets[4], this.offsets[5], this.offsets[8], this.offsets[4]);
                            case ADXWindowLayout.Top:
                                return new Padding(this.offsets[8] * o.Left, this.offsets[5], this.offsets[8] * o.Right, this.offsets[4]);
                            case ADXWindowLayout.Bottom:
                                return new Padding(this.offsets[8] * o.Left, this.offsets[4], this.offsets[8] * o.Right, this.offsets[4]);
                    }
                    else
                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left:
                                // In the normal state the side facing the host content gets no
                                // margin. For example, a Left pane that is not in the normal state
                                // gets offsets[2] on the right as well.
                                return new Padding(this.offsets[2], this.offsets[7], isNormalState ? 0 : this.offsets[2], this.offsets[2]);
                            case ADXWindowLayout.Right:
                                return new Padding(isNormalState ? 0 : this.offsets[2], this.offsets[7], this.offsets[2], this.offsets[2]);
                            case ADXWindowLayout.Top:
                                return new Padding(this.offsets[2] * o.Left, this.offsets[7], this.offsets[2] * o.Right, isNormalState ? 0 : this.offsets[2]);
                            case ADXWindowLayout.Bottom:
                                return new Padding(this.offsets[2] * o.Left, isNormalState ? 0 : this.offsets[2], this.offsets[2] * o.Right, this.offsets[2]);
                        }

                    // Reached on v2016 or later for any layout that neither switch handles.
                    return new Padding(0, 0, 0, 0);
                }
                else
                {
                    // A hidden pane gets an even offsets[2] margin. Otherwise the side facing the
                    // host content gets offsets[2] and the other sides get offsets[5], or
                    // offsets[6] at the bottom of a Left pane.
                    if (AppVersion >= ADXHostVersion.v2013)
                    {
                        if (this.IsHiddenState())
                            return new Padding(this.offsets[2], this.offsets[2], this.offsets[2], this.offsets[2]);

                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left: //container on the left pane
                                return new Padding(this.offsets[5], this.offsets[5], this.offsets[2], this.offsets[6]);
                            case ADXWindowLayout.Right: //container on the right pane
                                return new Padding(this.offsets[2], this.offsets[5], this.offsets[5], this.offsets[5]);
                            case ADXWindowLayout.Top: //container on the top pane
                                return new Padding(this.offsets[5], this.offsets[5], this.offsets[5], this.offsets[2]);
                            case ADXWindowLayout.Bottom: //container on the bottom pane
                                return new Padding(this.offsets[5], this.offsets[2], this.offsets[5], this.offsets[5]);
                            default:
                                return new Padding(0, 0, 0, 0);

                        }
                    }
                    else if (AppVersion < ADXHostVersion.v2007 && FormLayout != ADXWindowLayout.Bottom)
                        return new Padding(0, this.offsets[2], 0, 0);

                    // Versions below v2013 use the base padding, apart from the top-only margin
                    // given to versions below v2007 that are not at the Bottom.
                    return base.Padding;
                }
            }
        }

        internal override IntPtr PositionInZOrder
        {
            get { return new IntPtr(1); }
        }

        /// <summary>
        /// Always reports that the separator is enabled, whatever the version.
        /// </summary>
        internal override bool EnableSeparator()
        {
            return true;
        }

        /// <summary>
        /// Ignores the argument and always passes true to the base resize.
        /// </summary>
        internal override void DoResize(bool checkIgnore)
        {
            base.DoResize(true);
        }

        /// <summary>
        /// Below v2010 the lock is applied through WindowsAPI.APILockWindowUpdate. Newer hosts skip
        /// it and report success.
        /// </summary>
        internal override bool AdxLockWindowUpdate(IntPtr HwndLock)
        {
            if (AppVersion < ADXHostVersion.v2010)
                return WindowsAPI.APILockWindowUpdate(HwndLock);

            return true;
        }

        /// <summary>
        /// From v2013 printing only fills the clip rectangle with BackColor, and the base printing
        /// is skipped.
        /// </summary>
        protected override void OnPrint(PaintEventArgs e)
        {          
            if (AppVersion >= ADXHostVersion.v2013)
                Painter.FillColor(e.Graphics, e.ClipRectangle, this.BackColor);
            else
                base.OnPrint(e);
        }

        /// <summary>
        /// From v2016 the header uses offsets[2] on both axes. Below v2016 but from v2013 it uses
        /// (1, 0) for horizontal and (0, 1) for other layouts. All other cases go to the base
        /// class.
        /// </summary>
        internal override Point GetSkinPartOffset(AdxSkinPartKind kind)
        {
            if (AppVersion >= ADXHostVersion.v2016)
            {
                switch (kind)
                {
                    case AdxSkinPartKind.Header:
                        return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(this.offsets[2], this.offsets[2]) : new Point(this.offsets[2], this.offsets[2]);
                    case AdxSkinPartKind.MainArea:
                        // Reads the control's IsFluent property rather than the painter's flag.
                        return this.IsFluent && this.IsSupportFluent() ? new Point(this.offsets[4], this.offsets[4]) : new Point(0, 0);
                }
            }
            if (AppVersion >= ADXHostVersion.v2013)
            {
                if (kind == AdxSkinPartKind.Header)
                    return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(1, 0) : new Point(0, 1);
            }

            return base.GetSkinPartOffset(kind);
        }

        /// <summary>
        /// Fluent support depends only on the host version being v2016 or later.
        /// </summary>
        protected internal override bool IsSupportFluent()
        {
            return AppVersion >= ADXHostVersion.v2016;
        }

        /// <summary>
        /// A fluent painter gets a split area of 12 scaled by GetDPISize, and every other case uses
        /// the base size.
        /// </summary>
        internal override int GetSplitAreaSize()
        {
            if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent())
                return this.GetDPISize(12);

            return base.GetSplitAreaSize();
        }
    }
    
    /// <summary>
    /// Container variant with no pane-position adjustment. It also clears the show flag on position
    /// changes under one specific host version.
    /// </summary>
    [ComVisible(false)]
    public class ADXContainerControlWD : ADXContainerControl
    {
        protected ADXContainerControlWD()
            : base()
        {
        }

        public ADXContainerControlWD(ADXForm owner)
            : base(owner)
        {
        }

        /// <summary>
        /// The base setup runs first, and then v2013 and later hosts switch on the new design that
        /// Padding reads through NewDesign.
        /// </summary>
        internal override void Initialize(int ItemType, IntPtr AHostHandle)
        {
            base.Initialize(ItemType, AHostHandle);

            if (AppVersion >= ADXHostVersion.v2013)
                newDesign = true;
        }

        /// <summary>
        /// Left empty, so neither this control's nor the application window's screen position is
        /// changed.
        /// </summary>
        internal override void OffsetPanePosition()
        { }

        /// <summary>
        /// hostVersion 16 or higher gets the 2016 painter and exactly 15 gets the 2013 painter.
        /// Every other value gets the plain painter.
        /// </summary>
        internal override SkinPainter CreatePainter(int hostVersion)
        {
            if (hostVersion >= 16)
                return new SkinPainterWD2016(this);
            if (hostVersion == 15)
                return new SkinPainterWD2013(this);

            return new SkinPainterWD(this);
        }

        /// <summary>
        /// From v2016 the height is 28 scaled by GetDPISize, plus 8 scaled when the fluent pane is
        /// minimized. From v2013 it is 23 scaled. Older hosts use the base value, which is the only
        /// place the setter's value is read.
        /// </summary>
        internal override int HeaderHeight
        {
            get
            {
                if (AppVersion >= ADXHostVersion.v2016)
                {
                    int h = this.GetDPISize(28);
                    if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent() && this.IsMinimizedState())
                        h += this.GetDPISize(8);

                    return h;
                }
                if (AppVersion >= ADXHostVersion.v2013)
                    return this.GetDPISize(23);

                return base.HeaderHeight;
            }
            set
            {
                base.HeaderHeight = value;
            }
        }

        /// <summary>
        /// Follows the same side-flag and version rules as the previous variant's padding,
        /// including the normal-state rule in the non-fluent v2016 branch.
        /// </summary>
        public override Padding Padding
        {
            get
            {
                int existsSides = NewDesign ? this.GetExistingLayouts() : 0;
                Padding o = new Padding(Convert.ToByte((existsSides & 1) == 0), Convert.ToByte((existsSides & 4) == 0)
                                                     , Convert.ToByte((existsSides & 2) == 0), Convert.ToByte((existsSides & 8) == 0));

                if (AppVersion >= ADXHostVersion.v2016)
                {
                    // Only the non-fluent switch below uses this.
                    bool isNormalState = this.IsNormalState();
                    if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent())
                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left:
                                return new Padding(this.offsets[8], this.offsets[5], this.offsets[4], this.offsets[4]);
                            case ADXWindowLayout.Right:
                                return new Padding(this.offsets[4], this.offsets[5], this.offsets[8], this.offsets[4]);
                            case ADXWindowLayout.Top:
                                return new Padding(this.offsets[8] * o.Left, this.offsets[5], this.offsets[8] * o.Right, this.offsets[4]);
                            case ADXWindowLayout.Bottom:
                                return new Padding(this.offsets[8] * o.Left, this.offsets[4], this.offsets[8] * o.Right, this.offsets[4]);
                    }
                    else
                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left:
                                // The inner side gets no margin while the pane is in the normal
                                // state, and offsets[2] otherwise.
                                return new Padding(this.offsets[2], this.offsets[7], isNormalState ? 0 : this.offsets[2], this.offsets[2]);
                            case ADXWindowLayout.Right:
                                return new Padding(isNormalState ? 0 : this.offsets[2], this.offsets[7], this.offsets[2], this.offsets[2]);
                            case ADXWindowLayout.Top:
                                return new Padding(this.offsets[2] * o.Left, this.offsets[7], this.offsets[2] * o.Right, isNormalState ? 0 : this.offsets[2]);
                            case ADXWindowLayout.Bottom:
                                return new Padding(this.offsets[2] * o.Left, isNormalState ? 0 : this.offsets[2], this.offsets[2] * o.Right, this.offsets[2]);
                        }

                    return new Padding(0, 0, 0, 0);
                }
                else
                {
                    if (AppVersion >= ADXHostVersion.v2013)
                    {
                        // A hidden v2013 to v2016 pane gets offsets[2] on every side, before the
                        // layout is checked.
                        if (this.IsHiddenState())
                            return new Padding(this.offsets[2], this.offsets[2], this.offsets[2], this.offsets[2]);

                        switch (FormLayout)
                        {
                            case ADXWindowLayout.Left: //container on the left pane
                                return new Padding(this.offsets[5], this.offsets[5], this.offsets[2], this.offsets[6]);
                            case ADXWindowLayout.Right: //container on the right pane
                                return new Padding(this.offsets[2], this.offsets[5], this.offsets[5], this.offsets[5]);
                            case ADXWindowLayout.Top: //container on the top pane
                                return new Padding(this.offsets[5], this.offsets[5], this.offsets[5], this.offsets[2]);
                            case ADXWindowLayout.Bottom: //container on the bottom pane
                                return new Padding(this.offsets[5], this.offsets[2], this.offsets[5], this.offsets[5]);

                            default:
                                return new Padding(0, 0, 0, 0);
                        }
                    }
                    else if (AppVersion < ADXHostVersion.v2007 && FormLayout != ADXWindowLayout.Bottom)
                        return new Padding(0, 2, 0, 0);

                    // Versions below v2007 that are not at the Bottom take a fixed top margin of 2
                    // instead of an offsets entry. All other older versions use the base padding.
                    return base.Padding;
                }
            }
        }

        /// <summary>
        /// Returns the same fixed handle value 1 as the other variants.
        /// </summary>
        internal override IntPtr PositionInZOrder
        {
            get { return new IntPtr(1); }
        }

        /// <summary>
        /// Below v2010 the window is locked through WindowsAPI.APILockWindowUpdate. Newer hosts
        /// skip the lock and return true.
        /// </summary>
        internal override bool AdxLockWindowUpdate(IntPtr HwndLock)
        {
            if (AppVersion < ADXHostVersion.v2010)
                return WindowsAPI.APILockWindowUpdate(HwndLock);

            return true;
        }

        /// <summary>
        /// Only WM_WINDOWPOSCHANGING is inspected before normal processing. Every message then goes
        /// to the base handler inside the same try block.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == (int)WindowsAPI.MessagesEnum.WM_WINDOWPOSCHANGING)
                {
                    // lParam of WM_WINDOWPOSCHANGING points to the WINDOWPOS for the pending
                    // change, so it is copied out here and written back later if it is altered.
                    WindowsAPI.WINDOWPOS wp = AdxMarshal.PtrToWINDOWPOS(m.LParam);
                    bool flagIsOn = (wp.flags & (int)WindowsAPI.SetWindowPosFlags.SWP_SHOWWINDOW) > 0;
                    // The show flag is removed only when the owner's host version equals v2010 and
                    // the owner is not visible. This keeps the container hidden behind a hidden
                    // owner.
                    if (flagIsOn && (this.Owner.HostVersion == (int)ADXHostVersion.v2010) && !this.Owner.Visible)
                    {
                        Log.AddMessage("EXCLUDE SWP_SHOWWINDOW");
                        wp.flags = wp.flags & ~(int)WindowsAPI.SetWindowPosFlags.SWP_SHOWWINDOW;
                        // Writing the structure back into lParam is what makes the cleared flag
                        // reach the position change. The false argument leaves the old block's
                        // contents unfreed.
                        Marshal.StructureToPtr(wp, m.LParam, false);
                    }
                }
                base.WndProc(ref m);
            }
            catch (Exception exc)
            {
                // The message id, wParam and lParam are logged in hexadecimal together with the
                // exception text.
                string info = string.Format("ADXContainerPaneWD.WndProc({0:x}; {1:x}; {2:x})", m.Msg, (int)m.WParam, (int)m.LParam);
                Log.AddException(exc.Message, info);
                // The exception is not rethrown. The message result is set to zero and the error
                // is passed to ExceptionManager.
                m.Result = IntPtr.Zero;
                ExceptionManager.ProcessError(exc, this, "WndProc");
            }
        }

        /// <summary>
        /// From v2013 printing only fills the clip rectangle with BackColor through the painter,
        /// and the base printing is skipped.
        /// </summary>
        protected override void OnPrint(PaintEventArgs e)
        {
            if (AppVersion >= ADXHostVersion.v2013)
                Painter.FillColor(e.Graphics, e.ClipRectangle, this.BackColor);
            else
                base.OnPrint(e);
        }

        /// <summary>
        /// Same offsets as the first variant: offsets[2] for the header and offsets[4] for a fluent
        /// main area from v2016, and 1-pixel header offsets for v2013 up to v2016. All remaining
        /// cases use the base class.
        /// </summary>
        internal override Point GetSkinPartOffset(AdxSkinPartKind kind)
        {
            if (AppVersion >= ADXHostVersion.v2016)
            {
                switch (kind)
                {
                    case AdxSkinPartKind.Header:
                        return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(this.offsets[2], this.offsets[2]) : new Point(this.offsets[2], this.offsets[2]);
                    case AdxSkinPartKind.MainArea:
                        return this.Painter != null && this.Painter.isFluent && this.IsSupportFluent() ? new Point(this.offsets[4], this.offsets[4]) : new Point(0, 0);
                }
            }
            if (AppVersion >= ADXHostVersion.v2013)
            {
                if (kind == AdxSkinPartKind.Header)
                    return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(1, 0) : new Point(0, 1);
            }

            return base.GetSkinPartOffset(kind);
        }

        /// <summary>
        /// Fluent support requires a v2016 or later host.
        /// </summary>
        protected internal override bool IsSupportFluent()
        {
            return AppVersion >= ADXHostVersion.v2016;
        }

        /// <summary>
        /// A fluent painter gets a split area of 12 scaled by GetDPISize, and every other case uses
        /// the base size.
        /// </summary>
        internal override int GetSplitAreaSize()
        {
            if (this.Painter != null && this.Painter.isFluent && this.IsSupportFluent())
                return this.GetDPISize(12);

            return base.GetSplitAreaSize();
        }
    }
}
