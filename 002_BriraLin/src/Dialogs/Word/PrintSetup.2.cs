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
