using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// A numbering format the Paragraph dialog offers: the list template it applies, the number
    /// text shown for it and the font that draws that text.
    /// </summary>
    internal class NumberingInfo
    {
        public ListTemplate template;
        public string text;
        public System.Drawing.Font font;
    }
}
