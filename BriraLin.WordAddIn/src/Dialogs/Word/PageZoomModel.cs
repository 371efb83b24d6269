/*
 * Declares an internal class with only an empty parameterless constructor, so it holds no state
 * and performs no work.
 */
using BriraLin.WordAddIn;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic.CompilerServices;

namespace BriraLin.Dialogs.Word
{
    internal class PageZoomModel
    {
        public PageZoomModel() {
        }
    }
}
