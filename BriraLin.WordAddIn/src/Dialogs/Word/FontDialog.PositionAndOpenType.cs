/*
 * Handles the position, kerning, ligature, number-spacing, number-form and contextual-alternate
 * controls of the font dialog. Each user action becomes one of the view's events for the bound
 * presenter. The form then reads the FontsModel back to decide which option panel to highlight and
 * what the text boxes show. Each option group is a row of panels and labels: a selection first
 * gives every panel its parent's colour and drops every border, then marks only the one whose
 * index the model reports. The shared lockControlsUpdate flag lets code set the kerning check box
 * without its change handler raising a kerning value of its own.
 */
using BriraLin.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    [BriraLin.MVP.PresenterBinding(typeof(FontsPresenter))]
    internal partial class FontDialog : BriraLin.Dialogs.MyFormBase<FontsModel>, IFontsView
    {

        #region private method
        /// <summary>
        /// Clears every position highlight first, so after the call at most one panel is yellow.
        /// With reset true, the event is raised with -1 and nothing is highlighted again. Otherwise
        /// the highlight follows Model.CurrentCharactersPositionIndex as read after the event, not
        /// positionIndex, so the model as the subscribers leave it decides the outcome. An index
        /// outside 0 to 2 leaves every option plain.
        /// </summary>
        private void SelectCharactersPosition(int positionIndex, bool reset)
        {
            positionPanel1.BackColor = positionPanel.BackColor;
            positionPanel2.BackColor = positionPanel.BackColor;
            positionPanel3.BackColor = positionPanel.BackColor;
            positionLabel1.ShowBorder = false;
            positionLabel2.ShowBorder = false;
            positionLabel3.ShowBorder = false;

            if (reset)
                OnCharactersPositionChanged?.Invoke(-1);
            else
            {
                OnCharactersPositionChanged?.Invoke(positionIndex);
                switch (Model.CurrentCharactersPositionIndex)
                {
                    case 0:
                        positionPanel1.BackColor = System.Drawing.Color.Yellow;
                        positionLabel1.ShowBorder = true;
                        // Index 0 has no numeric amount, so the box is emptied; indexes 1 and 2
                        // show the unformatted model value.
                        textBoxPosition.Text = string.Empty;
                        break;
                    case 1:
                        positionPanel2.BackColor = System.Drawing.Color.Yellow;
                        positionLabel2.ShowBorder = true;
                        textBoxPosition.Text = Model.CurrentCharactersPosition.ToString();
                        break;
                    case 2:
                        positionPanel3.BackColor = System.Drawing.Color.Yellow;
                        positionLabel3.ShowBorder = true;
                        textBoxPosition.Text = Model.CurrentCharactersPosition.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// When applyChanges is true, a position of -1 redoes the selection and empties the box,
        /// and any other value is written with one decimal, e.g. 3 shows as "3.0" with the current
        /// culture's separator. When false, the selection is redone only if the position is
        /// negative or the model's index is 0; a non-negative position with any other index changes
        /// nothing.
        /// </summary>
        public void UpdateCharactersPosition(int positionIndex, bool applyChanges)
        {
            if (applyChanges)
            {
                if (Model.CurrentCharactersPosition == -1)
                {
                    SelectCharactersPosition(positionIndex, false);
                    // Runs after the selection because SelectCharactersPosition writes the model
                    // value into the box for indexes 1 and 2.
                    textBoxPosition.Text = string.Empty;
                }
                else
                    textBoxPosition.Text = string.Format("{0:f1}", Model.CurrentCharactersPosition);
            }
            else
            {
                if (Model.CurrentCharactersPosition < 0)
                    SelectCharactersPosition(positionIndex, false);
                else
                {
                    if (Model.CurrentCharactersPositionIndex == 0)
                        SelectCharactersPosition(positionIndex, false);
                }
            }
        }

        /// <summary>
        /// Mouse-down handler for the position arrow buttons. The Tag picks the direction, and the
        /// step event is raised only while IsButtonPressed is true. The sender is handed to
        /// buttonRepeatTimer for either known tag, even when no step was raised. A button with any
        /// other Tag returns before the timer starts.
        /// </summary>
        private void PositionButtonDown(object sender, MouseEventArgs e)
        {
            var b = sender as SharpButton;

            switch (b.Tag as string)
            {
                case "F6Position":
                    if (b.IsButtonPressed)
                        OnDecrementCharactersPosition?.Invoke(this, System.EventArgs.Empty);
                    break;

                case "F7Position":
                    if (b.IsButtonPressed)
                        OnIncrementCharactersPosition?.Invoke(this, System.EventArgs.Empty);
                    break;

                default:
                    return;
            }

            buttonRepeatTimer.StartRepeat(sender);
        }

        /// <summary>
        /// Shows the model's kerning. The check box is ticked with lockControlsUpdate set, so
        /// F8KerningCheck_CheckStateChanged neither raises 8 nor writes "8". The flag is cleared
        /// before the model value is written to the box.
        /// </summary>
        public void UpdateCharactersKerning()
        {
            lockControlsUpdate = true;
            F8KerningCheck.Checked = true;
            lockControlsUpdate = false;
            textBoxKerning.Text = Model.CurrentCharactersKerning.ToString();
        }

        /// <summary>
        /// Same pattern as PositionButtonDown for the kerning arrows: decrement or increment is
        /// raised only while the button is pressed, and unknown tags return before the repeat timer
        /// starts.
        /// </summary>
        private void KerningButtonDown(object sender, MouseEventArgs e)
        {
            var b = sender as SharpButton;

            switch (b.Tag as string)
            {
                case "F9Kerning":
                    if (b.IsButtonPressed)
                        OnDecrementCharactersKerning?.Invoke(this, System.EventArgs.Empty);
                    break;

                case "F10Kerning":
                    if (b.IsButtonPressed)
                        OnIncrementCharactersKerning?.Invoke(this, System.EventArgs.Empty);
                    break;

                default:
                    return;
            }

            buttonRepeatTimer.StartRepeat(sender);
        }

        /// <summary>
        /// Maps the three check states to kerning values. Checked gives 8 and shows "8", Unchecked
        /// gives 0 with an empty box, and the indeterminate state gives -1, also with an empty box.
        /// Nothing is raised or written while lockControlsUpdate is set.
        /// </summary>
        private void F8KerningCheck_CheckStateChanged(object sender, EventArgs e)
        {
            if (!lockControlsUpdate)
            {
                if (F8KerningCheck.CheckState == CheckState.Checked)
                {
                    OnCharactersKerningChanged?.Invoke(8);
                    textBoxKerning.Text = "8";
                }
                else if (F8KerningCheck.CheckState == CheckState.Unchecked)
                {
                    OnCharactersKerningChanged?.Invoke(0);
                    textBoxKerning.Text = string.Empty;
                }
                else
                {
                    OnCharactersKerningChanged?.Invoke(-1);
                    textBoxKerning.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Each label's Tag holds its ligature option as a value Convert.ToInt32 can read. A label
        /// without a Tag does nothing, and a Tag that cannot be converted throws.
        /// </summary>
        private void LigaturesClick(object sender, EventArgs e)
        {
            if (sender is SimpleLabel label)
            {
                if (label.Tag != null)
                    SetLigature(Convert.ToInt32(label.Tag));
            }
        }

        /// <summary>
        /// Five-way version of the highlight pattern: clear all five, raise OnLigaturesChanged with
        /// the clicked value, then highlight from Model.CurrentLigatureIndex. The clicked value and
        /// the highlighted index therefore need not match, and an index outside 0 to 4 leaves all
        /// five plain.
        /// </summary>
        private void SetLigature(int ligature, bool forceUpdate = false)
        {
            ligaturesPanel1.BackColor = ligaturesPanel.BackColor;
            ligaturesPanel2.BackColor = ligaturesPanel.BackColor;
            ligaturesPanel3.BackColor = ligaturesPanel.BackColor;
            ligaturesPanel4.BackColor = ligaturesPanel.BackColor;
            ligaturesPanel5.BackColor = ligaturesPanel.BackColor;
            ligaturesLabel1.ShowBorder = false;
            ligaturesLabel2.ShowBorder = false;
            ligaturesLabel3.ShowBorder = false;
            ligaturesLabel4.ShowBorder = false;
            ligaturesLabel5.ShowBorder = false;

            OnLigaturesChanged?.Invoke(ligature);

            switch (Model.CurrentLigatureIndex)
            {
                case 0:
                    ligaturesPanel1.BackColor = Color.Yellow;
                    ligaturesLabel1.ShowBorder = true;
                    break;
                case 1:
                    ligaturesPanel2.BackColor = Color.Yellow;
                    ligaturesLabel2.ShowBorder = true;
                    break;
                case 2:
                    ligaturesPanel3.BackColor = Color.Yellow;
                    ligaturesLabel3.ShowBorder = true;
                    break;
                case 3:
                    ligaturesPanel4.BackColor = Color.Yellow;
                    ligaturesLabel4.ShowBorder = true;
                    break;
                case 4:
                    ligaturesPanel5.BackColor = Color.Yellow;
                    ligaturesLabel5.ShowBorder = true;
                    break;
            }
        }

        private void NumberSpacingClick(object sender, EventArgs e)
        {
            if (sender is SimpleLabel label)
            {
                if (label.Tag != null)
                    SetNumberSpacing(Convert.ToInt32(label.Tag));
            }
        }

        private void SetNumberSpacing(int spacing, bool forceUpdate = false)
        {
            numberSpacingPanel1.BackColor = numberSpacingPanel.BackColor;
            numberSpacingPanel2.BackColor = numberSpacingPanel.BackColor;
            numberSpacingPanel3.BackColor = numberSpacingPanel.BackColor;
            numberSpacingLabel1.ShowBorder = false;
            numberSpacingLabel2.ShowBorder = false;
            numberSpacingLabel3.ShowBorder = false;

            // The event carries spacing and forms together; this group fills the spacing slot and
            // passes -1 for forms, the reverse of SetNumberForms.
            OnNumberStylesChanged?.Invoke(spacing, -1);

            switch (Model.CurrentNumberSpacingIndex)
            {
                case 0:
                    numberSpacingPanel1.BackColor = Color.Yellow;
                    numberSpacingLabel1.ShowBorder = true;
                    break;
                case 1:
                    numberSpacingPanel2.BackColor = Color.Yellow;
                    numberSpacingLabel2.ShowBorder = true;
                    break;
                case 2:
                    numberSpacingPanel3.BackColor = Color.Yellow;
                    numberSpacingLabel3.ShowBorder = true;
                    break;
            }
        }

        private void NumberFormsClick(object sender, EventArgs e)
        {
            if (sender is SimpleLabel label)
            {
                if (label.Tag != null)
                    SetNumberForms(Convert.ToInt32(label.Tag));
            }
        }

        private void SetNumberForms(int forms, bool forceUpdate = false)
        {
            numberFormsPanel1.BackColor = numberFormsPanel.BackColor;
            numberFormsPanel2.BackColor = numberFormsPanel.BackColor;
            numberFormsPanel3.BackColor = numberFormsPanel.BackColor;
            numberFormsLabel1.ShowBorder = false;
            numberFormsLabel2.ShowBorder = false;
            numberFormsLabel3.ShowBorder = false;

            // Forms go in the second slot with -1 for spacing; the highlight then comes from
            // Model.CurrentNumberFormsIndex, not from the clicked value.
            OnNumberStylesChanged?.Invoke(-1, forms);

            switch (Model.CurrentNumberFormsIndex)
            {
                case 0:
                    numberFormsPanel1.BackColor = Color.Yellow;
                    numberFormsLabel1.ShowBorder = true;
                    break;
                case 1:
                    numberFormsPanel2.BackColor = Color.Yellow;
                    numberFormsLabel2.ShowBorder = true;
                    break;
                case 2:
                    numberFormsPanel3.BackColor = Color.Yellow;
                    numberFormsLabel3.ShowBorder = true;
                    break;
            }
        }

        /// <summary>
        /// Passes the raw CheckState, so Indeterminate reaches subscribers as a state of its own
        /// rather than being folded into checked or unchecked.
        /// </summary>
        private void F5ContextualAltCheck_CheckStateChanged(object sender, EventArgs e)
            => OnContextualAlternatesChanged?.Invoke(F5ContextualAltCheck.CheckState);

        /// <summary>
        /// The handler gets the sender's Tag as the field name and may rewrite text through ref and
        /// set changed. Only when changed comes back true is the matching selector brought in line
        /// with the model.
        /// </summary>
        private void ApplyTextClick(object sender, bool textChanged, ref string text)
        {
            try
            {
                bool changed = false;

                OnTextBoxChanged?.Invoke((sender as Control).Tag as string, ref text, ref changed);

                if (changed)
                {
                    switch ((sender as Control).Tag as string)
                    {
                        case "Spacing":
                            // A spacing of -1 selects option 0. Any other value moves the
                            // selection to option 1 only if the model's index is 0 or below, so an
                            // existing choice of 1 or more is kept. Example: spacing 2 with index
                            // 0 selects option 1; with index 2 nothing changes.
                            if (Model.CurrentCharactersSpacing == -1)
                                SelectCharactersSpacing(0, false);
                            else
                            {
                                if (Model.CurrentCharactersSpacingIndex <= 0)
                                    SelectCharactersSpacing(1, false);
                            }
                            break;
                        case "Position":
                            // Same rule for position: -1 selects option 0, otherwise an index of 0
                            // or less becomes option 1 and a higher index stays.
                            if (Model.CurrentCharactersPosition == -1)
                                SelectCharactersPosition(0, false);
                            else
                            {
                                if (Model.CurrentCharactersPositionIndex <= 0)
                                    SelectCharactersPosition(1, false);
                            }
                            break;
                        case "Kerning":
                            // Checking the box is done under lockControlsUpdate, so the kerning
                            // just typed is not replaced by 8; clearing it still raises 0 (off).
                            if (Model.CurrentCharactersKerning == -1)
                                F8KerningCheck.Checked = false;
                            else
                            {
                                lockControlsUpdate = true;
                                F8KerningCheck.Checked = true;
                                lockControlsUpdate = false;
                            }
                            break;
                    }
                }
            }
            finally
            {
                // In finally so that focus leaves the text box even when a subscriber throws.
                ActiveControl = null;
            }
        }

        /// <summary>
        /// Only drops focus; the text is left as it is.
        /// </summary>
        private void ResetTextClick(object sender, ref string text)
        {
            ActiveControl = null;
        }
        #endregion
    }
}
