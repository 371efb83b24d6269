namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Print Preview dialog.
    /// </summary>
    internal interface IPrintPreviewView : IView<PrintPreviewModel>
    {
        event EventHandler ViewApply;
        event EventHandler ViewReset;
        event EventHandler ViewClose;
        event EventHandler ViewShown;
        event EventHandler ViewInitialize;
        event EventHandler ViewFinalize;
        event ViewPrintOrientationChanged_EventHandler ViewPrintOrientationChanged;
        event ViewPrintPaperSizeChanged_EventHandler ViewPrintPaperSizeChanged;
        event ViewPrintMarginsChanged_EventHandler ViewPrintMarginsChanged;
        event ViewPrintPageSetupChanged_EventHandler ViewPrintPageSetupChanged;

        /// <summary>
        /// Shows a change the model reported through PropertyChanged.
        /// </summary>
        void UpdateProperty(string propertyName, object value);

        /// <summary>
        /// Opens Page Setup on the given tab with the preview's settings, once the list that asked
        /// for it has closed; its OK raises ViewPrintPageSetupChanged.
        /// </summary>
        void OpenPageSetup(PageSetup2Dialog.ActiveTabPages tab);
    }
}
