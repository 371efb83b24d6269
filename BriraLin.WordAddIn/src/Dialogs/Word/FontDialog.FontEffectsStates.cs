namespace BriraLin.Dialogs.Word
{
    internal partial class FontDialog
    {
        /// <summary>
        /// Shows the model's font effects in the effect check boxes, after the model has adjusted
        /// a pair (superscript and subscript, small and all caps, single and double
        /// strikethrough). The boxes are set with lockControlsUpdate raised, so that no effect
        /// change is sent back.
        /// </summary>
        public void UpdateFontEffectsStates()
        {
            bool locked = lockControlsUpdate;
            lockControlsUpdate = true;
            try
            {
                F7BoldCheck.CheckState = Model.FontBold;
                F8ItalicCheck.CheckState = Model.FontItalic;
                F9StrikethroughCheck.CheckState = Model.FontStrikeThrought;
                F10DblStrikethroughCheck.CheckState = Model.FontDoubleStrikeThrought;
                F11HiddenCheck.CheckState = Model.FontHidden;
                F6SubscriptCheck.CheckState = Model.FontSubscript;
                F7SuperscriptCheck.CheckState = Model.FontSuperscript;
                F8SmallCapsCheck.CheckState = Model.FontSmallcaps;
                F9AllCapsCheck.CheckState = Model.FontAllcaps;
            }
            finally
            {
                lockControlsUpdate = locked;
            }
        }
    }
}
