namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Paragraph dialog.
    /// </summary>
    internal interface IParagraphView : IView<ParagraphModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApplyParagraph;
        event AlignmentChanged_EventHandler OnAlignmentChanged;
        event OutlineLevelChanged_EventHandler OnOutlineLevelChanged;
        event CollapsedByDefaultStateChanged_EventHandler OnCollapsedByDefaultStateChanged;
        event MirrorIndentsStateChanged_EventHandler OnMirrorIndentsStateChanged;
        event ParagraphTextBoxChanged_EventHandler OnTextBoxChanged;
        event EventHandler OnIncrementLeftIndent;
        event EventHandler OnDecrementLeftIndent;
        event EventHandler OnIncrementRightIndent;
        event EventHandler OnDecrementRightIndent;
        event SpecialChanged_EventHandler OnSpecialChanged;
        event EventHandler OnIncrementSpecial;
        event EventHandler OnDecrementSpecial;
        event ParagraphsSpaceStateChanged_EventHandler OnParagraphsSpaceStateChanged;
        event EventHandler OnIncrementSpacingBefore;
        event EventHandler OnDecrementSpacingBefore;
        event EventHandler OnIncrementSpacingAfter;
        event EventHandler OnDecrementSpacingAfter;
        event LineSpacingChanged_EventHandler OnLineSpacingChanged;
        event EventHandler OnIncrementLineSpacing;
        event EventHandler OnDecrementLineSpacing;
        event LinePageBreaksStateChanged_EventHandler OnLinePageBreaksStateChanged;
        event TightWrap_EventHandler OnTightWrapChanged;
        event ShowFormatingStateChanged_EventHandler OnShowFormatingStateChanged;
        event ThemeColorChanged_EventHandler OnThemeColorChanged;
        event BulletChanged_EventHandler OnBulletChanged;
        event NumberingChanged_EventHandler OnNumberingChanged;
        event BulletLevelChanged_EventHandler OnBulletLevelChanged;
        event NumberingLevelChanged_EventHandler OnNumberingLevelChanged;
        event OnNumberingValuesChanged_EventHandler OnNumberingValuesChanged;
        void UpdateIndentLabels();
        void UpdateIndents(int indentIndex);
        void UpdateSpecial(int spacingIndex, bool applyChanges, bool byIndex);
        void UpdateParagraphSpacing(int spacingIndex);
        void UpdateLineSpacing(int spacingIndex, bool byIndex);
    }
}
