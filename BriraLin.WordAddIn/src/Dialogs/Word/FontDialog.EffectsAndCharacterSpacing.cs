/*
 * Handles the effects and character-spacing controls of the font dialog: the underline style and
 * color checkboxes, the font and underline color pickers, bracket connectors painted around
 * several buttons, and picking character scale, spacing and position. A user action does one of
 * two things. It raises a view event such as OnColorChanged, OnUnderlineStyleChanged,
 * OnCharactersScalingChanged or OnCharactersSpacingChanged. Or it posts message 21131 to
 * dialogHandle, with a newly allocated Unicode string naming the request and an optional integer.
 * The handlers share the lockControlsUpdate flag and return early while it is set, so code that
 * changes a checkbox itself sets the flag first and clears it afterwards. The spacing highlight is
 * read back from Model after the event fires, so it shows whatever Model holds once the listeners
 * return.
 */
using BriraLin.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Dialogs;
using BriraLin.Dialogs.Word;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word {
    internal partial class FontDialog : MyFormBase<FontsModel>, IFontsView {
        /// <summary>
        /// Checking the box asks the dialog window for an underline style through a posted message,
        /// and the answer comes back later. Unchecking resets underline to the default: it raises
        /// OnUnderlineStyleChanged(0), shows a yellow swatch labelled "Default" with no image, and
        /// clears and disables the underline color.
        /// </summary>
        private void F10UnderlineStyleCheck_CheckedChanged(object sender, EventArgs e) {
            // Returns when the change came from code that set lockControlsUpdate, so a Checked
            // value changed by code neither posts a request nor raises an event.
            if (lockControlsUpdate) return;

            if (F10UnderlineStyleCheck.Checked) {
                // PostMessage queues the message and returns at once; the pointer to the request
                // name travels as wParam and lParam is zero.
                Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("UNDERLINESTYLE"), IntPtr.Zero);
            }
            else {
                OnUnderlineStyleChanged?.Invoke(0);
                underlineStylePanel1.BackColor = Color.Yellow;
                underlineStylePanel.BorderAppearance = BorderAppearance.RoundRecessed;
                underlineStyleLabel1.Image = null;
                underlineStyleLabel1.Text = "Default";

                // Holding the lock while F11UnderlineColorCheck is unchecked keeps
                // F11UnderlineColorCheck_CheckedChanged from raising OnColorChanged("underline",
                // -1) during this reset.
                lockControlsUpdate = true;
                InitializeButton(F11UnderlineColorButton, null, false);
                // Underline color stays disabled while underline style is off; the unchecked
                // F10UnderlineStyleCheck path is the only code shown that disables it.
                F11UnderlineColorCheck.Checked = false; F11UnderlineColorCheck.Enabled = false;
                lockControlsUpdate = false;
            }
        }

        /// <summary>
        /// The underline color counterpart of the style handler: checking posts an "UNDERLINECOLOR"
        /// request, and unchecking raises OnColorChanged for "underline" with -1 as the color.
        /// </summary>
        private void F11UnderlineColorCheck_CheckedChanged(object sender, EventArgs e) {
            if (lockControlsUpdate) return;

            if (F11UnderlineColorCheck.Checked) {
                Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("UNDERLINECOLOR"), IntPtr.Zero);
            }
            else {
                // -1 is the value sent for the underline target when its color box is cleared,
                // apart from the picker's own -1 sentinel, which never reaches this event.
                OnColorChanged?.Invoke("underline", -1);
            }
        }

        /// <summary>
        /// Draws a connector that leaves the bottom centre of F1LigaturesButton, runs around its
        /// left side and ends in a downward arrowhead at its top centre. Example: take Left 100,
        /// Top 50, width 40, height 20, with ScaleToDpi returning 12 and 4. The stub below runs
        /// from y 70 to 82 at x 120, the left bar runs at x 88 from y 38 to 82, and the horizontal
        /// bars at y 78 and y 38 join them.
        /// </summary>
        private void F1LigaturesBox_OnBeforePaint(object sender, System.Drawing.Graphics g, PointF[] points) {
            int width = F1LigaturesButton.Width;
            int height = F1LigaturesButton.Height;
            int vertSpace = HostUIContainer.ScaleToDpi(12);
            int lineHeight = HostUIContainer.ScaleToDpi(4);
            // Vertical stub from the button's bottom edge down vertSpace pixels, lineHeight wide,
            // starting at the horizontal centre.
            g.FillRectangle(Brushes.Black, F1LigaturesButton.Left + width / 2, F1LigaturesButton.Top + height, lineHeight, vertSpace);
            // Bottom bar: its lower edge lines up with the end of the stub because it starts at
            // Top + Height + vertSpace - lineHeight.
            g.FillRectangle(Brushes.Black, F1LigaturesButton.Left - vertSpace, F1LigaturesButton.Top + F1LigaturesButton.Height + vertSpace - lineHeight, width / 2 + vertSpace, lineHeight);
            // Left bar spans vertSpace above and below the button, so it meets both the top and
            // bottom bars.
            g.FillRectangle(Brushes.Black, F1LigaturesButton.Left - vertSpace, F1LigaturesButton.Top - vertSpace, lineHeight, F1LigaturesButton.Height + vertSpace * 2);
            g.FillRectangle(Brushes.Black, F1LigaturesButton.Left - vertSpace, F1LigaturesButton.Top - vertSpace, width / 2 + vertSpace, lineHeight);
            // The top stub is ScaleToDpi(5) shorter than vertSpace. With the numbers above it runs
            // from y 38 to 45 and ends inside the arrowhead, which spans y 44 to 50.
            g.FillRectangle(Brushes.Black, F1LigaturesButton.Left + width / 2, F1LigaturesButton.Top - vertSpace, lineHeight, vertSpace - HostUIContainer.ScaleToDpi(5));
            var points1 = new PointF[3];
            // Arrowhead points, with the numbers above: (116, 44), (128, 44) and tip (122, 50) on
            // the button's top edge. The tip sits in the middle of the lineHeight-wide stub.
            points1[0] = new PointF((float)(F1LigaturesButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4)), (float)(F1LigaturesButton.Top - vertSpace / 2));
            points1[1] = new PointF((float)(F1LigaturesButton.Left + width / 2 + lineHeight + HostUIContainer.ScaleToDpi(4)), (float)(F1LigaturesButton.Top - vertSpace / 2));
            points1[2] = new PointF((float)(F1LigaturesButton.Left + width / 2 + lineHeight / 2), (float)F1LigaturesButton.Top);
            // FillPath closes the three-point figure itself, and the using block disposes the
            // GraphicsPath once it is filled.
            using (var path = new GraphicsPath()) {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// Draws the same connector as F1LigaturesBox_OnBeforePaint, measured from
        /// F2NumberSpacingButton; a change to the shape has to be made in every copy.
        /// </summary>
        private void F2NumberSpacingBox_OnBeforePaint(object sender, System.Drawing.Graphics g, PointF[] points) {
            int width = F2NumberSpacingButton.Width;
            int height = F2NumberSpacingButton.Height;
            int vertSpace = HostUIContainer.ScaleToDpi(12);
            int lineHeight = HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black, F2NumberSpacingButton.Left + width / 2, F2NumberSpacingButton.Top + height, lineHeight, vertSpace);
            g.FillRectangle(Brushes.Black, F2NumberSpacingButton.Left - vertSpace, F2NumberSpacingButton.Top + F2NumberSpacingButton.Height + vertSpace - lineHeight, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F2NumberSpacingButton.Left - vertSpace, F2NumberSpacingButton.Top - vertSpace, lineHeight, F2NumberSpacingButton.Height + vertSpace * 2);
            g.FillRectangle(Brushes.Black, F2NumberSpacingButton.Left - vertSpace, F2NumberSpacingButton.Top - vertSpace, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F2NumberSpacingButton.Left + width / 2, F2NumberSpacingButton.Top - vertSpace, lineHeight, vertSpace - HostUIContainer.ScaleToDpi(5));
            var points1 = new PointF[3];
            points1[0] = new PointF((float)(F2NumberSpacingButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4)), (float)(F2NumberSpacingButton.Top - vertSpace / 2));
            points1[1] = new PointF((float)(F2NumberSpacingButton.Left + width / 2 + lineHeight + HostUIContainer.ScaleToDpi(4)), (float)(F2NumberSpacingButton.Top - vertSpace / 2));
            points1[2] = new PointF((float)(F2NumberSpacingButton.Left + width / 2 + lineHeight / 2), (float)F2NumberSpacingButton.Top);
            using (var path = new GraphicsPath()) {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// Draws the same connector as F1LigaturesBox_OnBeforePaint, measured from
        /// F3NumberFormsButton.
        /// </summary>
        private void F3NumberFormsBox_OnBeforePaint(object sender, System.Drawing.Graphics g, PointF[] points) {
            int width = F3NumberFormsButton.Width;
            int height = F3NumberFormsButton.Height;
            int vertSpace = HostUIContainer.ScaleToDpi(12);
            int lineHeight = HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black, F3NumberFormsButton.Left + width / 2, F3NumberFormsButton.Top + height, lineHeight, vertSpace);
            g.FillRectangle(Brushes.Black, F3NumberFormsButton.Left - vertSpace, F3NumberFormsButton.Top + F3NumberFormsButton.Height + vertSpace - lineHeight, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F3NumberFormsButton.Left - vertSpace, F3NumberFormsButton.Top - vertSpace, lineHeight, F3NumberFormsButton.Height + vertSpace * 2);
            g.FillRectangle(Brushes.Black, F3NumberFormsButton.Left - vertSpace, F3NumberFormsButton.Top - vertSpace, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F3NumberFormsButton.Left + width / 2, F3NumberFormsButton.Top - vertSpace, lineHeight, vertSpace - HostUIContainer.ScaleToDpi(5));
            var points1 = new PointF[3];
            points1[0] = new PointF((float)(F3NumberFormsButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4)), (float)(F3NumberFormsButton.Top - vertSpace / 2));
            points1[1] = new PointF((float)(F3NumberFormsButton.Left + width / 2 + lineHeight + HostUIContainer.ScaleToDpi(4)), (float)(F3NumberFormsButton.Top - vertSpace / 2));
            points1[2] = new PointF((float)(F3NumberFormsButton.Left + width / 2 + lineHeight / 2), (float)F3NumberFormsButton.Top);
            using (var path = new GraphicsPath()) {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// The picker passes sentinels: -1 posts "MORECOLORS" and -2 posts "GRADIENTCOLOR", both
        /// with lParam 1, where the underline handler posts 2. Zero is ignored. Any other value
        /// recolors the button image and raises OnColorChanged for "font".
        /// </summary>
        private void FontColors_OnColorSelected(object sender, int color) {
            if (color == -1)
                Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("MORECOLORS"), (IntPtr)1);
            else if (color == -2)
                Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("GRADIENTCOLOR"), (IntPtr)1);
            else if ((color != 0)) {
                // A fresh clone of fontColorImage is passed each time, so the stored template is
                // never handed to UpdateBitmap. The Word color value goes through
                // GetFontColorFromWordColor before drawing.
                UpdateBitmap(F5FontColorsButton, (Image)fontColorImage.Clone(), GetFontColorFromWordColor(color));
                OnColorChanged?.Invoke("font", color);
            }
        }

        /// <summary>
        /// The checkbox is synced under the lock first, so F11UnderlineColorCheck_CheckedChanged
        /// neither posts another "UNDERLINECOLOR" request nor raises -1. Any non-zero value checks
        /// it, the -1 and -2 sentinels included, and zero unchecks it.
        /// </summary>
        private void UnderlineColors_OnColorSelected(object sender, int color) {
            lockControlsUpdate = true;
            if (color != 0) F11UnderlineColorCheck.Checked = true; else F11UnderlineColorCheck.Checked = false;
            lockControlsUpdate = false;
            // Same sentinel handling as FontColors_OnColorSelected, but with lParam 2 and the
            // "underline" target.
            if (color == -1)
                Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("MORECOLORS"), (IntPtr)2);
            else if (color == -2)
                Win32.PostMessage(dialogHandle, 21131u, Marshal.StringToCoTaskMemUni("GRADIENTCOLOR"), (IntPtr)2);
            else if ((color != 0)) {
                UpdateBitmap(F11UnderlineColorButton, (Image)underlineColorImage.Clone(), GetFontColorFromWordColor(color));
                OnColorChanged?.Invoke("underline", color);
            }
        }

        /// <summary>
        /// When the popup closes and the model holds no applied underline color, the box is
        /// cleared. This is not done under the lock, so if the box was checked, its change handler
        /// raises OnColorChanged("underline", -1).
        /// </summary>
        private void UnderlineColorsDlg_OnPopupClosed(object sender, EventArgs e) {
            if (!Model.IsUnderlineColorApplied) {
                F11UnderlineColorCheck.Checked = false;
            }
        }

        /// <summary>
        /// Draws the same connector as F1LigaturesBox_OnBeforePaint, measured from F1ScaleButton.
        /// </summary>
        private void F1ScaleBox_OnBeforePaint(object sender, System.Drawing.Graphics g, PointF[] points) {
            int width = F1ScaleButton.Width;
            int height = F1ScaleButton.Height;
            int vertSpace = HostUIContainer.ScaleToDpi(12);
            int lineHeight = HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black, F1ScaleButton.Left + width / 2, F1ScaleButton.Top + height, lineHeight, vertSpace);
            g.FillRectangle(Brushes.Black, F1ScaleButton.Left - vertSpace, F1ScaleButton.Top + F1ScaleButton.Height + vertSpace - lineHeight, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F1ScaleButton.Left - vertSpace, F1ScaleButton.Top - vertSpace, lineHeight, F1ScaleButton.Height + vertSpace * 2);
            g.FillRectangle(Brushes.Black, F1ScaleButton.Left - vertSpace, F1ScaleButton.Top - vertSpace, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F1ScaleButton.Left + width / 2, F1ScaleButton.Top - vertSpace, lineHeight, vertSpace - HostUIContainer.ScaleToDpi(5));
            var points1 = new PointF[3];
            points1[0] = new PointF((float)(F1ScaleButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4)), (float)(F1ScaleButton.Top - vertSpace / 2));
            points1[1] = new PointF((float)(F1ScaleButton.Left + width / 2 + lineHeight + HostUIContainer.ScaleToDpi(4)), (float)(F1ScaleButton.Top - vertSpace / 2));
            points1[2] = new PointF((float)(F1ScaleButton.Left + width / 2 + lineHeight / 2), (float)F1ScaleButton.Top);
            using (var path = new GraphicsPath()) {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// Draws the same connector as F1LigaturesBox_OnBeforePaint, measured from F2SpacingButton.
        /// </summary>
        private void F2SpacingBox_OnBeforePaint(object sender, System.Drawing.Graphics g, PointF[] points) {
            int width = F2SpacingButton.Width;
            int height = F2SpacingButton.Height;
            int vertSpace = HostUIContainer.ScaleToDpi(12);
            int lineHeight = HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black, F2SpacingButton.Left + width / 2, F2SpacingButton.Top + height, lineHeight, vertSpace);
            g.FillRectangle(Brushes.Black, F2SpacingButton.Left - vertSpace, F2SpacingButton.Top + F2SpacingButton.Height + vertSpace - lineHeight, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F2SpacingButton.Left - vertSpace, F2SpacingButton.Top - vertSpace, lineHeight, F2SpacingButton.Height + vertSpace * 2);
            g.FillRectangle(Brushes.Black, F2SpacingButton.Left - vertSpace, F2SpacingButton.Top - vertSpace, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F2SpacingButton.Left + width / 2, F2SpacingButton.Top - vertSpace, lineHeight, vertSpace - HostUIContainer.ScaleToDpi(5));
            var points1 = new PointF[3];
            points1[0] = new PointF((float)(F2SpacingButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4)), (float)(F2SpacingButton.Top - vertSpace / 2));
            points1[1] = new PointF((float)(F2SpacingButton.Left + width / 2 + lineHeight + HostUIContainer.ScaleToDpi(4)), (float)(F2SpacingButton.Top - vertSpace / 2));
            points1[2] = new PointF((float)(F2SpacingButton.Left + width / 2 + lineHeight / 2), (float)F2SpacingButton.Top);
            using (var path = new GraphicsPath()) {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// Draws the same connector as F1LigaturesBox_OnBeforePaint, measured from
        /// F5PositionButton.
        /// </summary>
        private void F5PositionBox_OnBeforePaint(object sender, System.Drawing.Graphics g, PointF[] points) {
            int width = F5PositionButton.Width;
            int height = F5PositionButton.Height;
            int vertSpace = HostUIContainer.ScaleToDpi(12);
            int lineHeight = HostUIContainer.ScaleToDpi(4);
            g.FillRectangle(Brushes.Black, F5PositionButton.Left + width / 2, F5PositionButton.Top + height, lineHeight, vertSpace);
            g.FillRectangle(Brushes.Black, F5PositionButton.Left - vertSpace, F5PositionButton.Top + F5PositionButton.Height + vertSpace - lineHeight, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F5PositionButton.Left - vertSpace, F5PositionButton.Top - vertSpace, lineHeight, F5PositionButton.Height + vertSpace * 2);
            g.FillRectangle(Brushes.Black, F5PositionButton.Left - vertSpace, F5PositionButton.Top - vertSpace, width / 2 + vertSpace, lineHeight);
            g.FillRectangle(Brushes.Black, F5PositionButton.Left + width / 2, F5PositionButton.Top - vertSpace, lineHeight, vertSpace - HostUIContainer.ScaleToDpi(5));
            var points1 = new PointF[3];
            points1[0] = new PointF((float)(F5PositionButton.Left + width / 2 - HostUIContainer.ScaleToDpi(4)), (float)(F5PositionButton.Top - vertSpace / 2));
            points1[1] = new PointF((float)(F5PositionButton.Left + width / 2 + lineHeight + HostUIContainer.ScaleToDpi(4)), (float)(F5PositionButton.Top - vertSpace / 2));
            points1[2] = new PointF((float)(F5PositionButton.Left + width / 2 + lineHeight / 2), (float)F5PositionButton.Top);
            using (var path = new GraphicsPath()) {
                path.AddLines(points1);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// Each scale label's Tag holds a CharacterScale value as a number; Convert.ToInt32 accepts
        /// either a boxed integer or a numeric string. A sender that is not a SimpleLabel, or one
        /// without a Tag, is ignored.
        /// </summary>
        private void CharactersScaleClick(object sender, EventArgs e) {
            SimpleLabel item = sender as SimpleLabel;
            if ((item != null) && (item.Tag != null)) {
                SetCharacterScale((CharacterScale)Convert.ToInt32(item.Tag));
            }
        }

        /// <summary>
        /// Clears all eight level highlights back to the parent panel's color, then highlights the
        /// level matching the scale and raises its percentage. Picking the current scale again does
        /// nothing unless forceUpdate is true. A value outside the eight cases leaves every level
        /// unhighlighted and raises no event.
        /// </summary>
        private void SetCharacterScale(CharacterScale scale, bool forceUpdate = false) {
            // currentCharacterScale is updated before the event fires, so a listener that calls
            // back in with the same scale stops at this check.
            if ((currentCharacterScale != scale) || forceUpdate) {
                currentCharacterScale = scale;
                scaleLevel1Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel2Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel3Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel4Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel5Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel6Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel7Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel8Panel.BackColor = scaleLevelsPanel.BackColor;
                scaleLevel1Label.ShowBorder = false;
                scaleLevel2Label.ShowBorder = false;
                scaleLevel3Label.ShowBorder = false;
                scaleLevel4Label.ShowBorder = false;
                scaleLevel5Label.ShowBorder = false;
                scaleLevel6Label.ShowBorder = false;
                scaleLevel7Label.ShowBorder = false;
                scaleLevel8Label.ShowBorder = false;
                // Scale33 through Scale200 map in order to levels 1 through 8. Example: Scale80
                // highlights scaleLevel4Panel, borders scaleLevel4Label and raises 80.
                switch (currentCharacterScale) {
                    case CharacterScale.Scale33:
                        scaleLevel1Panel.BackColor = Color.Yellow;
                        scaleLevel1Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(33);
                        break;
                    case CharacterScale.Scale50:
                        scaleLevel2Panel.BackColor = Color.Yellow;
                        scaleLevel2Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(50);
                        break;
                    case CharacterScale.Scale66:
                        scaleLevel3Panel.BackColor = Color.Yellow;
                        scaleLevel3Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(66);
                        break;
                    case CharacterScale.Scale80:
                        scaleLevel4Panel.BackColor = Color.Yellow;
                        scaleLevel4Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(80);
                        break;
                    case CharacterScale.Scale90:
                        scaleLevel5Panel.BackColor = Color.Yellow;
                        scaleLevel5Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(90);
                        break;
                    case CharacterScale.Scale100:
                        scaleLevel6Panel.BackColor = Color.Yellow;
                        scaleLevel6Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(100);
                        break;
                    case CharacterScale.Scale150:
                        scaleLevel7Panel.BackColor = Color.Yellow;
                        scaleLevel7Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(150);
                        break;
                    case CharacterScale.Scale200:
                        scaleLevel8Panel.BackColor = Color.Yellow;
                        scaleLevel8Label.ShowBorder = true;
                        OnCharactersScalingChanged?.Invoke(200);
                        break;
                }
            }
        }

        /// <summary>
        /// Tag holds the spacing index, which SelectCharactersSpacing uses as 0, 1 or 2.
        /// </summary>
        private void CharactersSpacingClick(object sender, EventArgs e) {
            SimpleLabel item = sender as SimpleLabel;
            if ((item != null) && (item.Tag != null)) {
                SelectCharactersSpacing(Convert.ToInt32(item.Tag), false);
            }
        }

        /// <summary>
        /// Clears all three spacing highlights first. With reset, it raises -1 and leaves nothing
        /// highlighted. Otherwise it raises the chosen index and then highlights from the model's
        /// index, not from spacingIndex.
        /// </summary>
        private void SelectCharactersSpacing(int spacingIndex, bool reset) {
            spacingPanel1.BackColor = spacingPanel.BackColor;
            spacingPanel2.BackColor = spacingPanel.BackColor;
            spacingPanel3.BackColor = spacingPanel.BackColor;
            spacingLabel1.ShowBorder = false;
            spacingLabel2.ShowBorder = false;
            spacingLabel3.ShowBorder = false;

            if (reset) {
                OnCharactersSpacingChanged?.Invoke(-1);
            }
            else {
                // The event fires before the switch below reads Model, so any change a listener
                // makes to the spacing index or value shows up in the highlight and the text box.
                OnCharactersSpacingChanged?.Invoke(spacingIndex);

                // Index 0 blanks the text box; 1 and 2 show CurrentCharactersSpacing to one
                // decimal in the current culture, so 1.5 gives "1.5" and 2 gives "2.0". Any other
                // index leaves all three unhighlighted and the text unchanged.
                switch (Model.CurrentCharactersSpacingIndex) {
                    case 0:
                        spacingPanel1.BackColor = Color.Yellow;
                        spacingLabel1.ShowBorder = true;
                        textBoxSpacing.Text = string.Empty;
                        break;
                    case 1:
                        spacingPanel2.BackColor = Color.Yellow;
                        spacingLabel2.ShowBorder = true;
                        textBoxSpacing.Text = string.Format("{0:f1}", Model.CurrentCharactersSpacing);
                        break;
                    case 2:
                        spacingPanel3.BackColor = Color.Yellow;
                        spacingLabel3.ShowBorder = true;
                        textBoxSpacing.Text = string.Format("{0:f1}", Model.CurrentCharactersSpacing);
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes the spacing controls from Model. With applyChanges, a spacing of exactly -1
        /// reselects spacingIndex and blanks the text; any other value only rewrites the text and
        /// leaves the highlight alone. Without applyChanges, it reselects when the spacing is
        /// negative or the index is 0, and otherwise does nothing. Each reselect raises
        /// OnCharactersSpacingChanged again.
        /// </summary>
        public void UpdateCharactersSpacing(int spacingIndex, bool applyChanges) {
            if (applyChanges) {
                if (Model.CurrentCharactersSpacing == -1) {
                    SelectCharactersSpacing(spacingIndex, false);
                    // Blanked after the reselect because SelectCharactersSpacing writes a
                    // formatted value when the model's index is 1 or 2.
                    textBoxSpacing.Text = string.Empty;
                }
                else {
                    textBoxSpacing.Text = string.Format("{0:f1}", Model.CurrentCharactersSpacing);
                }
            }
            else {
                if (Model.CurrentCharactersSpacing < 0) {
                    SelectCharactersSpacing(spacingIndex, false);
                }
                else {
                    if (Model.CurrentCharactersSpacingIndex == 0) {
                        SelectCharactersSpacing(spacingIndex, false);
                    }
                }
            }
        }

        /// <summary>
        /// Tag "F3Spacing" decrements and "F4Spacing" increments. The event fires only when
        /// IsButtonPressed is true, but buttonRepeatTimer.StartRepeat gets the button either way.
        /// Any other Tag does nothing.
        /// </summary>
        private void SpacingButtonDown(object sender, MouseEventArgs e) {
            SharpButton button = (SharpButton)sender;
            switch ((string)button.Tag) {
                case "F3Spacing":
                    if (button.IsButtonPressed) {
                        OnDecrementCharactersSpacing?.Invoke(this, EventArgs.Empty);
                    }
                    buttonRepeatTimer.StartRepeat(sender);
                    break;
                case "F4Spacing":
                    if (button.IsButtonPressed) {
                        OnIncrementCharactersSpacing?.Invoke(this, EventArgs.Empty);
                    }
                    buttonRepeatTimer.StartRepeat(sender);
                    break;
            }
        }

        /// <summary>
        /// Same Tag-to-index pattern as CharactersSpacingClick, passed on to
        /// SelectCharactersPosition with reset false.
        /// </summary>
        private void CharactersPositionClick(object sender, EventArgs e) {
            SimpleLabel item = sender as SimpleLabel;
            if ((item != null) && (item.Tag != null)) {
                SelectCharactersPosition(Convert.ToInt32(item.Tag), false);
            }
        }
    }
}
