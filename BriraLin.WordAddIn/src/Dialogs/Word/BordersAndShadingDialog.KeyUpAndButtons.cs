/*
 * Runs the keyboard and button side of a three-tab borders and shading dialog (Borders, Page
 * Border, Shading). Key-up events first go to the base form and then to the active tab's apply-to
 * options control. Keys still unhandled become clicks on that tab's function-key button, and every
 * button click is routed by its string tag through one dispatcher. The dispatcher switches tabs,
 * raises edge-state events, or posts a named request to the dialog window. A repeat timer re-fires
 * clicks while a mouse button is held, and the remaining helpers paint colour swatches and a
 * bracket-and-arrow outline around a button.
 */
namespace BriraLin.Dialogs.Word
{
    using BriraLin.AppContainer;
    using BriraLin.Common;
    using BriraLin.Common.GraphicLib.Controls;
    using BriraLin.Controls;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        /// <summary>
        /// Returns true when the key was consumed. Precedence is base form first, then the active
        /// tab's apply-to options control, then the function-key switch, so a key claimed earlier
        /// never reaches the buttons below. F12 and keys outside the switch fall through with the
        /// earlier result.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            // Cleared on every key-up so that a later key-down starts from a clean state, whether
            // or not this key ends up handled.
            fkeyTriggered = false;
            // Base handling runs before any tab-specific routing, so keys the form claims are
            // never passed to the options controls or buttons.
            bool handled = base.ProcessKeyUp(keyData);
            if (currentActiveTabPage == ActiveTabPages.Borders)
            {
                if (!handled)
                    handled = F11BordersApplyToOptions.ProcessKeyUp(keyData);
            }
            else if (currentActiveTabPage == ActiveTabPages.PageBorder)
            {
                if (!handled)
                    handled = F9PageBorderApplyToOptions.ProcessKeyUp(keyData);
            }
            else if (currentActiveTabPage == ActiveTabPages.Shading)
            {
                if (!handled)
                    handled = F4ShadingApplyToOptions.ProcessKeyUp(keyData);
            }
            // Maps an unclaimed function key to the button of the same number on the current tab.
            // Where a tab has no such button (F4 to F8 on Shading, F9 on Page Border), the key is
            // still marked handled and simply does nothing.
            if (!handled)
            {
                switch (keyData)
                {
                    // Return and Escape are swallowed on key-up and trigger nothing here.
                    case Keys.Return:
                    case Keys.Escape:
                        handled = true;
                        break;

                    case Keys.F1:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F1BordersSettingsButton.Highlight(false, EventSource.Keyboard);
                            F1BordersSettingsButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F1PageBorderSettingsButton.Highlight(false, EventSource.Keyboard);
                            F1PageBorderSettingsButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            F1ShadingFillColorButton.Highlight(false, EventSource.Keyboard);
                            F1ShadingFillColorButton.PerformClick();
                        }
                        break;

                    case Keys.F2:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F2BordersStyleButton.Highlight(false, EventSource.Keyboard);
                            F2BordersStyleButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F2PageBorderStyleButton.Highlight(false, EventSource.Keyboard);
                            F2PageBorderStyleButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            F2ShadingStyleButton.Highlight(false, EventSource.Keyboard);
                            F2ShadingStyleButton.PerformClick();
                        }
                        break;

