// The example host: does Word's part for the add-in, and no more. It makes the Word stand-in, shows Word's main window
// with a document of a few paragraphs, loads the add-in's module and raises the framework's start-up events in the
// order Word raises them, then runs the message loop. With the licence refused (the licence stand-in always refuses)
// the add-in's activation window comes up over the main window: that is the start working.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObroVik.MSO;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal static class Program
    {
        private static readonly string[] SampleParagraphs =
        {
            "Quarterly report",
            "This document was opened by the example host, which plays the part of the word processor.",
            "The add-in is loaded into it as it would be into the real program: its module is created, the start-up events are raised in order, and the message loop runs.",
            "Until a licence is granted, the add-in shows its activation window and builds no menus.",
        };

        /// <summary>The Windows API stand-in (libuser32.so) knows only the windows a host makes known to it.</summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr StandIn_RegisterWindow(IntPtr hWnd, string className, string title, int left, int top, int right, int bottom);

        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();

            // Word's application object.
            Word.ApplicationClass word = new Word.ApplicationClass();

            using (WordWindow window = new WordWindow())
            {
                // Word's main window comes up with its first document, a few paragraphs of text; to the Windows
                // API it is an "OpusApp" window, and the document's window object has its handle.
                window.Show();
                Word.Document document = word.Documents.Add(string.Join("\r", SampleParagraphs));
                window.ShowDocument(document);
                StandIn_RegisterWindow(window.Handle, "OpusApp", window.Text,
                    window.Left, window.Top, window.Right, window.Bottom);
                document.ActiveWindow.Hwnd = (int)window.Handle;

                // Word loads the add-in: its module is created, then started (AddinInitialize, the ribbon,
                // AddinStartupComplete). The framework finds the document window that is already open.
                BriraLin.WordAddIn.AddinModule addin = new BriraLin.WordAddIn.AddinModule();
                addin.Start(word, 16);

                // The document window is the active one: Word tells the add-in so.
                Word.Window documentWindow = document.ActiveWindow;
                foreach (ADXWordAppEvents events in addin.GetComponents<ADXWordAppEvents>())
                    events.RaiseWindowActivate(document, documentWindow);

                Application.Run(window);

                // Word unloads the add-in when it closes.
                addin.Shutdown();
                addin.Dispose();
            }
            return 0;
        }
    }
}
