using System;

namespace BriraLin.Dialogs.Word
{
    internal partial class FindAndReplacePane
    {
        /// <summary>
        /// The registry value that keeps the pane's find, replace and go-to settings.
        /// </summary>
        private const string RegistryValueName = "FindAndReplaceOptions";

        #region IFindAndReplaceView events

        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event EventHandler OnApplySettings;
        public event FindTextBoxChanged_EventHandler OnTextBoxChanged;
        public event FindInChanged_EventHandler OnFindInChanged;
        public event EventHandler OnFindNext;
        public event EventHandler OnFindReplaceNext;
        public event EventHandler OnReplace;
        public event EventHandler OnReplaceAll;
        public event GotoActionChanged_EventHandler OnGotoActionChanged;
        public event EventHandler OnGotoPrevious;
        public event EventHandler OnGotoNext;
        public event EventHandler OnUpdateSelection;

        #endregion IFindAndReplaceView events
    }
}
