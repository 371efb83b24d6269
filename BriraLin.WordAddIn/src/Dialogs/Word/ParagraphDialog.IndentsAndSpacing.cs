/*
 * Keeps the paragraph dialog's controls in step with its model: it places the tabs' backing
 * panels, writes model values into the text boxes, highlights the chosen alignment, special-indent
 * and line-spacing options, forwards check-box changes, and draws connector arrows around three
 * shortcut buttons. Option clicks and text commits go through the Select* and ApplyTextClick
 * methods. These first raise an On...Changed event and then read the Model back, so the highlight
 * and text show whatever the Model holds after the event handlers have run. The shared
 * lockControlsUpdate flag stops check-box writes made here from raising a second notification. The
 * loaded flag keeps tab resizing idle until it is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.MVP;
using System.Windows.Forms.VisualStyles;
using BriraLin.AppContainer;
using BriraLin.Controls;
using System.Drawing.Drawing2D;
using BriraLin.WordAddIn;
using ObroVik.WD;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace BriraLin.Dialogs.Word
{
    internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {
        #region Resize indents
        private void spacingTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(spacingTab, spacingBackPanel, spacingTabImage);
        }

        private void indentsTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(indentsTab, indentBackPanel, indentsTabImage);
        }

        private void indentsTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(indentsTab, indentBackPanel, indentsTabImage);
        }

        private void linePageBreaksTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(linePageBreaksTab, linePageBreaksBackPanel, linePageBreaksTabImage);
        }

        private void linePageBreaksTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(linePageBreaksTab, linePageBreaksBackPanel, linePageBreaksTabImage);
        }

        private void bulletsNumberingTab_Layout(object sender, LayoutEventArgs e)
        {
            ResizeTab(bulletsNumberingTab, bulletsNumberingBackPanel, bulletsNumberingTabImage);
        }

        private void bulletsNumberingTab_Resize(object sender, EventArgs e)
        {
            ResizeTab(bulletsNumberingTab, bulletsNumberingBackPanel, bulletsNumberingTabImage);
        }

        /// <summary>
        /// Puts the back panel and the tab image at the same spot, 2 px in from the left and just
        /// under the collapsed header, sized to fill the area between the collapsed and expanded
        /// heights. For example, CollapsedHeight 30, ExpandedHeight 200 and a display width of 400
        /// give location (2, 28) and size 400 x 170. Until loaded is set, layout and resize events
        /// raised while the form is being built do nothing.
        /// </summary>
        private void ResizeTab(ExpandCollapsePanel tabPanel, DialogPanel backPanel, PictureBox tabImage)
        {
            if (loaded)
            {
                Point backPanelPoint = new Point(2, tabPanel.CollapsedHeight - 2);
                Size backPanelSize = new Size(tabPanel.DisplayRectangle.Width, tabPanel.ExpandedHeight - tabPanel.CollapsedHeight );
                
                // The two controls are moved only when one of them differs from the target. Moving
                // or sizing a child can start another layout pass on the tab, which calls back
                // here, and this check lets that second pass change nothing.
                if (backPanelPoint != backPanel.Location || backPanelPoint != tabImage.Location)
                {
                    backPanel.Location = backPanelPoint;
                    tabImage.Location = backPanelPoint;
                }
                if (backPanelSize != backPanel.Size || backPanelSize != tabImage.Size)
                {
                    backPanel.Size = backPanelSize;
                    tabImage.Size = backPanelSize;
                }
            }
        }
        #endregion

        #region Indents
        /// <summary>
        /// Index 1 refreshes the left indent box and index 2 the right one; any other index changes
        /// nothing. A model value of int.MinValue shows as an empty box instead of a number.
        /// </summary>
        public void UpdateIndents(int indentIndex)
        {
            if (indentIndex == 1)
            {
                textBoxLeftIndent.Text =
                    (Model.CurrentLeftIndentValue == int.MinValue)
                        ? string.Empty
                        : string.Format(@"{0}", Model.CurrentLeftIndentValue);
            }
            if (indentIndex == 2)
            {
                textBoxRightIndent.Text =
                    (Model.CurrentRightIndentValue == int.MinValue)
                        ? string.Empty
                        : string.Format(@"{0}", Model.CurrentRightIndentValue);
            }
        }

        /// <summary>
        /// The labels read Inside/Outside when the mirror state is Checked or -1, and Left/Right
        /// for every other value, Indeterminate included.
        /// </summary>
        public void UpdateIndentLabels()
        {
            if (Model.CurrentMirrorIndentsState == (int)CheckState.Checked ||
                Model.CurrentMirrorIndentsState == -1)
            {
                indentsLeftTextLabel.Text = "Inside";
                indentsRightTextLabel.Text = "Outside";
            }
            else
            {
                indentsLeftTextLabel.Text = "Left";
                indentsRightTextLabel.Text = "Right";
            }
        }

        #endregion

        #region Special
        /// <summary>
        /// With applyChanges set and no special option chosen (index 0 or below), SelectSpecial
        /// runs with reset, so it raises OnSpecialChanged with -1 and not spacingIndex. The text
        /// box is then rewritten from CurrentSpecial, replacing the text SelectSpecial wrote, and 0
        /// shows as empty. Without applyChanges, spacingIndex is selected as given when
        /// CurrentSpecial is negative or when the special index is exactly 0. In that branch the
        /// box is left as SelectSpecial sets it.
        /// </summary>
        public void UpdateSpecial(int spacingIndex, bool applyChanges, bool byIndex)
        {
            if (applyChanges)
            {
                if (Model.CurrentSpecialIndex <= 0)
                {
                    SelectSpecial(spacingIndex, true, byIndex);
                }

                textBoxSpecial.Text =
                    (Model.CurrentSpecial != 0f)
                        ? string.Format(@"{0}", Model.CurrentSpecial)
                        : string.Empty;
            }
            else
            {
                if (Model.CurrentSpecial < 0f)
                {
                    SelectSpecial(spacingIndex, false, byIndex);
                }
                else
                {
                    if (Model.CurrentSpecialIndex == 0)
                    {
                        SelectSpecial(spacingIndex, false, byIndex);
                    }
                }
            }
        }
        #endregion
        #region Paragraphs spacing
        /// <summary>
        /// Index 1 refreshes Spacing Before and index 2 Spacing After. The Auto flag takes priority
        /// over the number, and int.MinValue shows as empty. Whole values print without decimals
        /// and others with two, in the current culture: 12 gives "12" and 6.5 gives "6.50".
        /// </summary>
        public void UpdateParagraphSpacing(int spacingIndex)
        {
            if (spacingIndex == 1)
            {
                if (Model.CurrentParagraphsSpacingBeforeAuto)
                {
                    textBoxSpacingBefore.Text = @"Auto";
                }
                else
                {
                    textBoxSpacingBefore.Text =
                        (Model.CurrentParagraphsSpacingBefore == int.MinValue)
                            ? string.Empty
                            : Math.Truncate(Model.CurrentParagraphsSpacingBefore) == Model.CurrentParagraphsSpacingBefore
                                ? string.Format(@"{0}", Model.CurrentParagraphsSpacingBefore)
                                : string.Format(@"{0:f2}", Model.CurrentParagraphsSpacingBefore);
                }

            }
            if (spacingIndex == 2)
            {
                if (Model.CurrentParagraphsSpacingAfterAuto)
                {
                    textBoxSpacingAfter.Text = @"Auto";
                }
                else
                {
                    textBoxSpacingAfter.Text =
                        (Model.CurrentParagraphsSpacingAfter == int.MinValue)
                            ? string.Empty
                            : Math.Truncate(Model.CurrentParagraphsSpacingAfter) == Model.CurrentParagraphsSpacingAfter
                                ? string.Format(@"{0}", Model.CurrentParagraphsSpacingAfter)
                                : string.Format(@"{0:f2}", Model.CurrentParagraphsSpacingAfter);
                }
            }
        }
        #endregion
        #region Line spacing
        /// <summary>
        /// The check uses the spacingIndex argument, not the Model's index. Below 3 it selects
        /// option 5, which raises OnLineSpacingChanged and redraws the highlight and text from the
        /// Model. Otherwise only the text box is rewritten, formatted as in UpdateParagraphSpacing.
        /// </summary>
        public void UpdateLineSpacing(int spacingIndex, bool byIndex)
        {
            if (spacingIndex < 3)
            {
                SelectLineSpacing(5, false, byIndex);
            }
            else
            {
                textBoxLineSpacing.Text =
                    (Model.CurrentLineSpacing == int.MinValue)
                        ? string.Empty
                        : Math.Truncate(Model.CurrentLineSpacing) == Model.CurrentLineSpacing
                            ? string.Format(@"{0}", Model.CurrentLineSpacing)
                            : string.Format(@"{0:f2}", Model.CurrentLineSpacing);
            }
        }
        #endregion

        #region Alignment
        /// <summary>
        /// OnAlignmentChanged is raised before the highlight is redrawn. The yellow panel and
        /// border then follow Model.CurrentAlignmentIndex, not caseIndex, so without a handler the
        /// previous choice stays lit. A Model index outside 0–3 leaves all four cleared.
        /// </summary>
        private void SelectAlignment(int caseIndex)
        {
            OnAlignmentChanged?.Invoke(caseIndex);

            alignmentPanel1.BackColor = alignmentPanel.BackColor;
            alignmentPanel2.BackColor = alignmentPanel.BackColor;
            alignmentPanel3.BackColor = alignmentPanel.BackColor;
            alignmentPanel4.BackColor = alignmentPanel.BackColor;

            alignmentLabel1.ShowBorder = false;
            alignmentLabel2.ShowBorder = false;
            alignmentLabel3.ShowBorder = false;
            alignmentLabel4.ShowBorder = false;

            switch (Model.CurrentAlignmentIndex)
            {
                case 0:
                    alignmentPanel1.BackColor = Color.Yellow;
                    alignmentLabel1.ShowBorder = true;
                    break;
                case 1:
                    alignmentPanel2.BackColor = Color.Yellow;
                    alignmentLabel2.ShowBorder = true;
                    break;
                case 2:
                    alignmentPanel3.BackColor = Color.Yellow;
                    alignmentLabel3.ShowBorder = true;
                    break;
                case 3:
                    alignmentPanel4.BackColor = Color.Yellow;
                    alignmentLabel4.ShowBorder = true;
                    break;
            }
        }

        /// <summary>
        /// The label's Tag carries the alignment index. A Tag that is not numeric makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        private void AlignmentClick(object sender, EventArgs e)
        {
            var label = sender as SimpleLabel;
            if (label != null && label.Tag != null)
            {
                SelectAlignment(Convert.ToInt32(label.Tag));
            }
        }
        #endregion

        #region Shortcuts
        /// <summary>
        /// Draws a black bracket around F1AlignmentButton using sizes scaled for DPI. A bar runs
        /// down from the bottom centre, a bar runs back left along the bottom, a tall bar runs up
        /// the left side, a bar crosses the top, and a short stub drops toward a triangle whose tip
        /// touches the button's top edge.
        /// </summary>
        private void F5ChangeCaseBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int buttonWidth = F1AlignmentButton.Width;
            int buttonHeight = F1AlignmentButton.Height;

            int arrowSize = HostUIContainer.ScaleToDpi(12);
            int arrowLineWidth = HostUIContainer.ScaleToDpi(4);

            // Example at a scale where ScaleToDpi returns its input, with a button at Left 100,
            // Top 50, width 40, height 20. The down bar covers x 120–124, y 70–82. The bottom bar
            // starts at y 78 (70 + 12 − 4) and spans x 88–120, so the two meet at the corner. The
            // left bar is 44 tall, from y 38.
            g.FillRectangle(Brushes.Black, F1AlignmentButton.Left + buttonWidth / 2, F1AlignmentButton.Top + buttonHeight, arrowLineWidth, arrowSize); // down
            g.FillRectangle(Brushes.Black, F1AlignmentButton.Left - arrowSize, F1AlignmentButton.Top + F1AlignmentButton.Height + (arrowSize - arrowLineWidth), buttonWidth / 2 + arrowSize, arrowLineWidth); // right
            g.FillRectangle(Brushes.Black, F1AlignmentButton.Left - arrowSize, F1AlignmentButton.Top - arrowSize, arrowLineWidth, F1AlignmentButton.Height + arrowSize * 2); // left vertical
            g.FillRectangle(Brushes.Black, F1AlignmentButton.Left - arrowSize, F1AlignmentButton.Top - arrowSize, buttonWidth / 2 + arrowSize, arrowLineWidth); // left
            // The stub is arrowSize minus a scaled 5 px tall, so with the numbers above it runs
            // from y 38 to 45. That overlaps the triangle's base at y 44, so the two join without
            // a gap.
            g.FillRectangle(Brushes.Black, F1AlignmentButton.Left + buttonWidth / 2, F1AlignmentButton.Top - arrowSize, arrowLineWidth, arrowSize - HostUIContainer.ScaleToDpi(5)); // up

            // The triangle is 8 scaled px wider than the line and centred on it, with its point at
            // the button's top edge. In the example its corners are (116, 44), (128, 44) and (122,
            // 50). FillPath closes the open figure when filling it.
            PointF[] arrowPoints = new PointF[3];
            arrowPoints[0] = new PointF(F1AlignmentButton.Left + buttonWidth / 2 - HostUIContainer.ScaleToDpi(4), F1AlignmentButton.Top - arrowSize / 2);
            arrowPoints[1] = new PointF(F1AlignmentButton.Left + buttonWidth / 2 + arrowLineWidth + HostUIContainer.ScaleToDpi(4), F1AlignmentButton.Top - arrowSize / 2);
            arrowPoints[2] = new PointF(F1AlignmentButton.Left + buttonWidth / 2 + arrowLineWidth / 2, F1AlignmentButton.Top);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(arrowPoints);

                g.FillPath(Brushes.Black, path);
            }
        }
        #endregion

        #region Collapsed by default
        private void F3CollapsedByDefaultCheck_CheckStateChanged(object sender, EventArgs e)
        {
            SetCollapsedByDefaultState(((CheckBox)sender).CheckState, false, false);
        }

        /// <summary>
        /// When lockControlsUpdate is set the whole call is ignored, so check-box changes made
        /// under the lock send no notification. With nextState the state moves forward instead of
        /// being passed through. In three-state mode it cycles Checked → Indeterminate → Unchecked
        /// → Checked; in two-state mode it toggles, and Indeterminate becomes Checked.
        /// </summary>
        private void SetCollapsedByDefaultState(CheckState state, bool nextState, bool allowThreeState)
        {
            if (!lockControlsUpdate)
            {
                CheckState newCheckState = state;

                if (nextState)
                {
                    if (allowThreeState)
                    {
                        if (state == CheckState.Checked)
                            newCheckState = CheckState.Indeterminate;
                        else if (state == CheckState.Indeterminate)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }
                    else
                    {
                        if (state == CheckState.Checked)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }

                    // Writing CheckState raises CheckStateChanged again, which calls back into
                    // this method. The lock makes that nested call return early, so listeners get
                    // one notification, sent below.
                    lockControlsUpdate = true;
                    F3CollapsedByDefaultCheck.CheckState = newCheckState;
                    lockControlsUpdate = false;
                }

                // Listeners get the new state whether it came from the box itself (nextState
                // false) or from the cycle above.
                OnCollapsedByDefaultStateChanged?.Invoke(newCheckState);
            }
        }
        #endregion
        #region Mirror indents
        private void F4MirrorIndentsCheck_CheckStateChanged(object sender, EventArgs e)
        {
            SetMirrorIndentsState(((CheckBox)sender).CheckState, false, false);
        }

        /// <summary>
        /// Follows the same cycle and lock rules as SetCollapsedByDefaultState, but for the
        /// mirror-indents box. Its listeners may change CurrentMirrorIndentsState, which
        /// UpdateIndentLabels reads.
        /// </summary>
        private void SetMirrorIndentsState(CheckState state, bool nextState, bool allowThreeState)
        {
            if (!lockControlsUpdate)
            {
                CheckState newCheckState = state;

                if (nextState)
                {
                    if (allowThreeState)
                    {
                        if (state == CheckState.Checked)
                            newCheckState = CheckState.Indeterminate;
                        else if (state == CheckState.Indeterminate)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }
                    else
                    {
                        if (state == CheckState.Checked)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }

                    // The lock stops the CheckStateChanged handler's nested call from sending a
                    // second OnMirrorIndentsStateChanged.
                    lockControlsUpdate = true;
                    F4MirrorIndentsCheck.CheckState = newCheckState;
                    lockControlsUpdate = false;
                }

                OnMirrorIndentsStateChanged?.Invoke(newCheckState);
            }
        }
        #endregion

        #region Text Boxes
        /// <summary>
        /// The sender's Tag names the field, and the text is passed by reference. The
        /// OnTextBoxChanged handler can rewrite the text and set isChanged. Follow-up work runs
        /// only when isChanged comes back true.
        /// </summary>
        private void ApplyTextClick(object sender, bool textChanged, ref string text)
        {
            try
            {
                bool isChanged = false;
                OnTextBoxChanged?.Invoke((string)((Control)sender).Tag, ref text, ref isChanged);
                if (isChanged)
                {
                    switch ((string)((Control)sender).Tag)
                    {
                        // A special value of exactly -1 selects option 0. Any other value moves
                        // the selection to option 1, but only when no option is chosen yet.
                        case "Special":
                            if (Model.CurrentSpecial == -1f)
                            {
                                SelectSpecial(0, false, false);
                            }
                            else if (Model.CurrentSpecialIndex <= 0)
                            {
                                SelectSpecial(1, false, false);
                            }
                            break;
                        case "LineSpacing":
                            // A typed line-spacing value needs an option that shows a number.
                            // Options 0–2 clear the box in SelectLineSpacing, so option 5 is
                            // chosen instead.
                            if (Model.CurrentLineSpacingIndex < 3)
                            {
                                SelectLineSpacing(5, false, false);
                            }
                            break;
                        case "SpacingBefore":
                            // The box is rebuilt from the Model, where "Auto", empty or
                            // two-decimal formatting may apply. The displayed text is handed back
                            // through the ref parameter so the caller's copy matches.
                            UpdateParagraphSpacing(1);
                            text = textBoxSpacingBefore.Text;
                            break;
                        case "SpacingAfter":
                            UpdateParagraphSpacing(2);
                            text = textBoxSpacingAfter.Text;
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
                // Focus is cleared in finally, so it leaves the text box even if a handler throws.
                ActiveControl = null;
            }
        }

        private void ResetTextClick(object sender, ref string text)
        {
            try
            {
                string tag = (string)((Control)sender).Tag;
            }
            finally
            {
                // As in ApplyTextClick, focus is cleared whatever happens in the try block.
                ActiveControl = null;
            }
        }
        #endregion

        #region Special state
        /// <summary>
        /// All three options are cleared first, and then OnSpecialChanged is raised with -1 when
        /// reset is set, or with index otherwise. The highlight follows Model.CurrentSpecialIndex
        /// after the handlers run. Option 0 empties the box, and options 1 and 2 show
        /// CurrentSpecial with plain formatting, with no two-decimal rounding. Any other index
        /// leaves nothing lit and the text unchanged.
        /// </summary>
        private void SelectSpecial(int index, bool reset, bool byIndex)
        {
            specialPanel1.BackColor = specialPanel.BackColor;
            specialPanel2.BackColor = specialPanel.BackColor;
            specialPanel3.BackColor = specialPanel.BackColor;

            specialLabel1.ShowBorder = false;
            specialLabel2.ShowBorder = false;
            specialLabel3.ShowBorder = false;

            if (reset)
            {
                OnSpecialChanged?.Invoke(-1, byIndex);
            }
            else
            {
                OnSpecialChanged?.Invoke(index, byIndex);
            }

            switch (Model.CurrentSpecialIndex)
            {
                case 0:
                    specialPanel1.BackColor = Color.Yellow;
                    specialLabel1.ShowBorder = true;
                    textBoxSpecial.Text = string.Empty;
                    break;
                case 1:
                    specialPanel2.BackColor = Color.Yellow;
                    specialLabel2.ShowBorder = true;
                    textBoxSpecial.Text = string.Format(@"{0}", Model.CurrentSpecial);
                    break;
                case 2:
                    specialPanel3.BackColor = Color.Yellow;
                    specialLabel3.ShowBorder = true;
                    textBoxSpecial.Text = string.Format(@"{0}", Model.CurrentSpecial);
                    break;
            }
        }

        /// <summary>
        /// Clicks pass byIndex true. The calls from UpdateSpecial and ApplyTextClick pass false, so
        /// listeners can tell a direct option click from a text-driven change.
        /// </summary>
        private void SpecialClick(object sender, EventArgs e)
        {
            var label = sender as SimpleLabel;
            if (label != null && label.Tag != null)
            {
                SelectSpecial(Convert.ToInt32(label.Tag), false, true);
            }
        }

        /// <summary>
        /// Draws the same bracket-and-arrow figure as F5ChangeCaseBox_OnBeforePaint, with
        /// F9SpecialButton's bounds in place of F1AlignmentButton's. The shape and DPI scaling are
        /// the same.
        /// </summary>
        private void F9SpecialBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int buttonWidth = F9SpecialButton.Width;
            int buttonHeight = F9SpecialButton.Height;

            int arrowSize = HostUIContainer.ScaleToDpi(12);
            int arrowLineWidth = HostUIContainer.ScaleToDpi(4);

            g.FillRectangle(Brushes.Black, F9SpecialButton.Left + buttonWidth / 2, F9SpecialButton.Top + buttonHeight, arrowLineWidth, arrowSize); // down
            g.FillRectangle(Brushes.Black, F9SpecialButton.Left - arrowSize, F9SpecialButton.Top + F9SpecialButton.Height + (arrowSize - arrowLineWidth), buttonWidth / 2 + arrowSize, arrowLineWidth); // right
            g.FillRectangle(Brushes.Black, F9SpecialButton.Left - arrowSize, F9SpecialButton.Top - arrowSize, arrowLineWidth, F9SpecialButton.Height + arrowSize * 2); // left vertical
            g.FillRectangle(Brushes.Black, F9SpecialButton.Left - arrowSize, F9SpecialButton.Top - arrowSize, buttonWidth / 2 + arrowSize, arrowLineWidth); // left
            g.FillRectangle(Brushes.Black, F9SpecialButton.Left + buttonWidth / 2, F9SpecialButton.Top - arrowSize, arrowLineWidth, arrowSize - HostUIContainer.ScaleToDpi(5)); // up

            PointF[] arrowPoints = new PointF[3];
            arrowPoints[0] = new PointF(F9SpecialButton.Left + buttonWidth / 2 - HostUIContainer.ScaleToDpi(4), F9SpecialButton.Top - arrowSize / 2);
            arrowPoints[1] = new PointF(F9SpecialButton.Left + buttonWidth / 2 + arrowLineWidth + HostUIContainer.ScaleToDpi(4), F9SpecialButton.Top - arrowSize / 2);
            arrowPoints[2] = new PointF(F9SpecialButton.Left + buttonWidth / 2 + arrowLineWidth / 2, F9SpecialButton.Top);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(arrowPoints);

                g.FillPath(Brushes.Black, path);
            }
        }
        #endregion
        #region Paragraphs space
        private void F5ParagraphsSpaceCheck_CheckStateChanged(object sender, EventArgs e)
        {
            SetParagraphsSpaceState(((CheckBox)sender).CheckState, false, false);
        }

        /// <summary>
        /// Uses the same cycle and lock rules as SetCollapsedByDefaultState. Listeners get the
        /// resulting state through OnParagraphsSpaceStateChanged.
        /// </summary>
        private void SetParagraphsSpaceState(CheckState state, bool nextState, bool allowThreeState)
        {
            if (!lockControlsUpdate)
            {
                CheckState newCheckState = state;

                if (nextState)
                {
                    if (allowThreeState)
                    {
                        if (state == CheckState.Checked)
                            newCheckState = CheckState.Indeterminate;
                        else if (state == CheckState.Indeterminate)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }
                    else
                    {
                        if (state == CheckState.Checked)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }

                    // The lock keeps the nested CheckStateChanged call from raising the event a
                    // second time.
                    lockControlsUpdate = true;
                    F5ParagraphsSpaceCheck.CheckState = newCheckState;
                    lockControlsUpdate = false;
                }

                OnParagraphsSpaceStateChanged?.Invoke(newCheckState);
            }
        }
        #endregion
        #region Line spacing state
        /// <summary>
        /// A negative index raises no event and only redraws the six options from the Model's
        /// current index. Otherwise OnLineSpacingChanged gets -1 when reset is set, or the index.
        /// Options 0–2 empty the text box. Options 3–5 show CurrentLineSpacing, with int.MinValue
        /// as empty, whole values without decimals, and others with two (1.5 gives "1.50").
        /// </summary>
        private void SelectLineSpacing(int index, bool reset, bool byIndex)
        {
            lineSpacingPanel1.BackColor = lineSpacingPanel.BackColor;
            lineSpacingPanel2.BackColor = lineSpacingPanel.BackColor;
            lineSpacingPanel3.BackColor = lineSpacingPanel.BackColor;
            lineSpacingPanel4.BackColor = lineSpacingPanel.BackColor;
            lineSpacingPanel5.BackColor = lineSpacingPanel.BackColor;
            lineSpacingPanel6.BackColor = lineSpacingPanel.BackColor;

            lineSpacingLabel1.ShowBorder = false;
            lineSpacingLabel2.ShowBorder = false;
            lineSpacingLabel3.ShowBorder = false;
            lineSpacingLabel4.ShowBorder = false;
            lineSpacingLabel5.ShowBorder = false;
            lineSpacingLabel6.ShowBorder = false;

            if (index >= 0)
            {
                if (reset)
                {
                    OnLineSpacingChanged?.Invoke(-1, byIndex);
                }
                else
                {
                    OnLineSpacingChanged?.Invoke(index, byIndex);
                }
            }

            switch (Model.CurrentLineSpacingIndex)
            {
                case 0:
                    lineSpacingPanel1.BackColor = Color.Yellow;
                    lineSpacingLabel1.ShowBorder = true;
                    textBoxLineSpacing.Text = string.Empty;
                    break;
                case 1:
                    lineSpacingPanel2.BackColor = Color.Yellow;
                    lineSpacingLabel2.ShowBorder = true;
                    textBoxLineSpacing.Text = string.Empty;
                    break;
                case 2:
                    lineSpacingPanel3.BackColor = Color.Yellow;
                    lineSpacingLabel3.ShowBorder = true;
                    textBoxLineSpacing.Text = string.Empty;
                    break;
                case 3:
                    lineSpacingPanel4.BackColor = Color.Yellow;
                    lineSpacingLabel4.ShowBorder = true;
                    textBoxLineSpacing.Text =
                        (Model.CurrentLineSpacing == int.MinValue)
                            ? string.Empty
                            : Math.Truncate(Model.CurrentLineSpacing) == Model.CurrentLineSpacing
                            ? string.Format(@"{0}", Model.CurrentLineSpacing)
                            : string.Format(@"{0:f2}", Model.CurrentLineSpacing);
                    break;
                case 4:
                    lineSpacingPanel5.BackColor = Color.Yellow;
                    lineSpacingLabel5.ShowBorder = true;
                    textBoxLineSpacing.Text =
                        (Model.CurrentLineSpacing == int.MinValue)
                            ? string.Empty
                            : Math.Truncate(Model.CurrentLineSpacing) == Model.CurrentLineSpacing
                            ? string.Format(@"{0}", Model.CurrentLineSpacing)
                            : string.Format(@"{0:f2}", Model.CurrentLineSpacing);
                    break;
                case 5:
                    lineSpacingPanel6.BackColor = Color.Yellow;
                    lineSpacingLabel6.ShowBorder = true;
                    textBoxLineSpacing.Text =
                        (Model.CurrentLineSpacing == int.MinValue)
                            ? string.Empty
                            : Math.Truncate(Model.CurrentLineSpacing) == Model.CurrentLineSpacing
                            ? string.Format(@"{0}", Model.CurrentLineSpacing)
                            : string.Format(@"{0:f2}", Model.CurrentLineSpacing);
                    break;
                // A Model index outside 0–5 leaves every option unlit and the box empty.
                default:
                    textBoxLineSpacing.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Draws the same bracket-and-arrow figure around F6LineSpacingButton, with the same
        /// geometry and DPI scaling as the other two painters.
        /// </summary>
        private void F6LineSpacingBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int buttonWidth = F6LineSpacingButton.Width;
            int buttonHeight = F6LineSpacingButton.Height;

            int arrowSize = HostUIContainer.ScaleToDpi(12);
            int arrowLineWidth = HostUIContainer.ScaleToDpi(4);

            g.FillRectangle(Brushes.Black, F6LineSpacingButton.Left + buttonWidth / 2, F6LineSpacingButton.Top + buttonHeight, arrowLineWidth, arrowSize); // down
            g.FillRectangle(Brushes.Black, F6LineSpacingButton.Left - arrowSize, F6LineSpacingButton.Top + F6LineSpacingButton.Height + (arrowSize - arrowLineWidth), buttonWidth / 2 + arrowSize, arrowLineWidth); // right
            g.FillRectangle(Brushes.Black, F6LineSpacingButton.Left - arrowSize, F6LineSpacingButton.Top - arrowSize, arrowLineWidth, F6LineSpacingButton.Height + arrowSize * 2); // left vertical
            g.FillRectangle(Brushes.Black, F6LineSpacingButton.Left - arrowSize, F6LineSpacingButton.Top - arrowSize, buttonWidth / 2 + arrowSize, arrowLineWidth); // left
            g.FillRectangle(Brushes.Black, F6LineSpacingButton.Left + buttonWidth / 2, F6LineSpacingButton.Top - arrowSize, arrowLineWidth, arrowSize - HostUIContainer.ScaleToDpi(5)); // up

            PointF[] arrowPoints = new PointF[3];
            arrowPoints[0] = new PointF(F6LineSpacingButton.Left + buttonWidth / 2 - HostUIContainer.ScaleToDpi(4), F6LineSpacingButton.Top - arrowSize / 2);
            arrowPoints[1] = new PointF(F6LineSpacingButton.Left + buttonWidth / 2 + arrowLineWidth + HostUIContainer.ScaleToDpi(4), F6LineSpacingButton.Top - arrowSize / 2);
            arrowPoints[2] = new PointF(F6LineSpacingButton.Left + buttonWidth / 2 + arrowLineWidth / 2, F6LineSpacingButton.Top);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(arrowPoints);

                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// The label's Tag holds the option index, 0 to 5, and byIndex is true to mark a direct
        /// click. A non-numeric Tag throws a FormatException.
        /// </summary>
        private void LineSpacingClick(object sender, EventArgs e)
        {
            var label = sender as SimpleLabel;
            if (label != null && label.Tag != null)
            {
                SelectLineSpacing(Convert.ToInt32(label.Tag), false, true);
            }
        }
        #endregion

        #region Line page breaks
        private void LinePageBreaksChecks_CheckStateChanged(object sender, EventArgs e)
        {
            SetLinePageBreaksState((CheckBox)sender, false, false);
        }

        /// <summary>
        /// Several check boxes share this method. Unlike the single-box setters, it reads the state
        /// from the sender and writes the new state back to the sender. The cycle and lock rules
        /// match SetCollapsedByDefaultState.
        /// </summary>
        private void SetLinePageBreaksState(CheckBox sender, bool nextState, bool allowThreeState)
        {
            if (!lockControlsUpdate)
            {
                CheckState newCheckState = sender.CheckState;

                if (nextState)
                {
                    if (allowThreeState)
                    {
                        if (sender.CheckState == CheckState.Checked)
                            newCheckState = CheckState.Indeterminate;
                        else if (sender.CheckState == CheckState.Indeterminate)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }
                    else
                    {
                        if (sender.CheckState == CheckState.Checked)
                            newCheckState = CheckState.Unchecked;
                        else
                            newCheckState = CheckState.Checked;
                    }

                    lockControlsUpdate = true;
                    sender.CheckState = newCheckState;
                    lockControlsUpdate = false;
                }

                // The sender's Tag string goes with the state so that one handler can tell which
                // box changed. A Tag that is not a string fails the cast.
                OnLinePageBreaksStateChanged?.Invoke(newCheckState, (string)sender.Tag);
            }
        }
        #endregion
    }
}
