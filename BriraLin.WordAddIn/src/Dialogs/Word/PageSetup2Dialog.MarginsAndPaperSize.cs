/*
 * Runs the margins and paper-size part of the page-setup dialog. It keeps `currentPrintSettings`
 * in step with the on-screen choices for gutter position, orientation, multiple-pages mode,
 * margins and paper size, and paints connector arrows beside three buttons. A choice is shown by
 * giving its panel a yellow background and its label a border, after the other panels in the group
 * are reset to their container's colour. Every user-driven change sets the shared `dirty` flag;
 * setup paths pass `initialize` = true so that loading the current values does not mark the dialog
 * as changed. Margin edits post a message that redraws the preview later, and paper-size steps
 * restart a one-shot timer that looks up the size's standard name.
 */
using BriraLin.Controls;
using BriraLin.Dialogs.Word;
using BriraLin.MVP;
using Microsoft.Office.Interop.Word;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static BriraLin.Common.Win32;
using BriraLin.Common;
using BriraLin.AppContainer;
namespace BriraLin.Dialogs.Word
{
    internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        /// <summary>
        /// Shows `gutterPos` as the selected gutter tile and stores it in `currentPrintSettings`.
        /// It does nothing when the value is unchanged, unless `forceUpdate` or `initialize` asks
        /// for a repaint anyway, for example to restore the highlight after the panels were
        /// recoloured elsewhere.
        /// </summary>
        private void SetGutterPos(WdGutterStyle gutterPos, bool initialize, bool forceUpdate)
        {
            if (currentPrintSettings.GutterPos != gutterPos || forceUpdate || initialize)
            {
                currentPrintSettings.GutterPos = gutterPos;
                // Clears every tile first so that exactly one highlight remains after the switch.
                // Any value other than the three handled cases leaves no tile highlighted, though
                // the value is still stored.
                gutterPanel1.BackColor = gutterPosPanel.BackColor;
                gutterPanel2.BackColor = gutterPosPanel.BackColor;
                gutterPanel3.BackColor = gutterPosPanel.BackColor;
                gutterLabel1.ShowBorder = false;
                gutterLabel2.ShowBorder = false;
                gutterLabel3.ShowBorder = false;
                switch (gutterPos)
                {
                    case WdGutterStyle.wdGutterPosLeft:
                        gutterPanel1.BackColor = Color.Yellow;
                        gutterLabel1.ShowBorder = true;
                        break;
                    case WdGutterStyle.wdGutterPosTop:
                        gutterPanel2.BackColor = Color.Yellow;
                        gutterLabel2.ShowBorder = true;
                        break;
                    case WdGutterStyle.wdGutterPosRight:
                        gutterPanel3.BackColor = Color.Yellow;
                        gutterLabel3.ShowBorder = true;
                        break;
                }
                // A change made while loading the dialog is not a user edit, so it must not mark
                // the settings as modified.
                if (!initialize)
                    dirty = true;
            }
        }

        /// <summary>
        /// Click handler for the orientation tiles. Each tile's `Tag` holds the integer value of
        /// the `WdOrientation` it stands for.
        /// </summary>
        private void OrientationBoxClick(object sender, EventArgs e)
        {
            var box = sender as Control;
            if (box != null && box.Tag != null)
            {
                // `Convert.ToInt32` accepts a boxed int or a numeric string in `Tag`. Text that is
                // not a number throws here.
                WdOrientation value = (WdOrientation)Convert.ToInt32(box.Tag);
                SetOrientation(value, false);
            }
        }

        /// <summary>
        /// Click handler for the three gutter tiles. Only `SimpleLabel` senders with a `Tag` are
        /// acted on, and other senders are ignored.
        /// </summary>
        private void GutterPosClick(object sender, EventArgs e)
        {
            var box = sender as SimpleLabel;
            if (box != null && box.Tag != null)
            {
                WdGutterStyle value = (WdGutterStyle)Convert.ToInt32(box.Tag);
                // The call passes `false` for `forceUpdate`, so clicking the tile that is already
                // selected neither repaints nor sets `dirty`.
                SetGutterPos(value, false, false);
            }
        }

