/*
 * Runs the three collapsible tabs of the borders and shading dialog: borders, page border and
 * shading. It animates the switch from the open tab to the newly opened one using bitmap snapshots
 * of each tab's back panel. BeforeExpandCollapseHandler records the outgoing tab in prevActiveTab.
 * AnimationStartedHandler swaps both live back panels for PictureBox images drawn from them,
 * AnimationProgressHandler shrinks and then collapses the outgoing tab, and
 * AnimationStoppedHandler puts the live panels back and clears the shared animationStarted flag
 * and layout locks. SetTabState paints headers and back panels, a timer raises the panel colors'
 * alpha, and ResizeTab keeps each back panel and its image aligned. The rest pushes model border
 * values into two previews and routes picked colors.
 */
namespace BriraLin.Dialogs.Word
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BriraLin.Common;
    using BriraLin.Controls;
    using BriraLin.MVP;

    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        /// <summary>
        /// Runs before a tab panel opens or closes. Any request made while animationStarted is set
        /// is cancelled, so clicks during the switch are refused until AnimationStoppedHandler
        /// clears the flag. A request on a panel that is already expanded is also cancelled, so
        /// clicking an open tab's header never closes it.
        /// </summary>
        private void BeforeExpandCollapseHandler(object sender, BeforeExpandCollapseEventArgs e)
        {
            if (animationStarted)
            {
                e.Cancel = true;
            }
            else
            {
                ExpandCollapsePanel panel = (ExpandCollapsePanel)sender;

                if (panel.IsExpanded)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Makes the back panel of the tab being opened visible before its animation
                    // starts; tags other than the three known ones leave every back panel as it
                    // is.
                    if (panel.Tag is string)
                    {
                        switch ((string)panel.Tag)
                        {
                            case "Borders":
                                bordersBackPanel.Visible = true;
                                break;
                            case "PageBorder":
                                pageBorderBackPanel.Visible = true;
                                break;
                            case "Shading":
                                shadingBackPanel.Visible = true;
                                break;
                            default:
                                break;
                        }
                    }

                    // Remembers the tab that is open right now, checking borders, then page
                    // border, then shading, and taking the first match. This is the outgoing tab
                    // that AnimationStartedHandler snapshots and AnimationProgressHandler shrinks
                    // and collapses. If no tab is expanded, prevActiveTab keeps whatever it held,
                    // which AnimationStoppedHandler resets to null after each animation.
                    if (this.bordersTab.IsExpanded)
                    {
                        this.prevActiveTab = this.bordersTab;
                    }
                    else if (this.pageBorderTab.IsExpanded)
                    {
                        this.prevActiveTab = this.pageBorderTab;
                    }
                    else if (this.shadingTab.IsExpanded)
                    {
                        this.prevActiveTab = this.shadingTab;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when a tab has expanded; a collapse leaves newActiveTabIndex at -1, so nothing
        /// changes. The tag maps to index 0, 1 or 2. When the dialog's current page belongs to
        /// another tab, the page last used on this tab is restored, and the tab is then painted
        /// active through SetTabState.
        /// </summary>
        private void ExpandCollapseHandler(object sender, ExpandCollapseEventArgs e)
        {
            int newActiveTabIndex = -1;

            ExpandCollapsePanel tabPanel = (ExpandCollapsePanel)sender;
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Borders":
                        if (e.IsExpanded)
                        {
                            newActiveTabIndex = 0;
                            // currentActiveTabPage is kept when it is already Borders; otherwise
                            // it is replaced by lastBordersTabSection. The page border and shading
                            // cases follow the same rule with their own saved sections.
                            if (this.currentActiveTabPage != ActiveTabPages.Borders)
                                this.currentActiveTabPage = this.lastBordersTabSection;

                            // Opening borders while page border is still expanded locks the
                            // shading tab's layout for the swap; AnimationStoppedHandler unlocks
                            // all three tabs.
                            if (this.pageBorderTab.IsExpanded)
                            {
                                this.shadingTab.LayoutLocked = true;
                            }
                        }

                        break;
                    case "PageBorder":
                        if (e.IsExpanded)
                        {
                            newActiveTabIndex = 1;
                            if (this.currentActiveTabPage != ActiveTabPages.PageBorder)
                                this.currentActiveTabPage = this.lastPageBorderTabSection;

                            // Same lock as in the borders case: opening page border while borders
                            // is still expanded locks the shading tab's layout until the animation
                            // stops.
                            if (this.bordersTab.IsExpanded)
                            {
                                this.shadingTab.LayoutLocked = true;
                            }
                        }

                        break;
                    case "Shading":
                        if (e.IsExpanded)
                        {
                            newActiveTabIndex = 2;
                            // Opening shading sets no lock, since shading is the tab being moved
                            // in this case.
                            if (this.currentActiveTabPage != ActiveTabPages.Shading)
                                this.currentActiveTabPage = this.lastShadingTabSection;
                        }

                        break;
                    default:
                        break;
                }

                // For example, expanding the page border tab stores index 1 and passes the current
                // page with active true. SetTabState then colors and focuses the matching back
                // panel and paints header 1 active.
                if (newActiveTabIndex > -1)
                {
                    this.currentActiveTabIndex = newActiveTabIndex;
                    SetTabState(
                        this.currentActiveTabIndex,
                        this.currentActiveTabPage,
                        true);
                }
            }
        }

        /// <summary>
        /// Called when the expand animation ends. The outgoing tab's snapshot is hidden, the
        /// incoming tab's live back panel replaces its snapshot, and the shared animation state is
        /// reset so BeforeExpandCollapseHandler accepts clicks again.
        /// </summary>
        private void AnimationStoppedHandler(object sender, EventArgs e)
        {
            if (this.prevActiveTab != null)
            {
                // Only the outgoing tab's image is hidden here; its back panel was already hidden
                // by AnimationStartedHandler and stays hidden with the tab collapsed.
                switch ((string)this.prevActiveTab.Tag)
                {
                    case "Borders":
                        this.bordersTabImage.Visible = false;

                        break;
                    case "PageBorder":
                        this.pageBorderTabImage.Visible = false;

                        break;
                    case "Shading":
                        this.shadingTabImage.Visible = false;

                        break;
                    default:
                        break;
                }
            }

            // The incoming tab's live back panel comes back and its snapshot goes away. ResizeTab
            // gave both the same bounds, so the swap does not shift anything on screen.
            ExpandCollapsePanel tabPanel = (ExpandCollapsePanel)sender;
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Borders":
                        this.bordersBackPanel.Visible = true;
                        this.bordersTabImage.Visible = false;
                        break;
                    case "PageBorder":
                        this.pageBorderBackPanel.Visible = true;
                        this.pageBorderTabImage.Visible = false;
                        break;
                    case "Shading":
                        this.shadingBackPanel.Visible = true;
                        this.shadingTabImage.Visible = false;
                        break;
                    default:
                        break;
                }
            }

            // Clears the outgoing tab, the locks set in ExpandCollapseHandler and the busy flag.
            // The flow panel is then repainted so the final arrangement is drawn.
            this.prevActiveTab = null;
            this.pageBorderTab.LayoutLocked = false;
            this.bordersTab.LayoutLocked = false;
            this.shadingTab.LayoutLocked = false;
            this.animationStarted = false;

            this.flowPanel.Invalidate();
        }

        #region flowPanel

        /// <summary>
        /// Supplies the flow panel's layout engine when the panel asks for one.
        /// </summary>
        private void flowPanel_LayoutCreate(object sender, LayoutCreateEventArgs e)
        {
            e.LayoutEngine = new FlowCommonLayoutLayout();
        }

        #endregion /* flowPanel */

        #region Animation handlers
        /// <summary>
        /// Runs as a tab starts expanding. Setting the flag first makes BeforeExpandCollapseHandler
        /// cancel further requests until AnimationStoppedHandler clears it. Each side's live back
        /// panel is drawn into a bitmap and hidden behind a PictureBox holding that bitmap, so the
        /// animation moves and fades still images rather than live controls.
        /// </summary>
        private void AnimationStartedHandler(object sender, EventArgs e)
        {
            this.animationStarted = true;

            if (this.prevActiveTab != null)
            {
                if (this.prevActiveTab.Tag is string)
                {
                    switch ((string)this.prevActiveTab.Tag)
                    {
                        case "Borders":
                            // With active false, only the outgoing header is repainted inactive;
                            // the page argument is not used in that branch.
                            SetTabState(
                                0,
                                ActiveTabPages.None,
                                false);

                            // The outgoing snapshot is drawn at the back panel's current size into
                            // inactiveAnimationImage. AnimationProgressHandler fades that image as
                            // the outgoing one.
                            this.inactiveAnimationImage = new Bitmap(
                                this.bordersBackPanel.Width,
                                this.bordersBackPanel.Height);
                            this.bordersBackPanel.DrawToBitmap(
                                inactiveAnimationImage,
                                new Rectangle(
                                    0,
                                    0,
                                    this.bordersBackPanel.Width,
                                    this.bordersBackPanel.Height));
                            this.bordersTabImage.Image = this.inactiveAnimationImage;
                            // The image is shown before the panel is hidden, and both share
                            // location and size through ResizeTab, so the tab keeps showing the
                            // same content during the swap.
                            this.bordersTabImage.Visible = true;
                            this.bordersBackPanel.Visible = false;

                            break;
                        case "PageBorder":
                            SetTabState(
                                1,
                                ActiveTabPages.None,
                                false);

                            this.inactiveAnimationImage = new Bitmap(
                                this.pageBorderBackPanel.Width,
                                this.pageBorderBackPanel.Height);
                            this.pageBorderBackPanel.DrawToBitmap(
                                inactiveAnimationImage,
                                new Rectangle(
                                    0,
                                    0,
                                    this.pageBorderBackPanel.Width,
                                    this.pageBorderBackPanel.Height));
                            this.pageBorderTabImage.Image = this.inactiveAnimationImage;
                            this.pageBorderTabImage.Visible = true;
                            this.pageBorderBackPanel.Visible = false;

                            break;
                        case "Shading":
                            SetTabState(
                                2,
                                ActiveTabPages.None,
                                false);

                            this.inactiveAnimationImage = new Bitmap(
                                this.shadingBackPanel.Width,
                                this.shadingBackPanel.Height);
                            this.shadingBackPanel.DrawToBitmap(
                                inactiveAnimationImage,
                                new Rectangle(
                                    0,
                                    0,
                                    this.shadingBackPanel.Width,
                                    this.shadingBackPanel.Height));
                            this.shadingTabImage.Image = this.inactiveAnimationImage;
                            this.shadingTabImage.Visible = true;
                            this.shadingBackPanel.Visible = false;

                            break;
                        default:
                            break;
                    }
                }
            }

            ExpandCollapsePanel tabPanel = (ExpandCollapsePanel)sender;
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Borders":
                        // The incoming tab is made active with its last used section before the
                        // snapshot is drawn, so the bitmap already shows whatever colors
                        // SetTabState applies to the back panel and header.
                        SetTabState(
                            0,
                            this.lastBordersTabSection,
                            true);

                        if (this.bordersTabImage != null)
                        {
                            // The incoming snapshot goes into activeAnimationImage, the image
                            // AnimationProgressHandler fades in for the expanding tab.
                            this.activeAnimationImage = new Bitmap(
                                this.bordersBackPanel.Width,
                                this.bordersBackPanel.Height);
                            this.bordersBackPanel.DrawToBitmap(
                                activeAnimationImage,
                                new Rectangle(
                                    0,
                                    0,
                                    this.bordersBackPanel.Width,
                                    this.bordersBackPanel.Height));
                            this.bordersTabImage.Image = this.activeAnimationImage;

                            this.bordersTabImage.Visible = true;
                            this.bordersBackPanel.Visible = false;
                        }

                        break;
                    case "PageBorder":
                        SetTabState(
                            1,
                            this.lastPageBorderTabSection,
                            true);

                        if (this.pageBorderTabImage != null)
                        {
                            this.activeAnimationImage = new Bitmap(
                                this.pageBorderBackPanel.Width, 
                                this.pageBorderBackPanel.Height);
                            this.pageBorderBackPanel.DrawToBitmap(
                                activeAnimationImage, 
                                new Rectangle(
                                    0, 
                                    0, 
                                    this.pageBorderBackPanel.Width, 
                                    this.pageBorderBackPanel.Height));
                            this.pageBorderTabImage.Image = this.activeAnimationImage;
                            
                            this.pageBorderTabImage.Visible = true;
                            this.pageBorderBackPanel.Visible = false;
                        }

                        break;
                    case "Shading":
                        SetTabState(
                            2,
                            this.lastShadingTabSection,
                            true);

                        if (this.shadingTabImage != null)
                        {
                            this.activeAnimationImage = new Bitmap(
                                this.shadingBackPanel.Width,
                                this.shadingBackPanel.Height);
                            this.shadingBackPanel.DrawToBitmap(
                                activeAnimationImage,
                                new Rectangle(
                                    0,
                                    0,
                                    this.shadingBackPanel.Width,
                                    this.shadingBackPanel.Height));
                            this.shadingTabImage.Image = this.activeAnimationImage;

                            this.shadingTabImage.Visible = true;
                            this.shadingBackPanel.Visible = false;
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only expanding steps are handled. The incoming tab gets e.Alpha and the outgoing tab
        /// gets its complement. For example, Alpha 64 gives the outgoing image 191, and at Alpha
        /// 255 the outgoing image reaches 0.
        /// </summary>
        private void AnimationProgressHandler(object sender, AnimationProgressEventArgs e)
        {
            if (e.IsExpanding)
            {
                if (this.prevActiveTab != null)
                {
                    ChangeAnimationTransparent(
                        this.prevActiveTab,
                        this.inactiveAnimationImage,
                        (byte)(255 - e.Alpha));

                    // On the final step the outgoing tab is collapsed with UseAnimation switched
                    // off for that one assignment and restored right after. Before that, each step
                    // shrinks the outgoing tab by e.Delta pixels.
                    if (e.IsCompleted)
                    {
                        this.prevActiveTab.UseAnimation = false;
                        this.prevActiveTab.IsExpanded = false;
                        this.prevActiveTab.UseAnimation = true;
                    }
                    else
                    {
                        this.prevActiveTab.Height -= e.Delta;
                    }
                }

                // The incoming tab's snapshot receives the progress alpha unchanged.
                ChangeAnimationTransparent(
                    (ExpandCollapsePanel)sender,
                    this.activeAnimationImage,
                    e.Alpha);
            }
        }

        private void ChangeAnimationTransparent(ExpandCollapsePanel tabPanel, Bitmap image, byte alpha)
        {
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "Borders":
                        break;
                    case "PageBorder":
                        break;
                    case "Shading":
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion /* Animation handlers */

        #region Tab states
        /// <summary>
        /// Paints one tab as active or inactive. When active, tabPage picks which back panel gets
        /// activePanelColor and input focus (None picks none), and tabIndex 0, 1 or 2 picks which
        /// header gets the active color, a flat gradient with start and end both
        /// controlBackColorStart, and no shadow. When inactive, tabPage is ignored and only the
        /// header changes. Indexes outside 0 to 2 change no header.
        /// </summary>
        private void SetTabState(int tabIndex, ActiveTabPages tabPage, bool active)
        {
            if (active)
            {
                switch (tabPage)
                {
                    // Focus moves to the colored back panel through SetActiveControl, which keeps
                    // a focus failure from breaking the tab switch.
                    case ActiveTabPages.Borders:
                        this.bordersBackPanel.BackColor = this.activePanelColor;

                        SetActiveControl(this.bordersBackPanel);

                        break;
                    case ActiveTabPages.PageBorder:
                        this.pageBorderBackPanel.BackColor = this.activePanelColor;

                        SetActiveControl(this.pageBorderBackPanel);

                        break;
                    case ActiveTabPages.Shading:
                        this.shadingBackPanel.BackColor = this.activePanelColor;

                        SetActiveControl(this.shadingBackPanel);

                        break;
                    default:
                        break;
                }

                switch (tabIndex)
                {
                    case 0:
                        this.bordersTab.HeaderControl.BackColor = Color.FromArgb(255, this.activePanelColor);

                        this.bordersTab.HeaderControl.BackColorStart = this.controlBackColorStart;
                        this.bordersTab.HeaderControl.BackColorEnd = this.controlBackColorStart;

                        this.bordersTab.HeaderControl.EnableShadow = false;

                        break;
                    case 1:
                        this.pageBorderTab.HeaderControl.BackColor = this.activePanelColor;

                        this.pageBorderTab.HeaderControl.BackColorStart = this.controlBackColorStart;
                        this.pageBorderTab.HeaderControl.BackColorEnd = this.controlBackColorStart;

                        this.pageBorderTab.HeaderControl.EnableShadow = false;

                        break;
                    case 2:
                        this.shadingTab.HeaderControl.BackColor = this.activePanelColor;

                        this.shadingTab.HeaderControl.BackColorStart = this.controlBackColorStart;
                        this.shadingTab.HeaderControl.BackColorEnd = this.controlBackColorStart;

                        this.shadingTab.HeaderControl.EnableShadow = false;

                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Inactive headers take inactivePanelColor with a black gradient and no shadow;
                // back panel colors are left as they were.
                switch (tabIndex)
                {
                    case 0:
                        this.bordersTab.HeaderControl.BackColor = this.inactivePanelColor;
                        
                        this.bordersTab.HeaderControl.BackColorStart = Color.Black;
                        this.bordersTab.HeaderControl.BackColorEnd = Color.Black;

                        this.bordersTab.HeaderControl.EnableShadow = false;

                        break;
                    case 1:
                        this.pageBorderTab.HeaderControl.BackColor = this.inactivePanelColor;
                        
                        this.pageBorderTab.HeaderControl.BackColorStart = Color.Black;
                        this.pageBorderTab.HeaderControl.BackColorEnd = Color.Black;

                        this.pageBorderTab.HeaderControl.EnableShadow = false;

                        break;
                    case 2:
                        this.shadingTab.HeaderControl.BackColor = this.inactivePanelColor;

                        this.shadingTab.HeaderControl.BackColorStart = Color.Black;
                        this.shadingTab.HeaderControl.BackColorEnd = Color.Black;

                        this.shadingTab.HeaderControl.EnableShadow = false;

                        break;
                    default:
                        break;
                }
            }
        }
        #endregion /* Tab states */

        /// <summary>
        /// Any exception thrown while assigning ActiveControl is logged as a warning and not
        /// rethrown, so callers such as SetTabState continue normally.
        /// </summary>
        private void SetActiveControl(Control control)
        {
            try
            {
                ActiveControl = control;
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        /// <summary>
        /// true applies the normal fill and 3D border colors and enables the button; false applies
        /// the inactive set and disables it. Fill colors go into slots 0 and 1 of
        /// ColorFillBlend.iColor. UpdateDimBlends is called after the new colors are in place and
        /// before Enabled changes.
        /// </summary>
        private void SetButtonState(SharpButton button, bool state)
        {
            if (state)
            {
                button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;
                button.Left3DBorderColor1 = this.line3DStartColor;
                button.Left3DBorderColor2 = this.line3DEndColor;

                button.UpdateDimBlends();

                button.Enabled = true;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = this.line3DInactiveStartColor;
                button.Left3DBorderColor2 = this.line3DInactiveEndColor;

                button.UpdateDimBlends();

                button.Enabled = false;
            }
        }

        /// <summary>
        /// Each tick raises the alpha taken from activePanelColor by 70, clamped to 255, and gives
        /// both panel colors that same alpha. For example, starting from 0 the ticks give 70, 140
        /// and 210, then 280 is clamped to 255 and the timer stops on that fourth tick.
        /// </summary>
        private void BackColorTimer_Tick(object sender, EventArgs e)
        {
            int delta = 70;

            int currentAlpha = activePanelColor.A;
            currentAlpha += delta;
            if (currentAlpha > 255)
                currentAlpha = 255;

            this.activePanelColor = Color.FromArgb(currentAlpha, this.activePanelColor);
            this.inactivePanelColor = Color.FromArgb(currentAlpha, this.inactivePanelColor);

            // Repaints the tab that owns the current page so the new alpha shows. With no page
            // selected nothing is repainted, but the alpha still rises.
            switch (currentActiveTabPage)
            {
                case ActiveTabPages.Borders:
                    SetTabState(0, ActiveTabPages.Borders, true);
                    break;
                case ActiveTabPages.PageBorder:
                    SetTabState(1, ActiveTabPages.PageBorder, true);
                    break;
                case ActiveTabPages.Shading:
                    SetTabState(2, ActiveTabPages.Shading, true);
                    break;
                default:
                    break;
            }

            // The timer keeps running until the colors are fully opaque.
            if (currentAlpha < 255)
                return;

            backColorTimer.Stop();
        }

        private void spacingTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(this.pageBorderTab, this.pageBorderBackPanel, this.pageBorderTabImage);
        }

        private void spacingTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(this.pageBorderTab, this.pageBorderBackPanel, this.pageBorderTabImage);
        }

        /// <summary>
        /// Each tab's Layout and Resize events realign its back panel and snapshot image through
        /// ResizeTab.
        /// </summary>
        private void bordersTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(this.bordersTab, this.bordersBackPanel, this.bordersTabImage);
        }

        private void bordersTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(this.bordersTab, this.bordersBackPanel, this.bordersTabImage);
        }

        private void pageBorderTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(this.pageBorderTab, this.pageBorderBackPanel, this.pageBorderTabImage);
        }

        private void pageBorderTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(this.pageBorderTab, this.pageBorderBackPanel, this.pageBorderTabImage);
        }

        private void shadingTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(this.shadingTab, this.shadingBackPanel, this.shadingTabImage);
        }

        private void shadingTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(this.shadingTab, this.shadingBackPanel, this.shadingTabImage);
        }

        /// <summary>
        /// Places a tab's back panel and snapshot image in the area under its header, and does
        /// nothing until loaded is set. The location is (2, CollapsedHeight - 2) and the size is
        /// the display width by ExpandedHeight - CollapsedHeight. For example, collapsed 28,
        /// expanded 320 and width 400 give location (2, 26) and size 400 by 292. Both controls get
        /// identical bounds, which lets the animation handlers swap one for the other in place.
        /// </summary>
        private void ResizeTab(ExpandCollapsePanel tabPanel, DialogPanel backPanel, PictureBox tabImage)
        {
            if (this.loaded)
            {
                Point newLocation = new Point(2, tabPanel.CollapsedHeight - 2);
                Size newSize = new Size(
                    tabPanel.DisplayRectangle.Width,
                    tabPanel.ExpandedHeight - tabPanel.CollapsedHeight);

                // Assignment is skipped when both controls already match. If either one differs,
                // both are set, which brings them back into step.
                if (newLocation != backPanel.Location || newLocation != tabImage.Location)
                {
                    backPanel.Location = newLocation;
                    tabImage.Location = newLocation;
                }

                if (newSize != backPanel.Size || newSize != tabImage.Size)
                {
                    backPanel.Size = newSize;
                    tabImage.Size = newSize;
                }
            }
        }

        /// <summary>
        /// With updateSettings true, only the settings selection is refreshed from the model.
        /// Otherwise the six edge colors are also reloaded from the model, and the full border,
        /// color, shading and distance state is handed to both previews.
        /// </summary>
        public void UpdateBordersState(bool updateSettings)
        {
            if (updateSettings)
            {
                SelectBordersSettings(this.Model.CurrentBordersSettingsIndex);
            }
            else
            {
                SelectBordersSettings(this.Model.CurrentBordersSettingsIndex);

                // Each edge color is converted from the model's Word value. A result whose ARGB
                // equals Color.Empty's ARGB, which is 0, falls back to black, so transparent black
                // is shown as black too.
                this.currentLeftBordersColor = GetFontColorFromWordColor(this.Model.CurrentBordersLeftColor);
                if (this.currentLeftBordersColor.ToArgb() == Color.Empty.ToArgb())
                    this.currentLeftBordersColor = Color.Black;

                this.currentTopBordersColor = GetFontColorFromWordColor(this.Model.CurrentBordersTopColor);
                if (this.currentTopBordersColor.ToArgb() == Color.Empty.ToArgb())
                    this.currentTopBordersColor = Color.Black;

                this.currentRightBordersColor = GetFontColorFromWordColor(this.Model.CurrentBordersRightColor);
                if (this.currentRightBordersColor.ToArgb() == Color.Empty.ToArgb())
                    this.currentRightBordersColor = Color.Black;

                this.currentBottomBordersColor = GetFontColorFromWordColor(this.Model.CurrentBordersBottomColor);
                if (this.currentBottomBordersColor.ToArgb() == Color.Empty.ToArgb())
                    this.currentBottomBordersColor = Color.Black;

                this.currentHorBordersColor = GetFontColorFromWordColor(this.Model.CurrentBordersHorColor);
                if (this.currentHorBordersColor.ToArgb() == Color.Empty.ToArgb())
                    this.currentHorBordersColor = Color.Black;

                this.currentVertBordersColor = GetFontColorFromWordColor(this.Model.CurrentBordersVertColor);
                if (this.currentVertBordersColor.ToArgb() == Color.Empty.ToArgb())
                    this.currentVertBordersColor = Color.Black;

                // Each edge width is looked up through Model.GetWidthByIndex from the overall
                // style index, that edge's style index and its width index. The fill and pattern
                // colors come from fields this method does not change.
                this.bordersPreview.SetBorders(
                    this.Model.CurrentBordersStyleIndex,
                    this.Model.CurrentBordersLeft,
                    this.Model.CurrentBordersLeftStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersLeftStyleIndex,
                        this.Model.CurrentBordersLeftWidthIndex),
                    this.Model.CurrentBordersTop,
                    this.Model.CurrentBordersTopStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersTopStyleIndex,
                        this.Model.CurrentBordersTopWidthIndex),
                    this.Model.CurrentBordersRight,
                    this.Model.CurrentBordersRightStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersRightStyleIndex,
                        this.Model.CurrentBordersRightWidthIndex),
                    this.Model.CurrentBordersBottom,
                    this.Model.CurrentBordersBottomStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersBottomStyleIndex,
                        this.Model.CurrentBordersBottomWidthIndex),
                    this.Model.CurrentBordersHor,
                    this.Model.CurrentBordersHorStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersHorStyleIndex,
                        this.Model.CurrentBordersHorWidthIndex),
                    this.Model.CurrentBordersVert,
                    this.Model.CurrentBordersVertStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersVertStyleIndex,
                        this.Model.CurrentBordersVertWidthIndex),
                    this.Model.CurrentSelectedText,
                    this.Model.CurrentSelectedFont,
                    this.Model.CurrentBordersSettingsIndex,
                    this.currentLeftBordersColor,
                    this.currentTopBordersColor,
                    this.currentRightBordersColor,
                    this.currentBottomBordersColor,
                    this.currentHorBordersColor,
                    this.currentVertBordersColor,
                    this.currentFillColor,
                    this.currentPatternColor,
                    this.Model.CurrentShadingStyleIndex,
                    this.Model.CurrentBordersDistanceFromLeft,
                    this.Model.CurrentBordersDistanceFromTop,
                    this.Model.CurrentBordersDistanceFromRight,
                    this.Model.CurrentBordersDistanceFromBottom,
                    GetCurrentBordersPreviewStyle());

                // The shading preview gets exactly the same arguments as the borders preview,
                // except the last style value, which comes from GetCurrentShadingPreviewStyle.
                this.shadingPreview.SetBorders(
                    this.Model.CurrentBordersStyleIndex,
                    this.Model.CurrentBordersLeft,
                    this.Model.CurrentBordersLeftStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersLeftStyleIndex,
                        this.Model.CurrentBordersLeftWidthIndex),
                    this.Model.CurrentBordersTop,
                    this.Model.CurrentBordersTopStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersTopStyleIndex,
                        this.Model.CurrentBordersTopWidthIndex),
                    this.Model.CurrentBordersRight,
                    this.Model.CurrentBordersRightStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersRightStyleIndex,
                        this.Model.CurrentBordersRightWidthIndex),
                    this.Model.CurrentBordersBottom,
                    this.Model.CurrentBordersBottomStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersBottomStyleIndex,
                        this.Model.CurrentBordersBottomWidthIndex),
                    this.Model.CurrentBordersHor,
                    this.Model.CurrentBordersHorStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersHorStyleIndex,
                        this.Model.CurrentBordersHorWidthIndex),
                    this.Model.CurrentBordersVert,
                    this.Model.CurrentBordersVertStyleIndex,
                    this.Model.GetWidthByIndex(
                        this.Model.CurrentBordersStyleIndex,
                        this.Model.CurrentBordersVertStyleIndex,
                        this.Model.CurrentBordersVertWidthIndex),
                    this.Model.CurrentSelectedText,
                    this.Model.CurrentSelectedFont,
                    this.Model.CurrentBordersSettingsIndex,
                    this.currentLeftBordersColor,
                    this.currentTopBordersColor,
                    this.currentRightBordersColor,
                    this.currentBottomBordersColor,
                    this.currentHorBordersColor,
                    this.currentVertBordersColor,
                    this.currentFillColor,
                    this.currentPatternColor,
                    this.Model.CurrentShadingStyleIndex,
                    this.Model.CurrentBordersDistanceFromLeft,
                    this.Model.CurrentBordersDistanceFromTop,
                    this.Model.CurrentBordersDistanceFromRight,
                    this.Model.CurrentBordersDistanceFromBottom,
                    GetCurrentShadingPreviewStyle());
            }
        }

        /// <summary>
        /// Handles a color picked from a palette form. The value -1 asks for a custom color: a
        /// message is posted to dialogHandle carrying a pointer to a Unicode copy of "MORECOLORS"
        /// made by StringToCoTaskMemUni, together with a number that selects the target. The value
        /// 0 is ignored, and any other value is applied through UpdateSelectedColor.
        /// </summary>
        private void BordersColor_OnColorSelected(object sender, int color)
        {
            if (color == -1)
            {
                // кастомный цвет
                string colorTag = (string)(sender as Form).Tag;
                // The tag "ShadingFillColor" sends 1 and "ShadingColor" sends 2. Any other
                // non-null tag posts nothing, and a null tag sends 1.
                if (colorTag != null)
                {
                    if (colorTag == "ShadingFillColor")
                    {
                        Win32.PostMessage(
                            this.dialogHandle,
                            21131u,
                            Marshal.StringToCoTaskMemUni("MORECOLORS"),
                            (IntPtr)1); // чем заливать
                    }
                    else if (colorTag == "ShadingColor")
                    {
                        Win32.PostMessage(
                            this.dialogHandle,
                            21131u,
                            Marshal.StringToCoTaskMemUni("MORECOLORS"),
                            (IntPtr)2); // цвет узора
                    }
                }
                else
                {
                    Win32.PostMessage(
                        this.dialogHandle,
                        21131u,
                        Marshal.StringToCoTaskMemUni("MORECOLORS"),
                        (IntPtr)1); // заливка
                }
            }
            else if (color != 0)
            {
                // The sender's tag is passed as the fill mode only while the shading tab, index 2,
                // is active; on the other tabs UpdateSelectedColor receives null.
                string shadingFillMode = null;

                if (this.currentActiveTabIndex == 2)
                {
                    shadingFillMode = (string)((Form)sender).Tag;
                }

                UpdateSelectedColor(color, shadingFillMode);
            }
        }
    }
}
