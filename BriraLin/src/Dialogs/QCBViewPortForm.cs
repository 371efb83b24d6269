/*
 * Runs a modal dialog where the user picks how many quick-collect rows to show, from 0 to 12. The
 * choice is made with a button, a radio or F1 to F12; Enter confirms and Escape cancels.
 * ApplyTheme stores the theme colours in fields and gives all twelve choices the inactive look.
 * The Load handler then reads the container's stored IDs and visible count and calls
 * SelectQCBCount, which captions the rows, enables one choice per stored ID and checks the
 * starting radio. Every selection path ends in UpdateButtons, which keeps one radio checked, and
 * UpdateQCBCount, which shows the first N rows and records N in selectedCount. Enter goes through
 * a posted window message that WndProc turns into a click on EnterButton, whose handler closes the
 * form with OK.
 */
namespace BriraLin.Dialogs;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Modal dialog that sets how many quick-collect buttons are visible, from 0 to 12. Each count N
/// pairs DisplayButtonN, tag "FNDisplayButton", with DisplayRadioButtonN, tag "N", and function key
/// FN. SelectedCount holds the result once the dialog closes with OK.
/// </summary>
public class QCBViewPortForm : MyFormBase<QCBViewPortModel>, IQCBViewPortView {
    
    #region "Class" Specific Variables

    /// <summary>
    /// Normal, hover and border colours copied from the theme in ApplyTheme. InitializeButton reads
    /// them when it styles a display button, so they must hold theme values before any
    /// InitializeButton call.
    /// </summary>
    private Color controlBackColorStart;
    private Color controlBackColorEnd;
    private Color controlHighlightedBackColorStart;
    private Color controlHighlightedBackColorEnd;
    private Color controlForeColor;
    private Color controlBorderInnerColor;
    private Color line3DStartColor;
    private Color line3DEndColor;

    /// <summary>
    /// Inactive fill and 3D edge colours. InitializeButton uses them for choices that have no
    /// stored entry behind them, in place of the normal fill and edge.
    /// </summary>
    private Color controlInactiveBackColorStart;
    private Color controlInactiveBackColorEnd;
    private Color line3DInactiveStartColor;

    private Color line3DInactiveEndColor;
    private GroupPanel qcbGroupPanel;
    private SimpleLabel qcbLabel1;
    /// <summary>
    /// Its Controls collection holds the twelve row panels in order 1 to 12, laid out TopDown.
    /// SelectQCBCount and UpdateQCBCount both map child index i to row i+1, so the order of the Add
    /// calls in InitializeComponent is part of the behaviour.
    /// </summary>
    private FlowLayoutPanel qcbFlowPanel;
    /// <summary>
    /// Each choice N is a radio, a ShadowBox and the SharpButton inside that box. The radios sit
    /// directly on BackPanel, so UpdateButtons finds all twelve as siblings under one parent.
    /// </summary>
    private RadioButtonEx DisplayRadioButton1;
    private ShadowBox DisplayBox1;
    private SharpButton DisplayButton1;
    private DialogPanel qcbPanel1;
    private DialogPanel qcbPanel2;
    private SimpleLabel qcbLabel2;
    private DialogPanel qcbPanel3;
    private SimpleLabel qcbLabel3;
    private DialogPanel qcbPanel4;
    private SimpleLabel qcbLabel4;
    private DialogPanel qcbPanel5;
    private SimpleLabel qcbLabel5;
    private DialogPanel dialogPanel6;
    private SimpleLabel qcbLabel6;
    private DialogPanel qcbPanel7;
    private SimpleLabel qcbLabel7;
    private DialogPanel qcbPanel8;
    private SimpleLabel qcbLabel8;
    private DialogPanel qcbPanel9;
    private SimpleLabel qcbLabel9;
    private DialogPanel qcbPanel10;
    private SimpleLabel qcbLabel10;
    private DialogPanel qcbPanel11;
    private SimpleLabel qcbLabel11;
    private DialogPanel qcbPanel12;
    private SimpleLabel qcbLabel12;
    private RadioButtonEx DisplayRadioButton12;
    private ShadowBox DisplayBox12;
    private SharpButton DisplayButton12;
    private RadioButtonEx DisplayRadioButton11;
    private ShadowBox DisplayBox11;
    private SharpButton DisplayButton11;
    private RadioButtonEx DisplayRadioButton10;
    private ShadowBox DisplayBox10;
    private SharpButton DisplayButton10;

    private RadioButtonEx DisplayRadioButton9;
    private ShadowBox DisplayBox9;
    private SharpButton DisplayButton9;
    private RadioButtonEx DisplayRadioButton8;
    private ShadowBox DisplayBox8;
    private SharpButton DisplayButton8;
    private RadioButtonEx DisplayRadioButton7;
    private ShadowBox DisplayBox7;
    private SharpButton DisplayButton7;
    private RadioButtonEx DisplayRadioButton6;
    private ShadowBox DisplayBox6;
    private SharpButton DisplayButton6;
    private RadioButtonEx DisplayRadioButton5;
    private ShadowBox DisplayBox5;

    private SharpButton DisplayButton5;
    private RadioButtonEx DisplayRadioButton4;
    private ShadowBox DisplayBox4;
    private SharpButton DisplayButton4;
    private RadioButtonEx DisplayRadioButton3;
    private ShadowBox DisplayBox3;
    private SharpButton DisplayButton3;
    private RadioButtonEx DisplayRadioButton2;
    private ShadowBox DisplayBox2;
    private SharpButton DisplayButton2;
    /// <summary>
    /// Set in Load from the container's QCBOrder. Starting as an empty array keeps it non-null
    /// before Load runs.
    /// </summary>
    private string[] availableQCB = new string[0];
    /// <summary>
    /// True only while UpdateButtons is unchecking sibling radios. DisplayRadioButtonClick does
    /// nothing while it is set.
    /// </summary>
    private bool lockControlsUpdate = false;
    /// <summary>
    /// Backing value for SelectedCount. Load seeds it from the container, and afterwards only
    /// UpdateQCBCount changes it, to values from 0 to 12.
    /// </summary>
    private int selectedCount = 0;
    private ShadowBox shadowBox3;
    /// <summary>
    /// Confirms the dialog. A mouse click reaches it through ClickButtonArea, and the Enter key
    /// reaches it through the posted message handled in WndProc.
    /// </summary>
    private SharpButton EnterButton;
    /// <summary>
    /// Null until ApplyTheme stores it. SelectQCBCount builds fonts from theme.Font whenever it
    /// enables a choice, so ApplyTheme must run before Load fills any row.
    /// </summary>
    private ThemeInfo theme = null;
    /// <summary>
    /// Set by the first Escape or Return key-down and cleared by any key-up, so one physical press
    /// acts at most once even under auto-repeat.
    /// </summary>
    private bool fkeyTriggered = false;
    /// <summary>
    /// Designer component container. Dispose releases it when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion "Class" Generated Variables
    #region "Class" Generated Methods

    /// <summary>
    /// Builds every control and wires the Load, Click and ClickButtonArea handlers. No theme is
    /// applied here, so the controls keep their designer colours until ApplyTheme runs.
    /// </summary>
    public QCBViewPortForm() {

        InitializeComponent();
    }

    #endregion "Class" Generated Methods
    
    
    
    /// <summary>
    /// Only forwards the container to the base form. This class keeps no reference of its own and
    /// reads the container later through UIContainer.
    /// </summary>
    public override void Init(HostUIContainer container) {
        base.Init(container);
        
    }

    /// <summary>
    /// This is the count the user has selected in this dialog.
    /// </summary>
    public int SelectedCount { get { return selectedCount; } }

