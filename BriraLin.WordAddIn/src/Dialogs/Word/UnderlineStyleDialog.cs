/*
 * Runs a dialog with two button panels, top and bottom, from which the user picks one of eighteen
 * underline styles; only one panel is the active side at a time. Mouse presses seen in
 * ProcessMouseMessage, and the buttons tagged F12Top and ESCBottom, switch the side through
 * ActivateSide. ActivateSide calls SetButtonState for every button, moves focus, and either
 * recolours both panels at once or starts backColorTimer, whose ticks fade the colours in. Button
 * and label handlers pass each sender's Tag to CommonButtonClick, which hands the matching style
 * to SetUnderlineStyle to highlight that entry in yellow; a mouse-up then closes the form with
 * DialogResult.OK. WndProc answers message 0x528B itself and passes all other messages to the base
 * form.
 */
namespace BriraLin.Dialogs.Word
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Printing;
    using System.Runtime.InteropServices;
    using Controls;
    using Common;
    using MVP;
    using Microsoft.Office.Interop.Word;
    using Microsoft.Win32;

    [PresenterBinding(typeof(EmptyPresenter))]
	internal partial class UnderlineStyleDialog : MyFormBase<EmptyModel>, IEmptyView
    {
        #region Declarations

		/// <summary>
		/// Background colour for whichever panel is active. Only its alpha changes: ActivateSide
		/// drops it to 25 for a smooth switch and BackColorTimer_Tick raises it again, while the
		/// RGB part stays fixed.
		/// </summary>
		private Color activePanelColor;
		/// <summary>
		/// Background colour for the inactive panel. Its alpha is reset and raised in step with
		/// activePanelColor, because the tick reads alpha only from activePanelColor and copies it
		/// here.
		/// </summary>
		private Color inactivePanelColor;
        /// <summary>
        /// Drives the fade after a smooth side switch. ActivateSide starts it, and the tick stops
        /// it once alpha reaches 255 or when no side is active.
        /// </summary>
        private Timer backColorTimer;

        
        

        /// <summary>
        /// Which of the two button panels currently takes input. Choosing None clears focus and
        /// changes no button states.
        /// </summary>
        private enum ActiveSides
        {
            Top,
            Bottom,
            None
        }

        /// <summary>
        /// Until something assigns it, this holds Top, the enum's zero value. On a fresh instance,
        /// ActivateSide(Top) therefore takes only the focus branch and leaves button states and
        /// colours as they were.
        /// </summary>
        private ActiveSides activeSide;

        /// <summary>
        /// Eighteen choices, where value n (Default is 0) is shown by panel and label n+1. The
        /// first eleven come from the top side's F1–F11 tags and the last seven from the bottom
        /// side's F1–F7 tags.
        /// </summary>
        private enum UnderlineStyles
        {
            Default,
            Style1,
            Style2,
            Style3,
            Style4,
            Style5,
            Style6,
            Style7,
            Style8,
            Style9,
            Style10,
            Style11,
            Style12,       
            Style13,
            Style14,
            Style15,
            Style16,
            Style17
        }

        /// <summary>
        /// As an unassigned field this starts at Default, so SetUnderlineStyle(Default) without
        /// forceUpdate does nothing until another style has been chosen.
        /// </summary>
        private UnderlineStyles currentStyle;

        #endregion

        #region Methods

        
        /// <summary>
        /// Handles mouse messages the base form did not process. A left or right press or
        /// double-click over one panel activates that side with a fade, passing the point in that
        /// panel's client coordinates so ActivateSide can decide about focus. Presses inside
        /// F12ButtonBox or ESCButtonBox activate nothing here. The method returns false in every
        /// path, including when a side was activated.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool processed = false;

            if(!(base.ProcessMouseMessage(message, wParam, lParam)))
            {
                switch(message)
                {
                    case Win32.WM_LBUTTONDOWN:
                    case Win32.WM_LBUTTONDBLCLK:
                    case Win32.WM_RBUTTONDOWN:
                    case Win32.WM_RBUTTONDBLCLK:

						// The position comes from Control.MousePosition at handling time, not from
						// lParam, and is then mapped into BackPanel's client space for the hit
						// test.
						Point mousePosition = Control.MousePosition;
						Point mousePositionBack = BackPanel.PointToClient(Control.MousePosition);

                        // Left/Right/Top/Bottom are in the panel's parent coordinates, so this
                        // test matches when the panels sit directly in BackPanel. Edges count as
                        // inside because of <=, and the top panel is checked first, so it wins
                        // where the two rectangles overlap.
                        if(mousePositionBack.X >= dialogPanelTop.Left && mousePositionBack.X <= dialogPanelTop.Right && mousePositionBack.Y >= dialogPanelTop.Top && mousePositionBack.Y <= dialogPanelTop.Bottom)
                        {
							Point mousePositionTopPanel = dialogPanelTop.PointToClient(mousePosition);

							// Bounds is in the parent's coordinates and is compared with a point
							// in dialogPanelTop's client space, so the check lines up when
							// F12ButtonBox is a direct child of that panel.
							if(!(F12ButtonBox.Bounds.Contains(mousePositionTopPanel)))
                                ActivateSide(ActiveSides.Top, true, mousePositionTopPanel);
                        }
                        else if(mousePositionBack.X >= dialogPanelBottom.Left && mousePositionBack.X <= dialogPanelBottom.Right && mousePositionBack.Y >= dialogPanelBottom.Top && mousePositionBack.Y <= dialogPanelBottom.Bottom)
                        {
							Point mousePositionBottomPanel = dialogPanelBottom.PointToClient(mousePosition);

							// Same containment rule as for the top panel, with ESCButtonBox
							// expected as a direct child of dialogPanelBottom.
							if(!(ESCButtonBox.Bounds.Contains(mousePositionBottomPanel)))
                                ActivateSide(ActiveSides.Bottom, true, mousePositionBottomPanel);
                        }
                    break;
                }
            }

            return processed;
        }

        /// <summary>
        /// Forwards a click to the shared tag dispatch. A control wired to both this and
        /// SharpButtonDown dispatches twice; the repeat changes nothing, because SetUnderlineStyle
        /// and ActivateSide ignore a request for the current state.
        /// </summary>
        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);            
        }

        /// <summary>
        /// Dispatches on press, so the highlight or side switch is done before the release closes
        /// the form.
        /// </summary>
        private void SharpButtonDown(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        private void SharpButtonUp(object sender, MouseEventArgs e)
        {
            // Any release on a control wired here ends the dialog with OK whatever its tag, so the
            // state set during the press, such as currentStyle, is what stands when the form
            // closes.
            this.DialogResult = DialogResult.OK;
            Close();            
        }

        /// <summary>
        /// Label presses go through the same tag dispatch as buttons, so a style can be chosen by
        /// its label.
        /// </summary>
        private void StyleLabelDown(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        private void StyleLabelUp(object sender, MouseEventArgs e)
        {
            // Closes with OK the same way as SharpButtonUp.
            this.DialogResult = DialogResult.OK;
            Close();            
        }

        /// <summary>
        /// Maps a control's Tag string to an action. F12Top and ESCBottom switch to the opposite
        /// side with no click point. F1T–F11T select Default through Style10, and F1B–F7B select
        /// Style11 through Style17. A sender of another type, a null Tag or an unknown tag matches
        /// no case and nothing happens. Example: Tag "F3B" selects Style13, which SetUnderlineStyle
        /// shows on panel and label 14.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;

            if(sender is SharpButton) tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
            if(sender is SimpleLabel) tag = (sender as SimpleLabel).Tag == null ? "" : (sender as SimpleLabel).Tag.ToString();

            switch(tag)
            {
                case "F12Top":

                    // Point.Empty means no hit test, so if Bottom is already active this call
                    // changes nothing.
                    ActivateSide(ActiveSides.Bottom, true, Point.Empty);
                    break;
                
                case "ESCBottom":

                    ActivateSide(ActiveSides.Top, true, Point.Empty);
                    break;

                case "F1T":
                    SetUnderlineStyle(UnderlineStyles.Default);
                    break;

                case "F2T":
                    SetUnderlineStyle(UnderlineStyles.Style1);
                    break;

                case "F3T":
                    SetUnderlineStyle(UnderlineStyles.Style2);
                    break;

                case "F4T":
                    SetUnderlineStyle(UnderlineStyles.Style3);
                    break;

                case "F5T":
                    SetUnderlineStyle(UnderlineStyles.Style4);
                    break;

                case "F6T":
                    SetUnderlineStyle(UnderlineStyles.Style5);
                    break;

                case "F7T":
                    SetUnderlineStyle(UnderlineStyles.Style6);
                    break;

                case "F8T":
                    SetUnderlineStyle(UnderlineStyles.Style7);
                    break;

                case "F9T":
                    SetUnderlineStyle(UnderlineStyles.Style8);
                    break;

                case "F10T":
                    SetUnderlineStyle(UnderlineStyles.Style9);
                    break;

                case "F11T":
                    SetUnderlineStyle(UnderlineStyles.Style10);
                    break;

                case "F1B":
                    SetUnderlineStyle(UnderlineStyles.Style11);
                    break;

                case "F2B":
                    SetUnderlineStyle(UnderlineStyles.Style12);
                    break;

                case "F3B":
                    SetUnderlineStyle(UnderlineStyles.Style13);
                    break;

                case "F4B":
                    SetUnderlineStyle(UnderlineStyles.Style14);
                    break;

                case "F5B":
                    SetUnderlineStyle(UnderlineStyles.Style15);
                    break;

                case "F6B":
                    SetUnderlineStyle(UnderlineStyles.Style16);
                    break;

                case "F7B":
                    SetUnderlineStyle(UnderlineStyles.Style17);
                    break;
            }
        }

        /// <summary>
        /// Acts only when the style differs from currentStyle or forceUpdate is set; the
        /// non-short-circuit | gives the same result as || for these two plain bools. Every entry
        /// is reset first: each underlineStyleNPanel takes the back colour of its paired
        /// underlineStylePanelN and each label loses its border. Then only the selected entry is
        /// painted yellow and bordered, so one entry at most is highlighted after an update.
        /// </summary>
        private void SetUnderlineStyle(UnderlineStyles underlineStyle, bool forceUpdate = false)
        {
            if(!(currentStyle == underlineStyle) | forceUpdate)
            {
                currentStyle = underlineStyle;

                underlineStyle1Panel.BackColor = underlineStylePanel1.BackColor;
                underlineStyle2Panel.BackColor = underlineStylePanel2.BackColor;
                underlineStyle3Panel.BackColor = underlineStylePanel3.BackColor;
                underlineStyle4Panel.BackColor = underlineStylePanel4.BackColor;
                underlineStyle5Panel.BackColor = underlineStylePanel5.BackColor;
                underlineStyle6Panel.BackColor = underlineStylePanel6.BackColor;
                underlineStyle7Panel.BackColor = underlineStylePanel7.BackColor;
                underlineStyle8Panel.BackColor = underlineStylePanel8.BackColor;
                underlineStyle9Panel.BackColor = underlineStylePanel9.BackColor;
                underlineStyle10Panel.BackColor = underlineStylePanel10.BackColor;
                underlineStyle11Panel.BackColor = underlineStylePanel11.BackColor;
                underlineStyle12Panel.BackColor = underlineStylePanel12.BackColor;
                underlineStyle13Panel.BackColor = underlineStylePanel13.BackColor;
                underlineStyle14Panel.BackColor = underlineStylePanel14.BackColor;
                underlineStyle15Panel.BackColor = underlineStylePanel15.BackColor;
                underlineStyle16Panel.BackColor = underlineStylePanel16.BackColor;
                underlineStyle17Panel.BackColor = underlineStylePanel17.BackColor;
                underlineStyle18Panel.BackColor = underlineStylePanel18.BackColor;

                underlineStyleLabel1.ShowBorder = false;
                underlineStyleLabel2.ShowBorder = false;
                underlineStyleLabel3.ShowBorder = false;
                underlineStyleLabel4.ShowBorder = false;
                underlineStyleLabel5.ShowBorder = false;
                underlineStyleLabel6.ShowBorder = false;
                underlineStyleLabel7.ShowBorder = false;
                underlineStyleLabel8.ShowBorder = false;
                underlineStyleLabel9.ShowBorder = false;
                underlineStyleLabel10.ShowBorder = false;
                underlineStyleLabel11.ShowBorder = false;
                underlineStyleLabel12.ShowBorder = false;
                underlineStyleLabel13.ShowBorder = false;
                underlineStyleLabel14.ShowBorder = false;
                underlineStyleLabel15.ShowBorder = false;
                underlineStyleLabel16.ShowBorder = false;
                underlineStyleLabel17.ShowBorder = false;
                underlineStyleLabel18.ShowBorder = false;

                // Enum value n lights entry n+1. For example, Style9 (value 9) paints
                // underlineStyle10Panel and borders underlineStyleLabel10.
                switch(currentStyle)
                {                    
                    case UnderlineStyles.Default:

                        underlineStyle1Panel.BackColor = Color.Yellow;
                        underlineStyleLabel1.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style1:

                        underlineStyle2Panel.BackColor = Color.Yellow;
                        underlineStyleLabel2.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style2:

                        underlineStyle3Panel.BackColor = Color.Yellow;
                        underlineStyleLabel3.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style3:

                        underlineStyle4Panel.BackColor = Color.Yellow;
                        underlineStyleLabel4.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style4:

                        underlineStyle5Panel.BackColor = Color.Yellow;
                        underlineStyleLabel5.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style5:

                        underlineStyle6Panel.BackColor = Color.Yellow;
                        underlineStyleLabel6.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style6:

                        underlineStyle7Panel.BackColor = Color.Yellow;
                        underlineStyleLabel7.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style7:

                        underlineStyle8Panel.BackColor = Color.Yellow;
                        underlineStyleLabel8.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style8:

                        underlineStyle9Panel.BackColor = Color.Yellow;
                        underlineStyleLabel9.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style9:

                        underlineStyle10Panel.BackColor = Color.Yellow;
                        underlineStyleLabel10.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style10:

                        underlineStyle11Panel.BackColor = Color.Yellow;
                        underlineStyleLabel11.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style11:

                        underlineStyle12Panel.BackColor = Color.Yellow;
                        underlineStyleLabel12.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style12:

                        underlineStyle13Panel.BackColor = Color.Yellow;
                        underlineStyleLabel13.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style13:

                        underlineStyle14Panel.BackColor = Color.Yellow;
                        underlineStyleLabel14.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style14:

                        underlineStyle15Panel.BackColor = Color.Yellow;
                        underlineStyleLabel15.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style15:

                        underlineStyle16Panel.BackColor = Color.Yellow;
                        underlineStyleLabel16.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style16:

                        underlineStyle17Panel.BackColor = Color.Yellow;
                        underlineStyleLabel17.ShowBorder = true;
                        break;

                    case UnderlineStyles.Style17:

                        underlineStyle18Panel.BackColor = Color.Yellow;
                        underlineStyleLabel18.ShowBorder = true;
                        break;
                }
            }
        }


        
        /// <summary>
        /// Switches input between the top and bottom panels. When the side changes, it records
        /// activeSide first, because BackColorTimer_Tick reads it. It then calls SetButtonState
        /// with true for the new side's controls and false for the other's, either sets the colours
        /// directly or resets their alpha to 25 and starts the fade, and focuses the panel. When
        /// the side is already active, only a non-empty pt is acted on, through a hit test.
        /// </summary>
        private void ActivateSide(ActiveSides side, bool smooth, Point pt)
        {
            switch (side)
            {
                case ActiveSides.Top:

                    if (!(activeSide == ActiveSides.Top))
                    {
                        activeSide = ActiveSides.Top;

                        // The top side owns F1T–F11T with labels 1–11 plus F12ButtonTop, which has
                        // no label. The bottom side owns F1B–F7B with labels 12–18 plus
                        // ESCButtonBottom.
                        SetButtonState(F1ButtonT, underlineStyleLabel1, true);
                        SetButtonState(F2ButtonT, underlineStyleLabel2, true);
                        SetButtonState(F3ButtonT, underlineStyleLabel3, true);
                        SetButtonState(F4ButtonT, underlineStyleLabel4, true);
                        SetButtonState(F5ButtonT, underlineStyleLabel5, true);
                        SetButtonState(F6ButtonT, underlineStyleLabel6, true);
                        SetButtonState(F7ButtonT, underlineStyleLabel7, true);
                        SetButtonState(F8ButtonT, underlineStyleLabel8, true);
                        SetButtonState(F9ButtonT, underlineStyleLabel9, true);
                        SetButtonState(F10ButtonT, underlineStyleLabel10, true);
                        SetButtonState(F11ButtonT, underlineStyleLabel11, true);
                        SetButtonState(F12ButtonTop, null, true);
                        SetButtonState(F1ButtonB, underlineStyleLabel12, false);
                        SetButtonState(F2ButtonB, underlineStyleLabel13, false);
                        SetButtonState(F3ButtonB, underlineStyleLabel14, false);
                        SetButtonState(F4ButtonB, underlineStyleLabel15, false);
                        SetButtonState(F5ButtonB, underlineStyleLabel16, false);
                        SetButtonState(F6ButtonB, underlineStyleLabel17, false);
                        SetButtonState(F7ButtonB, underlineStyleLabel18, false);
                        SetButtonState(ESCButtonBottom, null, false);

                        if (smooth)
                        {
                            // Only alpha is set here. The panels keep their old colours until the
                            // first tick assigns them, and both roles get alpha 25, so they fade
                            // in together.
                            activePanelColor = Color.FromArgb(25, activePanelColor);
                            inactivePanelColor = Color.FromArgb(25, inactivePanelColor);
                            backColorTimer.Start();
                        }
                        else
                        {
                            dialogPanelTop.BackColor = activePanelColor;
                            dialogPanelBottom.BackColor = inactivePanelColor;
                        }

                        ActiveControl = dialogPanelTop;
                    }
                    else if(pt != Point.Empty)
                    {
                        // Reached only when pt is not (0,0), which is Point.Empty, so a click
                        // exactly at the panel's top-left corner is ignored like a button-driven
                        // call. GetChildAtPoint returns null when no child is there, and null is
                        // not a TextBoxEx, so the panel takes focus. Only a click on a TextBoxEx
                        // leaves that box's focus alone.
                        Control control = dialogPanelTop.GetChildAtPoint(pt);

                        if(!(control is TextBoxEx))
                            ActiveControl = dialogPanelTop;
                    }

                    break;

                case ActiveSides.Bottom:

                    if (!(activeSide == ActiveSides.Bottom))
                    {
                        activeSide = ActiveSides.Bottom;

                        SetButtonState(F1ButtonT, underlineStyleLabel1, false);
                        SetButtonState(F2ButtonT, underlineStyleLabel2, false);
                        SetButtonState(F3ButtonT, underlineStyleLabel3, false);
                        SetButtonState(F4ButtonT, underlineStyleLabel4, false);
                        SetButtonState(F5ButtonT, underlineStyleLabel5, false);
                        SetButtonState(F6ButtonT, underlineStyleLabel6, false);
                        SetButtonState(F7ButtonT, underlineStyleLabel7, false);
                        SetButtonState(F8ButtonT, underlineStyleLabel8, false);
                        SetButtonState(F9ButtonT, underlineStyleLabel9, false);
                        SetButtonState(F10ButtonT, underlineStyleLabel10, false);
                        SetButtonState(F11ButtonT, underlineStyleLabel11, false);
                        SetButtonState(F12ButtonTop, null, false);
                        SetButtonState(F1ButtonB, underlineStyleLabel12, true);
                        SetButtonState(F2ButtonB, underlineStyleLabel13, true);
                        SetButtonState(F3ButtonB, underlineStyleLabel14, true);
                        SetButtonState(F4ButtonB, underlineStyleLabel15, true);
                        SetButtonState(F5ButtonB, underlineStyleLabel16, true);
                        SetButtonState(F6ButtonB, underlineStyleLabel17, true);
                        SetButtonState(F7ButtonB, underlineStyleLabel18, true);
                        SetButtonState(ESCButtonBottom, null, true);

                        if (smooth)
                        {
                            // Same alpha reset as for Top. The two roles differ only in which
                            // panel each colour is assigned to, here and in the timer.
                            inactivePanelColor = Color.FromArgb(25, inactivePanelColor);
                            activePanelColor = Color.FromArgb(25, activePanelColor);
                            backColorTimer.Start();
                        }
                        else
                        {
                            dialogPanelTop.BackColor = inactivePanelColor;
                            dialogPanelBottom.BackColor = activePanelColor;
                        }

                        ActiveControl = dialogPanelBottom;
                    }
                    else if(pt != Point.Empty)
                    {
                        // Same hit test as for the top side: a TextBoxEx under the point keeps
                        // focus, and anything else, including no child, refocuses the panel.
                        Control control = dialogPanelBottom.GetChildAtPoint(pt);

                        if(!(control is TextBoxEx))
                            ActiveControl = dialogPanelBottom;
                    }

                    break;

                default:

                    // A side other than Top or Bottom clears the active side and focus but leaves
                    // button states and panel colours untouched. A running fade stops on its next
                    // tick.
                    this.activeSide = ActiveSides.None;
                    this.ActiveControl = null;

                    break;
            }
        }

        /// <summary>
        /// Raises the shared alpha by 40 per tick, capped at 255, and repaints both panels by role.
        /// Starting from 25, the steps are 65, 105, 145, 185, 225, then 265 capped to 255, so a
        /// fade lasts six ticks before the timer stops.
        /// </summary>
        private void BackColorTimer_Tick(object sender, EventArgs e)
        {
            if (activeSide == ActiveSides.Top)
            {
                // Alpha is read from activePanelColor only; inactivePanelColor is set to the same
                // value below.
                int alpha = activePanelColor.A;

                alpha += 40;

                // The cap makes the == 255 stop test reachable and keeps the value valid for
                // Color.FromArgb, which throws for an alpha above 255.
                if (alpha > 255) alpha = 255;

                activePanelColor = Color.FromArgb(alpha, activePanelColor);
                inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);

                dialogPanelTop.BackColor = activePanelColor;
                dialogPanelBottom.BackColor = inactivePanelColor;

                if (alpha == 255)
                    backColorTimer.Stop();
            }
            else if (activeSide == ActiveSides.Bottom)
            {
                int alpha = activePanelColor.A;

                alpha += 40;

                if (alpha > 255) alpha = 255;

                activePanelColor = Color.FromArgb(alpha, activePanelColor);
                inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);

                // Same step as for Top with the assignments swapped, so the bottom panel shows the
                // active colour.
                dialogPanelTop.BackColor = inactivePanelColor;
                dialogPanelBottom.BackColor = activePanelColor;

                if (alpha == 255)
                    backColorTimer.Stop();
            }
            else
            {
                // With no active side, nothing is repainted and the timer just stops.
                backColorTimer.Stop();
            }
        }

        /// <summary>
        /// Handles message 0x528B here and passes every other message to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch(m.Msg)
            {
                case 0x528B:

                    // WParam must point to a null-terminated UTF-16 string valid in this process.
                    // A zero WParam yields null, which matches no case below.
                    string chars = Marshal.PtrToStringUni(m.WParam);

                    switch(chars)
                    {
                        case "":
                        break;

                        case "ENTER":
                        break;
                    }

                    // Returning before base.WndProc means the base form never sees this message,
                    // and the sender gets 1 as the result.
                    m.Result = new IntPtr(1);
                    return;
            }

            base.WndProc(ref m);
        }

        #endregion
    }
}