                    case Keys.F3:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F3BordersColorButton.Highlight(false, EventSource.Keyboard);
                            F3BordersColorButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F3PageBorderColorButton.Highlight(false, EventSource.Keyboard);
                            F3PageBorderColorButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            F3ShadingColorButton.Highlight(false, EventSource.Keyboard);
                            F3ShadingColorButton.PerformClick();
                        }
                        break;

                    case Keys.F4:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F4BordersWidthButton.Highlight(false, EventSource.Keyboard);
                            F4BordersWidthButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F4PageBorderWidthButton.Highlight(false, EventSource.Keyboard);
                            F4PageBorderWidthButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            // N/A
                        }
                        break;

                    case Keys.F5:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F5BordersTopButton.Highlight(false, EventSource.Keyboard);
                            F5BordersTopButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F5PageBorderTopButton.Highlight(false, EventSource.Keyboard);
                            F5PageBorderTopButton.PerformClick();
                        }
                        break;

                    case Keys.F6:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F6BordersBottomButton.Highlight(false, EventSource.Keyboard);
                            F6BordersBottomButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F6PageBorderBottomButton.Highlight(false, EventSource.Keyboard);
                            F6PageBorderBottomButton.PerformClick();
                        }
                        break;

                    case Keys.F7:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F7BordersLeftButton.Highlight(false, EventSource.Keyboard);
                            F7BordersLeftButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F7PageBorderLeftButton.Highlight(false, EventSource.Keyboard);
                            F7PageBorderLeftButton.PerformClick();
                        }
                        break;

                    case Keys.F8:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            F8BordersRightButton.Highlight(false, EventSource.Keyboard);
                            F8BordersRightButton.PerformClick();
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F8PageBorderRightButton.Highlight(false, EventSource.Keyboard);
                            F8PageBorderRightButton.PerformClick();
                        }
                        break;

                    case Keys.F9:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            // On Borders, F9 means the horizontal inner border only when the
                            // selection is a table or paragraphs and that button is shown.
                            // Otherwise it opens the options button, so F9 has a target in both
                            // cases.
                            if ((base.Model.IsTableMode || base.Model.IsParagraphsSelected) && F9BordersHorButton.Visible)
                            {
                                F9BordersHorButton.Highlight(false, EventSource.Keyboard);
                                F9BordersHorButton.PerformClick();
                            }
                            else
                            {
                                F9BordersOptionsButton.Highlight(false, EventSource.Keyboard);
                                F9BordersOptionsButton.PerformClick();
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            // N/A
                        }
                        break;

                    case Keys.F10:
                        handled = true;
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            // The vertical inner border exists only in table mode. Outside it F10
                            // on Borders is consumed without effect.
                            if (base.Model.IsTableMode)
                            {
                                F10BordersVertButton.Highlight(false, EventSource.Keyboard);
                                F10BordersVertButton.PerformClick();
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            F10PageBorderOptionsButton.Highlight(false, EventSource.Keyboard);
                            F10PageBorderOptionsButton.PerformClick();
                        }
                        break;

                    // F11 is consumed here so it does not bubble further. On Borders the apply-to
                    // options control gets it first anyway.
                    case Keys.F11:
                        handled = true;
                        break;
                }
            }
            return handled;
        }

        /// <summary>
        /// Only button-up messages matter here. The method never reports a message as handled, so
        /// normal mouse processing continues after the timer is stopped.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool handled = false;
            // Releasing the left or right mouse button stops a running repeat and resets it to the
            // 500 ms first delay for the next press.
            if ((message == Win32.WM_LBUTTONUP) || (message == Win32.WM_RBUTTONUP))
            {
                // The Enabled check skips the reset when no repeat is running, so a stray
                // button-up leaves the timer untouched.
                if ((this.buttonRepeatTimer != null) && this.buttonRepeatTimer.Enabled)
                {
                    this.buttonRepeatTimer.Interval = 500;
                    this.buttonRepeatTimer.StopRepeat();
                }
            }
            return handled;
        }

        /// <summary>
        /// Switches the expanded tab, and when animation is false it collapses the previous tab at
        /// once. Before the form has loaded, it only records the requested page and index -1, so
        /// the first call after loading takes the no-previous-tab path.
        /// </summary>
        public void SetActiveTab(ActiveTabPages tabPage, bool animation)
        {
            // Animation is forced to the requested value on all three tabs for the duration of
            // this switch.
            if (this.loaded)
            {
                this.bordersTab.UseAnimation = animation;
                this.pageBorderTab.UseAnimation = animation;
                this.shadingTab.UseAnimation = animation;
                // The try/finally restores the tabs' configured animation setting even if
                // expanding a tab throws.
                try
                {
                    this.prevActiveTab = null;
                    // Index 0, 1 and 2 map to the Borders, Page Border and Shading tabs. Any other
                    // value leaves prevActiveTab null, so nothing is collapsed afterwards.
                    if (this.currentActiveTabIndex != -1)
                    {
                        switch (this.currentActiveTabIndex)
                        {
                            case 0:
                                this.prevActiveTab = this.bordersTab;
                                break;

                            case 1:
                                this.prevActiveTab = this.pageBorderTab;
                                break;

                            case 2:
                                this.prevActiveTab = this.shadingTab;
                                break;
                        }
                    }
                    else
                    {
                        // With no previous tab, the remembered section for every tab other than
                        // the target is seeded with that tab's own page. For example, opening on
                        // Shading sets both lastBordersTabSection and lastPageBorderTabSection.
                        switch (tabPage)
                        {
                            case ActiveTabPages.Borders:
                                this.lastPageBorderTabSection = ActiveTabPages.PageBorder;
                                break;

                            case ActiveTabPages.PageBorder:
                                this.lastBordersTabSection = ActiveTabPages.Borders;
                                break;

                            case ActiveTabPages.Shading:
                                this.lastBordersTabSection = ActiveTabPages.Borders;
                                this.lastPageBorderTabSection = ActiveTabPages.PageBorder;
                                break;
                        }
                    }
                    // The index is reset to -1 first, so an ActiveTabPages value outside the three
                    // cases leaves no tab marked current.
                    this.currentActiveTabPage = tabPage;
                    this.currentActiveTabIndex = -1;
                    switch (this.currentActiveTabPage)
                    {
                        case ActiveTabPages.Borders:
                            this.currentActiveTabIndex = 0;
                            this.bordersBackPanel.Visible = true;
                            this.bordersTab.IsExpanded = true;
                            if (this.currentActiveTabPage != ActiveTabPages.Borders)
                            {
                                this.currentActiveTabPage = ActiveTabPages.Borders;
                            }
                            break;

                        case ActiveTabPages.PageBorder:
                            this.currentActiveTabIndex = 1;
                            this.pageBorderBackPanel.Visible = true;
                            this.pageBorderTab.IsExpanded = true;
                            if (this.currentActiveTabPage != ActiveTabPages.PageBorder)
                            {
                                this.currentActiveTabPage = ActiveTabPages.PageBorder;
                            }
                            break;

                        case ActiveTabPages.Shading:
                            this.currentActiveTabIndex = 2;
                            this.shadingBackPanel.Visible = true;
                            this.shadingTab.IsExpanded = true;
                            if (this.currentActiveTabPage != ActiveTabPages.Shading)
                            {
                                this.currentActiveTabPage = ActiveTabPages.Shading;
                            }
                            break;
                    }
                    // With animation, the previous tab is left expanded here. Only the
                    // non-animated path collapses it immediately.
                    if (((this.prevActiveTab != null) && !animation))
                    {
                        this.prevActiveTab.IsExpanded = false;
                    }
                }
                finally
                {
                    // Restoring happens only for non-animated switches. After an animated switch
                    // the tabs keep UseAnimation equal to the passed value, which matches
                    // animationEnabled whenever CommonButtonClick is the caller.
                    if (!animation)
                    {
                        this.pageBorderTab.UseAnimation = this.animationEnabled;
                        this.bordersTab.UseAnimation = this.animationEnabled;
                        this.shadingTab.UseAnimation = this.animationEnabled;
                    }
                }
            }
            else
            {
                this.currentActiveTabPage = tabPage;
                this.currentActiveTabIndex = -1;
            }
        }

        /// <summary>
        /// Adapts the mouse click signature of SharpButton to the shared dispatcher, dropping the
        /// mouse details.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            this.CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Dispatches on the sender's Tag string. The F12 and ESC tags step forward and back
        /// through Borders, Page Border and Shading. Edge tags raise a state event, settings tags
        /// advance a settings index, and the remaining tags post a named request to dialogHandle. A
        /// sender of another type, or an unknown tag, leaves tag empty or unmatched and does
        /// nothing.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;
            if (sender is DropdownButton)
            {
                // The DropdownButton tag is cast directly, so a non-string tag throws here, while
                // a null tag matches no case.
                tag = (string) (sender as DropdownButton).Tag;
            }
            // A SharpButton tag of any type is converted with ToString, with null becoming an
            // empty string. Because this check runs second, it wins if a sender were both types.
            if (sender is SharpButton)
            {
                tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
            }
            switch (tag)
            {
                // Forward navigation: Borders goes to Page Border, and Page Border goes to
                // Shading.
                case "BordersF12":
                    this.SetActiveTab(ActiveTabPages.PageBorder, this.animationEnabled);
                    break;

                case "PageBorderF12":
                    this.SetActiveTab(ActiveTabPages.Shading, this.animationEnabled);
                    break;

                // Backward navigation: Page Border goes to Borders, Shading goes to Page Border,
                // and the bullets-and-numbering tag goes back to Shading.
                case "PageBorderESC":
                    this.SetActiveTab(ActiveTabPages.Borders, this.animationEnabled);
                    break;

                case "ShadingESC":
                    this.SetActiveTab(ActiveTabPages.PageBorder, this.animationEnabled);
                    break;

                case "BulletsNumberingESC":
                    this.SetActiveTab(ActiveTabPages.Shading, this.animationEnabled);
                    break;

                // Moves to the next settings entry by passing the current index plus one. Any
                // wrap-around past the last entry is left to SelectBordersSettings.
                case "F1BordersSettings":
                    this.SelectBordersSettings(base.Model.CurrentBordersSettingsIndex + 1);
                    break;

                case "F2BordersStyle":
                    // The request name is copied into COM task memory as a Unicode string and
                    // passed as wParam of a posted message. Because posting is asynchronous, the
                    // pointer must stay valid after this method returns. It is not freed here.
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("BORDERSSTYLE"), IntPtr.Zero);
                    break;

                case "F3BordersColor":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("BORDERSCOLOR"), IntPtr.Zero);
                    break;

                case "F4BordersWidth":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("BORDERWIDTH"), IntPtr.Zero);
                    break;

                case "F9BordersOptions":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("BORDERSOPTIONS"), IntPtr.Zero);
                    break;

                // The six flags are in the order left, top, right, bottom, horizontal, vertical,
                // as the F5 to F10 tags show. Exactly one is true per call, naming the edge the
                // button stands for.
                case "F5BordersTop":
                    this.OnBordersStateChanged?.Invoke(false, true, false, false, false, false);
                    break;

                case "F6BordersBottom":
                    this.OnBordersStateChanged?.Invoke(false, false, false, true, false, false);
                    break;

                case "F7BordersLeft":
                    this.OnBordersStateChanged?.Invoke(true, false, false, false, false, false);
                    break;

                case "F8BordersRight":
                    this.OnBordersStateChanged?.Invoke(false, false, true, false, false, false);
                    break;

                case "F9BordersHor":
                    this.OnBordersStateChanged?.Invoke(false, false, false, false, true, false);
                    break;

                case "F10BordersVert":
                    this.OnBordersStateChanged?.Invoke(false, false, false, false, false, true);
                    break;

                // Same stepping as the Borders settings, but against the page-border settings
                // index.
                case "F1PageBorderSettings":
                    this.SelectPageBorderSettings(base.Model.CurrentPageBordersSettingsIndex + 1);
                    break;

                case "F2PageBorderStyle":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("PAGEBORDERSTYLE"), IntPtr.Zero);
                    break;

                case "F3PageBorderColor":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("PAGEBORDERCOLOR"), IntPtr.Zero);
                    break;

                case "F4PageBorderWidth":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("PAGEBORDERWIDTH"), IntPtr.Zero);
                    break;

                // Page borders use the same flag order as table and paragraph borders, but have no
                // inner horizontal or vertical edge, so the last two flags stay false.
                case "F5PageBorderTop":
                    this.OnPageBordersStateChanged?.Invoke(false, true, false, false, false, false);
                    break;

                case "F6PageBorderBottom":
                    this.OnPageBordersStateChanged?.Invoke(false, false, false, true, false, false);
                    break;

                case "F7PageBorderLeft":
                    this.OnPageBordersStateChanged?.Invoke(true, false, false, false, false, false);
                    break;

                case "F8PageBorderRight":
                    this.OnPageBordersStateChanged?.Invoke(false, false, true, false, false, false);
                    break;

                case "F10PageBorderOptions":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("PAGEBORDEROPTIONS"), IntPtr.Zero);
                    break;

                case "F1ShadingFillColor":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("SHADINGFILLCOLOR"), IntPtr.Zero);
                    break;

                case "F3ShadingColor":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("SHADINGCOLOR"), IntPtr.Zero);
                    break;

                case "F2ShadingStyle":
                    Win32.PostMessage(this.dialogHandle, 0x528b, Marshal.StringToCoTaskMemUni("SHADINGSTYLE"), IntPtr.Zero);
                    break;
            }
        }

        /// <summary>
        /// The first tick comes after the 500 ms delay set by ProcessMouseMessage. From then on
        /// ticks every 50 ms repeat the button's click for as long as a mouse button is held.
        /// </summary>
        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            // Control.MouseButtons checks live button state, so a release that was missed still
            // stops the repeat on the next tick.
            if (Control.MouseButtons == MouseButtons.None)
            {
                this.buttonRepeatTimer.StopRepeat();
            }
            else if (sender is SharpButton)
            {
                // The interval is assigned only when it differs, so it is not set again on every
                // 50 ms tick.
                if (this.buttonRepeatTimer.Interval != 50)
                {
                    this.buttonRepeatTimer.Interval = 50;
                }
                this.CommonButtonClick(sender, EventArgs.Empty);
            }
            else
            {
                this.buttonRepeatTimer.StopRepeat();
            }
        }

        /// <summary>
        /// Raises OnApplySettings while the dialog is still open, so handlers can read its state.
        /// Only then is the result set to OK and the form closed.
        /// </summary>
        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            this.OnApplySettings?.Invoke(this, EventArgs.Empty);
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Makes a white 50 by 30 bitmap scaled to DPI, which FillBitmap later paints a centred
        /// colour block into.
        /// </summary>
        private static Bitmap CreateColorPlaceholder()
        {
            Bitmap image = new Bitmap(HostUIContainer.ScaleToDpi(50), HostUIContainer.ScaleToDpi(30));
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
            }
            return image;
        }

        /// <summary>
        /// Paints into the passed bitmap and returns that same bitmap. An empty colour means
        /// automatic and draws centred "Auto" text on white. Any other colour fills a centred block
        /// and leaves the border as it was.
        /// </summary>
        private Bitmap FillBitmap(Bitmap bm, Size sizeRect, Color color)
        {
            using (Graphics graphics = Graphics.FromImage(bm))
            {
                // Centres the swatch. For a 50 by 30 bitmap and a 40 by 20 size at 100 percent
                // scaling, the rectangle is (5, 5, 40, 20), leaving a 5-pixel margin on every
                // side.
                Rectangle rect = new Rectangle((bm.Width - sizeRect.Width) / 2, (bm.Height - sizeRect.Height) / 2, sizeRect.Width, sizeRect.Height);
                // Color.Empty is the value GetFontColorFromWordColor returns for the automatic
                // colour, which ties the "Auto" label to that case.
                if (color.Equals(Color.Empty))
                {
                    graphics.Clear(Color.White);
                    graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    string text = "Auto";
                    SizeF textSize = graphics.MeasureString(text, this.defaultFont);
                    Rectangle textRect = new Rectangle(0, 0, this.bordersColorImage.Width, this.bordersColorImage.Height);
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    graphics.DrawString(text, this.defaultFont, Brushes.Black, textRect, format);
                }
                else
                {
                    using (Brush brush = new SolidBrush(color))
                    {
                        graphics.FillRectangle(brush, rect);
                    }
                }
            }
            return bm;
        }

        /// <summary>
        /// The button's current image is disposed before the new one is assigned, so the image
        /// passed in must not be that same instance. It must also be a Bitmap because of the cast.
        /// </summary>
        private void UpdateBitmap(SharpButton button, Image image, Color fillColor)
        {
            if (button.Image != null)
            {
                button.Image.Dispose();
                button.Image = null;
            }
            button.Image = FillBitmap((Bitmap)image, new Size(HostUIContainer.ScaleToDpi(40), HostUIContainer.ScaleToDpi(20)), fillColor);
        }

        /// <summary>
        /// Turns a Word colour integer into a drawing colour. The automatic colour becomes
        /// Color.Empty, which FillBitmap renders as "Auto".
        /// </summary>
        private Color GetFontColorFromWordColor(int wordColor)
        {
            if (wordColor == base.Model.AutomaticColor)
            {
                return Color.Empty;
            }
            // ColorSelector is tried first. Only when it yields Color.Empty is the value read as
            // an OLE colour, where the low byte is red, so 0x0000FF gives pure red.
            Color color = ColorSelector.ConvertColor(wordColor);
            if (color.Equals(Color.Empty))
                color = System.Drawing.ColorTranslator.FromOle(wordColor);
            return color;
        }
        
        /// <summary>
        /// Draws a black bracket around the button's left side, running from a stub below its
        /// centre, along the bottom, up the left side and across the top. It ends in a
        /// down-pointing arrowhead touching the top centre. The points argument is not used.
        /// </summary>
        private void BeforePaintBox(SharpButton button, Graphics g, PointF[] points)
        {
            int width = button.Width;
            int height = button.Height;
            int lineLength = HostUIContainer.ScaleToDpi(12);
            int lineWidth = HostUIContainer.ScaleToDpi(4);
            int arrowOverhang = HostUIContainer.ScaleToDpi(4);
            // For example, with a button at (100, 100) sized 80 by 30 at 100 percent scaling,
            // lineLength is 12 and lineWidth is 4. This stub is then the rectangle (140, 130, 4,
            // 12), hanging from the bottom centre.
            g.FillRectangle(Brushes.Black, button.Left + (width / 2), button.Top + height, lineWidth, lineLength);
            // Bottom bar at (88, 138, 52, 4). Its lower edge at y 142 lines up with the end of the
            // stub, and it runs from 12 pixels left of the button to its centre.
            g.FillRectangle(Brushes.Black, button.Left - lineLength, (button.Top + button.Height) + (lineLength - lineWidth), (width / 2) + lineLength, lineWidth);
            // Left upright at (88, 88, 4, 54), spanning from 12 pixels above the button to 12
            // pixels below it, so it meets both horizontal bars.
            g.FillRectangle(Brushes.Black, button.Left - lineLength, button.Top - lineLength, lineWidth, button.Height + (lineLength * 2));
            // Top bar at (88, 88, 52, 4), mirroring the bottom bar from the left upright to the
            // centre column.
            g.FillRectangle(Brushes.Black, button.Left - lineLength, button.Top - lineLength, (width / 2) + lineLength, lineWidth);
            // Short drop from the top bar, (140, 88, 4, 7) in the example. It stops 5 scaled
            // pixels short of the button so the arrowhead has room.
            g.FillRectangle(Brushes.Black, button.Left + (width / 2), button.Top - lineLength, lineWidth, lineLength - HostUIContainer.ScaleToDpi(5));
            // Triangle with its base at y 94 spanning x 136 to 148, and its tip at (142, 100) on
            // the button's top edge. The base is lineWidth plus twice the overhang wide, centred
            // on the drop bar.
            PointF[] arrowPoints = new PointF[] { new PointF((float) ((button.Left + (width / 2)) - arrowOverhang), (float) (button.Top - (lineLength / 2))), new PointF((float) ((button.Left + (width / 2)) + (lineWidth + arrowOverhang)), (float) (button.Top - (lineLength / 2))), new PointF((float) ((button.Left + (width / 2)) + (lineWidth / 2)), (float) button.Top) };
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(arrowPoints);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// After the dialog closes, asks the add-in to run the ribbon command
        /// "BriraLin.Word.ActivateDocument" through this dialog's UI container.
        /// </summary>
        protected override void OnDialogClosed()
        {
            BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
        }
    }

}