    /// <summary>
    /// Stores the theme colours in fields before InitializeButton runs, because InitializeButton
    /// reads those fields. It then puts all twelve choices in the inactive look. SelectQCBCount
    /// later enables those that exist. If the theme is applied after Load, every choice is disabled
    /// again.
    /// </summary>
    public override void ApplyTheme(ThemeInfo theme) {

        // The base form applies its own theme first. The fields below are then filled before any
        // button is styled from them.
        base.ApplyTheme(theme);
        this.theme = theme;
        Color fgColor = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
        Color bgColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
        
        Color borderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
        Color borderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
        Color controlBackColorHoveredStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
        Color controlBackColorHoveredEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
        Color controlForeColorHovered = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);
        Color controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
        Color controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
        Color controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
        Color controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogDashedControlBackgroundStartColor);
        Color controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogDashedControlBackgroundEndColor);
        // Inside this method the bare names controlBackColorStart, controlBackColorEnd and
        // controlForeColor are locals that shadow the fields. They are copied across here, so the
        // Enter button code further down, which uses the locals, gets the same colours
        // InitializeButton uses.
        this.controlBackColorStart = controlBackColorStart;
        this.controlBackColorEnd = controlBackColorEnd;
        this.controlHighlightedBackColorStart = controlBackColorHoveredStart;
        this.controlHighlightedBackColorEnd = controlBackColorHoveredEnd;
        // Read again from the theme instead of from the locals. The local borderInnerColor and
        // controlForeColor come from the same theme parts, so the values match.
        this.controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
        this.controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
        this.line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
        this.line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
        // Inactive colours come from different theme parts than the normal ones. InitializeButton
        // picks between the two sets using its enabled flag.
        this.controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
        this.controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
        this.line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
        this.line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);
        // Each display button gets its own new Font, one point larger than the theme font and
        // bold. SelectQCBCount builds an identical font when it enables a button, so the text size
        // does not jump when a choice becomes active.
        InitializeButton(this.DisplayButton1, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton2, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton3, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton4, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton5, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton6, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton7, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton8, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton9, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton10, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton11, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        InitializeButton(this.DisplayButton12, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), false);
        
        

        // Radios start disabled for the same reason. Load turns on only those with entries.
        this.DisplayRadioButton1.Enabled = false;
        this.DisplayRadioButton2.Enabled = false;
        this.DisplayRadioButton3.Enabled = false;
        this.DisplayRadioButton4.Enabled = false;
        this.DisplayRadioButton5.Enabled = false;
        this.DisplayRadioButton6.Enabled = false;
        this.DisplayRadioButton7.Enabled = false;
        this.DisplayRadioButton8.Enabled = false;
        this.DisplayRadioButton9.Enabled = false;
        this.DisplayRadioButton10.Enabled = false;
        this.DisplayRadioButton11.Enabled = false;
        this.DisplayRadioButton12.Enabled = false;
        

        // Row labels use one fixed fill colour, not a theme colour, so every theme shows them the
        // same way.
        this.qcbLabel1.Fill.Color1 = Color.FromArgb(153, 0, 153);
        // Color1 and Color2 get the same value, so the fill looks the same whether the fill style
        // draws one colour or a gradient between both.
        this.qcbLabel1.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel2.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel2.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel3.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel3.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel4.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel4.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel5.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel5.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel6.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel6.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel7.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel7.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel8.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel8.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel9.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel9.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel10.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel10.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel11.Fill.Color1 = Color.FromArgb(153, 0, 153);
        this.qcbLabel11.Fill.Color2 = Color.FromArgb(153, 0, 153);
        this.qcbLabel12.Fill.Color1 = Color.FromArgb(153, 0, 153);
        // These labels are the first child of each row panel, the same controls SelectQCBCount
        // writes captions into through Controls[0].
        this.qcbLabel12.Fill.Color2 = Color.FromArgb(153, 0, 153);
        
        
        
        
        
        // The Enter button is styled here directly, not through InitializeButton. It is never
        // given the inactive look and stays usable.
        this.EnterButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2.0F);
        // Two points above the theme font and not bold, unlike the display buttons, which are one
        // point larger and bold.
        this.EnterButton.ColorFillBlend.iColor[0] = controlBackColorStart;
        this.EnterButton.ColorFillBlend.iColor[1] = controlBackColorEnd;
        this.EnterButton.ForeColor = controlForeColor;
        // borderInnerColor is the local read from dialogControlBorderInnerColor, the same part
        // stored in controlBorderInnerColor for the display buttons.
        this.EnterButton.BorderColor = borderInnerColor;
        this.EnterButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
        // No local shadows these two names, so the hover and click fills use the fields set above.
        this.EnterButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
        this.EnterButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
        this.EnterButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
        this.EnterButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
        this.EnterButton.Left3DBorderColor1 = this.line3DStartColor;
        this.EnterButton.Left3DBorderColor2 = this.line3DEndColor;
        // Called only after every colour is in place, in the same position as at the end of
        // InitializeButton.
        this.EnterButton.UpdateDimBlends();
    }

    #region Theme Helpers


    /// <summary>
    /// Applies the shared look and sets Enabled to match the enabled flag. Enabled choices get the
    /// normal fill and 3D edge. Disabled ones get the inactive fill and edge. A null font leaves
    /// the current font unchanged.
    /// </summary>
    private void InitializeButton(SharpButton button, Font font, bool enabled) {

        // Every caller in this class passes a new font. The null check only makes a null font a
        // no-op.
        if (font != null) {
            button.Font = font;
        }

        // Text, border, focus and hover or click colours are the same in both states. Only the
        // resting fill and the 3D edge differ between active and inactive choices.
        button.ForeColor = this.controlForeColor;
        button.BorderColor = this.controlBorderInnerColor;
        button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
        button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
        button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
        button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
        button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

        if (enabled) {
            button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
            button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;
            button.Left3DBorderColor1 = this.line3DStartColor;
            button.Left3DBorderColor2 = this.line3DEndColor;
            button.UseDisabledText = false;

        } else {
            button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
            button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;
        
            button.Left3DBorderColor1 = this.line3DInactiveStartColor;
            button.Left3DBorderColor2 = this.line3DInactiveEndColor;
            // UseDisabledText is false in both branches, so this flag is the same for active and
            // inactive choices.
            button.UseDisabledText = false;
        }
        // Enabled is set after the colours. ProcessKeyDown and ProcessKeyUp test this flag before
        // they highlight or click a button from a function key.
        button.Enabled = enabled;
        button.UpdateDimBlends();
        // Repaints the whole form and its children on every call, twelve times in ApplyTheme
        // alone.
        this.Invalidate(true);
    }


    #endregion


    #region Input Handlers


    public override bool ProcessKeyDown(Keys keyData, bool stillPressed) {

        // The base form gets the key first. Only keys it leaves unhandled reach the switch, and
        // true means the key was consumed.
        bool tRetV = base.ProcessKeyDown(keyData, stillPressed);
        if (tRetV == false) {
            switch (keyData) {
                // Tab is swallowed so focus does not move between controls.
                case Keys.Tab:
                    tRetV = true;
                    break;
                case Keys.Escape:
                    // fkeyTriggered lets auto-repeat fire Escape or Enter only once. ProcessKeyUp
                    // clears it. Escape closes on the first non-repeat press. A press that arrives
                    // with stillPressed set keeps the flag set and will not close until the key is
                    // released and pressed again.
                    if (!fkeyTriggered) {
                        fkeyTriggered = true;
                        tRetV = true;
                        if (!stillPressed) {
                            // Cancel is recorded before PostClose is called, so a caller reading
                            // DialogResult after the close sees Cancel.
                            this.DialogResult = DialogResult.Cancel;
                            this.PostClose(false);
                        }
                    }
                    break;
                case Keys.Return:
                    if (!fkeyTriggered) {
                        fkeyTriggered = true;
                        tRetV = true;
                        // When a text box has focus, Enter only drops that focus and does not
                        // confirm the dialog.
                        if (this.ActiveControl is SimpleTextBox) {
                            // Clearing ActiveControl moves focus off the text box. fkeyTriggered
                            // stays set until a key-up, so holding Enter does not go on to confirm
                            // the dialog.
                            this.ActiveControl = null;
                            return true;
                        } else {
                            // Confirmation is posted as window message 21131 carrying a unicode
                            // string. WndProc compares that string to "ENTER" and clicks
                            // EnterButton. That click then runs after the current key handling has
                            // returned.
                            PressEnterButton(EnterButton, () => BriraLin.Common.Win32.PostMessage(Handle, 21131u, Marshal.StringToCoTaskMemUni("ENTER"), IntPtr.Zero));
                        }
                    }
                    break;
                case Keys.F1:

                    // Key down only highlights the button. The click happens on key up, so holding
                    // a function key never toggles repeatedly.
                    if (!stillPressed) {
                        if (DisplayButton1.Enabled) DisplayButton1.Highlight(true, EventSource.Keyboard);
                    }
                    // The key is reported as handled whether or not its choice is enabled.
                    tRetV = true;
                    break;
                case Keys.F2:

                    if (!stillPressed) {
                        if (DisplayButton2.Enabled) DisplayButton2.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F3:

                    if (!stillPressed) {
                        if (DisplayButton3.Enabled) DisplayButton3.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F4:

                    if (!stillPressed) {
                        if (DisplayButton4.Enabled) DisplayButton4.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F5:

                    if (!stillPressed) {
                        if (DisplayButton5.Enabled) DisplayButton5.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F6:

                    if (!stillPressed) {
                        if (DisplayButton6.Enabled) DisplayButton6.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F7:

                    if (!stillPressed) {
                        if (DisplayButton7.Enabled) DisplayButton7.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F8:

                    if (!stillPressed) {
                        if (DisplayButton8.Enabled) DisplayButton8.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F9:

                    if (!stillPressed) {
                        if (DisplayButton9.Enabled) DisplayButton9.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F10:

                    if (!stillPressed) {
                        if (DisplayButton10.Enabled) DisplayButton10.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F11:

                    if (!stillPressed) {
                        if (DisplayButton11.Enabled) DisplayButton11.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;
                case Keys.F12:
                    if (!stillPressed) {
                        if (DisplayButton12.Enabled) DisplayButton12.Highlight(true, EventSource.Keyboard);
                    }
                    tRetV = true;
                    break;

            }
        }
        // Keys other than Tab, Escape, Return and F1 to F12 return whatever the base returned.
        return tRetV;
    }


    public override bool ProcessKeyUp(Keys keyData) {

        // Cleared on every key release, whatever the key, so the next Escape or Enter press is
        // accepted again.
        fkeyTriggered = false;
        // fkeyTriggered is cleared before the base sees the key, so the reset happens even when
        // the base handles the release itself.
        bool tRetV = base.ProcessKeyUp(keyData);
        if (tRetV == false) {
            switch (keyData) {
                // Releasing Return or Escape is consumed so the base form does not act on it a
                // second time.
                case Keys.Return:
                case Keys.Escape:
                    tRetV = true;
                    break;
                case Keys.F1:
                    tRetV = true;
                    // Disabled choices ignore their function key on both press and release.
                    if (DisplayButton1.Enabled) {
                        DisplayButton1.Highlight(false, EventSource.Keyboard);
                        // PerformClick is expected to reach CommonButtonClick through the button's
                        // click handling. Mouse clicks arrive by ClickButtonArea and
                        // DisplayButtonClick.
                        DisplayButton1.PerformClick();
                    }

                    break;
                case Keys.F2:
                    tRetV = true;
                    // Same order as F1: the highlight is removed before the click, for each of F2
                    // to F12.
                    if (DisplayButton2.Enabled) {
                        DisplayButton2.Highlight(false, EventSource.Keyboard);
                        DisplayButton2.PerformClick();
                    }
                    break;
                case Keys.F3:
                    tRetV = true;
                    if (DisplayButton3.Enabled) {
                        DisplayButton3.Highlight(false, EventSource.Keyboard);
                        DisplayButton3.PerformClick();
                    }
                    break;
                case Keys.F4:
                    tRetV = true;
                    if (DisplayButton4.Enabled) {
                        DisplayButton4.Highlight(false, EventSource.Keyboard);
                        DisplayButton4.PerformClick();
                    }
                    break;
                case Keys.F5:
                    tRetV = true;
                    if (DisplayButton5.Enabled) {
                        DisplayButton5.Highlight(false, EventSource.Keyboard);
                        DisplayButton5.PerformClick();
                    }
                    break;
                case Keys.F6:
                    tRetV = true;
                    if (DisplayButton6.Enabled) {
                        DisplayButton6.Highlight(false, EventSource.Keyboard);
                        DisplayButton6.PerformClick();
                    }
                    break;
                case Keys.F7:
                    tRetV = true;
                    if (DisplayButton7.Enabled) {
                        DisplayButton7.Highlight(false, EventSource.Keyboard);
                        DisplayButton7.PerformClick();
                    }
                    break;
                case Keys.F8:
                    tRetV = true;
                    if (DisplayButton8.Enabled) {
                        DisplayButton8.Highlight(false, EventSource.Keyboard);
                        DisplayButton8.PerformClick();
                    }
                    break;
                case Keys.F9:
                    tRetV = true;
                    if (DisplayButton9.Enabled) {
                        DisplayButton9.Highlight(false, EventSource.Keyboard);
                        DisplayButton9.PerformClick();
                    }
                    break;
                case Keys.F10:
                    tRetV = true;
                    if (DisplayButton10.Enabled) {
                        DisplayButton10.Highlight(false, EventSource.Keyboard);
                        DisplayButton10.PerformClick();
                    }
                    break;
                case Keys.F11:
                    tRetV = true;
                    if (DisplayButton11.Enabled) {
                        DisplayButton11.Highlight(false, EventSource.Keyboard);
                        DisplayButton11.PerformClick();
                    }
                    break;
                case Keys.F12:
                    tRetV = true;
                    if (DisplayButton12.Enabled) {
                        DisplayButton12.Highlight(false, EventSource.Keyboard);
                        DisplayButton12.PerformClick();
                    }
                    break;
            }
        }

        return tRetV;
    }
    
    /// <summary>
    /// Returns false for every message, WM_MOUSEMOVE included, so mouse input is not handled here.
    /// </summary>
    public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam) {
        bool tRetV = false;
        switch (message) {
            case Win32.WM_MOUSEMOVE:
                break;
        }
        return tRetV;
    }

    #endregion
    
    #region EventHandlers
    
    /// <summary>
    /// Wired to the form's Load event in InitializeComponent. For example, 5 stored IDs and a
    /// visible count of 8 give Math.Min 5. Rows 1 to 5 show and radio 5 is checked, while
    /// selectedCount stays 8 until the user changes it.
    /// </summary>
    private void QCBViewPortForm_Load(object sender, EventArgs e) {

        // selectedCount starts from the container's visible count. It changes only when the user
        // toggles a choice, so OK with no change returns this starting value and not the clamped
        // one shown.
        this.selectedCount = this.UIContainer.QCBRowVisibleCount;
        // ToArray copies QCBOrder into a new array, so later changes to the container's list do
        // not change this field.
        this.availableQCB = this.UIContainer.QCBOrder.ToArray();

        // Hide every row before SelectQCBCount shows them again. Rows with no stored entry then
        // stay hidden.
        foreach (Control C in this.qcbFlowPanel.Controls)
            C.Visible = false;

        // num of stored selections, min the num user originally selected.
        this.SelectQCBCount(this.UIContainer.QCBSelectedIDs, Math.Min(this.UIContainer.QCBSelectedIDs.Count, this.selectedCount), false);
    }
    /// <summary>
    /// Fills captions from qcbList in dictionary enumeration order, enables one choice per entry up
    /// to 12, and checks the radio matching lastSelectedCount. userAction is not read here. theme
    /// must already be set, because the enabled path builds fonts from it.
    /// </summary>
    private void SelectQCBCount(Dictionary<string, int> qcbList, int lastSelectedCount, bool userAction) {
        // show the initial selection
        if (qcbList.Count > 0) {
            // count is incremented when the panel is fetched, so inside the switch it is 1-based
            // and equals the number of entries handled so far. With an empty dictionary this block
            // is skipped: every choice keeps the disabled state from ApplyTheme, every row stays
            // hidden and no radio is checked.
            int count = 0;
            
            // Rows follow the dictionary's key enumeration order. The int values are not read
            // here.
            foreach (string key in qcbList.Keys) {
                string caption = UIContainer.GetQCBNameByID(key);
                // An ID with no name still gets a visible caption, so the row is not blank.
                if (string.IsNullOrEmpty(caption)) caption = "Empty";
                // The flow panel children are taken by position, so the nth key fills the nth
                // panel. This relies on the twelve panels being added to qcbFlowPanel in order 1
                // to 12. Reordering them in the designer would put captions on the wrong rows.
                Control c = qcbFlowPanel.Controls[count++];
                // Assumes each row panel's first child is its label.
                c.Controls[0].Text = caption;
                // Rows past lastSelectedCount are filled in but stay hidden. With 5 entries and a
                // count of 3, rows 1 to 3 show and rows 4 and 5 hold captions while hidden.
                c.Visible = count <= lastSelectedCount;
                // Choice N is enabled only when at least N entries exist. With 5 entries, buttons
                // and radios 1 to 5 become active and 6 to 12 keep the inactive look set in
                // ApplyTheme.
                switch (count) {
                    // Each case enables the radio first, then restyles the button through
                    // InitializeButton with enabled set to true. That call also sets the button's
                    // Enabled and builds the same one-point-larger bold font as ApplyTheme.
                    case 1:
                        this.DisplayRadioButton1.Enabled = true;
                        this.InitializeButton(DisplayButton1, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 2:
                        this.DisplayRadioButton2.Enabled = true;
                        this.InitializeButton(DisplayButton2, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 3:
                        this.DisplayRadioButton3.Enabled = true;
                        this.InitializeButton(DisplayButton3, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 4:
                        this.DisplayRadioButton4.Enabled = true;
                        this.InitializeButton(DisplayButton4, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 5:
                        this.DisplayRadioButton5.Enabled = true;
                        this.InitializeButton(DisplayButton5, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 6:
                        this.DisplayRadioButton6.Enabled = true;
                        this.InitializeButton(DisplayButton6, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 7:
                        this.DisplayRadioButton7.Enabled = true;
                        this.InitializeButton(DisplayButton7, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 8:
                        this.DisplayRadioButton8.Enabled = true;
                        this.InitializeButton(DisplayButton8, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 9:
                        this.DisplayRadioButton9.Enabled = true;
                        this.InitializeButton(DisplayButton9, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 10:
                        this.DisplayRadioButton10.Enabled = true;
                        this.InitializeButton(DisplayButton10, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 11:
                        this.DisplayRadioButton11.Enabled = true;
                        this.InitializeButton(DisplayButton11, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                    case 12:
                        this.DisplayRadioButton12.Enabled = true;
                        this.InitializeButton(DisplayButton12, new Font(theme.Font.FontFamily, theme.Font.Size + 1.0F, FontStyle.Bold), true);
                        break;
                }
                // The loop stops at 12 because only twelve panels exist. A thirteenth key would
                // make Controls[count++] index past the end.
                if (count == 12) {
                    break;
                }
            }

            // With a count of 0, or a count above 12, no radio is checked. The row visibility set
            // above still applies.
            switch (lastSelectedCount) {
                case 1:
                    // Checked is set directly here, without UpdateButtons, and only on the one
                    // radio matching lastSelectedCount.
                    this.DisplayRadioButton1.Checked = true;
                    break;
                case 2:
                    this.DisplayRadioButton2.Checked = true;
                    break;
                case 3:
                    this.DisplayRadioButton3.Checked = true;
                    break;
                case 4:
                    this.DisplayRadioButton4.Checked = true;
                    break;
                case 5:
                    this.DisplayRadioButton5.Checked = true;
                    break;
                case 6:
                    this.DisplayRadioButton6.Checked = true;
                    break;
                case 7:
                    this.DisplayRadioButton7.Checked = true;
                    break;
                case 8:
                    this.DisplayRadioButton8.Checked = true;
                    break;
                case 9:
                    this.DisplayRadioButton9.Checked = true;
                    break;
                case 10:
                    this.DisplayRadioButton10.Checked = true;
                    break;
                case 11:
                    this.DisplayRadioButton11.Checked = true;
                    break;
                case 12:
                    this.DisplayRadioButton12.Checked = true;
                    break;
            }
        }
    }
    /// <summary>
    /// Mouse path. The ClickButtonArea arguments are dropped and EventArgs.Empty is passed on, so
    /// CommonButtonClick acts only on the sender's Tag.
    /// </summary>
    private void DisplayButtonClick(object sender, MouseEventArgs e) {

        CommonButtonClick(sender, EventArgs.Empty);
    }
    private void CommonButtonClick(object sender, EventArgs e) {
        // A sender that is not a SharpButton, or one with a null Tag, leaves the tag empty. No
        // case matches, and the click changes nothing.
        string tag = string.Empty;
        if (sender is SharpButton)
            tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
        // Pressing the button for the count already chosen unchecks its radio and sets the count
        // to 0. All rows are then hidden.
        switch (tag) {
            case "F1DisplayButton":
                // For example, with choice 4 checked, clicking button 4 flips radio 4 to unchecked
                // and sets the count to 0. Clicking button 2 instead checks radio 2, unchecks
                // radio 4 in UpdateButtons and shows rows 1 and 2.
                this.DisplayRadioButton1.Checked = !this.DisplayRadioButton1.Checked;
                if (this.DisplayRadioButton1.Checked) {
                    // Uncheck the other radios before changing the count. lockControlsUpdate is
                    // held during that pass so DisplayRadioButtonClick makes no changes while it
                    // runs.
                    UpdateButtons(this.DisplayRadioButton1);
                    this.UpdateQCBCount(1);
                } else {
                    this.UpdateQCBCount(0);
                }

                break;
            case "F2DisplayButton":
                // Cases 2 to 12 repeat case 1 with their own radio and count; only the tag, the
                // radio and the number differ.
                this.DisplayRadioButton2.Checked = !this.DisplayRadioButton2.Checked;
                if (this.DisplayRadioButton2.Checked) {
                    UpdateButtons(DisplayRadioButton2);
                    this.UpdateQCBCount(2);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F3DisplayButton":
                this.DisplayRadioButton3.Checked = !this.DisplayRadioButton3.Checked;
                if (this.DisplayRadioButton3.Checked) {
                    UpdateButtons(DisplayRadioButton3);
                    this.UpdateQCBCount(3);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F4DisplayButton":
                this.DisplayRadioButton4.Checked = !this.DisplayRadioButton4.Checked;
                if (this.DisplayRadioButton4.Checked) {
                    UpdateButtons(DisplayRadioButton4);
                    this.UpdateQCBCount(4);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F5DisplayButton":
                this.DisplayRadioButton5.Checked = !this.DisplayRadioButton5.Checked;
                if (this.DisplayRadioButton5.Checked) {
                    UpdateButtons(DisplayRadioButton5);
                    this.UpdateQCBCount(5);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F6DisplayButton":
                this.DisplayRadioButton6.Checked = !this.DisplayRadioButton6.Checked;
                if (this.DisplayRadioButton6.Checked) {
                    UpdateButtons(DisplayRadioButton6);
                    this.UpdateQCBCount(6);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F7DisplayButton":
                this.DisplayRadioButton7.Checked = !this.DisplayRadioButton7.Checked;
                if (this.DisplayRadioButton7.Checked) {
                    UpdateButtons(DisplayRadioButton7);
                    this.UpdateQCBCount(7);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F8DisplayButton":
                this.DisplayRadioButton8.Checked = !this.DisplayRadioButton8.Checked;
                if (this.DisplayRadioButton8.Checked) {
                    UpdateButtons(DisplayRadioButton8);
                    this.UpdateQCBCount(8);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F9DisplayButton":
                this.DisplayRadioButton9.Checked = !this.DisplayRadioButton9.Checked;
                if (this.DisplayRadioButton9.Checked) {
                    UpdateButtons(DisplayRadioButton9);
                    this.UpdateQCBCount(9);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F10DisplayButton":
                this.DisplayRadioButton10.Checked = !this.DisplayRadioButton10.Checked;
                if (this.DisplayRadioButton10.Checked) {
                    UpdateButtons(DisplayRadioButton10);
                    this.UpdateQCBCount(10);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F11DisplayButton":
                this.DisplayRadioButton11.Checked = !this.DisplayRadioButton11.Checked;
                if (this.DisplayRadioButton11.Checked) {
                    UpdateButtons(DisplayRadioButton11);
                    this.UpdateQCBCount(11);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
            case "F12DisplayButton":
                this.DisplayRadioButton12.Checked = !this.DisplayRadioButton12.Checked;
                if (this.DisplayRadioButton12.Checked) {
                    UpdateButtons(DisplayRadioButton12);
                    this.UpdateQCBCount(12);
                } else {
                    this.UpdateQCBCount(0);
                }
                break;
        }

    }
    /// <summary>
    /// Shows the first count rows and hides the rest. count 0 hides all rows, and 12 or more shows
    /// all. This overwrites selectedCount, the value SelectedCount returns.
    /// </summary>
    private void UpdateQCBCount(int count) {
        // For example, count 3 makes (i + 1) <= 3 true for i = 0, 1 and 2, so rows 1 to 3 show and
        // rows 4 to 12 hide. The value is stored without clamping, so whatever is passed becomes
        // the result of SelectedCount.
        this.selectedCount = count;
        for (int i = 0; i < this.qcbFlowPanel.Controls.Count; i++) {

            // Children that are not DialogPanels are skipped but still use up an index, which
            // would shift the row mapping.
            if (this.qcbFlowPanel.Controls[i] is DialogPanel) {
                DialogPanel p = (DialogPanel)this.qcbFlowPanel.Controls[i];
                // Uses the control index, so again relies on rows sitting in order in
                // qcbFlowPanel.
                p.Visible = (i + 1) <= count;
            }
        }
    }
    /// <summary>
    /// The radios have AutoCheck off, so Checked is toggled by hand here. Clicking the checked
    /// radio clears it and sets the count to 0.
    /// </summary>
    private void DisplayRadioButtonClick(object sender, EventArgs e) {
        if (!this.lockControlsUpdate) {
            // The cast relies on this handler being wired only to the Click events of the twelve
            // RadioButtonEx controls, as InitializeComponent does.
            RadioButtonEx radioB = (RadioButtonEx)sender;
            radioB.Checked = !radioB.Checked;
            // For example, clicking radio 7 while it is unchecked checks it, unchecks the rest and
            // shows rows 1 to 7. Clicking it again unchecks it and hides every row.
            if (radioB.Checked) {
                this.UpdateButtons(radioB);
                // The radio's Tag must be the decimal count as a string, "1" to "12". Any other
                // tag makes int.Parse throw.
                this.UpdateQCBCount(int.Parse((string)radioB.Tag));
            }
            else {
                // Clearing the current radio by click leaves all twelve radios unchecked and the
                // count at 0. OK then returns 0.
                this.UpdateQCBCount(0);
            }
        }
    }
    /// <summary>
    /// Unchecks every other RadioButtonEx under the same parent, BackPanel. All twelve radios must
    /// share that parent for the group to stay exclusive.
    /// </summary>
    private void UpdateButtons(RadioButtonEx rbutton) {

        // The flag is set before the loop and cleared in finally, so an exception while unchecking
        // cannot leave DisplayRadioButtonClick locked.
        this.lockControlsUpdate = true;
        try {
            // The parent also holds the ShadowBoxes, shadowBox3 and qcbGroupPanel; the type test
            // skips those.
            for (int i = 0; i < rbutton.Parent.Controls.Count; i++) {

                if (rbutton.Parent.Controls[i] is RadioButtonEx) {
                    RadioButtonEx RB = (RadioButtonEx)rbutton.Parent.Controls[i];
                    // Equals compares each sibling with rbutton, so the radio just chosen keeps
                    // its Checked value.
                    if (!RB.Equals(rbutton))
                        RB.Checked = false;
                }
            }
        }
        finally {
            this.lockControlsUpdate = false;
        }
    }


    #endregion

    protected override void WndProc(ref Message m) {

        // Every message number other than 21131 passes to base.WndProc unchanged.
        switch (m.Msg) {

            // Must match the message number posted in ProcessKeyDown. Result 1 marks it handled,
            // and base.WndProc is skipped for it.
            case 21131:

                // Reads the string from the pointer sent with the message and frees its memory.
                string task = Marshal.PtrToStringUni(m.WParam);
                // Each posted message carries one string allocated by StringToCoTaskMemUni in
                // ProcessKeyDown. Freeing it right after reading matches each allocation with one
                // release.
                Marshal.FreeCoTaskMem(m.WParam);

                // Only the text ENTER triggers an action. Any other string is still freed, and the
                // message is still marked handled.
                switch (task) {

                    case "ENTER":
                        EnterButton.PerformClick();
                        break;
                }
                m.Result = (IntPtr)1;

                return;

        }

        base.WndProc(ref m);

    }
    private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e) {
        // OK is the only path that reports success. Cancel comes from Escape through PostClose.
        this.DialogResult = DialogResult.OK;
        // DialogResult is set before Close, so the caller sees OK. SelectedCount then holds the
        // last value from Load or UpdateQCBCount.
        this.Close();
    }
    private void DisplayBox1_ControlAdded(object sender, ControlEventArgs e) {

    }

    private void DisplayBox1_ControlRemoved(object sender, ControlEventArgs e) {

    }

    #region "Class" Generated Constructors/Destructors
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>

    protected override void Dispose(bool disposing) {
        // The designer container is disposed only when disposing is true, as in an explicit
        // Dispose call.
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region "Class" Generated Methods

    #region Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    /// <remarks></remarks>

    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend2 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend4 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend4 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend5 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend5 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend6 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend6 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend7 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend7 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend8 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend8 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend9 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend9 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend10 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend10 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend11 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend11 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorClickFillBlend12 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend12 = new BriraLin.Controls.cBlendItems();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QCBViewPortForm));
            BriraLin.Controls.cBlendItems tempColorClickFillBlend14 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems tempColorHoverFillBlend15 = new BriraLin.Controls.cBlendItems();
            this.qcbGroupPanel = new BriraLin.Controls.GroupPanel();
            this.qcbFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.qcbPanel1 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel1 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel2 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel2 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel3 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel3 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel4 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel4 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel5 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel5 = new BriraLin.Controls.SimpleLabel();
            this.dialogPanel6 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel6 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel7 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel7 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel8 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel8 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel9 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel9 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel10 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel10 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel11 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel11 = new BriraLin.Controls.SimpleLabel();
            this.qcbPanel12 = new BriraLin.Controls.DialogPanel();
            this.qcbLabel12 = new BriraLin.Controls.SimpleLabel();
            this.DisplayRadioButton1 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox1 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton1 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton2 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox2 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton2 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton3 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox3 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton3 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton6 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox6 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton6 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton5 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox5 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton5 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton4 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox4 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton4 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton9 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox9 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton9 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton8 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox8 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton8 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton7 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox7 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton7 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton12 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox12 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton12 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton11 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox11 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton11 = new BriraLin.Controls.SharpButton();
            this.DisplayRadioButton10 = new BriraLin.Controls.RadioButtonEx();
            this.DisplayBox10 = new BriraLin.Controls.ShadowBox();
            this.DisplayButton10 = new BriraLin.Controls.SharpButton();
            this.shadowBox3 = new BriraLin.Controls.ShadowBox();
            this.EnterButton = new BriraLin.Controls.SharpButton();
            this.BackPanel.SuspendLayout();
            this.qcbGroupPanel.SuspendLayout();
            this.qcbFlowPanel.SuspendLayout();
            this.qcbPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel1)).BeginInit();
            this.qcbPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel2)).BeginInit();
            this.qcbPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel3)).BeginInit();
            this.qcbPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel4)).BeginInit();
            this.qcbPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel5)).BeginInit();
            this.dialogPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel6)).BeginInit();
            this.qcbPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel7)).BeginInit();
            this.qcbPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel8)).BeginInit();
            this.qcbPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel9)).BeginInit();
            this.qcbPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel10)).BeginInit();
            this.qcbPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel11)).BeginInit();
            this.qcbPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel12)).BeginInit();
            this.DisplayBox1.SuspendLayout();
            this.DisplayBox2.SuspendLayout();
            this.DisplayBox3.SuspendLayout();
            this.DisplayBox6.SuspendLayout();
            this.DisplayBox5.SuspendLayout();
            this.DisplayBox4.SuspendLayout();
            this.DisplayBox9.SuspendLayout();
            this.DisplayBox8.SuspendLayout();
            this.DisplayBox7.SuspendLayout();
            this.DisplayBox12.SuspendLayout();
            this.DisplayBox11.SuspendLayout();
            this.DisplayBox10.SuspendLayout();
            this.shadowBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.shadowBox3);
            this.BackPanel.Controls.Add(this.DisplayRadioButton12);
            this.BackPanel.Controls.Add(this.DisplayBox12);
            this.BackPanel.Controls.Add(this.DisplayRadioButton11);
            this.BackPanel.Controls.Add(this.DisplayBox11);
            this.BackPanel.Controls.Add(this.DisplayRadioButton10);
            this.BackPanel.Controls.Add(this.DisplayBox10);
            this.BackPanel.Controls.Add(this.DisplayRadioButton9);
            this.BackPanel.Controls.Add(this.DisplayBox9);
            this.BackPanel.Controls.Add(this.DisplayRadioButton8);
            this.BackPanel.Controls.Add(this.DisplayBox8);
            this.BackPanel.Controls.Add(this.DisplayRadioButton7);
            this.BackPanel.Controls.Add(this.DisplayBox7);
            this.BackPanel.Controls.Add(this.DisplayRadioButton6);
            this.BackPanel.Controls.Add(this.DisplayBox6);
            this.BackPanel.Controls.Add(this.DisplayRadioButton5);
            this.BackPanel.Controls.Add(this.DisplayBox5);
            this.BackPanel.Controls.Add(this.DisplayRadioButton4);
            this.BackPanel.Controls.Add(this.DisplayBox4);
            this.BackPanel.Controls.Add(this.DisplayRadioButton3);
            this.BackPanel.Controls.Add(this.DisplayBox3);
            this.BackPanel.Controls.Add(this.DisplayRadioButton2);
            this.BackPanel.Controls.Add(this.DisplayBox2);
            this.BackPanel.Controls.Add(this.DisplayRadioButton1);
            this.BackPanel.Controls.Add(this.DisplayBox1);
            this.BackPanel.Controls.Add(this.qcbGroupPanel);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(996, 591);
            // 
            // Caption
            // 
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.None;
            this.Caption.Size = new System.Drawing.Size(996, 45);
            // 
            // qcbGroupPanel
            // 
            this.qcbGroupPanel.BorderSize = BriraLin.Common.BorderSize.Etched;
            this.qcbGroupPanel.Caption = "Currently active QCBs";
            this.qcbGroupPanel.Controls.Add(this.qcbFlowPanel);
            this.qcbGroupPanel.InnerBorderColor = System.Drawing.SystemColors.ControlDark;
            this.qcbGroupPanel.Location = new System.Drawing.Point(20, 18);
            this.qcbGroupPanel.Name = "qcbGroupPanel";
            this.qcbGroupPanel.OuterBorderColor = System.Drawing.SystemColors.ControlDark;
            this.qcbGroupPanel.Size = new System.Drawing.Size(231, 475);
            this.qcbGroupPanel.TabIndex = 31;
            // 
            // qcbFlowPanel
            // 
            this.qcbFlowPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qcbFlowPanel.Controls.Add(this.qcbPanel1);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel2);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel3);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel4);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel5);
            this.qcbFlowPanel.Controls.Add(this.dialogPanel6);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel7);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel8);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel9);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel10);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel11);
            this.qcbFlowPanel.Controls.Add(this.qcbPanel12);
            this.qcbFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.qcbFlowPanel.Location = new System.Drawing.Point(2, 18);
            this.qcbFlowPanel.Margin = new System.Windows.Forms.Padding(10);
            this.qcbFlowPanel.Name = "qcbFlowPanel";
            this.qcbFlowPanel.Padding = new System.Windows.Forms.Padding(10);
            this.qcbFlowPanel.Size = new System.Drawing.Size(227, 457);
            this.qcbFlowPanel.TabIndex = 32;
            // 
            // qcbPanel1
            // 
            this.qcbPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel1.Controls.Add(this.qcbLabel1);
            this.qcbPanel1.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel1.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel1.Location = new System.Drawing.Point(13, 13);
            this.qcbPanel1.Name = "qcbPanel1";
            this.qcbPanel1.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel1.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel1.TabIndex = 252;
            this.qcbPanel1.Visible = false;
            // 
            // qcbLabel1
            // 
            this.qcbLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel1.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel1.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel1.Fill.GradientAngle = 90F;
            this.qcbLabel1.Fill.GradientCenter = -0.4F;
            this.qcbLabel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel1.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel1.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel1.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel1.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel1.LayoutLocked = false;
            this.qcbLabel1.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel1.Name = "qcbLabel1";
            this.qcbLabel1.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel1.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel1.TabIndex = 11;
            this.qcbLabel1.Text = "QCB 1";
            this.qcbLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel1.TransparencyLocked = false;
            // 
            // qcbPanel2
            // 
            this.qcbPanel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel2.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel2.Controls.Add(this.qcbLabel2);
            this.qcbPanel2.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel2.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel2.Location = new System.Drawing.Point(13, 49);
            this.qcbPanel2.Name = "qcbPanel2";
            this.qcbPanel2.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel2.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel2.TabIndex = 253;
            this.qcbPanel2.Visible = false;
            // 
            // qcbLabel2
            // 
            this.qcbLabel2.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel2.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel2.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel2.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel2.Fill.GradientAngle = 90F;
            this.qcbLabel2.Fill.GradientCenter = -0.4F;
            this.qcbLabel2.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel2.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel2.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel2.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel2.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel2.LayoutLocked = false;
            this.qcbLabel2.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel2.Name = "qcbLabel2";
            this.qcbLabel2.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel2.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel2.TabIndex = 11;
            this.qcbLabel2.Text = "QCB 2";
            this.qcbLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel2.TransparencyLocked = false;
            // 
            // qcbPanel3
            // 
            this.qcbPanel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel3.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel3.Controls.Add(this.qcbLabel3);
            this.qcbPanel3.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel3.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel3.Location = new System.Drawing.Point(13, 85);
            this.qcbPanel3.Name = "qcbPanel3";
            this.qcbPanel3.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel3.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel3.TabIndex = 254;
            this.qcbPanel3.Visible = false;
            // 
            // qcbLabel3
            // 
            this.qcbLabel3.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel3.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel3.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel3.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel3.Fill.GradientAngle = 90F;
            this.qcbLabel3.Fill.GradientCenter = -0.4F;
            this.qcbLabel3.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel3.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel3.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel3.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel3.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel3.LayoutLocked = false;
            this.qcbLabel3.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel3.Name = "qcbLabel3";
            this.qcbLabel3.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel3.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel3.TabIndex = 11;
            this.qcbLabel3.Text = "QCB 3";
            this.qcbLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel3.TransparencyLocked = false;
            // 
            // qcbPanel4
            // 
            this.qcbPanel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel4.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel4.Controls.Add(this.qcbLabel4);
            this.qcbPanel4.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel4.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel4.Location = new System.Drawing.Point(13, 121);
            this.qcbPanel4.Name = "qcbPanel4";
            this.qcbPanel4.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel4.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel4.TabIndex = 255;
            this.qcbPanel4.Visible = false;
            // 
            // qcbLabel4
            // 
            this.qcbLabel4.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel4.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel4.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel4.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel4.Fill.GradientAngle = 90F;
            this.qcbLabel4.Fill.GradientCenter = -0.4F;
            this.qcbLabel4.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel4.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel4.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel4.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel4.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel4.LayoutLocked = false;
            this.qcbLabel4.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel4.Name = "qcbLabel4";
            this.qcbLabel4.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel4.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel4.TabIndex = 11;
            this.qcbLabel4.Text = "QCB 4";
            this.qcbLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel4.TransparencyLocked = false;
            // 
            // qcbPanel5
            // 
            this.qcbPanel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel5.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel5.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel5.Controls.Add(this.qcbLabel5);
            this.qcbPanel5.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel5.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel5.Location = new System.Drawing.Point(13, 157);
            this.qcbPanel5.Name = "qcbPanel5";
            this.qcbPanel5.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel5.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel5.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel5.TabIndex = 255;
            this.qcbPanel5.Visible = false;
            // 
            // qcbLabel5
            // 
            this.qcbLabel5.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel5.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel5.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel5.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel5.Fill.GradientAngle = 90F;
            this.qcbLabel5.Fill.GradientCenter = -0.4F;
            this.qcbLabel5.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel5.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel5.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel5.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel5.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel5.LayoutLocked = false;
            this.qcbLabel5.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel5.Name = "qcbLabel5";
            this.qcbLabel5.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel5.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel5.TabIndex = 11;
            this.qcbLabel5.Text = "QCB 5";
            this.qcbLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel5.TransparencyLocked = false;
            // 
            // dialogPanel6
            // 
            this.dialogPanel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.dialogPanel6.BackColorStart = System.Drawing.SystemColors.Control;
            this.dialogPanel6.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.dialogPanel6.Controls.Add(this.qcbLabel6);
            this.dialogPanel6.Fill.Style = BriraLin.Common.FillStyle.None;
            this.dialogPanel6.InnerBorderColor = System.Drawing.Color.Black;
            this.dialogPanel6.Location = new System.Drawing.Point(13, 193);
            this.dialogPanel6.Name = "dialogPanel6";
            this.dialogPanel6.OuterBorderColor = System.Drawing.Color.Black;
            this.dialogPanel6.Padding = new System.Windows.Forms.Padding(0);
            this.dialogPanel6.Size = new System.Drawing.Size(200, 30);
            this.dialogPanel6.TabIndex = 255;
            this.dialogPanel6.Visible = false;
            // 
            // qcbLabel6
            // 
            this.qcbLabel6.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel6.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel6.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel6.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel6.Fill.GradientAngle = 90F;
            this.qcbLabel6.Fill.GradientCenter = -0.4F;
            this.qcbLabel6.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel6.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel6.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel6.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel6.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel6.LayoutLocked = false;
            this.qcbLabel6.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel6.Name = "qcbLabel6";
            this.qcbLabel6.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel6.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel6.TabIndex = 11;
            this.qcbLabel6.Text = "QCB 6";
            this.qcbLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel6.TransparencyLocked = false;
            // 
            // qcbPanel7
            // 
            this.qcbPanel7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel7.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel7.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel7.Controls.Add(this.qcbLabel7);
            this.qcbPanel7.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel7.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel7.Location = new System.Drawing.Point(13, 229);
            this.qcbPanel7.Name = "qcbPanel7";
            this.qcbPanel7.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel7.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel7.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel7.TabIndex = 255;
            this.qcbPanel7.Visible = false;
            // 
            // qcbLabel7
            // 
            this.qcbLabel7.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel7.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel7.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel7.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel7.Fill.GradientAngle = 90F;
            this.qcbLabel7.Fill.GradientCenter = -0.4F;
            this.qcbLabel7.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel7.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel7.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel7.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel7.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel7.LayoutLocked = false;
            this.qcbLabel7.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel7.Name = "qcbLabel7";
            this.qcbLabel7.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel7.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel7.TabIndex = 11;
            this.qcbLabel7.Text = "QCB 7";
            this.qcbLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel7.TransparencyLocked = false;
            // 
            // qcbPanel8
            // 
            this.qcbPanel8.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel8.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel8.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel8.Controls.Add(this.qcbLabel8);
            this.qcbPanel8.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel8.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel8.Location = new System.Drawing.Point(13, 265);
            this.qcbPanel8.Name = "qcbPanel8";
            this.qcbPanel8.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel8.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel8.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel8.TabIndex = 255;
            this.qcbPanel8.Visible = false;
            // 
            // qcbLabel8
            // 
            this.qcbLabel8.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel8.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel8.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel8.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel8.Fill.GradientAngle = 90F;
            this.qcbLabel8.Fill.GradientCenter = -0.4F;
            this.qcbLabel8.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel8.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel8.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel8.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel8.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel8.LayoutLocked = false;
            this.qcbLabel8.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel8.Name = "qcbLabel8";
            this.qcbLabel8.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel8.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel8.TabIndex = 11;
            this.qcbLabel8.Text = "QCB 8";
            this.qcbLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel8.TransparencyLocked = false;
            // 
            // qcbPanel9
            // 
            this.qcbPanel9.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel9.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel9.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel9.Controls.Add(this.qcbLabel9);
            this.qcbPanel9.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel9.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel9.Location = new System.Drawing.Point(13, 301);
            this.qcbPanel9.Name = "qcbPanel9";
            this.qcbPanel9.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel9.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel9.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel9.TabIndex = 255;
            this.qcbPanel9.Visible = false;
            // 
            // qcbLabel9
            // 
            this.qcbLabel9.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel9.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel9.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel9.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel9.Fill.GradientAngle = 90F;
            this.qcbLabel9.Fill.GradientCenter = -0.4F;
            this.qcbLabel9.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel9.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel9.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel9.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel9.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel9.LayoutLocked = false;
            this.qcbLabel9.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel9.Name = "qcbLabel9";
            this.qcbLabel9.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel9.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel9.TabIndex = 11;
            this.qcbLabel9.Text = "QCB 9";
            this.qcbLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel9.TransparencyLocked = false;
            // 
            // qcbPanel10
            // 
            this.qcbPanel10.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel10.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel10.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel10.Controls.Add(this.qcbLabel10);
            this.qcbPanel10.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel10.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel10.Location = new System.Drawing.Point(13, 337);
            this.qcbPanel10.Name = "qcbPanel10";
            this.qcbPanel10.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel10.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel10.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel10.TabIndex = 255;
            this.qcbPanel10.Visible = false;
            // 
            // qcbLabel10
            // 
            this.qcbLabel10.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel10.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel10.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel10.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel10.Fill.GradientAngle = 90F;
            this.qcbLabel10.Fill.GradientCenter = -0.4F;
            this.qcbLabel10.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel10.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel10.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel10.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel10.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel10.LayoutLocked = false;
            this.qcbLabel10.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel10.Name = "qcbLabel10";
            this.qcbLabel10.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel10.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel10.TabIndex = 11;
            this.qcbLabel10.Text = "QCB 10";
            this.qcbLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel10.TransparencyLocked = false;
            // 
            // qcbPanel11
            // 
            this.qcbPanel11.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel11.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel11.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel11.Controls.Add(this.qcbLabel11);
            this.qcbPanel11.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel11.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel11.Location = new System.Drawing.Point(13, 373);
            this.qcbPanel11.Name = "qcbPanel11";
            this.qcbPanel11.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel11.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel11.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel11.TabIndex = 255;
            this.qcbPanel11.Visible = false;
            // 
            // qcbLabel11
            // 
            this.qcbLabel11.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel11.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel11.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel11.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel11.Fill.GradientAngle = 90F;
            this.qcbLabel11.Fill.GradientCenter = -0.4F;
            this.qcbLabel11.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel11.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel11.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel11.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel11.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel11.LayoutLocked = false;
            this.qcbLabel11.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel11.Name = "qcbLabel11";
            this.qcbLabel11.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel11.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel11.TabIndex = 11;
            this.qcbLabel11.Text = "QCB 11";
            this.qcbLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel11.TransparencyLocked = false;
            // 
            // qcbPanel12
            // 
            this.qcbPanel12.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbPanel12.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbPanel12.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.qcbPanel12.Controls.Add(this.qcbLabel12);
            this.qcbPanel12.Fill.Style = BriraLin.Common.FillStyle.None;
            this.qcbPanel12.InnerBorderColor = System.Drawing.Color.Black;
            this.qcbPanel12.Location = new System.Drawing.Point(13, 409);
            this.qcbPanel12.Name = "qcbPanel12";
            this.qcbPanel12.OuterBorderColor = System.Drawing.Color.Black;
            this.qcbPanel12.Padding = new System.Windows.Forms.Padding(0);
            this.qcbPanel12.Size = new System.Drawing.Size(200, 30);
            this.qcbPanel12.TabIndex = 255;
            this.qcbPanel12.Visible = false;
            // 
            // qcbLabel12
            // 
            this.qcbLabel12.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel12.BackColorStart = System.Drawing.SystemColors.Control;
            this.qcbLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qcbLabel12.Fill.Color1 = System.Drawing.SystemColors.ControlLight;
            this.qcbLabel12.Fill.Color2 = System.Drawing.SystemColors.ControlDark;
            this.qcbLabel12.Fill.GradientAngle = 90F;
            this.qcbLabel12.Fill.GradientCenter = -0.4F;
            this.qcbLabel12.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.qcbLabel12.HighlightedBackgroundEndColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel12.HighlightedBackgroundStartColor = System.Drawing.SystemColors.Highlight;
            this.qcbLabel12.HighlightedForeColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel12.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.qcbLabel12.LayoutLocked = false;
            this.qcbLabel12.Location = new System.Drawing.Point(1, 1);
            this.qcbLabel12.Name = "qcbLabel12";
            this.qcbLabel12.OuterBorderColor = System.Drawing.SystemColors.WindowText;
            this.qcbLabel12.Size = new System.Drawing.Size(198, 28);
            this.qcbLabel12.TabIndex = 11;
            this.qcbLabel12.Text = "QCB 12";
            this.qcbLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qcbLabel12.TransparencyLocked = false;
            // 
            // DisplayRadioButton1
            // 
            this.DisplayRadioButton1.AutoCheck = false;
            this.DisplayRadioButton1.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton1.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton1.Location = new System.Drawing.Point(479, 42);
            this.DisplayRadioButton1.Name = "DisplayRadioButton1";
            this.DisplayRadioButton1.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton1.TabIndex = 249;
            this.DisplayRadioButton1.Tag = "1";
            this.DisplayRadioButton1.UseVisualStyleBackColor = false;
            this.DisplayRadioButton1.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox1
            // 
            this.DisplayBox1.Controls.Add(this.DisplayButton1);
            this.DisplayBox1.Location = new System.Drawing.Point(312, 36);
            this.DisplayBox1.Name = "DisplayBox1";
            this.DisplayBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox1.ShadowHeight = 10;
            this.DisplayBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox1.ShadowOffset")));
            this.DisplayBox1.ShadowOn = true;
            this.DisplayBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox1.ShadowScale")));
            this.DisplayBox1.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox1.TabIndex = 248;
            // 
            // DisplayButton1
            // 
            this.DisplayButton1.BorderDoubleSize = true;
            tempColorClickFillBlend.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton1.ColorClickFillBlend = tempColorClickFillBlend;
            tempColorHoverFillBlend.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton1.ColorHoverFillBlend = tempColorHoverFillBlend;
            this.DisplayButton1.DesignerSelected = false;
            this.DisplayButton1.FillTypeAngle = 0F;
            this.DisplayButton1.ImageIndex = 0;
            this.DisplayButton1.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton1.Name = "DisplayButton1";
            this.DisplayButton1.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton1.TabIndex = 29;
            this.DisplayButton1.Tag = "F1DisplayButton";
            this.DisplayButton1.Text = "F1 Display 1 of 12";
            this.DisplayButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton1.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton1.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton2
            // 
            this.DisplayRadioButton2.AutoCheck = false;
            this.DisplayRadioButton2.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton2.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton2.Location = new System.Drawing.Point(708, 42);
            this.DisplayRadioButton2.Name = "DisplayRadioButton2";
            this.DisplayRadioButton2.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton2.TabIndex = 251;
            this.DisplayRadioButton2.Tag = "2";
            this.DisplayRadioButton2.UseVisualStyleBackColor = false;
            this.DisplayRadioButton2.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox2
            // 
            this.DisplayBox2.Controls.Add(this.DisplayButton2);
            this.DisplayBox2.Location = new System.Drawing.Point(541, 36);
            this.DisplayBox2.Name = "DisplayBox2";
            this.DisplayBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox2.ShadowHeight = 10;
            this.DisplayBox2.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox2.ShadowOffset")));
            this.DisplayBox2.ShadowOn = true;
            this.DisplayBox2.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox2.ShadowScale")));
            this.DisplayBox2.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox2.TabIndex = 250;
            // 
            // DisplayButton2
            // 
            this.DisplayButton2.BorderDoubleSize = true;
            tempColorClickFillBlend3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend3.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton2.ColorClickFillBlend = tempColorClickFillBlend3;
            tempColorHoverFillBlend3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend3.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton2.ColorHoverFillBlend = tempColorHoverFillBlend3;
            this.DisplayButton2.DesignerSelected = false;
            this.DisplayButton2.FillTypeAngle = 0F;
            this.DisplayButton2.ImageIndex = 0;
            this.DisplayButton2.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton2.Name = "DisplayButton2";
            this.DisplayButton2.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton2.TabIndex = 29;
            this.DisplayButton2.Tag = "F2DisplayButton";
            this.DisplayButton2.Text = "F2 Display 2 of 12";
            this.DisplayButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton2.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton2.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton3
            // 
            this.DisplayRadioButton3.AutoCheck = false;
            this.DisplayRadioButton3.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton3.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton3.Location = new System.Drawing.Point(937, 42);
            this.DisplayRadioButton3.Name = "DisplayRadioButton3";
            this.DisplayRadioButton3.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton3.TabIndex = 253;
            this.DisplayRadioButton3.Tag = "3";
            this.DisplayRadioButton3.UseVisualStyleBackColor = false;
            this.DisplayRadioButton3.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox3
            // 
            this.DisplayBox3.Controls.Add(this.DisplayButton3);
            this.DisplayBox3.Location = new System.Drawing.Point(770, 36);
            this.DisplayBox3.Name = "DisplayBox3";
            this.DisplayBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox3.ShadowHeight = 10;
            this.DisplayBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox3.ShadowOffset")));
            this.DisplayBox3.ShadowOn = true;
            this.DisplayBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox3.ShadowScale")));
            this.DisplayBox3.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox3.TabIndex = 252;
            // 
            // DisplayButton3
            // 
            this.DisplayButton3.BorderDoubleSize = true;
            tempColorClickFillBlend4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend4.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton3.ColorClickFillBlend = tempColorClickFillBlend4;
            tempColorHoverFillBlend4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend4.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton3.ColorHoverFillBlend = tempColorHoverFillBlend4;
            this.DisplayButton3.DesignerSelected = false;
            this.DisplayButton3.FillTypeAngle = 0F;
            this.DisplayButton3.ImageIndex = 0;
            this.DisplayButton3.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton3.Name = "DisplayButton3";
            this.DisplayButton3.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton3.TabIndex = 29;
            this.DisplayButton3.Tag = "F3DisplayButton";
            this.DisplayButton3.Text = "F3 Display 3 of 12";
            this.DisplayButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton3.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton3.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton6
            // 
            this.DisplayRadioButton6.AutoCheck = false;
            this.DisplayRadioButton6.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton6.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton6.Location = new System.Drawing.Point(937, 176);
            this.DisplayRadioButton6.Name = "DisplayRadioButton6";
            this.DisplayRadioButton6.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton6.TabIndex = 259;
            this.DisplayRadioButton6.Tag = "6";
            this.DisplayRadioButton6.UseVisualStyleBackColor = false;
            this.DisplayRadioButton6.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox6
            // 
            this.DisplayBox6.Controls.Add(this.DisplayButton6);
            this.DisplayBox6.Location = new System.Drawing.Point(770, 170);
            this.DisplayBox6.Name = "DisplayBox6";
            this.DisplayBox6.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox6.ShadowHeight = 10;
            this.DisplayBox6.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox6.ShadowOffset")));
            this.DisplayBox6.ShadowOn = true;
            this.DisplayBox6.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox6.ShadowScale")));
            this.DisplayBox6.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox6.TabIndex = 258;
            // 
            // DisplayButton6
            // 
            this.DisplayButton6.BorderDoubleSize = true;
            tempColorClickFillBlend5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend5.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton6.ColorClickFillBlend = tempColorClickFillBlend5;
            tempColorHoverFillBlend5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend5.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton6.ColorHoverFillBlend = tempColorHoverFillBlend5;
            this.DisplayButton6.DesignerSelected = false;
            this.DisplayButton6.FillTypeAngle = 0F;
            this.DisplayButton6.ImageIndex = 0;
            this.DisplayButton6.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton6.Name = "DisplayButton6";
            this.DisplayButton6.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton6.TabIndex = 29;
            this.DisplayButton6.Tag = "F6DisplayButton";
            this.DisplayButton6.Text = "F6 Display 6 of 12";
            this.DisplayButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton6.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton6.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton5
            // 
            this.DisplayRadioButton5.AutoCheck = false;
            this.DisplayRadioButton5.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton5.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton5.Location = new System.Drawing.Point(708, 176);
            this.DisplayRadioButton5.Name = "DisplayRadioButton5";
            this.DisplayRadioButton5.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton5.TabIndex = 257;
            this.DisplayRadioButton5.Tag = "5";
            this.DisplayRadioButton5.UseVisualStyleBackColor = false;
            this.DisplayRadioButton5.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox5
            // 
            this.DisplayBox5.Controls.Add(this.DisplayButton5);
            this.DisplayBox5.Location = new System.Drawing.Point(541, 170);
            this.DisplayBox5.Name = "DisplayBox5";
            this.DisplayBox5.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox5.ShadowHeight = 10;
            this.DisplayBox5.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox5.ShadowOffset")));
            this.DisplayBox5.ShadowOn = true;
            this.DisplayBox5.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox5.ShadowScale")));
            this.DisplayBox5.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox5.TabIndex = 256;
            // 
            // DisplayButton5
            // 
            this.DisplayButton5.BorderDoubleSize = true;
            tempColorClickFillBlend6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend6.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton5.ColorClickFillBlend = tempColorClickFillBlend6;
            tempColorHoverFillBlend6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend6.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton5.ColorHoverFillBlend = tempColorHoverFillBlend6;
            this.DisplayButton5.DesignerSelected = false;
            this.DisplayButton5.FillTypeAngle = 0F;
            this.DisplayButton5.ImageIndex = 0;
            this.DisplayButton5.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton5.Name = "DisplayButton5";
            this.DisplayButton5.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton5.TabIndex = 29;
            this.DisplayButton5.Tag = "F5DisplayButton";
            this.DisplayButton5.Text = "F5 Display 5 of 12";
            this.DisplayButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton5.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton5.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton4
            // 
            this.DisplayRadioButton4.AutoCheck = false;
            this.DisplayRadioButton4.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton4.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton4.Location = new System.Drawing.Point(479, 176);
            this.DisplayRadioButton4.Name = "DisplayRadioButton4";
            this.DisplayRadioButton4.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton4.TabIndex = 255;
            this.DisplayRadioButton4.Tag = "4";
            this.DisplayRadioButton4.UseVisualStyleBackColor = false;
            this.DisplayRadioButton4.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox4
            // 
            this.DisplayBox4.Controls.Add(this.DisplayButton4);
            this.DisplayBox4.Location = new System.Drawing.Point(312, 170);
            this.DisplayBox4.Name = "DisplayBox4";
            this.DisplayBox4.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox4.ShadowHeight = 10;
            this.DisplayBox4.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox4.ShadowOffset")));
            this.DisplayBox4.ShadowOn = true;
            this.DisplayBox4.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox4.ShadowScale")));
            this.DisplayBox4.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox4.TabIndex = 254;
            // 
            // DisplayButton4
            // 
            this.DisplayButton4.BorderDoubleSize = true;
            tempColorClickFillBlend7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend7.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton4.ColorClickFillBlend = tempColorClickFillBlend7;
            tempColorHoverFillBlend7.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend7.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton4.ColorHoverFillBlend = tempColorHoverFillBlend7;
            this.DisplayButton4.DesignerSelected = false;
            this.DisplayButton4.FillTypeAngle = 0F;
            this.DisplayButton4.ImageIndex = 0;
            this.DisplayButton4.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton4.Name = "DisplayButton4";
            this.DisplayButton4.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton4.TabIndex = 29;
            this.DisplayButton4.Tag = "F4DisplayButton";
            this.DisplayButton4.Text = "F4 Display 4 of 12";
            this.DisplayButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton4.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton4.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton9
            // 
            this.DisplayRadioButton9.AutoCheck = false;
            this.DisplayRadioButton9.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton9.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton9.Location = new System.Drawing.Point(937, 303);
            this.DisplayRadioButton9.Name = "DisplayRadioButton9";
            this.DisplayRadioButton9.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton9.TabIndex = 265;
            this.DisplayRadioButton9.Tag = "9";
            this.DisplayRadioButton9.UseVisualStyleBackColor = false;
            this.DisplayRadioButton9.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox9
            // 
            this.DisplayBox9.Controls.Add(this.DisplayButton9);
            this.DisplayBox9.Location = new System.Drawing.Point(770, 297);
            this.DisplayBox9.Name = "DisplayBox9";
            this.DisplayBox9.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox9.ShadowHeight = 10;
            this.DisplayBox9.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox9.ShadowOffset")));
            this.DisplayBox9.ShadowOn = true;
            this.DisplayBox9.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox9.ShadowScale")));
            this.DisplayBox9.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox9.TabIndex = 264;
            // 
            // DisplayButton9
            // 
            this.DisplayButton9.BorderDoubleSize = true;
            tempColorClickFillBlend8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend8.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton9.ColorClickFillBlend = tempColorClickFillBlend8;
            tempColorHoverFillBlend8.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend8.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton9.ColorHoverFillBlend = tempColorHoverFillBlend8;
            this.DisplayButton9.DesignerSelected = false;
            this.DisplayButton9.FillTypeAngle = 0F;
            this.DisplayButton9.ImageIndex = 0;
            this.DisplayButton9.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton9.Name = "DisplayButton9";
            this.DisplayButton9.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton9.TabIndex = 29;
            this.DisplayButton9.Tag = "F9DisplayButton";
            this.DisplayButton9.Text = "F9 Display 9 of 12";
            this.DisplayButton9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton9.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton9.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton8
            // 
            this.DisplayRadioButton8.AutoCheck = false;
            this.DisplayRadioButton8.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton8.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton8.Location = new System.Drawing.Point(708, 303);
            this.DisplayRadioButton8.Name = "DisplayRadioButton8";
            this.DisplayRadioButton8.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton8.TabIndex = 263;
            this.DisplayRadioButton8.Tag = "8";
            this.DisplayRadioButton8.UseVisualStyleBackColor = false;
            this.DisplayRadioButton8.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox8
            // 
            this.DisplayBox8.Controls.Add(this.DisplayButton8);
            this.DisplayBox8.Location = new System.Drawing.Point(541, 297);
            this.DisplayBox8.Name = "DisplayBox8";
            this.DisplayBox8.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox8.ShadowHeight = 10;
            this.DisplayBox8.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox8.ShadowOffset")));
            this.DisplayBox8.ShadowOn = true;
            this.DisplayBox8.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox8.ShadowScale")));
            this.DisplayBox8.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox8.TabIndex = 262;
            // 
            // DisplayButton8
            // 
            this.DisplayButton8.BorderDoubleSize = true;
            tempColorClickFillBlend9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend9.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton8.ColorClickFillBlend = tempColorClickFillBlend9;
            tempColorHoverFillBlend9.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend9.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton8.ColorHoverFillBlend = tempColorHoverFillBlend9;
            this.DisplayButton8.DesignerSelected = false;
            this.DisplayButton8.FillTypeAngle = 0F;
            this.DisplayButton8.ImageIndex = 0;
            this.DisplayButton8.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton8.Name = "DisplayButton8";
            this.DisplayButton8.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton8.TabIndex = 29;
            this.DisplayButton8.Tag = "F8DisplayButton";
            this.DisplayButton8.Text = "F8 Display 8 of 12";
            this.DisplayButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton8.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton8.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton7
            // 
            this.DisplayRadioButton7.AutoCheck = false;
            this.DisplayRadioButton7.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton7.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton7.Location = new System.Drawing.Point(479, 303);
            this.DisplayRadioButton7.Name = "DisplayRadioButton7";
            this.DisplayRadioButton7.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton7.TabIndex = 261;
            this.DisplayRadioButton7.Tag = "7";
            this.DisplayRadioButton7.UseVisualStyleBackColor = false;
            this.DisplayRadioButton7.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox7
            // 
            this.DisplayBox7.Controls.Add(this.DisplayButton7);
            this.DisplayBox7.Location = new System.Drawing.Point(312, 297);
            this.DisplayBox7.Name = "DisplayBox7";
            this.DisplayBox7.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox7.ShadowHeight = 10;
            this.DisplayBox7.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox7.ShadowOffset")));
            this.DisplayBox7.ShadowOn = true;
            this.DisplayBox7.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox7.ShadowScale")));
            this.DisplayBox7.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox7.TabIndex = 260;
            // 
            // DisplayButton7
            // 
            this.DisplayButton7.BorderDoubleSize = true;
            tempColorClickFillBlend10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend10.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton7.ColorClickFillBlend = tempColorClickFillBlend10;
            tempColorHoverFillBlend10.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend10.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton7.ColorHoverFillBlend = tempColorHoverFillBlend10;
            this.DisplayButton7.DesignerSelected = false;
            this.DisplayButton7.FillTypeAngle = 0F;
            this.DisplayButton7.ImageIndex = 0;
            this.DisplayButton7.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton7.Name = "DisplayButton7";
            this.DisplayButton7.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton7.TabIndex = 29;
            this.DisplayButton7.Tag = "F7DisplayButton";
            this.DisplayButton7.Text = "F7 Display 7 of 12";
            this.DisplayButton7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton7.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton7.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton12
            // 
            this.DisplayRadioButton12.AutoCheck = false;
            this.DisplayRadioButton12.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton12.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton12.Location = new System.Drawing.Point(937, 430);
            this.DisplayRadioButton12.Name = "DisplayRadioButton12";
            this.DisplayRadioButton12.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton12.TabIndex = 271;
            this.DisplayRadioButton12.Tag = "12";
            this.DisplayRadioButton12.UseVisualStyleBackColor = false;
            this.DisplayRadioButton12.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox12
            // 
            this.DisplayBox12.Controls.Add(this.DisplayButton12);
            this.DisplayBox12.Location = new System.Drawing.Point(770, 424);
            this.DisplayBox12.Name = "DisplayBox12";
            this.DisplayBox12.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox12.ShadowHeight = 10;
            this.DisplayBox12.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox12.ShadowOffset")));
            this.DisplayBox12.ShadowOn = true;
            this.DisplayBox12.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox12.ShadowScale")));
            this.DisplayBox12.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox12.TabIndex = 270;
            // 
            // DisplayButton12
            // 
            this.DisplayButton12.BorderDoubleSize = true;
            tempColorClickFillBlend11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend11.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton12.ColorClickFillBlend = tempColorClickFillBlend11;
            tempColorHoverFillBlend11.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend11.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton12.ColorHoverFillBlend = tempColorHoverFillBlend11;
            this.DisplayButton12.DesignerSelected = false;
            this.DisplayButton12.FillTypeAngle = 0F;
            this.DisplayButton12.ImageIndex = 0;
            this.DisplayButton12.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton12.Name = "DisplayButton12";
            this.DisplayButton12.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton12.TabIndex = 29;
            this.DisplayButton12.Tag = "F12DisplayButton";
            this.DisplayButton12.Text = "F12 Display 12 of 12";
            this.DisplayButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton12.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton12.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton11
            // 
            this.DisplayRadioButton11.AutoCheck = false;
            this.DisplayRadioButton11.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton11.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton11.Location = new System.Drawing.Point(708, 430);
            this.DisplayRadioButton11.Name = "DisplayRadioButton11";
            this.DisplayRadioButton11.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton11.TabIndex = 269;
            this.DisplayRadioButton11.Tag = "11";
            this.DisplayRadioButton11.UseVisualStyleBackColor = false;
            this.DisplayRadioButton11.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox11
            // 
            this.DisplayBox11.Controls.Add(this.DisplayButton11);
            this.DisplayBox11.Location = new System.Drawing.Point(541, 424);
            this.DisplayBox11.Name = "DisplayBox11";
            this.DisplayBox11.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox11.ShadowHeight = 10;
            this.DisplayBox11.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox11.ShadowOffset")));
            this.DisplayBox11.ShadowOn = true;
            this.DisplayBox11.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox11.ShadowScale")));
            this.DisplayBox11.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox11.TabIndex = 268;
            // 
            // DisplayButton11
            // 
            this.DisplayButton11.BorderDoubleSize = true;
            tempColorClickFillBlend12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend12.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton11.ColorClickFillBlend = tempColorClickFillBlend12;
            tempColorHoverFillBlend12.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend12.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton11.ColorHoverFillBlend = tempColorHoverFillBlend12;
            this.DisplayButton11.DesignerSelected = false;
            this.DisplayButton11.FillTypeAngle = 0F;
            this.DisplayButton11.ImageIndex = 0;
            this.DisplayButton11.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton11.Name = "DisplayButton11";
            this.DisplayButton11.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton11.TabIndex = 29;
            this.DisplayButton11.Tag = "F11DisplayButton";
            this.DisplayButton11.Text = "F11 Display 11 of 12";
            this.DisplayButton11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton11.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton11.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // DisplayRadioButton10
            // 
            this.DisplayRadioButton10.AutoCheck = false;
            this.DisplayRadioButton10.EllipseColor = System.Drawing.Color.Transparent;
            this.DisplayRadioButton10.InnerEllipseColor1 = System.Drawing.Color.Transparent;
            this.DisplayRadioButton10.Location = new System.Drawing.Point(479, 430);
            this.DisplayRadioButton10.Name = "DisplayRadioButton10";
            this.DisplayRadioButton10.Size = new System.Drawing.Size(30, 30);
            this.DisplayRadioButton10.TabIndex = 267;
            this.DisplayRadioButton10.Tag = "10";
            this.DisplayRadioButton10.UseVisualStyleBackColor = false;
            this.DisplayRadioButton10.Click += new System.EventHandler(this.DisplayRadioButtonClick);
            // 
            // DisplayBox10
            // 
            this.DisplayBox10.Controls.Add(this.DisplayButton10);
            this.DisplayBox10.Location = new System.Drawing.Point(312, 424);
            this.DisplayBox10.Name = "DisplayBox10";
            this.DisplayBox10.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.DisplayBox10.ShadowHeight = 10;
            this.DisplayBox10.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DisplayBox10.ShadowOffset")));
            this.DisplayBox10.ShadowOn = true;
            this.DisplayBox10.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DisplayBox10.ShadowScale")));
            this.DisplayBox10.Size = new System.Drawing.Size(160, 48);
            this.DisplayBox10.TabIndex = 266;
            // 
            // DisplayButton10
            // 
            this.DisplayButton10.BorderDoubleSize = true;
            tempColorClickFillBlend14.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend14.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton10.ColorClickFillBlend = tempColorClickFillBlend14;
            tempColorHoverFillBlend15.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend15.iPoint = new float[] {
        0F,
        1F};
            this.DisplayButton10.ColorHoverFillBlend = tempColorHoverFillBlend15;
            this.DisplayButton10.DesignerSelected = false;
            this.DisplayButton10.FillTypeAngle = 0F;
            this.DisplayButton10.ImageIndex = 0;
            this.DisplayButton10.Location = new System.Drawing.Point(3, 1);
            this.DisplayButton10.Name = "DisplayButton10";
            this.DisplayButton10.Size = new System.Drawing.Size(150, 40);
            this.DisplayButton10.TabIndex = 29;
            this.DisplayButton10.Tag = "F10DisplayButton";
            this.DisplayButton10.Text = "F10 Display 10 of 12";
            this.DisplayButton10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DisplayButton10.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
            this.DisplayButton10.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DisplayButtonClick);
            // 
            // shadowBox3
            // 
            this.shadowBox3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.shadowBox3.Controls.Add(this.EnterButton);
            this.shadowBox3.Location = new System.Drawing.Point(872, 525);
            this.shadowBox3.Name = "shadowBox3";
            this.shadowBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.shadowBox3.ShadowHeight = 10;
            this.shadowBox3.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
            this.shadowBox3.ShadowOn = true;
            this.shadowBox3.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("shadowBox3.ShadowScale")));
            this.shadowBox3.Size = new System.Drawing.Size(109, 54);
            this.shadowBox3.TabIndex = 272;
            // 
            // EnterButton
            // 
            this.EnterButton.BorderDoubleSize = true;
            tempColorClickFillBlend2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorClickFillBlend2.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorClickFillBlend = tempColorClickFillBlend2;
            tempColorHoverFillBlend2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            tempColorHoverFillBlend2.iPoint = new float[] {
        0F,
        1F};
            this.EnterButton.ColorHoverFillBlend = tempColorHoverFillBlend2;
            this.EnterButton.DesignerSelected = false;
            this.EnterButton.FillTypeAngle = 0F;
            this.EnterButton.ImageIndex = 0;
            this.EnterButton.Location = new System.Drawing.Point(4, 1);
            this.EnterButton.Name = "EnterButton";
            this.EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.SharpButtonRight;
            this.EnterButton.Size = new System.Drawing.Size(100, 45);
            this.EnterButton.TabIndex = 29;
            this.EnterButton.Text = "Enter";
            this.EnterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EnterButton.TextMargin = new System.Windows.Forms.Padding(22, 2, 2, 2);
            this.EnterButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.EnterButton_ClickButtonArea);
            // 
            // QCBViewPortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "QCBViewPortForm";
            this.Load += new System.EventHandler(this.QCBViewPortForm_Load);
            this.BackPanel.ResumeLayout(false);
            this.qcbGroupPanel.ResumeLayout(false);
            this.qcbFlowPanel.ResumeLayout(false);
            this.qcbPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel1)).EndInit();
            this.qcbPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel2)).EndInit();
            this.qcbPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel3)).EndInit();
            this.qcbPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel4)).EndInit();
            this.qcbPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel5)).EndInit();
            this.dialogPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel6)).EndInit();
            this.qcbPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel7)).EndInit();
            this.qcbPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel8)).EndInit();
            this.qcbPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel9)).EndInit();
            this.qcbPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel10)).EndInit();
            this.qcbPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel11)).EndInit();
            this.qcbPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qcbLabel12)).EndInit();
            this.DisplayBox1.ResumeLayout(false);
            this.DisplayBox2.ResumeLayout(false);
            this.DisplayBox3.ResumeLayout(false);
            this.DisplayBox6.ResumeLayout(false);
            this.DisplayBox5.ResumeLayout(false);
            this.DisplayBox4.ResumeLayout(false);
            this.DisplayBox9.ResumeLayout(false);
            this.DisplayBox8.ResumeLayout(false);
            this.DisplayBox7.ResumeLayout(false);
            this.DisplayBox12.ResumeLayout(false);
            this.DisplayBox11.ResumeLayout(false);
            this.DisplayBox10.ResumeLayout(false);
            this.shadowBox3.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

    #endregion
}
