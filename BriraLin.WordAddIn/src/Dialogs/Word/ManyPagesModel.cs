/*
 * Declares an internal class whose only member is a parameterless constructor that does nothing.
 */
using BriraLin.WordAddIn;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    internal class ManyPagesModel
    {
        public ManyPagesModel() {
        }
    }
}
