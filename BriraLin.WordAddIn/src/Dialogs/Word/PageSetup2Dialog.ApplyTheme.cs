/*
 * Applies a ThemeInfo to the page setup dialog. ApplyTheme looks up named colors in the theme and
 * keeps the shared ones in fields of the partial class. It then sets colors, fonts, border
 * settings and images on the controls of the paper, margins and layout tabs and on the hotkey
 * buttons. Every font is built from theme.Font: option labels use that font object as is, while
 * buttons, text boxes and headers get a copy one or two sizes larger. Most option groups follow
 * one layout: a container panel and its row panels take the middle color and the shared border
 * colors, and each row label takes the darker color with a normal border size. Once every control
 * is styled, the method sets all three tab indexes to the ActiveTabPages.None state with false.
 */
using System.Drawing;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.AppContainer;
using BriraLin.Controls;
using ObroVik.WD;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        /// <summary>
        /// Takes the theme to display and sets each property with a plain assignment. Calling it
        /// again with another theme therefore overwrites every property set here. It must run after
        /// the designer has created the controls, because every line dereferences a control field
        /// and a null field would throw a NullReferenceException.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            // The base styling runs before any assignment below. Where the base class and this
            // method set the same property, the value set here is the one that stays.
            base.ApplyTheme(theme);
            // The theme is stored in a field because the option labels further down read
            // this.theme.Font. This assignment has to come before those reads.
            this.theme = theme;
            // Copies the theme's double-size separator flag into the dialog's own field. Nothing
            // in this method reads it again, so it is only stored here and not applied to any
            // control.
            this.useDoubleSeparators = theme.DoubleSizeSeparators;

            // Three local colors used only in this method. darkGray holds the theme's
            // LightBlue_DarkerSection color, middleGray its LightBlue_MiddleSection color, and
            // lightGray its LightGrayText color. darkGray colors labels and the fills of the entry
            // boxes, middleGray colors the option panels, and lightGray is used only for the paper
            // size panel border.
            Color darkGray = theme.GetColorOf(ThemePartNames.LightBlue_DarkerSection);
            Color middleGray = theme.GetColorOf(ThemePartNames.LightBlue_MiddleSection);
            Color lightGray = theme.GetColorOf(ThemePartNames.LightGrayText);
            // Unlike the locals above, the active and inactive panel colors are fields. Only the
            // inactive color is applied in this method, to the main panel and to the three tab
            // pages. The active color is only stored.
            activePanelColor = theme.GetColorOf(ThemePartNames.LightGray_FirstTab);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.LightGray_SecondTab);

            // The main panel starts in the inactive color, the same color the three tab pages get
            // below.
            this.mainPanel.BackColor = inactivePanelColor;
            // The highlighted look is a start and an end back color, taken from the theme's
            // BondBlue normal and pressed parts, with white text. Like the other start/end pairs
            // below, these colors are stored in fields and not applied to a control in this
            // method.
            this.controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.BondBlue_Normal);
            this.controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.BondBlue_Pressed);
            this.controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.WhiteText);
            
            // The normal look uses the LightGray normal and pressed parts with DarkGrayText.
            // controlForeColor is the only one of these fields read again here, for the three tab
            // headers and the paper size value.
            this.controlBackColorStart = theme.GetColorOf(ThemePartNames.LightGray_Normal);
            this.controlBackColorEnd = theme.GetColorOf(ThemePartNames.LightGray_Pressed);
            this.controlForeColor = theme.GetColorOf(ThemePartNames.DarkGrayText);
            
            // The inactive look uses the same three theme parts as the normal look above. With any
            // theme, the normal fields and the inactive fields therefore hold equal colors.
            this.controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.LightGray_Normal);
            this.controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.LightGray_Pressed);
            this.controlInactiveForeColor = theme.GetColorOf(ThemePartNames.DarkGrayText);

            // Every bordered option panel and row label below reads these two fields. Changing the
            // theme parts on these two lines restyles all of them together.
            this.controlBorderOuterColor = theme.GetColorOf(ThemePartNames.DarkGrayBorder);
            this.controlBorderInnerColor = theme.GetColorOf(ThemePartNames.LightGrayBorder);

            // Start and end colors for 3D lines: one pair over light blue areas and an inactive
            // pair over light gray areas. This method stores all four and uses none of them.
            this.line3DStartColor = theme.GetColorOf(ThemePartNames.DarkBlueLine_LightBlueArea);
            this.line3DEndColor = theme.GetColorOf(ThemePartNames.WhiteLine_LightBlueArea);
            this.line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.DarkBlueLine_LightGrayArea);
            this.line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.WhiteLine_LightGrayArea);

            #region Paper Tab

            // Each tab page starts in the inactive panel color, matching mainPanel.
            this.paperTab.BackColor = inactivePanelColor;

            // Tab headers use the theme's font family at theme.Font.Size + 2 with the default
            // regular style. A 9-size theme font gives 11, one size above the buttons and entry
            // boxes, which use Size + 1.
            this.paperTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            // Header text uses the normal control fore color rather than the white highlighted
            // fore color.
            this.paperTab.HeaderControl.ForeColor = this.controlForeColor;

            #endregion

            #region Margins Tab

            // The margins tab gets the same inactive back color and the same Size + 2 header font
            // as the paper tab.
            this.marginsTab.BackColor = inactivePanelColor;

            this.marginsTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            this.marginsTab.HeaderControl.ForeColor = this.controlForeColor;

            #endregion

            #region Layout Tab

            this.layoutTab.BackColor = inactivePanelColor;

            this.layoutTab.HeaderControl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            this.layoutTab.HeaderControl.ForeColor = this.controlForeColor;

            #endregion

            #region Paper Tab

            // InitializeButton receives each button together with the font it should use. Every
            // call in this method passes a new Font built from the theme family at Size + 1. The
            // font is bold for the option and hotkey buttons and regular for the paper size,
            // width, height and Enter buttons.
            InitializeButton(PaperF12Button, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            #endregion

            #region Margins Tab

            // The eight margin buttons, F1 to F8, are set up in two groups of four. Each call gets
            // its own Font instance instead of one shared font.
            InitializeButton(F1MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F2MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F3MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F4MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            InitializeButton(F5MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F6MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F7MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F8MarginsLeftButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            // The margin entry boxes share one pattern. The control's ForeColor and its
            // TextBackColor are both darkGray and TextForeColor is white, so the value shows as
            // white text on the darker section color. Font and TextFont are separate properties,
            // and both are set to Size + 1 regular.
            this.topMarginsText.ForeColor = darkGray;
            this.topMarginsText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.topMarginsText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.topMarginsText.TextBackColor = darkGray;
            this.topMarginsText.TextForeColor = Color.White;

            this.rightMarginsText.ForeColor = darkGray;
            this.rightMarginsText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.rightMarginsText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.rightMarginsText.TextBackColor = darkGray;
            this.rightMarginsText.TextForeColor = Color.White;

            this.bottomMarginsText.ForeColor = darkGray;
            this.bottomMarginsText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.bottomMarginsText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.bottomMarginsText.TextBackColor = darkGray;
            this.bottomMarginsText.TextForeColor = Color.White;

            this.leftMarginsText.ForeColor = darkGray;
            this.leftMarginsText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.leftMarginsText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.leftMarginsText.TextBackColor = darkGray;
            this.leftMarginsText.TextForeColor = Color.White;

            // The cm labels get the Size + 1 regular font. Only Font is set, so they keep their
            // existing colors.
            cmLabel1.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            cmLabel2.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            cmLabel3.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
         
            cmLabel4.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            
            // The preview, landscape and portrait captions use the same Size + 1 regular font.
            // Only the two orientation captions are recolored to darkGray.
            marginsPreviewLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.landscapeLabel.ForeColor = darkGray;
            this.landscapeLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.portraitLabel.ForeColor = darkGray;
            this.portraitLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // The gutter entry box follows the same white-on-darkGray pattern as the four margin
            // boxes.
            this.gutterText.ForeColor = darkGray;
            this.gutterText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.gutterText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.gutterText.TextBackColor = darkGray;
            this.gutterText.TextForeColor = Color.White;

            // The gutter buttons are set up around the orientation images. No call here reads a
            // value that another call sets, so their order does not matter.
            InitializeButton(F1GutterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F2GutterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            // The orientation pictures come from the UI container's large-image lookup, using the
            // embedded portraitDoc and landscapeDoc resources. The paper size arrows further down
            // use the small-image lookup instead.
            portraitPictureBox.Image = this.UIContainer.GetLargeImage(BriraLin.WordAddIn.Properties.Resources.portraitDoc);
            landscapePictureBox.Image = this.UIContainer.GetLargeImage(BriraLin.WordAddIn.Properties.Resources.landscapeDoc);
            InitializeButton(F3GutterPositionButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            // The multiple pages and first apply-to buttons get the same bold Size + 1 font as the
            // other option buttons.
            InitializeButton(F5MultiplePagesButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            InitializeButton(F6ApplyToButton1, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            // Gutter position group: the container and rows 1 and 2 get the middle color plus the
            // outer and inner border colors. gutterPanel3 gets only a back color, so it keeps
            // whatever border settings it already had. The groups below repeat this shape, with
            // the last row panel colored only.
            this.gutterPosPanel.BackColor = middleGray;
            this.gutterPosPanel.OuterBorderColor = this.controlBorderOuterColor;
            this.gutterPosPanel.InnerBorderColor = this.controlBorderInnerColor;
            this.gutterPanel1.BackColor = middleGray;
            this.gutterPanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.gutterPanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.gutterPanel2.BackColor = middleGray;
            this.gutterPanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.gutterPanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.gutterPanel3.BackColor = middleGray;

            // Each option label gets darkGray text and the theme's own Font object, assigned
            // directly rather than rebuilt. With a 9-size theme font, labels stay at 9 while the
            // buttons are 10. BorderSize is set to normal along with both border colors.
            this.gutterLabel1.ForeColor = darkGray;
            this.gutterLabel1.Font = this.theme.Font;
            this.gutterLabel1.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.gutterLabel1.OuterBorderColor = this.controlBorderOuterColor;
            this.gutterLabel1.InnerBorderColor = this.controlBorderInnerColor;
            this.gutterLabel2.ForeColor = darkGray;
            this.gutterLabel2.Font = this.theme.Font;
            this.gutterLabel2.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.gutterLabel2.OuterBorderColor = this.controlBorderOuterColor;
            this.gutterLabel2.InnerBorderColor = this.controlBorderInnerColor;
            this.gutterLabel3.ForeColor = darkGray;
            this.gutterLabel3.Font = this.theme.Font;
            this.gutterLabel3.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.gutterLabel3.OuterBorderColor = this.controlBorderOuterColor;
            this.gutterLabel3.InnerBorderColor = this.controlBorderInnerColor;

            // The orientation button is set up here, between the gutter and multiple pages groups,
            // with the same bold Size + 1 font as the rest.
            InitializeButton(F4OrientationButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            // Multiple pages group: the container and panels 1 to 3 are bordered, and panel 4 gets
            // only the middle back color, mirroring the gutter group.
            this.multiplePagesPanel.BackColor = middleGray;
            this.multiplePagesPanel.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesPanel.InnerBorderColor = this.controlBorderInnerColor;
            this.multiplePagesPanel1.BackColor = middleGray;
            this.multiplePagesPanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesPanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.multiplePagesPanel2.BackColor = middleGray;
            this.multiplePagesPanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesPanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.multiplePagesPanel3.BackColor = middleGray;
            this.multiplePagesPanel3.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesPanel3.InnerBorderColor = this.controlBorderInnerColor;
            this.multiplePagesPanel4.BackColor = middleGray;

            // The four multiple pages labels take the same styling as the gutter labels.
            this.multiplePagesLabel1.ForeColor = darkGray;
            this.multiplePagesLabel1.Font = this.theme.Font;
            this.multiplePagesLabel1.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.multiplePagesLabel1.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesLabel1.InnerBorderColor = this.controlBorderInnerColor;
            this.multiplePagesLabel2.ForeColor = darkGray;
            this.multiplePagesLabel2.Font = this.theme.Font;
            this.multiplePagesLabel2.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.multiplePagesLabel2.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesLabel2.InnerBorderColor = this.controlBorderInnerColor;
            this.multiplePagesLabel3.ForeColor = darkGray;
            this.multiplePagesLabel3.Font = this.theme.Font;
            this.multiplePagesLabel3.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.multiplePagesLabel3.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesLabel3.InnerBorderColor = this.controlBorderInnerColor;
            this.multiplePagesLabel4.ForeColor = darkGray;
            this.multiplePagesLabel4.Font = this.theme.Font;
            this.multiplePagesLabel4.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.multiplePagesLabel4.OuterBorderColor = this.controlBorderOuterColor;
            this.multiplePagesLabel4.InnerBorderColor = this.controlBorderInnerColor;

            // First apply-to group: applyToPanel1 and panels 11 and 12 are bordered, and panel 13
            // gets only a back color. The 1x, 2x and 3x numbering separates the three apply-to
            // groups in this dialog, and each group has its own panels and labels.
            this.applyToPanel1.BackColor = middleGray;
            this.applyToPanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel11.BackColor = middleGray;
            this.applyToPanel11.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel11.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel12.BackColor = middleGray;
            this.applyToPanel12.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel12.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel13.BackColor = middleGray;

            // Labels 11 to 13 pair with the panels above and use the shared option label styling.
            this.applyToLabel11.ForeColor = darkGray;
            this.applyToLabel11.Font = this.theme.Font;
            this.applyToLabel11.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel11.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel11.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToLabel12.ForeColor = darkGray;
            this.applyToLabel12.Font = this.theme.Font;
            this.applyToLabel12.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel12.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel12.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToLabel13.ForeColor = darkGray;
            this.applyToLabel13.Font = this.theme.Font;
            this.applyToLabel13.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel13.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel13.InnerBorderColor = this.controlBorderInnerColor;

            #endregion

            #region Paper Tab

            // The paper size panel is the one bordered control that uses lightGray for both
            // borders instead of the shared outer and inner border fields.
            this.paperSizePanel.InnerBorderColor = lightGray;
            this.paperSizePanel.OuterBorderColor = lightGray;

            // The up and down arrows are loaded as small images and then fitted to the DPI with a
            // left padding of 10 and a padding of 2 on the other three sides. The images are in
            // place before InitializeButton runs for these two buttons.
            this.F1PaperSizeButton.Image = this.UIContainer.GetSmallImage(BriraLin.WordAddIn.Properties.Resources.whiteArrowUp);
            this.F2PaperSizeButton.Image = this.UIContainer.GetSmallImage(BriraLin.WordAddIn.Properties.Resources.whiteArrowDown);
            this.F1PaperSizeButton.FitImageToDpi(new Padding(10, 2, 2, 2));
            this.F2PaperSizeButton.FitImageToDpi(new Padding(10, 2, 2, 2));
            // Unlike most option buttons, the two arrow buttons use a regular font.
            InitializeButton(F1PaperSizeButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular));
            InitializeButton(F2PaperSizeButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular));

            // The paper size value text uses the normal control fore color, like the tab headers.
            this.PaperSizeValue.ForeColor = this.controlForeColor;
            // Keeps the current top, right and bottom padding and replaces only the left padding
            // with the width of the up-arrow image. For example, a 16-pixel-wide image gives a
            // left padding of 16. This reads F1PaperSizeButton.Image, so it must stay after that
            // image is assigned above; with no image there, the Width access would throw.
            var padding = PaperSizeValue.Padding;
            PaperSizeValue.Padding = new Padding(F1PaperSizeButton.Image.Width, padding.Top, padding.Right, padding.Bottom);            
            PaperSizeValue.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // The width and height stepper buttons, F3 to F6, also use the regular Size + 1 font.
            InitializeButton(F3PaperWidthButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular));
            InitializeButton(F4PaperWidthButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular));

            InitializeButton(F5PaperHeightButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular));
            InitializeButton(F6PaperHeightButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular));

            // The paper width and height boxes repeat the white-on-darkGray entry pattern.
            // paperWidthLabel only gets a font.
            this.paperWidthTextBox.ForeColor = darkGray;
            this.paperWidthTextBox.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.paperWidthTextBox.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.paperWidthTextBox.TextBackColor = darkGray;
            this.paperWidthTextBox.TextForeColor = Color.White;
            this.paperWidthLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            this.paperHeightTextBox.ForeColor = darkGray;
            this.paperHeightTextBox.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.paperHeightTextBox.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.paperHeightTextBox.TextBackColor = darkGray;
            this.paperHeightTextBox.TextForeColor = Color.White;
            this.paperHeightTextBox.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            
            // The paper source header gets the Size + 1 regular font and no color change.
            this.paperSourceHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // Paper source buttons F7 and F8 come before the two paper source lists they belong
            // with.
            InitializeButton(F7PaperSourceButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F8PaperSourceButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            // There are two paper source lists, each with a container (paperSource1 and
            // paperSource2) and seven row panels. Rows 1 to 6 are bordered, and row 7 gets only
            // the middle back color.
            this.paperSource1.BackColor = middleGray;
            this.paperSource1.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2.BackColor = middleGray;
            this.paperSource2.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Panel1.BackColor = middleGray;
            this.paperSource1Panel1.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Panel1.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Panel2.BackColor = middleGray;
            this.paperSource1Panel2.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Panel2.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Panel3.BackColor = middleGray;
            this.paperSource1Panel3.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Panel3.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Panel4.BackColor = middleGray;
            this.paperSource1Panel4.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Panel4.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Panel5.BackColor = middleGray;
            this.paperSource1Panel5.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Panel5.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Panel6.BackColor = middleGray;
            this.paperSource1Panel6.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Panel6.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Panel7.BackColor = middleGray;
            this.paperSource2Panel1.BackColor = middleGray;
            this.paperSource2Panel1.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Panel1.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Panel2.BackColor = middleGray;
            this.paperSource2Panel2.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Panel2.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Panel3.BackColor = middleGray;
            this.paperSource2Panel3.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Panel3.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Panel4.BackColor = middleGray;
            this.paperSource2Panel4.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Panel4.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Panel5.BackColor = middleGray;
            this.paperSource2Panel5.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Panel5.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Panel6.BackColor = middleGray;
            this.paperSource2Panel6.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Panel6.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Panel7.BackColor = middleGray;

            // The first list has seven labels, one for each of panels 1 to 7, each styled like the
            // other option labels.
            this.paperSource1Label1.ForeColor = darkGray;
            this.paperSource1Label1.Font = this.theme.Font;
            this.paperSource1Label1.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource1Label1.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Label1.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Label2.ForeColor = darkGray;
            this.paperSource1Label2.Font = this.theme.Font;
            this.paperSource1Label2.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource1Label2.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Label2.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Label3.ForeColor = darkGray;
            this.paperSource1Label3.Font = this.theme.Font;
            this.paperSource1Label3.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource1Label3.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Label3.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Label4.ForeColor = darkGray;
            this.paperSource1Label4.Font = this.theme.Font;
            this.paperSource1Label4.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource1Label4.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Label4.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Label5.ForeColor = darkGray;
            this.paperSource1Label5.Font = this.theme.Font;
            this.paperSource1Label5.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource1Label5.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Label5.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Label6.ForeColor = darkGray;
            this.paperSource1Label6.Font = this.theme.Font;
            this.paperSource1Label6.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource1Label6.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Label6.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource1Label7.ForeColor = darkGray;
            this.paperSource1Label7.Font = this.theme.Font;
            this.paperSource1Label7.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource1Label7.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource1Label7.InnerBorderColor = this.controlBorderInnerColor;

            // The second list has its own seven labels, styled the same way as the first list's
            // labels.
            this.paperSource2Label1.ForeColor = darkGray;
            this.paperSource2Label1.Font = this.theme.Font;
            this.paperSource2Label1.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource2Label1.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Label1.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Label2.ForeColor = darkGray;
            this.paperSource2Label2.Font = this.theme.Font;
            this.paperSource2Label2.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource2Label2.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Label2.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Label3.ForeColor = darkGray;
            this.paperSource2Label3.Font = this.theme.Font;
            this.paperSource2Label3.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource2Label3.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Label3.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Label4.ForeColor = darkGray;
            this.paperSource2Label4.Font = this.theme.Font;
            this.paperSource2Label4.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource2Label4.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Label4.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Label5.ForeColor = darkGray;
            this.paperSource2Label5.Font = this.theme.Font;
            this.paperSource2Label5.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource2Label5.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Label5.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Label6.ForeColor = darkGray;
            this.paperSource2Label6.Font = this.theme.Font;
            this.paperSource2Label6.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource2Label6.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Label6.InnerBorderColor = this.controlBorderInnerColor;
            this.paperSource2Label7.ForeColor = darkGray;
            this.paperSource2Label7.Font = this.theme.Font;
            this.paperSource2Label7.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.paperSource2Label7.OuterBorderColor = this.controlBorderOuterColor;
            this.paperSource2Label7.InnerBorderColor = this.controlBorderInnerColor;

            // The second apply-to button and the print options button sit between the paper source
            // lists and the second apply-to group.
            InitializeButton(F9ApplyToButton2, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F10PrintOptionsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            // Second apply-to group: applyToPanel2 and panels 21 and 22 are bordered, and panel 23
            // gets only a back color. Labels 21 to 23 follow below.
            this.applyToPanel2.BackColor = middleGray;
            this.applyToPanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel21.BackColor = middleGray;
            this.applyToPanel21.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel21.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel22.BackColor = middleGray;
            this.applyToPanel22.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel22.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel23.BackColor = middleGray;

            this.applyToLabel21.ForeColor = darkGray;
            this.applyToLabel21.Font = this.theme.Font;
            this.applyToLabel21.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel21.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel21.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToLabel22.ForeColor = darkGray;
            this.applyToLabel22.Font = this.theme.Font;
            this.applyToLabel22.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel22.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel22.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToLabel23.ForeColor = darkGray;
            this.applyToLabel23.Font = this.theme.Font;
            this.applyToLabel23.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel23.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel23.InnerBorderColor = this.controlBorderInnerColor;

            #endregion

            #region Layout Tab

            // The layout section header is the only header in this method given darkGray text and
            // a bold font. The other section headers use a regular font.
            this.layoutSectionHeader.ForeColor = darkGray;
            this.layoutSectionHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            this.paperSourceHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // Section start group: one button, then a container and panels 1 to 4 that are
            // bordered, with panel 5 getting only a back color.
            InitializeButton(F1SectionStartButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            this.sectionStartPanel.BackColor = middleGray;
            this.sectionStartPanel.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartPanel.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartPanel1.BackColor = middleGray;
            this.sectionStartPanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartPanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartPanel2.BackColor = middleGray;
            this.sectionStartPanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartPanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartPanel3.BackColor = middleGray;
            this.sectionStartPanel3.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartPanel3.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartPanel4.BackColor = middleGray;
            this.sectionStartPanel4.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartPanel4.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartPanel5.BackColor = middleGray;

            // The five section start labels use the shared option label styling.
            this.sectionStartLabel1.ForeColor = darkGray;
            this.sectionStartLabel1.Font = this.theme.Font;
            this.sectionStartLabel1.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.sectionStartLabel1.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartLabel1.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartLabel2.ForeColor = darkGray;
            this.sectionStartLabel2.Font = this.theme.Font;
            this.sectionStartLabel2.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.sectionStartLabel2.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartLabel2.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartLabel3.ForeColor = darkGray;
            this.sectionStartLabel3.Font = this.theme.Font;
            this.sectionStartLabel3.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.sectionStartLabel3.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartLabel3.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartLabel4.ForeColor = darkGray;
            this.sectionStartLabel4.Font = this.theme.Font;
            this.sectionStartLabel4.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.sectionStartLabel4.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartLabel4.InnerBorderColor = this.controlBorderInnerColor;
            this.sectionStartLabel5.ForeColor = darkGray;
            this.sectionStartLabel5.Font = this.theme.Font;
            this.sectionStartLabel5.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.sectionStartLabel5.OuterBorderColor = this.controlBorderOuterColor;
            this.sectionStartLabel5.InnerBorderColor = this.controlBorderInnerColor;

            // The header/footer subheader only gets a font change.
            this.layoutHeaderFooterHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // The header and footer entry boxes use the white-on-darkGray pattern of the margin
            // boxes.
            this.headerText.ForeColor = darkGray;
            this.headerText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.headerText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.headerText.TextBackColor = darkGray;
            this.headerText.TextForeColor = Color.White;

            this.footerText.ForeColor = darkGray;
            this.footerText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.footerText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            this.footerText.TextBackColor = darkGray;
            this.footerText.TextForeColor = Color.White;

            // The layout buttons F2 to F7, for odd/even, first page, header and footer, all get
            // the bold Size + 1 font.
            InitializeButton(F2DiffOddEvenButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F3DiffFirstPageButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            InitializeButton(F4HeaderButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F5HeaderButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            InitializeButton(F6FooterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F7FooterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            // Like the header/footer subheader, the page subheader only gets a font change.
            this.layoutPageHeader.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            // Vertical alignment group: a button, then a container and panels 1 to 3 that are
            // bordered, with panel 4 getting only a back color, followed by four labels.
            InitializeButton(F8VerticalAlignButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            this.verticalAlignPanel.BackColor = middleGray;
            this.verticalAlignPanel.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignPanel.InnerBorderColor = this.controlBorderInnerColor;
            this.verticalAlignPanel1.BackColor = middleGray;
            this.verticalAlignPanel1.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignPanel1.InnerBorderColor = this.controlBorderInnerColor;
            this.verticalAlignPanel2.BackColor = middleGray;
            this.verticalAlignPanel2.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignPanel2.InnerBorderColor = this.controlBorderInnerColor;
            this.verticalAlignPanel3.BackColor = middleGray;
            this.verticalAlignPanel3.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignPanel3.InnerBorderColor = this.controlBorderInnerColor;
            this.verticalAlignPanel4.BackColor = middleGray;

            this.verticalAlignLabel1.ForeColor = darkGray;
            this.verticalAlignLabel1.Font = this.theme.Font;
            this.verticalAlignLabel1.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.verticalAlignLabel1.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignLabel1.InnerBorderColor = this.controlBorderInnerColor;
            this.verticalAlignLabel2.ForeColor = darkGray;
            this.verticalAlignLabel2.Font = this.theme.Font;
            this.verticalAlignLabel2.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.verticalAlignLabel2.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignLabel2.InnerBorderColor = this.controlBorderInnerColor;
            this.verticalAlignLabel3.ForeColor = darkGray;
            this.verticalAlignLabel3.Font = this.theme.Font;
            this.verticalAlignLabel3.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.verticalAlignLabel3.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignLabel3.InnerBorderColor = this.controlBorderInnerColor;
            this.verticalAlignLabel4.ForeColor = darkGray;
            this.verticalAlignLabel4.Font = this.theme.Font;
            this.verticalAlignLabel4.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.verticalAlignLabel4.OuterBorderColor = this.controlBorderOuterColor;
            this.verticalAlignLabel4.InnerBorderColor = this.controlBorderInnerColor;

            // The third apply-to, line numbers and borders buttons end the layout tab's option
            // buttons.
            InitializeButton(F9ApplyToButton3, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F10LineNumbersButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(F11BordersButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            // Third apply-to group: applyToPanel3 and panels 31 and 32 are bordered, and panel 33
            // gets only a back color. Labels 31 to 33 follow below.
            this.applyToPanel3.BackColor = middleGray;
            this.applyToPanel3.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel3.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel31.BackColor = middleGray;
            this.applyToPanel31.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel31.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel32.BackColor = middleGray;
            this.applyToPanel32.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToPanel32.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToPanel33.BackColor = middleGray;

            this.applyToLabel31.ForeColor = darkGray;
            this.applyToLabel31.Font = this.theme.Font;
            this.applyToLabel31.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel31.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel31.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToLabel32.ForeColor = darkGray;
            this.applyToLabel32.Font = this.theme.Font;
            this.applyToLabel32.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel32.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel32.InnerBorderColor = this.controlBorderInnerColor;
            this.applyToLabel33.ForeColor = darkGray;
            this.applyToLabel33.Font = this.theme.Font;
            this.applyToLabel33.BorderSize = BriraLin.Common.BorderSize.BORDER_SIZE_NORMAL;
            this.applyToLabel33.OuterBorderColor = this.controlBorderOuterColor;
            this.applyToLabel33.InnerBorderColor = this.controlBorderInnerColor;

            #endregion

            #region Hotkeys

            // The hotkey buttons on each tab (ESC, F12 and Enter) go through the same
            // InitializeButton path. Enter is the only hotkey button given a regular font.
            InitializeButton(PaperESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            InitializeButton(MarginsLeftF12Button, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(MarginsRightESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));
            InitializeButton(MarginsRightF12Button, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            InitializeButton(LayoutESCButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold));

            InitializeButton(EnterButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular));

            #endregion

            //Disable tabs upon initialization
            this.SetTabState(0, ActiveTabPages.None, false);
            // These calls come after every color and font assignment, so anything SetTabState
            // changes on the tabs is not overwritten later in this method. Indexes 1 and 2 get the
            // same None and false state as index 0.
            this.SetTabState(1, ActiveTabPages.None, false);
            this.SetTabState(2, ActiveTabPages.None, false);
        }
    }
}
