// Word's main window in the example host: the document's paragraphs on a white page under a title bar that reads
// as Word's does.
using System;
using System.Drawing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal sealed class WordWindow : Form
    {
        private readonly Label text = new Label();

        public WordWindow()
        {
            Text = "Word";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(40, 40);

            text.BackColor = Color.White;
            text.ForeColor = Color.Black;
            text.Font = new Font(FontFamily.GenericSerif, 12F);
            text.Padding = new Padding(48, 32, 48, 32);
            text.Dock = DockStyle.Fill;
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
