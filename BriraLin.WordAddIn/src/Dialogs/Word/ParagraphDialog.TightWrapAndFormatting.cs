/*
 * Manages two parts of the paragraph dialog: a five-choice tight-wrap picker and a show-formatting
 * check box. A click on a tagged label goes through SelectTightWrap, which clears every highlight,
 * raises OnTightWrapChanged, and then highlights whatever Model.CurrentTightWrapIndex holds. A
 * paint handler draws a black bracket with an arrow around F7TightWrapButton. The
 * lockControlsUpdate flag keeps check-box changes made in code from raising
 * OnShowFormatingStateChanged a second time.
 */
using BriraLin.Controls;
using BriraLin.MVP;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {
        /// <summary>
        /// The highlight is chosen from the model after the event fires, not from index, so it
        /// shows whatever the handlers left in the model. Passing reset sends -1 instead of index.
        /// </summary>
        private void SelectTightWrap(int index, bool reset, bool byIndex)
        {
            tightWrapPanel1.BackColor = tightWrapPanel.BackColor;
            tightWrapPanel2.BackColor = tightWrapPanel.BackColor;
            tightWrapPanel3.BackColor = tightWrapPanel.BackColor;
            tightWrapPanel4.BackColor = tightWrapPanel.BackColor;
            tightWrapPanel5.BackColor = tightWrapPanel.BackColor;
            
            tightWrapLabel1.ShowBorder = false;
            tightWrapLabel2.ShowBorder = false;
            tightWrapLabel3.ShowBorder = false;
            tightWrapLabel4.ShowBorder = false;
            tightWrapLabel5.ShowBorder = false;

            if (reset)
            {
                this.OnTightWrapChanged?.Invoke(-1, byIndex);
            }
            else
            {
                this.OnTightWrapChanged?.Invoke(index, byIndex);
            }

            // If the model holds any value outside 0–4, such as after a reset, the switch matches
            // nothing and all five choices stay cleared.
            switch (this.Model.CurrentTightWrapIndex)
            {
                case 0:
                    // The selected panel turns yellow while tight wrap is enabled and dark gray
                    // while it is disabled.
                    tightWrapPanel1.BackColor = this.tightWrapEnabled ? Color.Yellow : Color.DarkGray;
                    tightWrapLabel1.ShowBorder = true;
                    break;
                case 1:
                    tightWrapPanel2.BackColor = this.tightWrapEnabled ? Color.Yellow : Color.DarkGray;
                    tightWrapLabel2.ShowBorder = true;
                    break;
                case 2:
                    tightWrapPanel3.BackColor = this.tightWrapEnabled ? Color.Yellow : Color.DarkGray;
                    tightWrapLabel3.ShowBorder = true;
                    break;
                case 3:
                    tightWrapPanel4.BackColor = this.tightWrapEnabled ? Color.Yellow : Color.DarkGray;
                    tightWrapLabel4.ShowBorder = true;
                    break;
                case 4:
                    tightWrapPanel5.BackColor = this.tightWrapEnabled ? Color.Yellow : Color.DarkGray;
                    tightWrapLabel5.ShowBorder = true;
                    break;
            }
        }

        /// <summary>
        /// Draws a line of thickness line that starts at the button's bottom centre and runs down,
        /// left, up the left side, right along the top and back down, ending in a downward arrow
        /// that touches the button's top edge.
        /// </summary>
        private void F7TightWrapBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            int w = F7TightWrapButton.Width;
            int h = F7TightWrapButton.Height;
            int arr = AppContainer.HostUIContainer.ScaleToDpi(12);
            int line = AppContainer.HostUIContainer.ScaleToDpi(4);

            g.FillRectangle(Brushes.Black, F7TightWrapButton.Left + w / 2, F7TightWrapButton.Top + h, line, arr);
            // Placed at Top+h+(arr-line) so its lower edge is at Top+h+arr, level with the end of
            // the stub drawn above.
            g.FillRectangle(Brushes.Black, F7TightWrapButton.Left - arr, F7TightWrapButton.Top + F7TightWrapButton.Height + (arr - line), w / 2 + arr, line);
            // Spans from arr above the button to arr below it, which closes the left side of the
            // bracket.
            g.FillRectangle(Brushes.Black, F7TightWrapButton.Left - arr, F7TightWrapButton.Top - arr, line, F7TightWrapButton.Height + arr * 2);
            g.FillRectangle(Brushes.Black, F7TightWrapButton.Left - arr, F7TightWrapButton.Top - arr, w / 2 + arr, line);
            g.FillRectangle(Brushes.Black, F7TightWrapButton.Left + w / 2, F7TightWrapButton.Top - arr, line, arr - AppContainer.HostUIContainer.ScaleToDpi(5));

            // The triangle is line plus eight scaled units wide and centred on the top stub. For
            // example, with w=40 its tip sits at Left+20+line/2 on the button's top edge.
            PointF[] cl1 = new PointF[3];
            cl1[0] = new PointF(F7TightWrapButton.Left + w / 2 - AppContainer.HostUIContainer.ScaleToDpi(4), F7TightWrapButton.Top - arr / 2);
            cl1[1] = new PointF(F7TightWrapButton.Left + w / 2 + line + AppContainer.HostUIContainer.ScaleToDpi(4), F7TightWrapButton.Top - arr / 2);
            cl1[2] = new PointF(F7TightWrapButton.Left + w / 2 + line / 2, F7TightWrapButton.Top);
            using (System.Drawing.Drawing2D.GraphicsPath mainTriangle = new System.Drawing.Drawing2D.GraphicsPath())
            {
                mainTriangle.AddLines(cl1);
                g.FillPath(Brushes.Black, mainTriangle);
            }
        }

        private void TightWrapClick(object sender, EventArgs e)
        {
            // Senders that are not a SimpleLabel, or that have no Tag, are ignored.
            // Convert.ToInt32 accepts the Tag either as a number or as a numeric string.
            var panel = sender as SimpleLabel;
            if (panel != null && panel.Tag != null)
            {
                SelectTightWrap(Convert.ToInt32(panel.Tag), false, true);
            }
        }

        private void F9ShowFormatingCheck_CheckStateChanged(object sender, EventArgs e)
        {
            SetShowFormatingState((CheckBox)sender);
        }

        /// <summary>
        /// When nextState is set, the state advances one step: Checked, Indeterminate, Unchecked
        /// with three states, or a plain toggle with two. Otherwise the current state is reported
        /// as is. The Tag string identifies the option to the listeners.
        /// </summary>
        private void SetShowFormatingState(CheckBox sender, bool nextState = false, bool allowThreeState = false)
        {
            if (!lockControlsUpdate)
            {
                CheckState state = sender.CheckState;
                if (nextState)
                {
                    if (allowThreeState)
                    {
                        if (sender.CheckState == CheckState.Checked)
                            state = CheckState.Indeterminate;
                        else if (sender.CheckState == CheckState.Indeterminate)
                            state = CheckState.Unchecked;
                        else
                            state = CheckState.Checked;
                    }
                    else
                    {
                        if (sender.CheckState == CheckState.Checked)
                            state = CheckState.Unchecked;
                        else
                            state = CheckState.Checked;
                    }
                    // Setting CheckState re-enters this method through CheckStateChanged. The lock
                    // makes that nested call do nothing, so the event is raised once.
                    lockControlsUpdate = true;
                    sender.CheckState = state;
                    lockControlsUpdate = false;
                }
                this.OnShowFormatingStateChanged?.Invoke(state, (string)sender.Tag);
            }
        }
    }
}
