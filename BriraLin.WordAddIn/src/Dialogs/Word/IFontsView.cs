namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Font dialog.
    /// </summary>
    internal interface IFontsView : IView<FontsModel>
    {
        event EventHandler OnLoaded;
        event EventHandler OnUnloaded;
        event EventHandler OnApplyFont;
        event FontSelected_EventHandler OnFontSelected;
        event EventHandler OnIncrementFont;
        event EventHandler OnDecrementFont;
        event CharacterCaseChanged_EventHandler OnCharacterCaseChanged;
        event FontEffectStateChanged_EventHandler OnFontEffectStateChanged;
        event UnderlineStyleChanged_EventHandler OnUnderlineStyleChanged;
        event NumberStylesChanged_EventHandler OnNumberStylesChanged;
        event LigaturesChanged_EventHandler OnLigaturesChanged;
        event StylisticSetChanged_EventHandler OnStylisticSetChanged;
        event CharactersScalingChanged_EventHandler OnCharactersScalingChanged;
        event CharactersSpacingChanged_EventHandler OnCharactersSpacingChanged;
        event EventHandler OnIncrementCharactersSpacing;
        event EventHandler OnDecrementCharactersSpacing;
        event CharactersPositionChanged_EventHandler OnCharactersPositionChanged;
        event EventHandler OnIncrementCharactersPosition;
        event EventHandler OnDecrementCharactersPosition;
        event CharactersKerningChanged_EventHandler OnCharactersKerningChanged;
        event EventHandler OnIncrementCharactersKerning;
        event EventHandler OnDecrementCharactersKerning;
        event ContextualAlternatesChanged_EventHandler OnContextualAlternatesChanged;
        event FontTextBoxChanged_EventHandler OnTextBoxChanged;
        event ColorChanged_EventHandler OnColorChanged;
        void UpdateFontEffectsStates();
        int CurrentLastUsedFontIndex { get; }
        void UpdateFontSize();
        void UpdateCharactersSpacing(int spacingIndex, bool applyChanges);
        void UpdateCharactersPosition(int positionIndex, bool applyChanges);
        void UpdateCharactersKerning();
    }
}
