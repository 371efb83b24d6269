using BriraLin.Controls;
using BriraLin.Common;
using BriraLin.MVP;
using BriraLin.WordAddIn;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;

namespace BriraLin.Dialogs.Word
{
    internal partial class ParagraphSortDialog : MyFormBase<ParagraphSortModel>, IParagraphSortView
    {
        /// <summary>
        /// Handles animation progress event of the tabs clapse/expand animation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AnimationProgressHandler(object sender, AnimationProgressEventArgs e)
        {
            // Only the expanding panel drives the cross-fade. The tab that was open before fades
            // out by the inverse alpha while the new one fades in, so the two add up to full
            // opacity at every step.
            if (e.IsExpanding)
            {
                if (prevActiveTab != null)
                {
                    // 255 - e.Alpha inverts the fade. For example, at Alpha 200 the old tab is
                    // drawn at 55 while the new tab is at 200.
                    ChangeAnimationTransparent(prevActiveTab, inactiveAnimationImage, (byte)(255 - e.Alpha));

                    if (e.IsCompleted)
                    {
                        prevActiveTab.UseAnimation = false;
                        prevActiveTab.IsExpanded = false;
                        prevActiveTab.UseAnimation = true;
                    }
                    else
                    {
                        // While the animation runs, the old tab shrinks by the same step the new
                        // tab grows. This keeps the combined height of the two tabs steady during
                        // the transition.
                        prevActiveTab.Height -= e.Delta;
                    }
                }

                ChangeAnimationTransparent((ExpandCollapsePanel)sender, activeAnimationImage, e.Alpha);
            }
        }

