using System;
using System.Collections.Generic;
using BriraLin.Common;
using BriraLin.WordAddIn;
using Microsoft.Office.Interop.Word;
using WORD = Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    internal partial class PrintSetup
    {
        /// <summary>
        /// Whether the pages can be previewed: there is a document at the selection to show.
        /// </summary>
        public static bool IsPreviewSupported
        {
            get
            {
                WORD._Document doc = SelectedDocument;
                if (doc == null)
                    return false;
                BriraLin.Common.ComObjects.Release(doc);
                return true;
            }
        }

        /// <summary>
        /// The pages of the document in the active window, as the page viewers take them: each
        /// page's size in pixels at 96 dpi (Word gives points) and the page, whose picture is read
        /// when the page is first shown.
        /// </summary>
        public static List<DocPageImageDescriptor> DocumentPages()
        {
            List<DocPageImageDescriptor> list = new List<DocPageImageDescriptor>();
            WORD.Window window = null;
            WORD.Pane pane = null;
            WORD.Pages pages = null;
            try
            {
                window = AddinModule.CurrentInstance.WordApp.ActiveWindow;
                pane = window.ActivePane;
                pages = pane.Pages;
                foreach (WORD.Page page in pages)
                    list.Add(new DocPageImageDescriptor(null, page.Width * 96 / 72, page.Height * 96 / 72, page, false));
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            finally
            {
                if (pages != null) ComObjects.Release(pages);
                if (pane != null) ComObjects.Release(pane);
                if (window != null) ComObjects.Release(window);
            }
            return list;
        }

        internal partial class PageSetupItem
        {
            /// <summary>
            /// Section starts the page setup models compare a section's start with: a section
            /// that starts on a new page begins a new page setup.
            /// </summary>
            internal static class SectionStartConst
            {
                public const WdSectionStart wdSectionPage = WdSectionStart.wdSectionNewPage;
            }
        }
    }
}
