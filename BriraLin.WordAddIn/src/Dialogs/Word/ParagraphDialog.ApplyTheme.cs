/*
 * Applies a ThemeInfo to the paragraph dialog. It looks up each colour it needs by theme part name
 * and stores most of them in instance fields. It then restyles the dialog's tab headers, F-key and
 * ESC buttons, bordered panels, labels and text boxes for the Indents, Spacing, Line & Page Breaks
 * and Bullets & Numbering sections. Every font it builds takes the theme font's family, with the
 * size raised by one or two points. Only after all of that does it call SetTabState for each of
 * the five ParagraphTab values, passing ActiveTabPages.None and false.
 */
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    [PresenterBindingAttribute(typeof(ParagraphPresenter))]
    internal partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {
        #region Theme

        /// <summary>
        /// Re-runnable restyling entry point: every property set here is overwritten on each call,
        /// so applying a second theme replaces the first without leftovers from the earlier one, as
        /// long as nothing is set conditionally. The only inputs besides the theme are the
        /// collapsedByDefaultEnabled and tightWrapEnabled fields. They are read as they stand at
        /// call time, so a later change to either shows up in the affected controls only when
        /// ApplyTheme runs again.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            // The base form gets the theme first, so anything it styles is in place before this
            // dialog overrides the controls it owns below.
            base.ApplyTheme(theme);

            // Kept on the instance so other members of this partial class can reach the current
            // theme after this call returns.
            this.theme = theme;

            // These three colours are locals, so they exist only for this call. The active
            // foreground and background are applied to the bordered panels and labels further
            // down, and the inactive background is looked up but not applied in this method.
            Color forePanelActiveColor = theme.GetColorOf(ThemePartNames.Label3DForeColor);
            Color backPanelActiveColor = theme.GetColorOf(ThemePartNames.MenuItemBack);
            Color backPanelInactiveColor = theme.GetColorOf(ThemePartNames.TaskPaneDefaultControlBackColor);

            // Of these two border colours, only inactivePanelColor is applied here. mainPanel and
            // each of the four tab containers start with it, while activePanelColor is only
            // stored.
            activePanelColor = theme.GetColorOf(ThemePartNames.FormBorderColorOutter);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.FormBorderColorInner);
            // The main panel starts in its inactive colour whatever state it showed before the
            // theme was applied.
            mainPanel.BackColor = inactivePanelColor;

            // The input-bar colours come in start/end pairs fetched side by side: highlighted,
            // normal and disabled. Each pair sits next to its matching foreground colour.
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.InputBarSelectedBackColorStart);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarSelectedBackColorEnd);

            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.InputBarSelectedForeColor);

            // Of the normal-state input-bar colours, only controlForeColor is used in this method,
            // for the tab header text. The others are left in fields for other members of the
            // partial class.
            controlBackColorStart = theme.GetColorOf(ThemePartNames.InputBarBackColorStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarBackColorEnd);

            controlForeColor = theme.GetColorOf(ThemePartNames.InputBarForeColor);

            // The disabled-state colours are read from the theme here but not applied to any
            // control in this method.
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.InputBarDisabledBackColorStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.InputBarDisabledBackColorEnd);

            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.InputBarDisabledForeColor);

            // These two border colours are the ones applied to every bordered panel and label
            // below, so changing them recolours all input-bar borders in the dialog at once.
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.InputBarBorderOutter);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.InputBarBorderInner);

            // The 3D line colours are fetched in active and inactive start/end pairs and only
            // stored. Nothing in this method draws with them.
            line3DStartColor = theme.GetColorOf(ThemePartNames.Line3DColorStart);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Line3DColorEnd);

            // Same pattern as the active pair above, for the inactive variant of the 3D line.
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line3DColorInactiveStart);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line3DColorInactiveEnd);


            // Indents

            // Header

            indentationHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);


            // Spacing

            spacingTab.BackColor = inactivePanelColor;
            // Each tab header uses the theme font at two points larger, regular weight, with the
            // normal input-bar foreground. For a 9-point theme font that is 11 points; the same
            // rule repeats for all four tabs.
            spacingTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            spacingTab.HeaderControl.ForeColor = controlForeColor;

            // Indents

            indentsTab.BackColor = inactivePanelColor;
            // Indents tab: inactive background and the same header font and colour rule as the
            // Spacing tab above.
            indentsTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            indentsTab.HeaderControl.ForeColor = controlForeColor;

            // Line & Page Breaks

            linePageBreaksTab.BackColor = inactivePanelColor;
            // Line & Page Breaks tab, styled the same way as the two tabs before it.
            linePageBreaksTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            linePageBreaksTab.HeaderControl.ForeColor = controlForeColor;

            // Bullets & Numbering

            bulletsNumberingTab.BackColor = inactivePanelColor;
            // Bullets & Numbering tab, styled the same way, so all four tabs share one look until
            // SetTabState runs at the end.
            bulletsNumberingTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            bulletsNumberingTab.HeaderControl.ForeColor = controlForeColor;

            // Buttons

            InitializeButton(IndentsF12Button, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // F12 and ESC buttons get the theme font one point larger and bold, e.g. 10-point bold
            // for a 9-point theme font. Each call builds its own Font instance instead of sharing
            // one.
            InitializeButton(SpacingF12Button, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(LinePageBreaksF12Button, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(SpacingESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(LinePageBreaksESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(BulletsNumberingESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // EnterButton is the only button here drawn in regular weight and two points larger,
            // e.g. 11 points for a 9-point theme font, unlike the bold one-point-larger F-key and
            // ESC buttons.
            InitializeButton(EnterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 2), true);

            // Indentation

            InitializeButton(F1AlignmentButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // Indentation F-key buttons. Every call here passes a literal true as the last
            // argument except F3, whose value comes from a field.
            InitializeButton(F2OutlineLevelButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // The last argument here is collapsedByDefaultEnabled rather than true. This is the
            // only Indents button whose argument depends on dialog state, and it is read as it
            // stands at this call.
            InitializeButton(F3CollapsedByDefaultButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), collapsedByDefaultEnabled);
            InitializeButton(F4MirrorIndentsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F5LeftIndentButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F6LeftIndentButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F7RightIndentButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F8RightIndentButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F9SpecialButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F10SpecialButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F11SpecialButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);

            // Alignment group: the outer panel and its numbered sub-panels all take the active
            // panel background and the input-bar outer and inner border colours.
            alignmentPanel.BackColor = backPanelActiveColor;
            alignmentPanel.OuterBorderColor = controlBorderOuterColor;
            alignmentPanel.InnerBorderColor = controlBorderInnerColor;

            alignmentPanel1.BackColor = backPanelActiveColor;
            alignmentPanel1.OuterBorderColor = controlBorderOuterColor;
            alignmentPanel1.InnerBorderColor = controlBorderInnerColor;

            // Each numbered alignment label has a Normal border in the input-bar border colours
            // and bold text one point above the theme size, in the active foreground. The same
            // five settings repeat for labels 2 to 4.
            alignmentLabel1.ForeColor = forePanelActiveColor;
            alignmentLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            alignmentLabel1.BorderSize = BorderSize.Normal;
            alignmentLabel1.OuterBorderColor = controlBorderOuterColor;
            alignmentLabel1.InnerBorderColor = controlBorderInnerColor;

            alignmentPanel2.BackColor = backPanelActiveColor;
            alignmentPanel2.OuterBorderColor = controlBorderOuterColor;
            alignmentPanel2.InnerBorderColor = controlBorderInnerColor;

            alignmentLabel2.ForeColor = forePanelActiveColor;
            alignmentLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            alignmentLabel2.BorderSize = BorderSize.Normal;
            alignmentLabel2.OuterBorderColor = controlBorderOuterColor;
            alignmentLabel2.InnerBorderColor = controlBorderInnerColor;

            alignmentPanel3.BackColor = backPanelActiveColor;
            alignmentPanel3.OuterBorderColor = controlBorderOuterColor;
            alignmentPanel3.InnerBorderColor = controlBorderInnerColor;

            alignmentLabel3.ForeColor = forePanelActiveColor;
            alignmentLabel3.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            alignmentLabel3.BorderSize = BorderSize.Normal;
            alignmentLabel3.OuterBorderColor = controlBorderOuterColor;
            alignmentLabel3.InnerBorderColor = controlBorderInnerColor;

            alignmentPanel4.BackColor = backPanelActiveColor;
            alignmentPanel4.OuterBorderColor = controlBorderOuterColor;
            alignmentPanel4.InnerBorderColor = controlBorderInnerColor;

            alignmentLabel4.ForeColor = forePanelActiveColor;
            alignmentLabel4.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            alignmentLabel4.BorderSize = BorderSize.Normal;
            alignmentLabel4.OuterBorderColor = controlBorderOuterColor;
            alignmentLabel4.InnerBorderColor = controlBorderInnerColor;

            // Unlike the other outer panels, the outline-level base panel also has its BorderSize
            // set to Normal here.
            outlineLevelBasePanel.BackColor = backPanelActiveColor;
            outlineLevelBasePanel.BorderSize = BorderSize.Normal;
            outlineLevelBasePanel.OuterBorderColor = controlBorderOuterColor;
            outlineLevelBasePanel.InnerBorderColor = controlBorderInnerColor;

            outlineLevelPanel.BackColor = backPanelActiveColor;
            outlineLevelPanel.OuterBorderColor = controlBorderOuterColor;
            outlineLevelPanel.InnerBorderColor = controlBorderInnerColor;

            outlineLevelPanel1.BackColor = backPanelActiveColor;
            outlineLevelPanel1.OuterBorderColor = controlBorderOuterColor;
            outlineLevelPanel1.InnerBorderColor = controlBorderInnerColor;

            outlineLevelLabel1.ForeColor = forePanelActiveColor;
            outlineLevelLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            outlineLevelLabel1.BorderSize = BorderSize.Normal;
            outlineLevelLabel1.OuterBorderColor = controlBorderOuterColor;
            outlineLevelLabel1.InnerBorderColor = controlBorderInnerColor;
            // The border size and colours are set like those of the other labels, but this is the
            // only label in the method whose border is then hidden with ShowBorder false. The
            // border colours are still assigned.
            outlineLevelLabel1.ShowBorder = false;

            // Text boxes carry two fonts. Font is set two points above the theme size and TextFont
            // one point above, both regular. For a 9-point theme font that gives 11 and 10 points.
            textBoxLeftIndent.ForeColor = forePanelActiveColor;
            textBoxLeftIndent.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            // TextFont is set separately from Font, so changing one size here leaves the other
            // unchanged.
            textBoxLeftIndent.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            textBoxRightIndent.ForeColor = forePanelActiveColor;
            textBoxRightIndent.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            textBoxRightIndent.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // The indent text labels use two points above the theme size, regular, matching each
            // text box's Font rather than its TextFont.
            indentsLeftTextLabel.ForeColor = forePanelActiveColor;
            indentsLeftTextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            indentsRightTextLabel.ForeColor = forePanelActiveColor;
            indentsRightTextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            // Special-indent group: same panel, label and border treatment as the alignment group,
            // for three numbered sub-panels.
            specialPanel.BackColor = backPanelActiveColor;
            specialPanel.OuterBorderColor = controlBorderOuterColor;
            specialPanel.InnerBorderColor = controlBorderInnerColor;

            specialPanel1.BackColor = backPanelActiveColor;
            specialPanel1.OuterBorderColor = controlBorderOuterColor;
            specialPanel1.InnerBorderColor = controlBorderInnerColor;

            specialLabel1.ForeColor = forePanelActiveColor;
            specialLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            specialLabel1.BorderSize = BorderSize.Normal;
            specialLabel1.OuterBorderColor = controlBorderOuterColor;
            specialLabel1.InnerBorderColor = controlBorderInnerColor;

            specialPanel2.BackColor = backPanelActiveColor;
            specialPanel2.OuterBorderColor = controlBorderOuterColor;
            specialPanel2.InnerBorderColor = controlBorderInnerColor;

            specialLabel2.ForeColor = forePanelActiveColor;
            specialLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            specialLabel2.BorderSize = BorderSize.Normal;
            specialLabel2.OuterBorderColor = controlBorderOuterColor;
            specialLabel2.InnerBorderColor = controlBorderInnerColor;

            specialPanel3.BackColor = backPanelActiveColor;
            specialPanel3.OuterBorderColor = controlBorderOuterColor;
            specialPanel3.InnerBorderColor = controlBorderInnerColor;

            specialLabel3.ForeColor = forePanelActiveColor;
            specialLabel3.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            specialLabel3.BorderSize = BorderSize.Normal;
            specialLabel3.OuterBorderColor = controlBorderOuterColor;
            specialLabel3.InnerBorderColor = controlBorderInnerColor;

            // The special text box follows the same two-font rule as the left and right indent
            // boxes: Font two points up, TextFont one point up.
            textBoxSpecial.ForeColor = forePanelActiveColor;
            textBoxSpecial.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            textBoxSpecial.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // The label paired with the special text box gets the same regular two-point-larger
            // font as the other text labels.
            specialTextLabel.ForeColor = forePanelActiveColor;
            specialTextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            // Spacing

            // Paragraph

            lineSpacingPanel.BackColor = backPanelActiveColor;
            // Line-spacing group: the outer panel plus six numbered panel and label pairs, all
            // styled exactly like the alignment pairs.
            lineSpacingPanel.OuterBorderColor = controlBorderOuterColor;
            lineSpacingPanel.InnerBorderColor = controlBorderInnerColor;

            lineSpacingPanel1.BackColor = backPanelActiveColor;
            lineSpacingPanel1.OuterBorderColor = controlBorderOuterColor;
            lineSpacingPanel1.InnerBorderColor = controlBorderInnerColor;

            // Same label recipe as the alignment labels: active foreground, bold at one point
            // above the theme size, Normal border in the input-bar colours.
            lineSpacingLabel1.ForeColor = forePanelActiveColor;
            lineSpacingLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            lineSpacingLabel1.BorderSize = BorderSize.Normal;
            lineSpacingLabel1.OuterBorderColor = controlBorderOuterColor;
            lineSpacingLabel1.InnerBorderColor = controlBorderInnerColor;

            lineSpacingPanel2.BackColor = backPanelActiveColor;
            lineSpacingPanel2.OuterBorderColor = controlBorderOuterColor;
            lineSpacingPanel2.InnerBorderColor = controlBorderInnerColor;

            lineSpacingLabel2.ForeColor = forePanelActiveColor;
            lineSpacingLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            lineSpacingLabel2.BorderSize = BorderSize.Normal;
            lineSpacingLabel2.OuterBorderColor = controlBorderOuterColor;
            lineSpacingLabel2.InnerBorderColor = controlBorderInnerColor;

            lineSpacingPanel3.BackColor = backPanelActiveColor;
            lineSpacingPanel3.OuterBorderColor = controlBorderOuterColor;
            lineSpacingPanel3.InnerBorderColor = controlBorderInnerColor;

            lineSpacingLabel3.ForeColor = forePanelActiveColor;
            lineSpacingLabel3.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            lineSpacingLabel3.BorderSize = BorderSize.Normal;
            lineSpacingLabel3.OuterBorderColor = controlBorderOuterColor;
            lineSpacingLabel3.InnerBorderColor = controlBorderInnerColor;

            lineSpacingPanel4.BackColor = backPanelActiveColor;
            lineSpacingPanel4.OuterBorderColor = controlBorderOuterColor;
            lineSpacingPanel4.InnerBorderColor = controlBorderInnerColor;

            lineSpacingLabel4.ForeColor = forePanelActiveColor;
            lineSpacingLabel4.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            lineSpacingLabel4.BorderSize = BorderSize.Normal;
            lineSpacingLabel4.OuterBorderColor = controlBorderOuterColor;
            lineSpacingLabel4.InnerBorderColor = controlBorderInnerColor;

            lineSpacingPanel5.BackColor = backPanelActiveColor;
            lineSpacingPanel5.OuterBorderColor = controlBorderOuterColor;
            lineSpacingPanel5.InnerBorderColor = controlBorderInnerColor;

            lineSpacingLabel5.ForeColor = forePanelActiveColor;
            lineSpacingLabel5.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            lineSpacingLabel5.BorderSize = BorderSize.Normal;
            lineSpacingLabel5.OuterBorderColor = controlBorderOuterColor;
            lineSpacingLabel5.InnerBorderColor = controlBorderInnerColor;

            lineSpacingPanel6.BackColor = backPanelActiveColor;
            lineSpacingPanel6.OuterBorderColor = controlBorderOuterColor;
            lineSpacingPanel6.InnerBorderColor = controlBorderInnerColor;

            lineSpacingLabel6.ForeColor = forePanelActiveColor;
            lineSpacingLabel6.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            lineSpacingLabel6.BorderSize = BorderSize.Normal;
            lineSpacingLabel6.OuterBorderColor = controlBorderOuterColor;
            lineSpacingLabel6.InnerBorderColor = controlBorderInnerColor;

            // Spacing F-key buttons. All eight pass true, so none of them depends on dialog state.
            InitializeButton(F1SpacingBeforeButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F2SpacingBeforeButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F3SpacingAfterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F4SpacingAfterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F5ParagraphsSpaceButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F6LineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F7LineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F8LineSpacingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);

            // Spacing before and after and line spacing text boxes use the same two-font rule,
            // each with its paired label at two points larger, regular.
            textBoxSpacingBefore.ForeColor = forePanelActiveColor;
            textBoxSpacingBefore.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            textBoxSpacingBefore.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            textBoxSpacingAfter.ForeColor = forePanelActiveColor;
            textBoxSpacingAfter.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            textBoxSpacingAfter.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            spacingBeforeTextLabel.ForeColor = forePanelActiveColor;
            spacingBeforeTextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            spacingAfterTextLabel.ForeColor = forePanelActiveColor;
            spacingAfterTextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);

            textBoxLineSpacing.ForeColor = forePanelActiveColor;
            textBoxLineSpacing.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            textBoxLineSpacing.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            lineSpacingTextLabel.ForeColor = forePanelActiveColor;
            lineSpacingTextLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);


            // Line & Page Breaks

            InitializeButton(F1WidowOrphanButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // Line & Page Breaks F-key buttons. All pass true except F7, the last one in the
            // group.
            InitializeButton(F2KeepNextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F3KeepTogetherButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F4PageBreakButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F5SuppressNumbersButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F6DontHyphenateButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // F7's flag is tightWrapEnabled, the same field that sets tightWrapPanel.Enabled
            // below, so the button and the panel take their enabled-related setting from one
            // value.
            InitializeButton(F7TightWrapButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), tightWrapEnabled);

            // Section headers are bold and two points larger, e.g. 11-point bold for a 9-point
            // theme font, the same as indentationHeader above.
            indentationLinesHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            formatingHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            textboxHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);

            tightWrapPanel.BackColor = backPanelActiveColor;
            // The tight-wrap outer panel is the only panel whose Enabled property is set in this
            // method. Because the value is read from the field at call time, the panel keeps
            // whatever the field held when the theme was last applied.
            tightWrapPanel.Enabled = tightWrapEnabled;
            tightWrapPanel.OuterBorderColor = controlBorderOuterColor;
            tightWrapPanel.InnerBorderColor = controlBorderInnerColor;

            tightWrapPanel1.BackColor = backPanelActiveColor;
            tightWrapPanel1.OuterBorderColor = controlBorderOuterColor;
            tightWrapPanel1.InnerBorderColor = controlBorderInnerColor;

            // The five tight-wrap label and panel pairs repeat the alignment-label recipe, so a
            // change to that recipe has to be repeated in each group.
            tightWrapLabel1.ForeColor = forePanelActiveColor;
            tightWrapLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            tightWrapLabel1.BorderSize = BorderSize.Normal;
            tightWrapLabel1.OuterBorderColor = controlBorderOuterColor;
            tightWrapLabel1.InnerBorderColor = controlBorderInnerColor;

            tightWrapPanel2.BackColor = backPanelActiveColor;
            tightWrapPanel2.OuterBorderColor = controlBorderOuterColor;
            tightWrapPanel2.InnerBorderColor = controlBorderInnerColor;

            tightWrapLabel2.ForeColor = forePanelActiveColor;
            tightWrapLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            tightWrapLabel2.BorderSize = BorderSize.Normal;
            tightWrapLabel2.OuterBorderColor = controlBorderOuterColor;
            tightWrapLabel2.InnerBorderColor = controlBorderInnerColor;

            tightWrapPanel3.BackColor = backPanelActiveColor;
            tightWrapPanel3.OuterBorderColor = controlBorderOuterColor;
            tightWrapPanel3.InnerBorderColor = controlBorderInnerColor;

            tightWrapLabel3.ForeColor = forePanelActiveColor;
            tightWrapLabel3.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            tightWrapLabel3.BorderSize = BorderSize.Normal;
            tightWrapLabel3.OuterBorderColor = controlBorderOuterColor;
            tightWrapLabel3.InnerBorderColor = controlBorderInnerColor;

            tightWrapPanel4.BackColor = backPanelActiveColor;
            tightWrapPanel4.OuterBorderColor = controlBorderOuterColor;
            tightWrapPanel4.InnerBorderColor = controlBorderInnerColor;

            tightWrapLabel4.ForeColor = forePanelActiveColor;
            tightWrapLabel4.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            tightWrapLabel4.BorderSize = BorderSize.Normal;
            tightWrapLabel4.OuterBorderColor = controlBorderOuterColor;
            tightWrapLabel4.InnerBorderColor = controlBorderInnerColor;

            tightWrapPanel5.BackColor = backPanelActiveColor;
            tightWrapPanel5.OuterBorderColor = controlBorderOuterColor;
            tightWrapPanel5.InnerBorderColor = controlBorderInnerColor;

            tightWrapLabel5.ForeColor = forePanelActiveColor;
            tightWrapLabel5.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            tightWrapLabel5.BorderSize = BorderSize.Normal;
            tightWrapLabel5.OuterBorderColor = controlBorderOuterColor;
            tightWrapLabel5.InnerBorderColor = controlBorderInnerColor;

            // Bullets & Numbering

            InitializeButton(F1BulletsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            // Bullets & Numbering F-key buttons. All ten pass true and use the same bold font one
            // point above the theme size.
            InitializeButton(F2BulletsLevelButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F3NumberingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F4NumberingLevelButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F5NumberingValueButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F6DefineNewBulletButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F7DefineNewNumberFormatButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F8DefineNewMultilevelListButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F9DefineNewListStyleButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
            InitializeButton(F10SortTextButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);

            // Runs last, after every colour field above has been reassigned, so any of those
            // fields it reads already holds the new theme. Each tab is given ActiveTabPages.None
            // and false.
            SetTabState(ParagraphTab.Indents, ActiveTabPages.None, false);
            SetTabState(ParagraphTab.Spacing, ActiveTabPages.None, false);
            SetTabState(ParagraphTab.LineBreaks, ActiveTabPages.None, false);
            SetTabState(ParagraphTab.BulletsNumbering, ActiveTabPages.None, false);
            // Dialog is set the same way as the four section tabs, so after a theme change no
            // ParagraphTab value is left in a state that differs from the others.
            SetTabState(ParagraphTab.Dialog, ActiveTabPages.None, false);
        }

        #endregion
    }
}
