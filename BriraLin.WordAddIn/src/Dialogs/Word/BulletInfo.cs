using System.Drawing;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// A bullet the Paragraph dialog offers: the list template it applies, the bullet character
    /// and the font that draws it, or a picture bullet's image.
    /// </summary>
    internal class BulletInfo
    {
        public ListTemplate template;
        public string text;
        public System.Drawing.Font font;
        public Image image;
    }
}
