/*
 * Drives a two-sided color picker: the left side offers standard and grayscale hexagon palettes,
 * and the right side offers a custom color box with a lightness slider. Key-down and key-up
 * handlers, mouse messages and button handlers all route into side activation, the two mode
 * setters and CommonButtonClick. The mode setters repaint panel borders and the left and right
 * preview panels. When a palette color is chosen, they push it into the custom color box, the
 * lightness slider and the R/G/B or H/S/L text fields. Shared state in activeSide, the current
 * modes, currentColorHsl/currentColorRgb and lockUpdate ties these paths together. Held buttons
 * repeat through buttonRepeatTimer, which starts on button down and stops on mouse up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls; using BriraLin.MVP;

namespace BriraLin.Dialogs.Word {
    internal partial class MoreColorsDialog : MyFormBase<EmptyModel>, IEmptyView
    {
        
        /// <summary>
        /// Switches the left side between the standard and grayscale palettes and redraws both
        /// panels for the current activeSide. The selected panel gets a black border on the active
        /// side and a gray one on the inactive side. The unselected panel's border takes the side
        /// panel's background so that it disappears.
        /// </summary>
        private void SetStandardColorsMode(StandardColorsModes mode) {
            currentStandardColorsMode = mode;
            // lockUpdate stays true for the whole switch and is cleared in finally, so an
            // exception thrown while setting colors cannot leave it stuck at true.
            lockUpdate = true;
            try {
                // The preview is reset first, so it stays transparent if activeSide matches
                // neither branch below.
                newColorPanelL.BackColor = Color.Transparent;
                switch (mode) {
                    case StandardColorsModes.Standard:
                        if (activeSide == ActiveSides.Left) {
                            standardColorsPanel.InnerBorderColor = Color.Black;
                            standardColorsPanel.OuterBorderColor = Color.Black;
                            grayscaleColorsPanel.InnerBorderColor = standardColorsSidePanel.BackColor;
                            grayscaleColorsPanel.OuterBorderColor = standardColorsSidePanel.BackColor;
                            // Only one hexagon holds a selection at a time: the grayscale one is
                            // cleared before the remembered standard color is restored.
                            grayscaleColorHexagon.SelectedColor = Color.Empty;
                            standardColorsHexagon.SelectedColor = currentStandardColor;
                            // If no standard color has been chosen yet, the preview shows nothing
                            // and the custom fields keep their previous values.
                            if (standardColorsHexagon.SelectedColor.Equals(Color.Empty)) {
                                newColorPanelL.BackColor = Color.Transparent;
                            }
                            else {
                                customColorBox.ColorRGB = standardColorsHexagon.SelectedColor;
                                lightnessColorSlider.ColorRGB = standardColorsHexagon.SelectedColor;
                                newColorPanelL.BackColor = standardColorsHexagon.SelectedColor;
                                // HSL is read back from the color box, and RGB is then derived
                                // from that HSL, so currentColorRgb and currentColorHsl always
                                // describe the same color before the text fields are refreshed.
                                currentColorHsl = customColorBox.ColorHSL;
                                currentColorRgb = currentColorHsl.RgbValue;
                                // The text fields are refreshed in whichever format, RGB or HSL,
                                // is currently shown.
                                UpdateCustomColorsFields(currentCustomColorsFormat);
                            }
                        }
                        else if (activeSide == ActiveSides.Right) {
                            // With the right side active, the left side is shown as inactive: both
                            // hexagon selections are cleared, the selected panel gets a gray
                            // border and the preview turns gray.
                            grayscaleColorHexagon.SelectedColor = Color.Empty;
                            standardColorsHexagon.SelectedColor = Color.Empty;
                            standardColorsPanel.InnerBorderColor = Color.Gray;
                            standardColorsPanel.OuterBorderColor = Color.Gray;
                            grayscaleColorsPanel.InnerBorderColor = standardColorsSidePanel.BackColor;
                            grayscaleColorsPanel.OuterBorderColor = standardColorsSidePanel.BackColor;
                            newColorPanelL.BackColor = Color.Gray;
                        }
                        break;
                    // The grayscale case mirrors the standard case, with the roles of the two
                    // panels and hexagons swapped.
                    case StandardColorsModes.Grayscale:
                        if (activeSide == ActiveSides.Left) {
                            standardColorsPanel.InnerBorderColor = standardColorsSidePanel.BackColor;
                            standardColorsPanel.OuterBorderColor = standardColorsSidePanel.BackColor;
                            grayscaleColorsPanel.InnerBorderColor = Color.Black;
                            grayscaleColorsPanel.OuterBorderColor = Color.Black;
                            standardColorsHexagon.SelectedColor = Color.Empty;
                            // This restores the grayscale color remembered from an earlier pick,
                            // which is kept apart from the standard one.
                            grayscaleColorHexagon.SelectedColor = currentGreyscaleColor;
                            if (grayscaleColorHexagon.SelectedColor.Equals(Color.Empty)) {
                                newColorPanelL.BackColor = Color.Transparent;
                            }
                            else {
                                customColorBox.ColorRGB = grayscaleColorHexagon.SelectedColor;
                                lightnessColorSlider.ColorRGB = grayscaleColorHexagon.SelectedColor;
                                newColorPanelL.BackColor = grayscaleColorHexagon.SelectedColor;
                                // The same HSL-then-RGB sync as in the standard case keeps the two
                                // current color values consistent.
                                currentColorHsl = customColorBox.ColorHSL;
                                currentColorRgb = currentColorHsl.RgbValue;
                                UpdateCustomColorsFields(currentCustomColorsFormat);
                            }
                        }
                        else if (activeSide == ActiveSides.Right) {
                            // Both hexagons are cleared here as well, so switching modes while the
                            // right side is active never leaves a stale palette selection.
                            grayscaleColorHexagon.SelectedColor = Color.Empty;
                            standardColorsHexagon.SelectedColor = Color.Empty;
                            grayscaleColorsPanel.InnerBorderColor = Color.Gray;
                            grayscaleColorsPanel.OuterBorderColor = Color.Gray;
                            standardColorsPanel.InnerBorderColor = standardColorsSidePanel.BackColor;
                            standardColorsPanel.OuterBorderColor = standardColorsSidePanel.BackColor;
                            newColorPanelL.BackColor = Color.Gray;
                        }
                        break;
                }
            }
            finally {
                lockUpdate = false;
            }
        }

        /// <summary>
        /// Switches the right side between the color box and the lightness slider, using the same
        /// border scheme as SetStandardColorsMode. Black marks the selected panel on the active
        /// side, gray marks it on the inactive side, and the side panel's background color hides
        /// the other panel's border.
        /// </summary>
        private void SetCustomColorsMode(CustomColorsModes mode) {
            currentCustomColorsMode = mode;
            // The update lock is held for the duration and released in finally, exactly as in the
            // standard-colors setter.
            lockUpdate = true;
            try {
                newColorPanelR.BackColor = Color.Transparent;
                switch (mode) {
                    case CustomColorsModes.ColorBox:
                        if (activeSide == ActiveSides.Right) {
                            customColorPanel.InnerBorderColor = Color.Black;
                            customColorPanel.OuterBorderColor = Color.Black;
                            lightnessPanel.InnerBorderColor = customColorsSidePanel.BackColor;
                            lightnessPanel.OuterBorderColor = customColorsSidePanel.BackColor;
                            // Both right-side arrow buttons are passed true in ColorBox mode and
                            // false in Lightness mode. The key handler likewise forwards
                            // Left/Right to them only in ColorBox mode.
                            InitializeButton(LeftArrowButtonR, null, true);
                            InitializeButton(RightArrowButtonR, null, true);
                            // An empty color box leaves the right preview transparent rather than
                            // painting Color.Empty.
                            if (customColorBox.ColorRGB.Equals(Color.Empty)) newColorPanelR.BackColor = Color.Transparent;
                            else newColorPanelR.BackColor = customColorBox.ColorRGB;
                        }
                        else if (activeSide == ActiveSides.Left) {
                            // With the left side active, the right side is drawn as inactive with
                            // gray borders and a gray preview; the arrow buttons are left
                            // untouched.
                            customColorPanel.InnerBorderColor = Color.Gray;
                            customColorPanel.OuterBorderColor = Color.Gray;
                            lightnessPanel.InnerBorderColor = customColorsSidePanel.BackColor;
                            lightnessPanel.OuterBorderColor = customColorsSidePanel.BackColor;
                            newColorPanelR.BackColor = Color.Gray;
                        }
                        break;
                    case CustomColorsModes.Lightness:
                        if (activeSide == ActiveSides.Right) {
                            customColorPanel.InnerBorderColor = customColorsSidePanel.BackColor;
                            customColorPanel.OuterBorderColor = customColorsSidePanel.BackColor;
                            lightnessPanel.InnerBorderColor = Color.Black;
                            lightnessPanel.OuterBorderColor = Color.Black;
                            // Lightness mode passes false for both horizontal arrows; the Up/Down
                            // keys still reach their buttons in either mode.
                            InitializeButton(LeftArrowButtonR, null, false);
                            InitializeButton(RightArrowButtonR, null, false);
                            if (customColorBox.ColorRGB.Equals(Color.Empty)) newColorPanelR.BackColor = Color.Transparent;
                            else newColorPanelR.BackColor = customColorBox.ColorRGB;
                        }
                        else if (activeSide == ActiveSides.Left) {
                            // Inactive-side rendering for Lightness mode matches the ColorBox
                            // case, except that the gray border moves to the lightness panel.
                            customColorPanel.InnerBorderColor = customColorsSidePanel.BackColor;
                            customColorPanel.OuterBorderColor = customColorsSidePanel.BackColor;
                            lightnessPanel.InnerBorderColor = Color.Gray;
                            lightnessPanel.OuterBorderColor = Color.Gray;
                            newColorPanelR.BackColor = Color.Gray;
                        }
                        break;
                }
            }
            finally {
                lockUpdate = false;
            }
        }

        /// <summary>
        /// Stores the requested format and rewrites the three text boxes' labels and values from
        /// currentColorRgb or currentColorHsl. Callers must update those fields first.
        /// </summary>
        private void UpdateCustomColorsFields(CustomColorsFormat format) {
            currentCustomColorsFormat = format;
            switch (currentCustomColorsFormat) {
                case CustomColorsFormat.RGB:
                    textBoxRedR.LabelText = "R";
                    textBoxGreenR.LabelText = "G";
                    textBoxBlueR.LabelText = "B";
                    // RGB components are shown as their byte values, 0 to 255.
                    textBoxRedR.Text = currentColorRgb.R.ToString();
                    textBoxGreenR.Text = currentColorRgb.G.ToString();
                    textBoxBlueR.Text = currentColorRgb.B.ToString();
                    break;
                case CustomColorsFormat.HSL:
                    textBoxRedR.LabelText = "H";
                    textBoxGreenR.LabelText = "S";
                    textBoxBlueR.LabelText = "L";
                    // HSL components are scaled and then truncated by the int cast rather than
                    // rounded. For example, H = 0.5 gives 0.5 × 359 = 179.5, shown as 179, and S =
                    // 0.333 gives 33.3, shown as 33. The decimal cast applies that scaling to a
                    // decimal value.
                    textBoxRedR.Text = ((int)((decimal)currentColorHsl.H * 359)).ToString();
                    textBoxGreenR.Text = ((int)((decimal)currentColorHsl.S * 100)).ToString();
                    textBoxBlueR.Text = ((int)((decimal)currentColorHsl.L * 100)).ToString();
                    break;
            }
        }

        /// <summary>
        /// No escape caption is offered while the right side is active, because Escape there
        /// returns to the left side instead of cancelling the dialog.
        /// </summary>
        public override BriraLin.Controls.DialogCaption EscapeCaption => activeSide == ActiveSides.Right ? null : base.EscapeCaption;

        /// <summary>
        /// Handles key presses that the base class leaves unhandled. stillPressed marks
        /// auto-repeat, so one-shot actions run only on the first press, while arrows and F5–F10
        /// act on every repeat. Every key listed in the switch reports handled, whether or not it
        /// did anything on this side.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed) {
            bool handled = base.ProcessKeyDown(keyData, stillPressed);
            if (!handled) {
                switch (keyData) {
                    case Keys.Escape:
                        if (!stillPressed) {
                            // Returning false lets a focused text box receive Escape itself
                            // instead of the dialog acting on it.
                            if (ActiveControl is SimpleTextBox) {
                                return false;
                            }
                            if (activeSide == ActiveSides.Right) {
                                // On the right side, Escape first tries the side's ESC button.
                                // Only if that does not consume the key does focus move back to
                                // the left side; the dialog stays open.
                                if (!PressSectionButton(ESCButtonR, Keys.Escape))
                                    ActivateSide(ActiveSides.Left, true, Point.Empty);
                            }
                            else {
                                // On the left side, Escape closes the dialog with Cancel.
                                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                PostClose(false);
                            }
                        }
                        return true;
                    case Keys.Return:
                        if (!stillPressed) {
                            if (ActiveControl is SimpleTextBox) {
                                return false;
                            }
                            // The close callback reports OK only when dirty is set, so pressing
                            // Enter without any change closes the dialog as Cancel.
                            PressEnterButton(EnterButton, () => { DialogResult = dirty ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel; PostClose(false); });
                        }
                        return true;
                    case Keys.F1:
                        if (!stillPressed) {
                            if (activeSide == ActiveSides.Left) {
                                // F1 and F2 only highlight on the first press; their click runs on
                                // key release in ProcessKeyUp.
                                F1ButtonL.Highlight(true, EventSource.KeyboardShortcut);
                            }
                            else if (activeSide == ActiveSides.Right) {
                                F1ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                            }
                        }
                        return true;
                    case Keys.F2:
                        if (!stillPressed) {
                            if (activeSide == ActiveSides.Left) {
                                F2ButtonL.Highlight(true, EventSource.KeyboardShortcut);
                            }
                            else if (activeSide == ActiveSides.Right) {
                                F2ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                            }
                        }
                        return true;
                    case Keys.Left:
                        if (activeSide == ActiveSides.Left) {
                            // The highlight is applied once, on the first press, but the click
                            // repeats on every auto-repeat, so holding an arrow keeps stepping.
                            if (!stillPressed) LeftArrowButtonL.Highlight(true, EventSource.KeyboardShortcut);
                            CommonButtonClick(LeftArrowButtonL, EventArgs.Empty);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            // Left/Right on the right side act only in ColorBox mode, matching the
                            // arrow buttons set up in SetCustomColorsMode.
                            if (currentCustomColorsMode == CustomColorsModes.ColorBox) {
                                if (!stillPressed) LeftArrowButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(LeftArrowButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.Up:
                        if (activeSide == ActiveSides.Left) {
                            if (!stillPressed) UpArrowButtonL.Highlight(true, EventSource.KeyboardShortcut);
                            CommonButtonClick(UpArrowButtonL, EventArgs.Empty);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            // Up/Down are forwarded on the right side in both custom modes, unlike
                            // Left/Right.
                            if (!stillPressed) UpArrowButtonR.Highlight(true, EventSource.KeyboardShortcut);
                            CommonButtonClick(UpArrowButtonR, EventArgs.Empty);
                        }
                        return true;
                    case Keys.Right:
                        if (activeSide == ActiveSides.Left) {
                            if (!stillPressed) RightArrowButtonL.Highlight(true, EventSource.KeyboardShortcut);
                            CommonButtonClick(RightArrowButtonL, EventArgs.Empty);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            if (currentCustomColorsMode == CustomColorsModes.ColorBox) {
                                if (!stillPressed) RightArrowButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(RightArrowButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.Down:
                        if (activeSide == ActiveSides.Left) {
                            if (!stillPressed) DownArrowButtonL.Highlight(true, EventSource.KeyboardShortcut);
                            CommonButtonClick(DownArrowButtonL, EventArgs.Empty);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            if (!stillPressed) DownArrowButtonR.Highlight(true, EventSource.KeyboardShortcut);
                            CommonButtonClick(DownArrowButtonR, EventArgs.Empty);
                        }
                        return true;
                    case Keys.F3:
                        if (activeSide == ActiveSides.Right) {
                            // F3 and F4 click only on the first press, so holding them does not
                            // repeat the action.
                            if (!stillPressed) {
                                F3ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F3ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F4:
                        if (activeSide == ActiveSides.Right) {
                            if (!stillPressed) {
                                F4ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F4ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F5:
                        if (activeSide == ActiveSides.Right) {
                            // F5 through F10 click on every repeat as well as the first press;
                            // only the first press highlights.
                            if (stillPressed) {
                                CommonButtonClick(F5ButtonR, EventArgs.Empty);
                            }
                            else {
                                F5ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F5ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F6:
                        if (activeSide == ActiveSides.Right) {
                            if (stillPressed) {
                                CommonButtonClick(F6ButtonR, EventArgs.Empty);
                            }
                            else {
                                F6ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F6ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F7:
                        if (activeSide == ActiveSides.Right) {
                            if (stillPressed) {
                                CommonButtonClick(F7ButtonR, EventArgs.Empty);
                            }
                            else {
                                F7ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F7ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F8:
                        if (activeSide == ActiveSides.Right) {
                            if (stillPressed) {
                                CommonButtonClick(F8ButtonR, EventArgs.Empty);
                            }
                            else {
                                F8ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F8ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F9:
                        if (activeSide == ActiveSides.Right) {
                            if (stillPressed) {
                                CommonButtonClick(F9ButtonR, EventArgs.Empty);
                            }
                            else {
                                F9ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F9ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F10:
                        if (activeSide == ActiveSides.Right) {
                            if (stillPressed) {
                                CommonButtonClick(F10ButtonR, EventArgs.Empty);
                            }
                            else {
                                F10ButtonR.Highlight(true, EventSource.KeyboardShortcut);
                                CommonButtonClick(F10ButtonR, EventArgs.Empty);
                            }
                        }
                        return true;
                    case Keys.F11:
                        // F11 is consumed without any action.
                        return true;
                    case Keys.F12:
                        if (!stillPressed) {
                            if (activeSide == ActiveSides.Left) {
                                // F12 on the left side first tries the section button and
                                // otherwise moves focus to the right side. On the right side it is
                                // consumed without action.
                                if (!PressSectionButton(F12ButtonL, Keys.F12))
                                    ActivateSide(ActiveSides.Right, true, Point.Empty);
                            }
                        }
                        return true;
                }
            }
            return handled;
        }

        /// <summary>
        /// Finishes the key actions started in ProcessKeyDown: it removes highlights and fires the
        /// deferred F1/F2 clicks, consuming the same keys as the key-down handler.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData) {
            bool Result = base.ProcessKeyUp(keyData);
            if (!Result) {
                switch (keyData) {
                    case Keys.Return:
                    case Keys.Escape:
                        Result = true;
                        // As on key-down, Return and Escape are left unhandled when a text box has
                        // focus.
                        if (ActiveControl is SimpleTextBox) {
                            Result = false;
                        }
                        break;
                    case Keys.F1:
                        Result = true;
                        if (activeSide == ActiveSides.Left) {
                            F1ButtonL.Highlight(false, EventSource.KeyboardShortcut);
                            // The F1 click runs here, after the highlight is removed, so it fires
                            // once per press and release, regardless of auto-repeat.
                            CommonButtonClick(F1ButtonL, EventArgs.Empty);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            F1ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                            CommonButtonClick(F1ButtonR, EventArgs.Empty);
                        }
                        break;
                    case Keys.F2:
                        Result = true;
                        if (activeSide == ActiveSides.Left) {
                            F2ButtonL.Highlight(false, EventSource.KeyboardShortcut);
                            CommonButtonClick(F2ButtonL, EventArgs.Empty);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            F2ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                            CommonButtonClick(F2ButtonR, EventArgs.Empty);
                        }
                        break;
                    case Keys.Left:
                        // Arrow releases only clear highlights; their clicks already ran on
                        // key-down.
                        Result = true;
                        if (activeSide == ActiveSides.Left) {
                            LeftArrowButtonL.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            LeftArrowButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.Up:
                        Result = true;
                        if (activeSide == ActiveSides.Left) {
                            UpArrowButtonL.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            UpArrowButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.Right:
                        Result = true;
                        if (activeSide == ActiveSides.Left) {
                            RightArrowButtonL.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            RightArrowButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.Down:
                        Result = true;
                        if (activeSide == ActiveSides.Left) {
                            DownArrowButtonL.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        else if (activeSide == ActiveSides.Right) {
                            DownArrowButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F3:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F3ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F4:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F4ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F5:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F5ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F6:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F6ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F7:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F7ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F8:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F8ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F9:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F9ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    case Keys.F10:
                        Result = true;
                        if (activeSide == ActiveSides.Right) {
                            F10ButtonR.Highlight(false, EventSource.KeyboardShortcut);
                        }
                        break;
                    // F11 and F12 releases are consumed without action.
                    case Keys.F11:
                    case Keys.F12:
                        Result = true;
                        break;
                }
            }
            return Result;
        }

        /// <summary>
        /// On a button release it stops any running button repeat. For a press or double-click that
        /// the base does not handle, it hit-tests the two side panels and switches side and mode.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam) {
            bool result = false;
            if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP) {
                if (buttonRepeatTimer.Enabled) {
                    // The interval is reset to 500 before stopping, so the next held button starts
                    // again from that delay. This is done ahead of the base call, so a release
                    // stops the repeat even if the base handles it.
                    buttonRepeatTimer.Interval = 500;
                    buttonRepeatTimer.StopRepeat();
                }
            }
            if (!base.ProcessMouseMessage(message, wParam, lParam)) {
                switch (message) {
                    case Win32.WM_LBUTTONDOWN:
                    case Win32.WM_LBUTTONDBLCLK:
                    case Win32.WM_RBUTTONDOWN:
                    case Win32.WM_RBUTTONDBLCLK:
                        Point p1 = Control.MousePosition;
                        // p2 is in BackPanel client coordinates, the same space as the side
                        // panels' Left/Right/Top/Bottom. The comparisons include the Right and
                        // Bottom edges.
                        Point p2 = BackPanel.PointToClient(Control.MousePosition);
                        if ((p2.X >= standardColorsSidePanel.Left) &&
                            (p2.X <= standardColorsSidePanel.Right) &&
                            (p2.Y >= standardColorsSidePanel.Top) &&
                            (p2.Y <= standardColorsSidePanel.Bottom)) {
                            // p3 is in the side panel's own client coordinates, the space used by
                            // its child controls' Bounds.
                            Point p3 = standardColorsSidePanel.PointToClient(p1);
                            // A click on the F12 box does not activate the left side here, because
                            // that button switches to the right side.
                            if (!F12ButtonLBox.Bounds.Contains(p3)) {
                                ActivateSide(ActiveSides.Left, true, p3);
                            }
                            if (standardColorsPanel.Bounds.Contains(p3)) {
                                // The mode setter runs only when the mode actually changes.
                                if (currentStandardColorsMode != StandardColorsModes.Standard) SetStandardColorsMode(StandardColorsModes.Standard);
                            }
                            else if (grayscaleColorsPanel.Bounds.Contains(p3)) {
                                if (currentStandardColorsMode != StandardColorsModes.Grayscale) SetStandardColorsMode(StandardColorsModes.Grayscale);
                            }
                        }
                        else if ((p2.X >= customColorsSidePanel.Left) &&
                         (p2.X <= customColorsSidePanel.Right) &&
                         (p2.Y >= customColorsSidePanel.Top) &&
                         (p2.Y <= customColorsSidePanel.Bottom)) {
                            Point p3 = customColorsSidePanel.PointToClient(p1);
                            // Clicks on the ESC or Enter boxes leave side activation to those
                            // buttons.
                            if (!ESCButtonRBox.Bounds.Contains(p3) && !EnterButtonBox.Bounds.Contains(p3)) {
                                ActivateSide(ActiveSides.Right, true, p3);
                            }
                            if (customColorPanel.Bounds.Contains(p3)) {
                                if (currentCustomColorsMode != CustomColorsModes.ColorBox) SetCustomColorsMode(CustomColorsModes.ColorBox);
                            }
                            else if (lightnessPanel.Bounds.Contains(p3)) {
                                if (currentCustomColorsMode != CustomColorsModes.Lightness) SetCustomColorsMode(CustomColorsModes.Lightness);
                            }
                        }
                        break;
                    case Win32.WM_MOUSEMOVE:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Answers two custom message numbers with a result of 1; every other message goes to the
        /// base window procedure.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            switch (m.Msg) {
                case 21126:
                    try {
                    }
                    finally {
                        // The first custom message also marks the dialog as loaded.
                        loaded = true;
                    }
                    m.Result = new IntPtr(1);
                    break;
                case 21131:
                    m.Result = new IntPtr(1);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Adapts a button's mouse event to the shared click handler.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e) {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the click immediately on press, then starts the repeat timer for the same
        /// button. Mouse-up in ProcessMouseMessage stops the repeat.
        /// </summary>
        private void SharpButtonDown(object sender, MouseEventArgs e) {
            CommonButtonClick(sender, EventArgs.Empty);
            buttonRepeatTimer.StartRepeat(sender);
        }

        /// <summary>
        /// Draws a white arrow with a black outline at DPI-scaled size and rotates it with
        /// RotateFlip. It then puts the bitmap on the button, disposing the button's previous image
        /// first.
        /// </summary>
        private static void SetArrowImage(SharpButton button, RotateFlipType rotation) {
            int size = HostUIContainer.ScaleToDpi(16);
            // All coordinates are given on a 16-unit grid and multiplied by factor. For example,
            // if ScaleToDpi returns 24, factor is 1.5, the tip lands at (12, 0.75) and the pen is
            // 1.5 wide.
            float factor = size / 16f;
            var bitmap = new Bitmap(size, size);
            using (var graphics = Graphics.FromImage(bitmap)) {
                using (var path = new GraphicsPath()) {
                    // Math.Max keeps the outline at least 1 wide when the scale factor is below 1.
                    using (var arrowPen = new Pen(Color.Black, Math.Max(1f, factor))) {
                        arrowPen.LineJoin = LineJoin.Miter;
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // Half pixel offset together with the .5 coordinates keeps the outline
                        // aligned to pixel centers.
                        graphics.PixelOffsetMode = PixelOffsetMode.Half;
                        // The polygon points up: tip (8, 0.5), barbs at x 15 and 1 on y 7.5, and a
                        // shaft from x 5.5 to 10.5 reaching down to y 15.5.
                        path.AddPolygon(new PointF[] { new PointF(8 * factor, 0.5f * factor), new PointF(15 * factor, 7.5f * factor), new PointF(10.5f * factor, 7.5f * factor), new PointF(10.5f * factor, 15.5f * factor), new PointF(5.5f * factor, 15.5f * factor), new PointF(5.5f * factor, 7.5f * factor), new PointF(1 * factor, 7.5f * factor) });
                        graphics.FillPath(Brushes.White, path);
                        graphics.DrawPath(arrowPen, path);
                    }
                }
            }
            // The rotation is applied to the finished bitmap, so one drawing serves every arrow
            // direction.
            bitmap.RotateFlip(rotation);
            // The old image is disposed before replacement so that each redraw does not leave an
            // earlier bitmap undisposed.
            button.Image?.Dispose();
            button.Image = bitmap;
            button.ImageSize = bitmap.Size;
        }
    }
}
