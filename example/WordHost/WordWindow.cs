// Word's main window in the example host: the document's paragraphs in a read-only text view under a title bar
// that reads as Word's does.
using System;
using System.Drawing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal sealed class WordWindow : Form
    {
        private readonly TextBox text = new TextBox();

        public WordWindow()
        {
            Text = "Word";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(40, 40);

            text.Multiline = true;
            text.ReadOnly = true;
            text.BackColor = Color.White;
            text.BorderStyle = BorderStyle.None;
            text.Font = new Font(FontFamily.GenericSerif, 12F);
            text.Dock = DockStyle.Fill;
            text.ScrollBars = ScrollBars.Vertical;
            Controls.Add(text);
        }

        /// <summary>Shows the document's text, one paragraph after the other, and its name in the title.</summary>
        public void ShowDocument(Word.Document document)
        {
            Text = document.Name + " - Word";
            text.Text = document.Content.Text.TrimEnd('\r').Replace("\r", Environment.NewLine + Environment.NewLine);
        }
    }
}
