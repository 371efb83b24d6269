namespace BriraLin.Dialogs.Word
{
    using System;
    using BriraLin.MVP;

    /// <summary>
    /// View of the Print dialog.
    /// </summary>
    internal interface IPrintView : IView<PrintModel>
    {
        event EventHandler ViewApply;
        event EventHandler ViewClose;
        event EventHandler ViewShown;
        event EventHandler ViewInitialize;
        event EventHandler ViewFinalize;
        event ViewPrinterChanged_EventHandler ViewPrinterChanged;
        event ViewPrintSettingsChanged_EventHandler ViewPrintSettingsChanged;
        event ViewPrintSidesChanged_EventHandler ViewPrintSidesChanged;
        event ViewPrintCollatedChanged_EventHandler ViewPrintCollatedChanged;
        event ViewPrintOrientationChanged_EventHandler ViewPrintOrientationChanged;
        event ViewPrintPaperSizeChanged_EventHandler ViewPrintPaperSizeChanged;
        event ViewPrintMarginsChanged_EventHandler ViewPrintMarginsChanged;
        event ViewPrintPagesPerSheetChanged_EventHandler ViewPrintPagesPerSheetChanged;
        event ViewPrintPagesRangeChanged_EventHandler ViewPrintPagesRangeChanged;
        event ViewPrintPageSetupChanged_EventHandler ViewPrintPageSetupChanged;

        /// <summary>
        /// Shows a change the model reported through PropertyChanged.
        /// </summary>
        void UpdateProperty(string propertyName, object value);
    }
}