        /// <summary>	
        /// Changes the transparent of the tab bitmap to made it fadeout.
        /// </summary>
        /// <param name="tabPanel"></param>
        /// <param name="image"></param>
        /// <param name="alpha"></param>
        private void ChangeAnimationTransparent(ExpandCollapsePanel tabPanel, Bitmap image, byte alpha)
        {
            if (tabPanel.Tag is string)
            {
                switch ((string)tabPanel.Tag)
                {
                    case "SortBy":
                        break;
                    case "Options":
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the state of the tabs.
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <param name="tabPage"></param>
        /// <param name="active"></param>
        private void SetTabState(int tabIndex, ActiveTabPages tabPage, bool active)
        {
            if (active)
            {
                // The first switch chooses which content panel takes focus and the active colour.
                // The second switch styles the header by position. Both must be updated together
                // when a tab is added.
                switch (tabPage)
                {
                    case ActiveTabPages.SortBy:
                        sortByBackPanel.BackColor = activePanelColor;
                        SetActiveControl(sortByBackPanel);
                        break;
                    case ActiveTabPages.Options:
                        optionsBackPanel.BackColor = activePanelColor;
                        SetActiveControl(optionsBackPanel);
                        break;
                }

                switch (tabIndex)
                {
                    case 0:
                        sortByTab.HeaderControl.BackColor = activePanelColor;
                        // Start and end are both set to controlBackColorStart, so the active
                        // header shows a flat colour rather than a gradient.
                        sortByTab.HeaderControl.BackColorStart = controlBackColorStart;
                        sortByTab.HeaderControl.BackColorEnd = controlBackColorStart;
                        sortByTab.HeaderControl.EnableShadow = false;
                        break;
                    case 1:
                        optionsTab.HeaderControl.BackColor = activePanelColor;
                        optionsTab.HeaderControl.BackColorStart = controlBackColorStart;
                        optionsTab.HeaderControl.BackColorEnd = controlBackColorStart;
                        optionsTab.HeaderControl.EnableShadow = false;
                        break;
                }
            }
            else
            {
                switch (tabIndex)
                {
                    case 0:
                        sortByTab.HeaderControl.BackColor = inactivePanelColor;
                        sortByTab.HeaderControl.BackColorStart = Color.Black;
                        sortByTab.HeaderControl.BackColorEnd = Color.Black;
                        sortByTab.HeaderControl.EnableShadow = false;
                        break;
                    case 1:
                        optionsTab.HeaderControl.BackColor = inactivePanelColor;
                        optionsTab.HeaderControl.BackColorStart = Color.Black;
                        optionsTab.HeaderControl.BackColorEnd = Color.Black;
                        optionsTab.HeaderControl.EnableShadow = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets/applies the active control which is ignored when the dialog is being loaded/shown.
        /// </summary>
        /// <param name="control"></param>
        private void SetActiveControl(Control control)
        {
            // Setting ActiveControl can throw while the form is still loading or being shown. The
            // failure is logged and ignored, and focus stays where it was.
            try
            {
                ActiveControl = control;
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
                // ignore, it's not critical if this throws
            }
        }

        /// <summary>
        /// Sets the state of the button such as background and border color.
        /// </summary>
        /// <param name="button"></param>
        private void SetButtonState(SharpButton button, bool state)
        {
            if (state)
            {
                // ColorFillBlend.iColor[0] and [1] are the two gradient stops. UpdateDimBlends
                // must run after the colours change so the dimmed blends are rebuilt from the new
                // stops.
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;
                button.UpdateDimBlends();
                // Enabled is set last, after the colours, so the button is never enabled while it
                // still shows the inactive look.
                button.Enabled = true;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.UpdateDimBlends();
                button.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the controls color when a certain content is first loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackColorTimer_Tick(object sender, System.EventArgs e)
        {
            // Each tick raises the panel alpha by 70 and caps it at 255. Starting from 0, the
            // steps are 70, 140, 210 and then 255, so the fade-in finishes on the fourth tick.
            int alpha = activePanelColor.A;
            alpha += 70;

            if (alpha > 255)
                alpha = 255;

            // FromArgb(alpha, color) keeps the RGB of each colour and replaces only its alpha, so
            // the active and inactive colours fade in together.
            activePanelColor = Color.FromArgb(alpha, activePanelColor);
            inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);

            // Only the current tab is repainted with the new colour. The other tab keeps its
            // previous inactive colour until SetTabState is next called for it.
            switch (currentActiveTabPage)
            {
                case ActiveTabPages.SortBy:
                    SetTabState(0, ActiveTabPages.SortBy, true);
                    break;
                case ActiveTabPages.Options:
                    SetTabState(1, ActiveTabPages.Options, true);
                    break;
            }

            // The timer stops only once full opacity is reached. The cap at 255 guarantees this
            // happens.
            if (alpha >= 255)
                backColorTimer.Stop();
        }

        /// <summary>
        /// Handles layout event of the sortByTab control to resize its sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sortByTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(sortByTab, sortByBackPanel, sortByTabImage);
        }

        /// <summary>
        /// Handles resize event of the sortByTab control to resize its sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sortByTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(sortByTab, sortByBackPanel, sortByTabImage);
        }

        /// <summary>
        /// Handles layout event of the optionsTab control to resize its sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optionsTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(optionsTab, optionsBackPanel, optionsTabImage);
        }

        /// <summary>
        /// Handles resize event of the optionsTab control to resize its sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optionsTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(optionsTab, optionsBackPanel, optionsTabImage);
        }

        /// <summary>
        /// Resize the tab control.
        /// </summary>
        /// <param name="tabPanel"></param>
        /// <param name="backPanel"></param>
        /// <param name="tabImage"></param>
        private void ResizeTab(ExpandCollapsePanel tabPanel, DialogPanel backPanel, PictureBox tabImage)
        {
            // Layout and Resize events fire during InitializeComponent, before the tab sizes are
            // final. Positioning is skipped until loading has completed.
            if (loaded)
            {
                // The back panel and side image sit 2 px in from the left and 2 px above the
                // bottom of the header strip. They fill the expanded area below it.
                var newLocation = new Point(2, tabPanel.CollapsedHeight - 2);
                // The height is the expanded height minus the collapsed header height. For
                // example, if ExpandedHeight is 200 and CollapsedHeight is 30, the content area is
                // 170 px high.
                var newSize = new Size(tabPanel.DisplayRectangle.Width, tabPanel.ExpandedHeight - tabPanel.CollapsedHeight);

                // Location and Size are assigned only when they actually differ. Setting them
                // raises Layout on this panel again, and that would re-enter this method.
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

        #region Event Handlers

        /// <summary>
        /// Handles click event on the F2/Field Name/SortBy sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F1SortByButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            // WmCustomUser is posted to the dialog handle together with a command name
            // held in CoTaskMem. PostMessage returns at once, so this method cannot free that
            // string; freeing it is left to whatever processes the message.
            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F1SORTBY"), IntPtr.Zero);
        }

        /// <summary>
        /// Handles click event on the F3/Field Type/SortBy sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F2TypeButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F2TYPE"), IntPtr.Zero);
        }

        /// <summary>
        /// Handles OnBeforePaint event of the F3/Field Sort Direction box button to draw its direction box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        /// <param name="points"></param>
        private void F3SortDirectionBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            BeforePaintBox(F3SortDirectionButton, g, points);
        }

        /// <summary>
        /// Draws rectangle during paint event on the box around the button to indicate scope of the button/options.
        /// </summary>
        /// <param name="button"></param>
        /// <param name="g"></param>
        /// <param name="points"></param>
        private void BeforePaintBox(SharpButton button, Graphics g, PointF[] points)
        {
            //Draw ascending/descending pointer
            int width = button.Width;
            int height = button.Height;

            // All drawing sizes are scaled to DPI so the bracket keeps its proportions on high-DPI
            // screens. arrowSize is the bracket depth and arrowLineWidth is the line thickness.
            int arrowSize = HostUIContainer.ScaleToDpi(12);
            int arrowLineWidth = HostUIContainer.ScaleToDpi(4);

            // Five filled bars draw a bracket. It goes from the middle of the button's bottom
            // edge, around its left side, and back to the middle of its top edge. The top stub is
            // shortened by a scaled 5 px so the arrow head below can meet it.
            g.FillRectangle(Brushes.Black, button.Left + width / 2, button.Top + height, arrowLineWidth, arrowSize);
            g.FillRectangle(Brushes.Black, button.Left - arrowSize, button.Top + button.Height + (arrowSize - arrowLineWidth), width / 2 + arrowSize, arrowLineWidth);
            g.FillRectangle(Brushes.Black, button.Left - arrowSize, button.Top - arrowSize, arrowLineWidth, button.Height + arrowSize * 2);
            g.FillRectangle(Brushes.Black, button.Left - arrowSize, button.Top - arrowSize, width / 2 + arrowSize, arrowLineWidth);
            g.FillRectangle(Brushes.Black, button.Left + width / 2, button.Top - arrowSize, arrowLineWidth, arrowSize - HostUIContainer.ScaleToDpi(5));

            PointF[] pfPoints = new PointF[3];

            // The three points form a downward arrow head. Its base lies half a bracket depth
            // above the button, and its tip touches the button's top edge at the centre of the
            // stub.
            pfPoints[0] = new PointF(button.Left + width / 2 - HostUIContainer.ScaleToDpi(4), button.Top - arrowSize / 2);
            pfPoints[1] = new PointF(button.Left + width / 2 + arrowLineWidth + HostUIContainer.ScaleToDpi(4), button.Top - arrowSize / 2);
            pfPoints[2] = new PointF(button.Left + width / 2 + arrowLineWidth / 2, button.Top + 0);

            using (GraphicsPath graphicsPath2 = new GraphicsPath())
            {
                graphicsPath2.AddLines(pfPoints);
                g.FillPath(Brushes.Black, graphicsPath2);
            }
        }

        /// <summary>
        /// Handles click event on the F3/Field Sort Direction sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SortDirectionClick(object sender, EventArgs e)
        {
            var sideImage = sender as SimpleLabel;

            if (sideImage != null && sideImage.Tag != null)
            {
                // Tag has the form "level:index". level is 1 to 3 and selects the sort key; index
                // selects the direction. A Tag without a colon, or with parts that are not
                // numbers, throws at this point.
                var level = ((string)sideImage.Tag).Split(new char[] { ':' })[0];
                var index = ((string)sideImage.Tag).Split(new char[] { ':' })[1];

                SelectSortDirection(Convert.ToInt32(level), Convert.ToInt32(index));
            }
        }

        /// <summary>
        /// Handles click event on the F4/Then By/Field Name sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F4SortByButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F4SORTBY"), IntPtr.Zero);
        }

        /// <summary>
        /// Handles click event on the F5/Then By/Field Type sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F5TypeButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F5TYPE"), IntPtr.Zero);
        }