        /// <summary>
        /// Redraws the multiple-pages group from the flags on `currentPrintSettings`. The flags are
        /// tested in a fixed order, `MirrorMargins` then `TwoPagesOnOne` then `BookFold`, so if
        /// more than one were set the first one wins. Each mode also relabels the four margin
        /// boxes, pins or frees the gutter position, and enables or disables the orientation
        /// controls.
        /// </summary>
        private void UpdateMultiplePages(bool initialize)
        {
            // In mirror mode the left and right margins become inside and outside. The gutter is
            // forced to the left tile and its controls are disabled so the user cannot move it.
            if (currentPrintSettings.MirrorMargins)
            {
                multiplePagesLabel2.ShowBorder = true;
                multiplePagesPanel2.BackColor = Color.Yellow;
                multiplePagesLabel1.ShowBorder = false;
                multiplePagesLabel3.ShowBorder = false;
                multiplePagesLabel4.ShowBorder = false;
                multiplePagesPanel1.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel3.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel4.BackColor = multiplePagesPanel.BackColor;

                leftMarginsText.LabelText = "Inside:";
                rightMarginsText.LabelText = "Outside:";
                topMarginsText.LabelText = "Top:";
                bottomMarginsText.LabelText = "Bottom:";

                // This call can change the stored gutter position, and when it does, it sets
                // `dirty` on its own regardless of this method's `initialize` argument.
                SetGutterPos(WdGutterStyle.wdGutterPosLeft, false, false);
                gutterLabel1.Text = "Left";
                SetButtonState(F3GutterPositionButton, false);
                gutterPosPanel.Enabled = false;

                SetButtonState(F4OrientationButton, true);
                portraitPanel.Enabled = true;
            }
            else if (currentPrintSettings.TwoPagesOnOne)
            {
                // In two-pages-on-one mode the sheet is split top and bottom, so the top and
                // bottom margins become outside and inside. The left and right margins keep their
                // names.
                multiplePagesLabel3.ShowBorder = true;
                multiplePagesPanel3.BackColor = Color.Yellow;
                multiplePagesLabel1.ShowBorder = false;
                multiplePagesLabel2.ShowBorder = false;
                multiplePagesLabel4.ShowBorder = false;
                multiplePagesPanel1.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel2.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel4.BackColor = multiplePagesPanel.BackColor;

                leftMarginsText.LabelText = "Left:";
                rightMarginsText.LabelText = "Right:";
                // Only the top and bottom labels change in this mode, unlike mirror mode, where
                // the left and right labels change.
                topMarginsText.LabelText = "Outside:";
                bottomMarginsText.LabelText = "Inside:";

                SetGutterPos(WdGutterStyle.wdGutterPosLeft, false, false);
                gutterLabel1.Text = "Inside";
                SetButtonState(F3GutterPositionButton, false);
                gutterPosPanel.Enabled = false;

                SetButtonState(F4OrientationButton, true);
                portraitPanel.Enabled = true;
            }
            else if (currentPrintSettings.BookFold)
            {
                // In book-fold mode landscape is forced, and the orientation button and portrait
                // tile are disabled so that portrait cannot be chosen while this mode is active.
                multiplePagesLabel4.ShowBorder = true;
                multiplePagesPanel4.BackColor = Color.Yellow;
                multiplePagesLabel1.ShowBorder = false;
                multiplePagesLabel2.ShowBorder = false;
                multiplePagesLabel3.ShowBorder = false;
                multiplePagesPanel1.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel2.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel3.BackColor = multiplePagesPanel.BackColor;

                leftMarginsText.LabelText = "Inside:";
                rightMarginsText.LabelText = "Outside:";
                topMarginsText.LabelText = "Top:";
                bottomMarginsText.LabelText = "Bottom:";

                SetGutterPos(WdGutterStyle.wdGutterPosLeft, false, false);
                // `SetOrientation` is called before the controls are disabled, so the forced
                // landscape takes effect while the orientation controls are still enabled.
                SetOrientation(WdOrientation.wdOrientLandscape, false);
                gutterLabel1.Text = "Inside";
                SetButtonState(F3GutterPositionButton, false);
                gutterPosPanel.Enabled = false;

                SetButtonState(F4OrientationButton, false);
                portraitPanel.Enabled = false;
            }
            else
            {
                // Normal layout restores the plain margin names and re-enables the gutter and
                // orientation controls. The stored gutter position is left as the earlier modes
                // set it and is not reset.
                multiplePagesLabel1.ShowBorder = true;
                multiplePagesPanel1.BackColor = Color.Yellow;
                multiplePagesLabel2.ShowBorder = false;
                multiplePagesLabel3.ShowBorder = false;
                multiplePagesLabel4.ShowBorder = false;
                multiplePagesPanel2.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel3.BackColor = multiplePagesPanel.BackColor;
                multiplePagesPanel4.BackColor = multiplePagesPanel.BackColor;

                leftMarginsText.LabelText = "Left:";
                rightMarginsText.LabelText = "Right:";
                topMarginsText.LabelText = "Top:";
                bottomMarginsText.LabelText = "Bottom:";

                gutterLabel1.Text = "Left";
                SetButtonState(F3GutterPositionButton, true);
                gutterPosPanel.Enabled = true;

                SetButtonState(F4OrientationButton, true);
                portraitPanel.Enabled = true;
            }
            // `dirty` is set here in every mode unless `initialize` is true.
            if (!initialize)
                dirty = true;
        }

