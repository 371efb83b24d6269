/*
 * A popup menu item that shows a radio-style check button and text, plus an optional "F" key
 * button in the ShadowBox. ApplyTheme reads every color the item uses from the theme into fields,
 * and HighlightItem, SetEnabled and SetButtonState later draw with those fields, so ApplyTheme has
 * to run before them or they paint with empty default colors. Mouse-move messages arrive through
 * OnProcessMouseMessage, which hit-tests the pointer in screen coordinates and turns that into
 * calls to HighlightItem and HighlightFKeyButton. Both highlight methods keep their own flag and
 * repaint only when the state actually changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.Controls
{
    [ToolboxItem(true)]
    public partial class PopupCheckButton : PopupItemBase
    {
        #region private protected member variables
        /// <summary>
        /// The last theme given to ApplyTheme; it stays null until ApplyTheme runs.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// The colors here and below are cached by ApplyTheme and keep their default empty value
        /// until it is called.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;
        private Color borderOuterColor;
        private Color borderInnerColor;

        private Color controlForeColor;
        private Color controlFKeyForeColor;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlBorderOuterColor;
        private Color controlBorderInnerColor;
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;
        private Color controlBorderInactiveInnerColor;
        private Color controlBorderInactiveOuterColor;

        /// <summary>
        /// The current highlight states. The highlight methods compare against these so they skip
        /// repeated requests and can report whether anything changed.
        /// </summary>
        private bool itemHighlighted = false;
        private bool fkeyButtonHighlighted = false;
        #endregion

        #region Constructor & destructors
        public PopupCheckButton()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region public properties 
        /// <summary>
        /// OnProcessMouseMessage hit-tests the pointer against this control's bounds.
        /// </summary>
        [Browsable(false)]
        public override Control FKeyControl
        {
            get { return FKeyButton; }
        }
        public override Font FButtonFont
        {
            set { FKeyButton.Font = value; }
            get { return FKeyButton.Font; }
        }
        
        [Category("BriraLin"), DefaultValue("")]
        public override string FButtonText
        {
            set { FKeyButton.Text = value; }
            get { return FKeyButton.Text; }
        }
        /// <summary>
        /// Setting true clears itemHighlighted first, so HighlightItem(true) always sees a change
        /// and repaints with the selected background. Example: the mouse has already highlighted
        /// the item, then Selected becomes true. Without the reset, HighlightItem would return
        /// early and the selected color would never be applied. Setting false unhighlights through
        /// HighlightItem(false). A disabled item ignores both.
        /// </summary>
        [Browsable(false)]
        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                base.Selected = value;
                if (value)
                    itemHighlighted = false;
                HighlightItem(value, EventSource.Keyboard);
            }
        }
        #endregion

        #region public methods
        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm,ownerControl);
        }
        /// <summary>
        /// The base class is themed first, then the colors for this item's parts are cached for
        /// later state changes.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;

            // Item Background 
            popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.popupItemSelectedBackgroundColor);
            borderOuterColor = theme.GetColorOf(ThemePartNames.popupItemBorderOuterColor);
            borderInnerColor = theme.GetColorOf(ThemePartNames.popupItemBorderInnerColor);

            // Enabled Color
            controlForeColor = theme.GetColorOf(ThemePartNames.popupItemForegroundColor);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);
            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            // Disabled Colors 
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);
            controlBorderInactiveInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveInnerColor);
            controlBorderInactiveOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveOuterColor);

            controlFKeyForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

            // Black is the enabled look; SetEnabled switches to dark gray for disabled.
            CheckButton.SetColor(Color.Black, Color.Black);

            // Init the state colors 
            ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            ItemText.ForeColor = controlForeColor;

            // The F-key button is styled only when it is shown; a hidden button keeps the colors
            // set in InitializeComponent.
            if (ShowFButton)
            {
                FKeyButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
                // The blend color arrays are changed in place, so UpdateDimBlends is called at the
                // end to let the button rebuild from them.
                FKeyButton.ColorFillBlend.iColor[0] = controlBackColorStart;
                FKeyButton.ColorFillBlend.iColor[1] = controlBackColorEnd;
                FKeyButton.ForeColor = controlFKeyForeColor;
                FKeyButton.BorderColor = controlBorderInnerColor;
                FKeyButton.ShowFocus = ButtonBase.eFocus.None;
                FKeyButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
                FKeyButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                FKeyButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
                FKeyButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                FKeyButton.Left3DBorderColor1 = line3DStartColor;
                FKeyButton.Left3DBorderColor2 = line3DEndColor;
                FKeyButton.UseDisabledText = false;
                FKeyButton.UpdateDimBlends();
            }
        }
        /// <summary>
        /// Will highlight the fkey button
        /// </summary>
        /// <param name="state">Highlight it or not</param>
        public override bool HighlightFKeyButton(bool state, EventSource source)
        {
            // The return value is true only when the highlight state really changed; a disabled
            // item or a hidden button always gives false. OnProcessMouseMessage uses this to
            // decide whether it handled the message.
            if (!Enabled || !ShowFButton)
                return false;

            if (fkeyButtonHighlighted != state)
            {
                fkeyButtonHighlighted = state;
                FKeyButton.Highlight(fkeyButtonHighlighted, source);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Adjust the control size
        /// </summary>
        /// <param name="resize">Whether the control is being resized</param>
        /// <returns>Size of the control</returns>
        public override Size AdjustControlSize(bool resize)
        {
            // Text width starts at a 10-pixel margin and grows by the measured text width; an
            // empty text leaves it at 10.
            int textWidth = 10;
            int minWidth = 10;

            // get the text width
            if (!String.IsNullOrEmpty(ItemText.Text))
            {
                using (Graphics g = CreateGraphics())  // update width and height measurements
                {
                    SizeF size = g.MeasureString(ItemText.Text, ItemText.Font);
                    textWidth = textWidth + (int)size.Width;
                }
            }
            // Example: with padding 2 and 2, a 50-pixel ShadowBox, the 34-pixel check button, and
            // text measuring 100.4 pixels, the text width is 10 + 100 = 110, so the width is 2 + 2
            // + 50 + 34 + 110 = 198. The height stays the current Height.
            int width = Padding.Left + Padding.Right + ShadowBox.Width + CheckButton.Width + Math.Max(textWidth, minWidth);
            Size requestedSize = new Size(width, Height);
            // When this is not a resize, the base class's size is used as a floor for the width.
            // During a resize, only the measured width is used.
            if (!resize)
            {
                Size adjSize = base.AdjustControlSize(resize);
                if (adjSize.Width > requestedSize.Width)
                    requestedSize.Width = adjSize.Width;
            }
            return requestedSize;
        }
        /// <summary>
        /// Change the back ground color of the menu item
        /// </summary>
        /// <param name="state">true to highlight and false if not</param>
        public override bool HighlightItem(bool state, EventSource source = EventSource.Keyboard)
        {
            // A disabled item never changes highlight and reports false.
            if (!Enabled)
                return false;

            if (itemHighlighted != state)
            {
                itemHighlighted = state;
                if (itemHighlighted)
                {
                    // Only a selected item gets the filled background; an unselected item shows
                    // its highlight through the RightPanel borders alone.
                    if (Selected)
                    {
                        ItemPanel.BackColor = popupItemSelectedBackgroundColor;
                    }
                    RightPanel.InnerBorderColor = borderInnerColor;
                    RightPanel.OuterBorderColor = borderOuterColor;
                }
                else
                {
                    // Unhighlighting always clears the background and borders to transparent,
                    // whether or not the item is selected.
                    ItemPanel.BackColor = Color.Transparent;
                    RightPanel.InnerBorderColor = Color.Transparent;
                    RightPanel.OuterBorderColor = Color.Transparent;
                }
                // Refresh repaints the panel at once, so the border change shows while the mouse
                // moves.
                RightPanel.Refresh();
                return true;
            }
            return false;
        }
        /// <summary>
        /// The F-key button is restyled only when it is shown. The check button is grayed directly
        /// because its colors are set by SetColor.
        /// </summary>
        protected override void SetEnabled(bool value)
        {
            base.SetEnabled(value);
            if (ShowFButton)
            {
                SetButtonState(FKeyButton, value);
            }
            if (value)
            {
                CheckButton.SetColor(Color.Black, Color.Black);
            }
            else
            {
                CheckButton.SetColor(Color.DarkGray, Color.DarkGray);
            }
        }
        /// <summary>
        /// Switches the button between the cached active and inactive fill and 3D border colors and
        /// sets its Enabled state to match. UpdateDimBlends is called last so the new colors take
        /// effect.
        /// </summary>
        private void SetButtonState(SharpButton button, bool state)
        {
            if (state)
            {
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;
                button.Enabled = true;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
                button.Enabled = false;
            }
            button.UpdateDimBlends();
        }
        #endregion

        #region private protected methods
        protected override void OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only WM_MOUSEMOVE is handled, and only when the item has an owner dialog and is
            // enabled; every other message leaves handled false.
            handled = false;
            if (OwnerDialog != null && Enabled)
            {
                switch (message)
                {
                    case Win32.WM_MOUSEMOVE:
                        {
                            // The hook structure gives the pointer in screen coordinates, so the
                            // item's bounds are converted to screen space before comparing.
                            Win32.MOUSEHOOKSTRUCT hookStruct = (Win32.MOUSEHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32.MOUSEHOOKSTRUCT));
                            // Location and Right/Bottom are in the parent's coordinates, which is
                            // why the parent does the conversion. The edges count as inside on all
                            // four sides.
                            Point screenLocation = Parent.PointToScreen(Location);
                            Point rightBottomLocation = Parent.PointToScreen(new Point(Right, Bottom));

                            bool OwnFkey = false;
                            bool OwnItem = false;
                            // Make sure we are inside this item before looking for hovering
                            if (hookStruct.pt.x >= screenLocation.X && hookStruct.pt.x <= rightBottomLocation.X &&
                                hookStruct.pt.y >= screenLocation.Y && hookStruct.pt.y <= rightBottomLocation.Y)
                            {
                                // The F-key button sits inside the ShadowBox, so its bounds are
                                // converted through the ShadowBox.
                                screenLocation = ShadowBox.PointToScreen(FKeyControl.Location);
                                rightBottomLocation = ShadowBox.PointToScreen(new Point(FKeyControl.Right, FKeyControl.Bottom));
                                // When the dialog allows hover selection, the whole item
                                // highlights. Over the F-key the button highlights too; elsewhere
                                // it is unhighlighted. Only the OR of the two results is used, so
                                // which variable holds which result makes no difference.
                                if (OwnerDialog.CanSelectionHover())
                                {
                                    if (hookStruct.pt.x >= screenLocation.X && hookStruct.pt.x <= rightBottomLocation.X &&
                                        hookStruct.pt.y >= screenLocation.Y && hookStruct.pt.y <= rightBottomLocation.Y)
                                    {
                                        OwnFkey = HighlightFKeyButton(true, EventSource.MouseHover);
                                        OwnItem = HighlightItem(true, EventSource.MouseHover);
                                    }
                                    else
                                    {
                                        OwnFkey = HighlightItem(true, EventSource.MouseHover);
                                        OwnItem = HighlightFKeyButton(false, EventSource.MouseHover);
                                    }
                                }
                                else
                                {
                                    // When hover selection is not allowed, only the F-key button
                                    // highlights, wherever the pointer is inside the item.
                                    OwnFkey = HighlightFKeyButton(true, EventSource.MouseHover);
                                }
                                // When the pointer enters while the mouse button is still held,
                                // the item is selected in the owner dialog, so dragging across
                                // items selects them.
                                if (OwnerDialog.MouseStillPressed)
                                    OwnerDialog.SelectedItem(this);
                            }
                            else
                            {
                                // Outside the item both highlights are cleared, but the results
                                // are ignored, so the message is never reported as handled.
                                HighlightFKeyButton(false, EventSource.MouseHover);
                                HighlightItem(false, EventSource.MouseHover);
                            }
                            // The message counts as handled only when this move changed a
                            // highlight state inside the item.
                            handled = OwnFkey || OwnItem;
                        }
                        break;
                }
            }
        }
        #endregion
    }
}