        /// <summary>
        /// Handles OnBeforePaint event of the F6/Then By Sort Direction box button to draw its direction box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        /// <param name="points"></param>
        private void F6SortDirectionBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            BeforePaintBox(F6SortDirectionButton, g, points);
        }

        /// <summary>
        /// Handles click event on the F7/Then By/Field Name sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F7SortByButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F7SORTBY"), IntPtr.Zero);
        }

        /// <summary>
        /// Handles click event on the F8/Then By/Field Type sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F8TypeButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F8TYPE"), IntPtr.Zero);
        }

        /// <summary>
        /// Handles OnBeforePaint event of the F9/Then By Sort Direction box button to draw its direction box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        /// <param name="points"></param>
        private void F9SortDirectionBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            BeforePaintBox(F9SortDirectionButton, g, points);
        }

        /// <summary>
        /// Handles checked event of the F10/Header Rows button to update its state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F10HeaderRowCheck_CheckedChanged(object sender, EventArgs e)
        {
            SetHeaderRowState(((RadioButtonEx)sender).Checked, false);
        }

        /// <summary>
        /// Handles checked event of the F11/No Header Row button to update its state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F11NoHeaderRowCheck_CheckedChanged(object sender, EventArgs e)
        {
            SetNoHeaderRowState(((RadioButtonEx)sender).Checked, false);
        }

        /// <summary>
        /// Apply the state of the header row/no header row options and update fields combobox.
        /// </summary>
        /// <param name="state"></param>
        private void SetHeaderRowState(bool state, bool nextState)
        {
            // lockControlsUpdate is raised around any Checked change made from code. This stops
            // the CheckedChanged event from re-entering this method and doing the work twice.
            if (!lockControlsUpdate)
            {
                if (nextState)
                {
                    if (!F10HeaderRowCheck.Checked)
                    {
                        lockControlsUpdate = true;
                        // When this method is called with nextState true, the radio button is set
                        // to the opposite of the given state, but only if it is not already
                        // checked. Calling it again on an already checked button therefore changes
                        // nothing.
                        F10HeaderRowCheck.Checked = !state;
                        lockControlsUpdate = false;
                    }
                }

                // The header and no-header states are always written as exact opposites (1 and 0),
                // so the Model never records both as set.
                Model.CurrentHeaderRowState = F10HeaderRowCheck.Checked ? 1 : 0;
                Model.CurrentNoHeaderRowState = Model.CurrentHeaderRowState == 1 ? 0 : 1;

                // The field lists are rebuilt only for the button that became checked. The
                // unchecked partner raises CheckedChanged too but does nothing here, which avoids
                // rebuilding twice.
                if (F10HeaderRowCheck.Checked)
                {
                    lockControlsUpdate = true;
                    InitializeControls();
                    lockControlsUpdate = false;
                }
            }
        }

        /// <summary>
        /// Apply the state of the header row/no header row options and update fields combobox.
        /// </summary>
        /// <param name="state"></param>
        private void SetNoHeaderRowState(bool state, bool nextState)
        {
            if (!lockControlsUpdate)
            {
                if (nextState)
                {
                    if (!F11NoHeaderRowCheck.Checked)
                    {
                        lockControlsUpdate = true;
                        F11NoHeaderRowCheck.Checked = !state;
                        lockControlsUpdate = false;
                    }
                }

                Model.CurrentNoHeaderRowState = F11NoHeaderRowCheck.Checked ? 1 : 0;
                Model.CurrentHeaderRowState = Model.CurrentNoHeaderRowState == 1 ? 0 : 1;

                if (F11NoHeaderRowCheck.Checked)
                {
                    lockControlsUpdate = true;
                    InitializeControls();
                    lockControlsUpdate = false;
                }
            }
        }

        /// <summary>
        /// Apply the state of the sort direction options.
        /// </summary>
        private void SelectSortDirection(int level, int index)
        {
            switch (level)
            {
                case 1:
                    directionTopPanel1.BackColor = directionTopPanel.BackColor;
                    directionTopPanel2.BackColor = directionTopPanel.BackColor;
                    directionTopLabel1.ShowBorder = false;
                    directionTopLabel2.ShowBorder = false;
                    // The highlights are cleared first, then the change is raised, and the
                    // highlight is chosen from the Model afterwards. Both handlers must have
                    // updated CurrentSortDirection1 by the time Invoke returns. Values other than
                    // 0 and 1 leave neither option highlighted.
                    OnSortDirectionChanged?.Invoke(level, index);

                    switch (Model.CurrentSortDirection1) 
                    {
                        case 0:
                            directionTopPanel1.BackColor = System.Drawing.Color.Yellow;
                            directionTopLabel1.ShowBorder = true;
                            break;
                        case 1:
                            directionTopPanel2.BackColor = System.Drawing.Color.Yellow;
                            directionTopLabel2.ShowBorder = true;
                            break;
                    }
                    break;
                case 2:
                    directionMiddlePanel1.BackColor = directionMiddlePanel.BackColor;
                    directionMiddlePanel2.BackColor = directionMiddlePanel.BackColor;
                    directionMiddleLabel1.ShowBorder = false;
                    directionMiddleLabel2.ShowBorder = false;
                    OnSortDirectionChanged?.Invoke(level, index);

                    switch (Model.CurrentSortDirection2)
                    {
                        case 0:
                            directionMiddlePanel1.BackColor = System.Drawing.Color.Yellow;
                            directionMiddleLabel1.ShowBorder = true;
                            break;
                        case 1:
                            directionMiddlePanel2.BackColor = System.Drawing.Color.Yellow;
                            directionMiddleLabel2.ShowBorder = true;
                            break;
                    }
                    break;
                case 3:
                    directionBottomPanel1.BackColor = directionBottomPanel.BackColor;
                    directionBottomPanel2.BackColor = directionBottomPanel.BackColor;
                    directionBottomLabel1.ShowBorder = false;
                    directionBottomLabel2.ShowBorder = false;
                    OnSortDirectionChanged?.Invoke(level, index);

                    switch (Model.CurrentSortDirection3)
                    {
                        case 0:
                            directionBottomPanel1.BackColor = System.Drawing.Color.Yellow;
                            directionBottomLabel1.ShowBorder = true;
                            break;
                        case 1:
                            directionBottomPanel2.BackColor = System.Drawing.Color.Yellow;
                            directionBottomLabel2.ShowBorder = true;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Apply the text selected by user to the document if valid otherwise no changes is made.
        /// The event is triggered by either Apply or Tab key.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="textChanged"></param>
        /// <param name="text"></param>
        private void ApplyTextClick(object sender, bool textChanged, ref string text)
        {
            switch ((string)((Control)sender).Tag)
            {
                case "F1SortBy":
                    var sortByItems = new List<string>();

                    // In table mode, the fixed sort-by entries are left out. Indexes into this
                    // list therefore mean different items depending on SortTableMode, and
                    // CurrentSortByIndex must have been set against the same list.
                    if (!Model.SortTableMode)
                        sortByItems.AddRange(Model.SortByItems);

                    // When a header row is present, the column header names are offered. Without a
                    // header row, the generic column keys are offered instead.
                    if (Model.CurrentHeaderRowState == 1)
                        sortByItems.AddRange(Model.ColumnList.Values);
                    else
                        sortByItems.AddRange(Model.ColumnList.Keys);

                    var sortByItem = Model.CurrentSortByIndex < 0 ? "" : sortByItems[Model.CurrentSortByIndex];

                    // If the text is empty, the previous selection is restored and nothing is
                    // raised. The remaining cases treat empty text the same way, except the
                    // then-by fields.
                    if (string.IsNullOrEmpty(text))
                    {
                        text = sortByItem;
                        ActiveControl = null;
                        return;
                    }

                    var currentValue = text;
                    // The match is exact and case-sensitive. Text that matches no item falls back
                    // to the previous selection rather than being accepted.
                    var index = sortByItems.FindIndex(m => m.Equals(currentValue));

                    if (index >= 0)
                    {
                        text = sortByItems[index];
                    }
                    else
                    {
                        text = sortByItem;
                    }

                    // The number passed to OnDropDownItemChanged identifies the field: 1 is the
                    // first key's field, 2 its type, 3 and 4 the second key, 5 and 6 the third
                    // key.
                    OnDropDownItemChanged?.Invoke(1, text);
                    UpdateControlsState();
                    break;

                case "F2Type":
                    var typeValue = Model.CurrentTypeIndex1 < 0 ? "" : Model.TypeItems[Model.CurrentTypeIndex1];

                    if (string.IsNullOrEmpty(text))
                    {
                        text = typeValue;
                        ActiveControl = null;
                        return;
                    }

                    currentValue = text;
                    index = Model.TypeItems.FindIndex(m => m.Equals(currentValue));

                    if (index >= 0)
                    {
                        text = Model.TypeItems[index];
                    }
                    else
                    {
                        text = typeValue;
                    }

                    OnDropDownItemChanged?.Invoke(2, text);
                    break;

                case "F4SortBy":
                    var thenByItems = new List<string>();
                    thenByItems.AddRange(Model.ThenByItems);

                    if (Model.CurrentHeaderRowState == 1)
                        thenByItems.AddRange(Model.ColumnList.Values);
                    else
                        thenByItems.AddRange(Model.ColumnList.Keys);

                    var thenByItem = Model.CurrentThenByIndex1 < 0 ? "" : thenByItems[Model.CurrentThenByIndex1];

                    if (string.IsNullOrEmpty(text))
                    {
                        // For the then-by fields, empty text resets the selection to the first
                        // item and sets its index to 0, instead of restoring the previous value.
                        // This needs ThenByItems or ColumnList to hold at least one entry.
                        text = thenByItems[0];
                        Model.CurrentThenByIndex1 = 0;
                        ActiveControl = null;
                        UpdateControlsState();
                        return;
                    }

                    currentValue = text;
                    index = thenByItems.FindIndex(m => m.Equals(currentValue));

                    if (index >= 0)
                    {
                        text = thenByItems[index];
                    }
                    else
                    {
                        text = thenByItem;
                    }

                    OnDropDownItemChanged?.Invoke(3, text);
                    UpdateControlsState();
                    break;

                case "F5Type":
                    var typeValueThenBy = Model.CurrentTypeIndex2 < 0 ? "" : Model.TypeItems[Model.CurrentTypeIndex2];

                    if (string.IsNullOrEmpty(text))
                    {
                        text = typeValueThenBy;
                        ActiveControl = null;
                        return;
                    }

                    currentValue = text;
                    index = Model.TypeItems.FindIndex(m => m.Equals(currentValue));

                    if (index >= 0)
                    {
                        text = Model.TypeItems[index];
                    }
                    else
                    {
                        text = typeValueThenBy;
                    }

                    OnDropDownItemChanged?.Invoke(4, text);
                    break;

                case "F7SortBy":
                    var thenByItems2 = new List<string>();
                    thenByItems2.AddRange(Model.ThenByItems);

                    if (Model.CurrentHeaderRowState == 1)
                        thenByItems2.AddRange(Model.ColumnList.Values);
                    else
                        thenByItems2.AddRange(Model.ColumnList.Keys);

                    var thenByItem2 = Model.CurrentThenByIndex2 < 0 ? "" : thenByItems2[Model.CurrentThenByIndex2];

                    if (string.IsNullOrEmpty(text))
                    {
                        text = thenByItems2[0];
                        Model.CurrentThenByIndex2 = 0;
                        ActiveControl = null;
                        UpdateControlsState();
                        return;
                    }

                    currentValue = text;
                    index = thenByItems2.FindIndex(m => m.Equals(currentValue));

                    if (index >= 0)
                    {
                        text = thenByItems2[index];
                    }
                    else
                    {
                        text = thenByItem2;
                    }

                    OnDropDownItemChanged?.Invoke(5, text);
                    UpdateControlsState();
                    break;

                case "F8Type":
                    var typeValueThenBy2 = Model.CurrentTypeIndex3 < 0 ? "" : Model.TypeItems[Model.CurrentTypeIndex3];

                    if (string.IsNullOrEmpty(text))
                    {
                        text = typeValueThenBy2;
                        ActiveControl = null;
                        return;
                    }

                    currentValue = text;
                    index = Model.TypeItems.FindIndex(m => m.Equals(currentValue));

                    if (index >= 0)
                    {
                        text = Model.TypeItems[index];
                    }
                    else
                    {
                        text = typeValueThenBy2;
                    }

                    OnDropDownItemChanged?.Invoke(6, text);
                    break;

                case "Other":
                    // The separator text is stored exactly as typed and is not checked.
                    // SetOtherState with nextState true then checks the Other option if it is not
                    // already checked.
                    Model.CurrentFieldSeparator = text;
                    SetOtherState(F3OtherCheck.Checked, true);
                    break;

                case "F6SortingLanguage":
                    var languageCodes = new List<string>(Model.LanguageList.Keys);

                    var sortingLanguage = Model.CurrentLanguageIndex < 0 ? "" : languageCodes[Model.CurrentLanguageIndex];

                    if (string.IsNullOrEmpty(text))
                    {
                        text = sortingLanguage;
                        ActiveControl = null;
                        return;
                    }

                    currentValue = text;
                    index = languageCodes.FindIndex(m => m.Equals(currentValue));

                    if (index >= 0)
                    {
                        text = languageCodes[index];
                        // Only the language field writes its index to the Model directly. The
                        // other fields report changes through OnDropDownItemChanged instead.
                        Model.CurrentLanguageIndex = index;
                    }
                    else
                    {
                        text = sortingLanguage;
                    }

                    break;
            }

            // Clearing ActiveControl takes focus away from the edited field, which ends editing
            // once the value has been applied.
            ActiveControl = null;
        }

        /// <summary>
        /// When it succeeds to apply option then user pressed either Escape button or clicked on the Close button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="text"></param>
        private void ResetTextClick(object sender, ref string text)
        {
            ActiveControl = null;
        }

        /// <summary>
        /// Handles click event on the F6/Sorting Language sideImage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F6SortingLanguageButton_SideImageClicked(object sender, MouseEventArgs e)
        {
            Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("F6SORTINGLANGUAGE"), IntPtr.Zero);
        }

        /// <summary>
        /// Handles state change event of the F1/Sort Columns Only checkbox to update its value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F1SortColumnsCheck_CheckStateChanged(object sender, EventArgs e)
        {
            SetSortColumnsState((CheckBox)sender, false, false);
        }

        /// <summary>
        /// Handles state change event of the F5/Case sensitive checkbox to update its value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F5CaseSensitiveCheck_CheckStateChanged(object sender, EventArgs e)
        {
            SetCaseSensitiveState((CheckBox)sender, false, false);
        }

        /// <summary>
        /// Applies the state of the sort columns options.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="allowThreeState"></param>
        private void SetSortColumnsState(CheckBox sender, bool nextState, bool allowThreeState)
        {
            if (SetSortOptionsState(sender, nextState, allowThreeState))
                Model.CurrentSortColumnsState = sender.CheckState == CheckState.Checked ? 1 : (int)sender.CheckState == 0 ? 0 : -1;
        }

        /// <summary>
        /// Applies the state of the case sensitive options.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="allowThreeState"></param>
        private void SetCaseSensitiveState(CheckBox sender, bool nextState, bool allowThreeState)
        {
            if (SetSortOptionsState(sender, nextState, allowThreeState))
                Model.CurrentCaseSensitiveState = sender.CheckState == CheckState.Checked ? 1 : (int)sender.CheckState == 0 ? 0 : -1;
        }

        /// <summary>
        /// Apply the state of the checkboxes.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="allowThreeState"></param>
        /// <returns></returns>
        private bool SetSortOptionsState(CheckBox sender, bool nextState, bool allowThreeState)
        {
            if (!lockControlsUpdate)
            {
                CheckState newState = sender.CheckState;

                // With nextState true, the checkbox moves to its next state. With three states the
                // cycle is Checked, then Indeterminate, then Unchecked; otherwise it toggles
                // between Checked and Unchecked.
                if (nextState)
                {
                    if (allowThreeState)
                    {
                        if (sender.CheckState == CheckState.Checked)
                            newState = CheckState.Indeterminate;
                        else if (sender.CheckState == CheckState.Indeterminate)
                            newState = CheckState.Unchecked;
                        else
                            newState = CheckState.Checked;
                    }
                    else
                    {
                        if (sender.CheckState == CheckState.Checked)
                            newState = CheckState.Unchecked;
                        else
                            newState = CheckState.Checked;
                    }

                    lockControlsUpdate = true;
                    sender.CheckState = newState;
                    lockControlsUpdate = false;
                }

                // This returns true even when the state was not changed, so that the caller still
                // copies the current CheckState into the Model.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles checked event of the F1/Tabs button to update its state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F1TabsCheck_CheckedChanged(object sender, EventArgs e)
        {
            SetTabsState(((RadioButtonEx)sender).Checked, false);
        }

        /// <summary>
        /// Applies the state of the tabs option.
        /// </summary>
        /// <param name="state"></param>
        private void SetTabsState(bool state, bool nextState)
        {
            if (!lockControlsUpdate)
            {
                if (nextState)
                {
                    if (!F1TabsCheck.Checked)
                    {
                        lockControlsUpdate = true;
                        F1TabsCheck.Checked = !state;
                        lockControlsUpdate = false;
                    }
                }
                ActiveControl = null;
            }

            // The Model is updated even while updates are locked, so a Checked change made from
            // code is still recorded.
            Model.CurrentTabsState = F1TabsCheck.Checked ? 1 : 0;
        }

        /// <summary>
        /// Handles checked event of the F2/Commas button to update its state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F2CommasCheck_CheckedChanged(object sender, EventArgs e)
        {
            SetCommasState(((RadioButtonEx)sender).Checked, false);
        }

        /// <summary>
        /// Applies the state of the commas option.
        /// </summary>
        /// <param name="state"></param>
        private void SetCommasState(bool state, bool nextState)
        {
            if (!lockControlsUpdate)
            {
                if (nextState)
                {
                    if (!F2CommasCheck.Checked)
                    {
                        lockControlsUpdate = true;
                        F2CommasCheck.Checked = !state;
                        lockControlsUpdate = false;
                    }
                }
                ActiveControl = null;
            }

            Model.CurrentCommasState = F2CommasCheck.Checked ? 1 : 0;
        }


        /// <summary>
        /// Handles checked event of the F3/Other button to update its state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F3OtherCheck_CheckedChanged(object sender, EventArgs e)
        {
            SetOtherState(((RadioButtonEx)sender).Checked, false);
        }

        /// <summary>
        /// Applies the state of the other option.
        /// </summary>
        /// <param name="state"></param>
        private void SetOtherState(bool state, bool nextState)
        {
            if (!lockControlsUpdate)
            {
                if (nextState)
                {
                    if (!F3OtherCheck.Checked)
                    {
                        lockControlsUpdate = true;
                        F3OtherCheck.Checked = !state;
                        lockControlsUpdate = false;
                        // When Other is chosen, focus moves to the separator text box so the user
                        // can type the separator straight away.
                        textBoxOther.SetFocus();
                    }
                }
                else
                {
                    if (F3OtherCheck.Checked)
                        textBoxOther.SetFocus();
                }
            }

            Model.CurrentOtherState = F3OtherCheck.Checked ? 1 : 0;
        }

        /// <summary>
        /// Handles opening of the styles popup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RollStyles_OnPopupOpened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-activate document after styles popup is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RollStyles_OnPopupClosed(object sender, EventArgs e)
        {
            // Closing the popup returns focus to the Word document through a ribbon command,
            // because the add-in window would otherwise keep it.
            AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
        }

        #endregion Event Handlers
    }
}