        /// <summary>
        /// Click handler for the four multiple-pages tiles. `Tag` values 0 to 3 select normal,
        /// mirror margins, two pages per sheet and book fold. Any other value is ignored.
        /// </summary>
        private void MultiplePagesClick(object sender, EventArgs e)
        {
            var box = sender as SimpleLabel;
            if (box != null && box.Tag != null)
            {
                // Each case sets one flag and clears the other two, so at most one mode is active
                // after a click. `UpdateMultiplePages` runs only when the choice differs from the
                // current state, so clicking the active tile does not set `dirty`.
                switch (Convert.ToInt32(box.Tag))
                {
                    // Normal mode is active when none of the three flags is set, so it counts as a
                    // change only if one of them was on.
                    case 0:
                        if (currentPrintSettings.MirrorMargins || 
                            currentPrintSettings.TwoPagesOnOne ||
                            currentPrintSettings.BookFold)
                        { 
                            currentPrintSettings.MirrorMargins = false;
                            currentPrintSettings.TwoPagesOnOne = false;
                            currentPrintSettings.BookFold = false;
                            UpdateMultiplePages(false);
                        }
                        break;
                    case 1:
                        if (!currentPrintSettings.MirrorMargins)
                        {
                            currentPrintSettings.MirrorMargins = true;
                            currentPrintSettings.TwoPagesOnOne = false;
                            currentPrintSettings.BookFold = false;
                            UpdateMultiplePages(false);
                        }
                        break;
                    case 2:
                        if (!currentPrintSettings.TwoPagesOnOne)
                        {
                            currentPrintSettings.MirrorMargins = false;
                            currentPrintSettings.TwoPagesOnOne = true;
                            currentPrintSettings.BookFold = false;
                            UpdateMultiplePages(false);
                        }
                        break;
                    case 3:
                        if (!currentPrintSettings.BookFold)
                        {
                            currentPrintSettings.MirrorMargins = false;
                            currentPrintSettings.TwoPagesOnOne = false;
                            currentPrintSettings.BookFold = true;
                            UpdateMultiplePages(false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Asks for a preview redraw by posting rather than drawing now. The window behind
        /// `dialogHandle` handles the request when its message loop reaches it, so several margin
        /// edits in quick succession each queue a message and return at once.
        /// </summary>
        private void UpdatePreviewPanel()
        {
            // `wParam` carries a pointer to a COM-allocated Unicode copy of the command text, and
            // `lParam` is unused.
            PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("UpdatePreviewPanel"), IntPtr.Zero);
        }

        /// <summary>
        /// Stores the edited top margin and keeps the other three sides from the current settings.
        /// An empty box counts as 0, and other text is parsed with `float.Parse` under the current
        /// culture.
        /// </summary>
        private void OnMarginTopValueChanged()
        {
            currentPrintSettings.Margins =
                RectangleF.FromLTRB(currentPrintSettings.Margins.Left,
                float.Parse(string.IsNullOrEmpty(topMarginsText.Text) ? "0" : topMarginsText.Text),
                currentPrintSettings.Margins.Right, 
                currentPrintSettings.Margins.Bottom);

            // `defaultMargins` is kept in portrait terms. In landscape the sides are rotated, so
            // margins L1 T2 R3 B4 are stored as L3 T4 R1 B2. `UpdateDocumentMargins` applies the
            // reverse mapping.
            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top, 
                    currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom);
            else
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom, 
                    currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top);

            // Any typed margin marks the dialog dirty, even when the parsed number equals the old
            // one.
            dirty = true;
            UpdatePreviewPanel();
        }

        /// <summary>
        /// Same steps as the top-margin handler, applied to the left box.
        /// </summary>
        private void OnMarginLeftValueChanged()
        {
            currentPrintSettings.Margins =
                RectangleF.FromLTRB(
                float.Parse(string.IsNullOrEmpty(leftMarginsText.Text) ? "0" : leftMarginsText.Text),
                currentPrintSettings.Margins.Top,
                currentPrintSettings.Margins.Right, 
                currentPrintSettings.Margins.Bottom);

            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top, 
                    currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom);
            else
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom, 
                    currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top);

            dirty = true;
            UpdatePreviewPanel();
        }

