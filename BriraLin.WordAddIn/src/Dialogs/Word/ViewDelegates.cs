using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    // Delegates of the events that the Word dialogs and panes raise to their presenters, and that
    // the dialog models raise. Parameters follow the presenters' handlers and the views' calls.

    #region Font dialog

    internal delegate void FontSelected_EventHandler(string fontName);
    internal delegate void CharacterCaseChanged_EventHandler(int caseIndex);
    internal delegate void FontEffectStateChanged_EventHandler(string effectName, CheckState value);
    internal delegate void UnderlineStyleChanged_EventHandler(int index);
    internal delegate void NumberStylesChanged_EventHandler(int spacingIndex, int formsIndex);
    internal delegate void LigaturesChanged_EventHandler(int index);
    internal delegate void StylisticSetChanged_EventHandler(int index);
    internal delegate void CharactersScalingChanged_EventHandler(int value);
    internal delegate void CharactersSpacingChanged_EventHandler(int index);
    internal delegate void CharactersPositionChanged_EventHandler(int index);
    internal delegate void CharactersKerningChanged_EventHandler(int value);
    internal delegate void ContextualAlternatesChanged_EventHandler(CheckState state);
    internal delegate void FontTextBoxChanged_EventHandler(string textBoxName, ref string text, ref bool handled);
    internal delegate void ColorChanged_EventHandler(string colorTypeName, int color);

    #endregion

    #region Paragraph dialog

    internal delegate void AlignmentChanged_EventHandler(int caseIndex);
    internal delegate void OutlineLevelChanged_EventHandler(int index);
    internal delegate void CollapsedByDefaultStateChanged_EventHandler(CheckState value);
    internal delegate void MirrorIndentsStateChanged_EventHandler(CheckState value);
    internal delegate void ParagraphTextBoxChanged_EventHandler(string textBoxName, ref string text, ref bool handled);
    internal delegate void SpecialChanged_EventHandler(int index, bool byIndex);
    internal delegate void ParagraphsSpaceStateChanged_EventHandler(CheckState value);
    internal delegate void LineSpacingChanged_EventHandler(int index, bool byIndex);
    internal delegate void LinePageBreaksStateChanged_EventHandler(CheckState value, string checkName);
    internal delegate void TightWrap_EventHandler(int index, bool byIndex);
    internal delegate void ShowFormatingStateChanged_EventHandler(CheckState value, string checkName);
    internal delegate void ThemeColorChanged_EventHandler(int color);
    internal delegate void BulletChanged_EventHandler(int index);
    internal delegate void NumberingChanged_EventHandler(int index);
    internal delegate void BulletLevelChanged_EventHandler(int index);
    internal delegate void NumberingLevelChanged_EventHandler(int index);
    internal delegate void OnNumberingValuesChanged_EventHandler(int[] numberingValues, bool useNumberingAdvancedValue);

    #endregion

    #region Sort dialog

    internal delegate void SortDirectionChanged_EventHandler(int level, int index);
    internal delegate void DropDownItemChanged_EventHandler(int index, string value);

    #endregion

    #region Borders and Shading dialog

    internal delegate void BordersSettingsChanged_EventHandler(int caseIndex);
    internal delegate void BordersStyleChanged_EventHandler(int index);
    internal delegate void BordersColorChanged_EventHandler(int color);
    internal delegate void BordersWidthChanged_EventHandler(int index);
    internal delegate void BordersStateChanged_EventHandler(bool leftChanged, bool topChanged, bool rightChanged, bool bottomChanged, bool horChanged, bool vertChanged);
    internal delegate void BordersApplyToChanged_EventHandler(int value);
    internal delegate void PageBordersApplyToChanged_EventHandler(int index);
    internal delegate void ShadingColorChanged_EventHandler(int index, int color);
    internal delegate void ShadingApplyToChanged_EventHandler(int value);
    internal delegate void BordersDistanceChanged_EventHandler(int left, int top, int right, int bottom);
    internal delegate void PageBordersDistanceChanged_EventHandler(int left, int top, int right, int bottom, int distanceFrom, bool joinBorders, bool alwaysInFront, bool surroundHeader, bool surroundFooter);

    #endregion

    #region Page Setup, Print and Print Preview dialogs

    internal delegate void ModelPropertyChangedEventHandler(string propertyName, object value);
    internal delegate void ViewPrinterChanged_EventHandler(object sender, object printer, bool printToFile);
    internal delegate void ViewPrintSettingsChanged_EventHandler(object sender, int value);
    internal delegate void ViewPrintSidesChanged_EventHandler(object sender, int value);
    internal delegate void ViewPrintCollatedChanged_EventHandler(object sender, int value);
    internal delegate void ViewPrintOrientationChanged_EventHandler(object sender, int value);
    internal delegate void ViewPrintPaperSizeChanged_EventHandler(object sender, object paperSize);
    internal delegate void ViewPrintMarginsChanged_EventHandler(object sender, int value, string text);
    internal delegate void ViewPrintPagesPerSheetChanged_EventHandler(object sender, int value);
    internal delegate void ViewPrintPagesRangeChanged_EventHandler(object sender, ref string text);

    #endregion

    #region Bookmark, Hyperlink and Page Color dialogs

    internal delegate void BookmarkAction_EventHandler(string bookmarkName);
    internal delegate void HyperlinkApply_EventHandler(int tabIndex, int selectedIndex);
    internal delegate void InitModel_EventHandler(object data, ref bool result);
    internal delegate void PageColorChanged_EventHandler(Color color);

    #endregion

    #region Find and Replace, Search navigation panes

    internal delegate void SearchReplacementCompleted_EventHandler(string mode, int count);
    internal delegate void OnLoadNavigationPane_EventHandler(object sender, Font font);
    internal delegate void SearchExecute_EventHandler(string value);
    internal delegate void SearchExecute2_EventHandler(int objectIndex, string value);
    internal delegate void SearchTabChanged_EventHandler(int index);
    internal delegate void SearchResultSelected_EventHandler(int index, bool? viaUpdate);
    internal delegate void FindTextBoxChanged_EventHandler(string textBoxName, ref string text, ref bool cancel);
    internal delegate void DocumentUpdate_EventHandler(object sender, EventArgs e);
    internal delegate void DocumentComplete_EventHandler(object sender, bool clear);
    internal delegate void FindInChanged_EventHandler(int index);
    internal delegate void GotoActionChanged_EventHandler(string actionName, ref bool enableDropdown);

    #endregion

    #region Styles and paragraph panes

    internal delegate void UpdateSelection_Callback(object sender, EventArgs e);
    internal delegate void StyleAction_EventHandler(string styleName, int action, ref object param, ref bool result);
    internal delegate void ParagraphUpdate_Callback(object sender, EventArgs e);
    internal delegate void UpdateIndent_Callback(bool increase);
    internal delegate void UpdateAlignment_Callback(int alignment, bool state);
    internal delegate void UpdateLineSpacing_Callback(int index);
    internal delegate void SortTextThemeColorChanged_EventHandler(int color);

    #endregion

    #region Hyperlink pages

    internal delegate void FilePathChanged_EventHandler(string path, bool isFile);
    internal delegate void TargetFrameChanged_EventHandler(string targetFrame);

    #endregion
}
