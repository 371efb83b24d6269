using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Presenter for the print preview dialog. It loads the page setup at the cursor into the
    /// model; orientation, paper size and margins chosen in the preview are written to the
    /// document's page setup at once and shown through IPrintPreviewView.UpdateProperty. It acts
    /// as the owner window for its own error boxes.
    /// </summary>
    internal class PrintPreviewPresenter : Presenter<IPrintPreviewView>, IWin32Window
    {
        private PrintPreviewModel model;
        private PrintSetup printSetup = null;
        private IntPtr parentFormHandle = IntPtr.Zero;

        public PrintPreviewPresenter(IPrintPreviewView view)
            : base(view)
        {
            model = new PrintPreviewModel(this);
            model.PropertyChanged += new ModelPropertyChangedEventHandler(Model_PropertyChanged);
            View.Model = model;

            View.ViewInitialize += View_ViewInitialize;
            View.ViewReset += View_ViewReset;
            View.ViewFinalize += View_ViewFinalize;
            View.ViewPrintOrientationChanged += new ViewPrintOrientationChanged_EventHandler(View_ViewPrintOrientationChanged);
            View.ViewPrintPaperSizeChanged += new ViewPrintPaperSizeChanged_EventHandler(View_ViewPrintPaperSizeChanged);
            View.ViewPrintMarginsChanged += new ViewPrintMarginsChanged_EventHandler(View_ViewPrintMarginsChanged);
            View.ViewPrintPageSetupChanged += new ViewPrintPageSetupChanged_EventHandler(View_ViewPrintPageSetupChanged);

            AppLogger.Debug("PrintPreviewPresenter: created");
        }

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return parentFormHandle; }
        }

        #endregion

        #region View events processing

        private void View_ViewInitialize(object sender, EventArgs e)
        {
            AppLogger.Debug("PrintPreviewPresenter: initialize");
            Form form = sender as Form;
            if (form != null)
                parentFormHandle = form.Handle;
            LoadSettings();
        }

        /// <summary>
        /// Reads the page setup again, dropping what the view shows.
        /// </summary>
        private void View_ViewReset(object sender, EventArgs e)
        {
            LoadSettings();
        }

        private void View_ViewFinalize(object sender, EventArgs e)
        {
            if (printSetup != null)
            {
                printSetup.Dispose();
                printSetup = null;
            }
        }

        /// <summary>
        /// The items' tags: 1 portrait, 2 landscape.
        /// </summary>
        private void View_ViewPrintOrientationChanged(object sender, int value)
        {
            model.DocumentOrientation = value == 1 ? WdOrientation.wdOrientPortrait : WdOrientation.wdOrientLandscape;
            Run(delegate
            {
                if (PageSetup != null)
                    PageSetup.DocumentOrientation = model.DocumentOrientation;
            });
        }

        /// <summary>
        /// The item's tag is the printer's paper size in hundredths of an inch (of a cm where the
        /// region is metric); the page setup takes it in inches (cm), in its orientation. The last
        /// item (tag 0) is More Paper Sizes, which opens Page Setup on the paper.
        /// </summary>
        private void View_ViewPrintPaperSizeChanged(object sender, object paperSize)
        {
            PaperSize size = paperSize as PaperSize;
            if (size == null)
            {
                if (paperSize is int)
                    View.OpenPageSetup(PageSetup2Dialog.ActiveTabPages.Paper);
                return;
            }
            Run(delegate
            {
                if (PageSetup != null)
                    PrintPresenter.SetPaperSize(PageSetup, size);
            });
        }

        /// <summary>
        /// The margins are chosen by their name (Normal, Narrow, ...); tag 100 is Custom Margins,
        /// which opens Page Setup on the margins.
        /// </summary>
        private void View_ViewPrintMarginsChanged(object sender, int value, string text)
        {
            if (value == 100)
            {
                View.OpenPageSetup(PageSetup2Dialog.ActiveTabPages.MarginsLeft);
                return;
            }
            if (String.IsNullOrEmpty(text))
                return;
            Run(delegate
            {
                if (PageSetup != null)
                {
                    PageSetup.SetDocumentMarginsByName(text);
                    model.DocumentMargins = PageSetup.DocumentMargins;
                }
            });
        }

        /// <summary>
        /// Page Setup returned new settings: they are applied to the document as Page Setup applies
        /// them.
        /// </summary>
        private void View_ViewPrintPageSetupChanged(object sender, PrintSetup.PrintSettings printSettings, PrintSetup.ApplyToScope applyTo)
        {
            Run(delegate { new PageSetup2Model().Apply(printSettings, (int)applyTo, true); });
        }

        #endregion

        #region Model events processing

        private void Model_PropertyChanged(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "Orientation":
                    View.UpdateProperty("UpdateOrientation", null);
                    View.UpdateProperty("UpdatePreviewPane", model.CurrentPage);
                    break;
                case "Margins":
                    View.UpdateProperty("UpdatePaperMargins", null);
                    View.UpdateProperty("UpdatePreviewPane", model.CurrentPage);
                    break;
            }
        }

        #endregion

        private PrintSetup.PageSetupItem PageSetup
        {
            get { return printSetup != null ? printSetup.PageSetup : null; }
        }

        private void LoadSettings()
        {
            if (printSetup != null)
                printSetup.Dispose();
            printSetup = new PrintSetup();

            PrintSetup.PrintSettings settings = model.PrintSettings;
            settings.Printers = printSetup.InstalledPrinters;
            settings.ActivePrinter = PrintPresenter.FindActivePrinter(settings.Printers);
            settings.PagesList = PrintSetup.DocumentPages();
            PrintSetup.PageSetupItem pageSetup = printSetup.PageSetup;
            if (pageSetup != null)
                PrintPresenter.LoadPageSetup(pageSetup, ref settings);
            settings.IsPreviewSupported = PrintSetup.IsPreviewSupported;
            settings.CurrentPage = 1;
            model.UpdatePrintSettings(settings);

            foreach (string name in new string[] { "UpdateOrientation", "UpdatePaperSizes", "UpdatePaperMargins", "UpdateRulerState" })
                View.UpdateProperty(name, null);
            View.UpdateProperty("UpdatePreviewPane", model.CurrentPage);
        }

        /// <summary>
        /// Runs a change of the document's page setup and reads the page setup and pages again; a
        /// failure is shown to the user.
        /// </summary>
        private void Run(MethodInvoker action)
        {
            try
            {
                action();
                LoadSettings();
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