        /// <summary>
        /// Same steps as the top-margin handler, applied to the right box.
        /// </summary>
        private void OnMarginRightValueChanged()
        {
            currentPrintSettings.Margins =
                RectangleF.FromLTRB(currentPrintSettings.Margins.Left,
                currentPrintSettings.Margins.Top,
                float.Parse(string.IsNullOrEmpty(rightMarginsText.Text) ? "0" : rightMarginsText.Text),
                currentPrintSettings.Margins.Bottom);

            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top, 
                    currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom);
            else
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom, 
                    currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top);

            dirty = true;
            UpdatePreviewPanel();
        }

        /// <summary>
        /// Same steps as the top-margin handler, applied to the bottom box.
        /// </summary>
        private void OnMarginBottomValueChanged()
        {
            currentPrintSettings.Margins =
                RectangleF.FromLTRB(currentPrintSettings.Margins.Left,
                currentPrintSettings.Margins.Top,
                currentPrintSettings.Margins.Right,
                float.Parse(string.IsNullOrEmpty(bottomMarginsText.Text) ? "0" : bottomMarginsText.Text));

            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top, 
                    currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom);
            else
                defaultMargins = RectangleF.FromLTRB(currentPrintSettings.Margins.Right, currentPrintSettings.Margins.Bottom, 
                    currentPrintSettings.Margins.Left, currentPrintSettings.Margins.Top);

            dirty = true;
            UpdatePreviewPanel();
        }

        /// <summary>
        /// Fills the four margin boxes from margins given in portrait terms and stores them in
        /// `currentPrintSettings`. In landscape the sides are rotated to match the turned page.
        /// </summary>
        private void UpdateDocumentMargins(RectangleF margins)
        {
            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
            {
                leftMarginsText.Text = margins.Left.ToString();
                topMarginsText.Text = margins.Top.ToString();
                rightMarginsText.Text = margins.Right.ToString();
                bottomMarginsText.Text = margins.Bottom.ToString();
                currentPrintSettings.Margins = RectangleF.FromLTRB(margins.Left, margins.Top, margins.Right, margins.Bottom);
            }
            else
            {
                // This reverses the rotation used in the margin handlers. Given L3 T4 R1 B2, the
                // boxes show left 1, top 2, right 3 and bottom 4, and the settings hold (1,2,3,4),
                // so a value saved and then reloaded comes back to the same boxes.
                leftMarginsText.Text = margins.Right.ToString();
                topMarginsText.Text = margins.Bottom.ToString();
                rightMarginsText.Text = margins.Left.ToString();
                bottomMarginsText.Text = margins.Top.ToString();
                currentPrintSettings.Margins = RectangleF.FromLTRB(margins.Right, margins.Bottom, margins.Left, margins.Top);
            }
        }

        /// <summary>
        /// Debounced lookup of the paper-size name. The stepper methods restart this timer on each
        /// step, so the name is looked up only after the steps pause.
        /// </summary>
        private void CheckPageSizeNameTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that it fires once per restart and does not repeat.
            checkPageSizeNameTimer.Stop();
            string name = GetStandardPaperSizeName(currentPrintSettings.DocumentSize);
            if (PaperSizeValue.Text != name)
            {
                PaperSizeValue.Text = name;
                if (rollFormPaperSize != null && rollFormPaperSize.ItemList.Count > 0)
                {
                    // "Custom size" has no entry in the list, so the selection is cleared with -1.
                    if (name == "Custom size")
                    {
                        rollFormPaperSize.SelectedItemIndex = -1;
                    }
                    else
                    {
                        // Linear search for the list item whose text equals the name. If none
                        // matches, the previous selection is left in place.
                        for (int i = 0; i < rollFormPaperSize.ItemList.Count; i++)
                        {
                            var item = (PopupTextButton)rollFormPaperSize.ItemList[i];
                            if (item.ItemText.Text == name)
                            {
                                rollFormPaperSize.SelectedItemIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void RollPaperSize_OnPopupOpened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the paper size chosen in the roll-down list once the popup closes.
        /// </summary>
        private void RollPaperSize_OnPopupClosed(object sender, EventArgs e)
        {
            // Force the dialog to be activated (in case it was deactivated by the roll form window being closed)
            Activate();

            if (rollFormPaperSize != null)
            {
                // Only a `PaperSize` value is applied. Any other value, including null, leaves the
                // size untouched.
                object value = rollFormPaperSize.GetValue();
                if (value is PaperSize)
                {
                    var sz = (PaperSize)value;
                    // The size is applied only if the name differs from the one shown, so
                    // reopening and closing the list without a new choice does nothing.
                    if (sz.PaperName != PaperSizeValue.Text)
                    {
                        PaperSizeValue.Text = sz.PaperName;
                        // `PaperSize.Width` and `Height` are in hundredths of an inch, so 850 by
                        // 1100 becomes 8.5 by 11.
                        UpdateDocumentSize(sz.Width / 100f, sz.Height / 100f);
                    }                
                }
            }
        }

        /// <summary>
        /// Applies a paper size straight from a clicked list item. The item's `Tag` must be a
        /// `PaperSize`, and other items are ignored.
        /// </summary>
        private void RollPaperSize_OnItemClick(object sender, bool keyboardPressed)
        {
            var item = sender as PopupItemBase;
            if (item != null && item.Tag != null)
            {
                if (item.Tag is PaperSize)
                {
                    var sz = (PaperSize)item.Tag;
                    // Unlike the popup-closed path, this runs even when the name is unchanged, and
                    // it always sets `dirty`.
                    PaperSizeValue.Text = sz.PaperName;
                    UpdateDocumentSize(sz.Width / 100f, sz.Height / 100f);
                    dirty = true;
                }
            }
        }

        /// <summary>
        /// Steps the paper width up by 0.1, caps it at 99.99, and shows it with at least one
        /// decimal place. For example, 8.5 becomes 8.6.
        /// </summary>
        private void IncrementPaperWidth()
        {
            float orgValue = 0;
            try
            {
                // `Convert.ToSingle` parses with the current culture. If the text cannot be
                // parsed, the exception is logged and the step starts from 0, so the box then
                // shows 0.1.
                orgValue = Convert.ToSingle(paperWidthTextBox.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            float value = orgValue;
            value += 0.1f;
            if (value > 99.99f)
                value = 99.99f;

            // Rounding to one decimal removes float drift from adding 0.1f, so a result such as
            // 8.6000004 is shown as 8.6.
            value = (float)Math.Round(value, 1);
            // Whole numbers would print without a fraction, so the culture's decimal separator and
            // "0" are appended. A value of 9 then reads "9.0", or "9,0" where the comma is the
            // separator.
            if (value - Math.Truncate(value) == 0)
                paperWidthTextBox.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                paperWidthTextBox.Text = value.ToString();
            // The size change and the name-lookup timer fire only when the value really moved. A
            // step that is clamped to where it already was therefore raises nothing.
            if (orgValue != value)
            {
                OnPaperSizeChanged();
                checkPageSizeNameTimer.Stop();
                checkPageSizeNameTimer.Start();
            }
        }

        /// <summary>
        /// Steps the paper width down by 0.1 and never goes below 0. Parsing, rounding, display and
        /// change handling are the same as for the increment.
        /// </summary>
        private void DecrementPaperWidth()
        {
            float orgValue = 0;
            try
            {
                orgValue = Convert.ToSingle(paperWidthTextBox.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            float value = orgValue;
            value -= 0.1f;
            // Any result at or below zero becomes 0. For example, 0.05 minus 0.1 gives -0.05,
            // which is shown as "0.0". A further decrement at 0 leaves the value equal to the
            // original, so no change is raised.
            if (value <= 0)
                value = 0;

            value = (float)Math.Round(value, 1);
            if (value - Math.Truncate(value) == 0)
                paperWidthTextBox.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                paperWidthTextBox.Text = value.ToString();
            if (orgValue != value)
            {
                OnPaperSizeChanged();
                checkPageSizeNameTimer.Stop();
                checkPageSizeNameTimer.Start();
            }
        }


        /// <summary>
        /// Height counterpart of `IncrementPaperWidth`, with the same 0.1 step, 99.99 cap,
        /// formatting and debounced name lookup.
        /// </summary>
        private void IncrementPaperHeight()
        {
            float orgValue = 0;
            try
            {
                orgValue = Convert.ToSingle(paperHeightTextBox.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            float value = orgValue;
            value += 0.1f;
            if (value > 99.99f)
                value = 99.99f;

            value = (float)Math.Round(value, 1);
            if (value - Math.Truncate(value) == 0)
                paperHeightTextBox.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                paperHeightTextBox.Text = value.ToString();
            if (orgValue != value)
            {
                OnPaperSizeChanged();
                checkPageSizeNameTimer.Stop();
                checkPageSizeNameTimer.Start();
            }
        }

        /// <summary>
        /// Height counterpart of `DecrementPaperWidth`. The value is floored at 0 and change events
        /// fire only when it moves.
        /// </summary>
        private void DecrementPaperHeight()
        {
            float orgValue = 0;
            try
            {
                orgValue = Convert.ToSingle(paperHeightTextBox.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            float value = orgValue;
            value -= 0.1f;
            if (value <= 0)
                value = 0;

            value = (float)Math.Round(value, 1);
            if (value - Math.Truncate(value) == 0)
                paperHeightTextBox.Text = value.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            else
                paperHeightTextBox.Text = value.ToString();
            if (orgValue != value)
            {
                OnPaperSizeChanged();
                checkPageSizeNameTimer.Stop();
                checkPageSizeNameTimer.Start();
            }
        }


        /// <summary>
        /// Paints a black loop that leaves the bottom centre of the F9 button, runs round its left
        /// side and ends in an arrowhead pointing down at its top centre. Sizes are 12 and 4 units
        /// passed through `ScaleToDpi`. With those values and the button at Left 100, Top 50, w 40,
        /// h 20, the drawing is built in these pieces. A stub runs from x 120 to 124 and y 70 to
        /// 82. A bottom bar runs from x 88 to 120 and y 78 to 82. A left bar runs from x 88 to 92
        /// and y 38 to 82. A top bar runs from x 88 to 120 and y 38 to 42. A top stub runs from y
        /// 38 to 45. The triangle sits at (116,44), (128,44) and (122,50).
        /// </summary>
        private void F9ApplyToBox2_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int w = F9ApplyToButton2.Width;
            int h = F9ApplyToButton2.Height;
            int lineLength = HostUIContainer.ScaleToDpi(12);
            int lineWidth = HostUIContainer.ScaleToDpi(4);
            // Draw connector lines for F9 button 
            g.FillRectangle(Brushes.Black, F9ApplyToButton2.Left + (w / 2), F9ApplyToButton2.Top + h,
                            lineWidth, lineLength);
            // The bottom bar is raised by `lineLength - lineWidth` so that its lower edge lines up
            // with the end of the stub, and its width stops exactly at the stub's left edge.
            g.FillRectangle(Brushes.Black, F9ApplyToButton2.Left - lineLength, F9ApplyToButton2.Top + h + (lineLength - lineWidth),
                            w / 2 + lineLength, lineWidth);
            // The left bar's height is the button height plus twice `lineLength`, so it joins both
            // the top bar and the bottom bar.
            g.FillRectangle(Brushes.Black, F9ApplyToButton2.Left - lineLength, F9ApplyToButton2.Top - lineLength,
                            lineWidth, F9ApplyToButton2.Height + lineLength * 2);
            g.FillRectangle(Brushes.Black, F9ApplyToButton2.Left - lineLength, F9ApplyToButton2.Top - lineLength,
                            w / 2 + lineLength, lineWidth);
            // The top stub is 5 scaled units shorter than `lineLength`, leaving room for the
            // arrowhead, which starts half a `lineLength` above the button and overlaps the stub's
            // end.
            g.FillRectangle(Brushes.Black, F9ApplyToButton2.Left + (w / 2), F9ApplyToButton2.Top - lineLength,
                            lineWidth, lineLength - HostUIContainer.ScaleToDpi(5));
            
            // Draw a triangle at the end of the f9 line
            PointF[] triPoints = new PointF[3];
            // The arrowhead base reaches 4 scaled units past each side of the line, and its tip
            // meets the button's top edge at the line's centre.
            triPoints[0] = new PointF(F9ApplyToButton2.Left + (w / 2) - HostUIContainer.ScaleToDpi(4),
                                      F9ApplyToButton2.Top - (lineLength / 2));
            triPoints[1] = new PointF(F9ApplyToButton2.Left + (w / 2) + lineWidth + HostUIContainer.ScaleToDpi(4),
                                      F9ApplyToButton2.Top - (lineLength / 2));
            triPoints[2] = new PointF(F9ApplyToButton2.Left + (w / 2) + (lineWidth / 2),
                                      F9ApplyToButton2.Top);
            using (GraphicsPath graphicsPath = new GraphicsPath())
            {
                graphicsPath.AddLines(triPoints);
                g.FillPath(Brushes.Black, graphicsPath);
            }
        }

        /// <summary>
        /// Draws the same loop-and-arrow connector as the F9 handler, measured from the F7 button's
        /// bounds.
        /// </summary>
        private void F7PaperSourceBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int w = F7PaperSourceButton.Width;
            int h = F7PaperSourceButton.Height;
            int lineLength = HostUIContainer.ScaleToDpi(12);
            int lineWidth = HostUIContainer.ScaleToDpi(4);

            // Draw connector lines for F7 button 
            g.FillRectangle(Brushes.Black, F7PaperSourceButton.Left + (w / 2), F7PaperSourceButton.Top + h,
                            lineWidth, lineLength);
            g.FillRectangle(Brushes.Black, F7PaperSourceButton.Left - lineLength, F7PaperSourceButton.Top + h + (lineLength - lineWidth),
                            w / 2 + lineLength, lineWidth);
            g.FillRectangle(Brushes.Black, F7PaperSourceButton.Left - lineLength, F7PaperSourceButton.Top - lineLength,
                            lineWidth, F7PaperSourceButton.Height + lineLength * 2);
            g.FillRectangle(Brushes.Black, F7PaperSourceButton.Left - lineLength, F7PaperSourceButton.Top - lineLength,
                            w / 2 + lineLength, lineWidth);
            g.FillRectangle(Brushes.Black, F7PaperSourceButton.Left + (w / 2), F7PaperSourceButton.Top - lineLength,
                            lineWidth, lineLength - HostUIContainer.ScaleToDpi(5));

            // Draw a triangle at the end of the f7 line
            PointF[] points1 = new PointF[3];
            points1[0] = new PointF(F7PaperSourceButton.Left + (w / 2) - HostUIContainer.ScaleToDpi(4),
                                      F7PaperSourceButton.Top - (lineLength / 2));
            points1[1] = new PointF(F7PaperSourceButton.Left + (w / 2) + lineWidth + HostUIContainer.ScaleToDpi(4),
                                      F7PaperSourceButton.Top - (lineLength / 2));
            points1[2] = new PointF(F7PaperSourceButton.Left + (w / 2) + (lineWidth / 2),
                                      F7PaperSourceButton.Top);
            using (GraphicsPath graphicsPath = new GraphicsPath())
            {
                graphicsPath.AddLines(points1);
                g.FillPath(Brushes.Black, graphicsPath);
            }
        }

        /// <summary>
        /// Draws the same loop-and-arrow connector as the F9 handler, measured from the F8 button's
        /// bounds.
        /// </summary>
        private void F8PaperSourceBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int w = F8PaperSourceButton.Width;
            int h = F8PaperSourceButton.Height;
            int lineLength = HostUIContainer.ScaleToDpi(12);
            int lineWidth = HostUIContainer.ScaleToDpi(4);
            // Draw connector lines for F8 button 
            g.FillRectangle(Brushes.Black, F8PaperSourceButton.Left + (w / 2), F8PaperSourceButton.Top + h,
                            lineWidth, lineLength);
            g.FillRectangle(Brushes.Black, F8PaperSourceButton.Left - lineLength, F8PaperSourceButton.Top + h + (lineLength - lineWidth),
                            w / 2 + lineLength, lineWidth);
            g.FillRectangle(Brushes.Black, F8PaperSourceButton.Left - lineLength, F8PaperSourceButton.Top - lineLength,
                            lineWidth, F8PaperSourceButton.Height + lineLength * 2);
            g.FillRectangle(Brushes.Black, F8PaperSourceButton.Left - lineLength, F8PaperSourceButton.Top - lineLength,
                            w / 2 + lineLength, lineWidth);
            g.FillRectangle(Brushes.Black, F8PaperSourceButton.Left + (w / 2), F8PaperSourceButton.Top - lineLength,
                            lineWidth, lineLength - HostUIContainer.ScaleToDpi(5));

            // Draw a triangle at the end of the f8 line
            PointF[] points1 = new PointF[3];
            points1[0] = new PointF(F8PaperSourceButton.Left + (w / 2) - HostUIContainer.ScaleToDpi(4),
                                      F8PaperSourceButton.Top - (lineLength / 2));
            points1[1] = new PointF(F8PaperSourceButton.Left + (w / 2) + lineWidth + HostUIContainer.ScaleToDpi(4),
                                      F8PaperSourceButton.Top - (lineLength / 2));
            points1[2] = new PointF(F8PaperSourceButton.Left + (w / 2) + (lineWidth / 2),
                                      F8PaperSourceButton.Top);
            using (GraphicsPath graphicsPath = new GraphicsPath())
            {
                graphicsPath.AddLines(points1);
                g.FillPath(Brushes.Black, graphicsPath);
            }
        }

    }
}
