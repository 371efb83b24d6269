// The Word task panes manager of 003 (ObroVik.WD): one pane instance per Word window, created when a window is
// activated and taken away when its window is no longer shown. Plain doubles play the host: an add-in module that
// raises the start-up events, and a Word application whose windows are WinForms forms (Window.Hwnd = the form's handle).
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ObroVik.WD;
using Xunit;

namespace BriraLin.Tests
{
    public class TaskPanesTests
    {
        #region host doubles

        public delegate void WindowEventHandler(object doc, object window);
        public delegate void DocumentEventHandler(object doc);
        public delegate void DocumentBeforeCloseHandler(object doc, ref bool cancel);
        public delegate void PlainEventHandler();

        /// <summary>Stands for the framework's module class (the manager accepts modules derived from it by name).</summary>
        public class ADXAddinModule : Component
        {
            public object HostApplication { get; set; }
            public string HostType { get { return "ohaWord"; } }
            public string AddinName { get { return "TaskPanesTestAddin"; } }
            public event EventHandler AddinInitialize;
            public event EventHandler AddinStartupComplete;
            public event EventHandler AddinFinalize;
            public void RaiseInitialize() { AddinInitialize?.Invoke(this, EventArgs.Empty); AddinStartupComplete?.Invoke(this, EventArgs.Empty); }
            public void RaiseFinalize() { AddinFinalize?.Invoke(this, EventArgs.Empty); }
        }

        public class TestModule : ADXAddinModule { }

        public class WordWindow
        {
            public WordWindow(Form form) { Form = form; }
            public Form Form { get; private set; }
            public int Hwnd { get { return Form.Handle.ToInt32(); } }
        }

        public class WordDocument
        {
            public WordDocument(WordWindow window) { ActiveWindow = window; }
            public WordWindow ActiveWindow { get; private set; }
        }

        public class WordDocuments
        {
            public int Count { get; set; }
        }

        public class WordApplication
        {
            public string Version { get { return "16.0"; } }
            public WordDocuments Documents { get; } = new WordDocuments();
            public WordWindow ActiveWindow { get; set; }
            public event WindowEventHandler WindowActivate;
            public event DocumentEventHandler DocumentOpen;
            public event DocumentEventHandler NewDocument;
            public event PlainEventHandler DocumentChange;
            public event DocumentBeforeCloseHandler DocumentBeforeClose;

            public void Activate(WordWindow window)
            {
                ActiveWindow = window;
                WindowActivate?.Invoke(null, window);
            }

            public void Open(WordDocument doc)
            {
                Documents.Count++;
                ActiveWindow = doc.ActiveWindow;
                DocumentOpen?.Invoke(doc);
            }

            /// <summary>Closes a document as Word does: DocumentBeforeClose, then the window goes (unless cancelled).</summary>
            public bool Close(WordDocument doc)
            {
                bool cancel = false;
                DocumentBeforeClose?.Invoke(doc, ref cancel);
                if (cancel)
                    return false;
                Documents.Count--;
                doc.ActiveWindow.Form.Hide();
                return true;
            }

            public bool HasHandlers { get { return WindowActivate != null && DocumentOpen != null && NewDocument != null && DocumentChange != null && DocumentBeforeClose != null; } }
        }

        /// <summary>A task pane of the add-in.</summary>
        public class TestPane : ADXWordTaskPane
        {
            public TestPane()
            {
                ClientSize = new System.Drawing.Size(180, 300);
                Text = "Test pane";
            }
        }

        /// <summary>A pane that keeps itself hidden when first shown (as the add-in's dialog panes do).</summary>
        public class HiddenAtFirstPane : TestPane
        {
            private bool created;

            public HiddenAtFirstPane()
            {
                ADXBeforeTaskPaneShow += (s, e) =>
                {
                    if (!created)
                    {
                        Visible = false;
                        created = true;
                    }
                };
            }
        }

        private static Form NewWordWindow(string title)
        {
            Form f = new Form();
            f.Text = title;
            f.Name = "OpusApp";
            f.ShowInTaskbar = false;
            f.Size = new System.Drawing.Size(800, 600);
            Panel document = new Panel();
            document.Name = "_WwF";
            document.Dock = DockStyle.Fill;
            f.Controls.Add(document);
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private sealed class Host : IDisposable
        {
            public readonly WordApplication Word = new WordApplication();
            public readonly TestModule Module = new TestModule();
            public readonly ADXWordTaskPanesManager Manager = new ADXWordTaskPanesManager();
            public readonly ADXWordTaskPanesCollectionItem Item = new ADXWordTaskPanesCollectionItem();

            public Host(ADXWordTaskPanePosition position)
            {
                ClearStoredRegions();
                Module.HostApplication = Word;
                Item.Position = position;
                Item.TaskPaneClassName = typeof(TestPane).FullName;
                Manager.Items.Add(Item);
                Manager.SetOwner(Module);
            }

            public void Dispose()
            {
                Manager.Dispose();
                Module.Dispose();
                ClearStoredRegions();
            }
        }

        /// <summary>The manager keeps each side's pane size and state under HKCU; each test starts without them.</summary>
        private static void ClearStoredRegions()
        {
            using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegionsKey, true))
            {
                if (rk == null)
                    return;
                foreach (string side in new[] { "Left", "Top", "Right", "Bottom" })
                {
                    rk.DeleteValue(side + "Size", false);
                    rk.DeleteValue(side + "State", false);
                }
            }
        }

        private const string RegionsKey = @"Software\Microsoft\Office\Word\AddIns\ObroVikWDForms";

        #endregion

        [Fact]
        public void ActivatedWordWindowGetsOnePaneDockedOnTheItemsSide()
        {
            Form windowA = NewWordWindow("Document1 - Word");
            try
            {
                using (Host host = new Host(ADXWordTaskPanePosition.Right))
                {
                    host.Module.RaiseInitialize();
                    Assert.True(host.Word.HasHandlers);
                    Assert.Same(host.Word, host.Manager.WordAppObj);

                    WordWindow a = new WordWindow(windowA);
                    host.Word.Activate(a);
                    Pump(50);

                    Assert.Equal(1, host.Item.TaskPaneInstances.Count);
                    ADXWordTaskPane pane = host.Item.TaskPaneInstances[0];
                    Assert.IsType<TestPane>(pane);
                    Assert.Equal(windowA.Handle, pane.CurrentWordWindowHandle);
                    Assert.Same(host.Module, pane.AddinModule);
                    Assert.True(pane.Injected);
                    Assert.True(pane.Visible);
                    Assert.Same(pane, host.Item.CurrentTaskPaneInstance);

                    // The pane sits in a container docked on the right of Word's document window.
                    Control container = pane.Parent;
                    Assert.NotNull(container);
                    Assert.Equal(DockStyle.Right, container.Dock);
                    Assert.Same(windowA.Controls["_WwF"], container.Parent);
                    Assert.True(container.Width > pane.Width);

                    // Activating the same window again reuses the instance.
                    host.Word.Activate(a);
                    Pump(20);
                    Assert.Equal(1, host.Item.TaskPaneInstances.Count);
                    Assert.Same(pane, host.Item.TaskPaneInstances[0]);
                }
            }
            finally
            {
                windowA.Dispose();
            }
        }

        [Fact]
        public void EachWordWindowHasItsOwnPaneAndAHiddenWindowLosesIt()
        {
            Form windowA = NewWordWindow("Document1 - Word");
            Form windowB = NewWordWindow("Document2 - Word");
            try
            {
                using (Host host = new Host(ADXWordTaskPanePosition.Left))
                {
                    host.Module.RaiseInitialize();
                    WordWindow a = new WordWindow(windowA), b = new WordWindow(windowB);
                    host.Word.Activate(a);
                    host.Word.Activate(b);
                    Pump(20);

                    Assert.Equal(2, host.Item.TaskPaneInstances.Count);
                    ADXWordTaskPane paneA = host.Item.TaskPaneInstances[0], paneB = host.Item.TaskPaneInstances[1];
                    Assert.Equal(windowA.Handle, paneA.CurrentWordWindowHandle);
                    Assert.Equal(windowB.Handle, paneB.CurrentWordWindowHandle);
                    Assert.Same(paneB, host.Item.CurrentTaskPaneInstance);

                    // Word closes the second document: its window goes, and with it its pane.
                    windowB.Hide();
                    host.Word.Activate(a);
                    Pump(20);
                    Assert.Equal(1, host.Item.TaskPaneInstances.Count);
                    Assert.Same(paneA, host.Item.TaskPaneInstances[0]);
                    Assert.True(paneB.IsDisposed);
                    Assert.Same(paneA, host.Item.CurrentTaskPaneInstance);
                }
            }
            finally
            {
                windowA.Dispose();
                windowB.Dispose();
            }
        }

        [Fact]
        public void CancelledInstanceCreationAndDisabledItemShowNoPane()
        {
            Form windowA = NewWordWindow("Document1 - Word");
            try
            {
                using (Host host = new Host(ADXWordTaskPanePosition.Top))
                {
                    bool allow = false;
                    host.Manager.ADXBeforeTaskPaneInstanceCreate += (s, e) => e.Cancel = !allow;
                    host.Module.RaiseInitialize();
                    WordWindow a = new WordWindow(windowA);

                    host.Word.Activate(a);
                    Assert.Equal(0, host.Item.TaskPaneInstances.Count);
                    Assert.Null(host.Item.CurrentTaskPaneInstance);

                    host.Item.Enabled = false;
                    allow = true;
                    host.Word.Activate(a);
                    Assert.Equal(0, host.Item.TaskPaneInstances.Count);

                    // Once allowed and enabled, ShowTaskPane shows it in the active window.
                    host.Item.Enabled = true;
                    host.Item.ShowTaskPane();
                    Assert.Equal(1, host.Item.TaskPaneInstances.Count);
                    Assert.Equal(DockStyle.Top, host.Item.CurrentTaskPaneInstance.Parent.Dock);
                }
            }
            finally
            {
                windowA.Dispose();
            }
        }

        [Fact]
        public void PaneHiddenByItsUserStaysHiddenUntilShownAgain()
        {
            Form windowA = NewWordWindow("Document1 - Word");
            try
            {
                using (Host host = new Host(ADXWordTaskPanePosition.Bottom))
                {
                    host.Module.RaiseInitialize();
                    WordWindow a = new WordWindow(windowA);
                    host.Word.Activate(a);
                    ADXWordTaskPane pane = host.Item.CurrentTaskPaneInstance;
                    Assert.NotNull(pane);

                    int hidden = 0, shown = 0;
                    pane.ADXAfterTaskPaneHide += (s, e) => hidden++;
                    pane.ADXAfterTaskPaneShow += (s, e) => shown++;

                    pane.Visible = false;
                    Assert.Equal(1, hidden);
                    Assert.False(pane.Parent.Visible);

                    // A later activation of the window does not bring it back.
                    host.Word.Activate(a);
                    Assert.False(pane.Visible);
                    Assert.Equal(1, host.Item.TaskPaneInstances.Count);

                    pane.Visible = true;
                    Assert.Equal(1, shown);
                    Assert.True(pane.Parent.Visible);
                    Assert.True(pane.Visible);
                }
            }
            finally
            {
                windowA.Dispose();
            }
        }

        [Fact]
        public void PaneThatHidesItselfBeforeShowIsCreatedHiddenAndShownOnRequest()
        {
            Form windowA = NewWordWindow("Document1 - Word");
            try
            {
                using (Host host = new Host(ADXWordTaskPanePosition.Right))
                {
                    host.Item.TaskPaneClassName = typeof(HiddenAtFirstPane).FullName;
                    host.Module.RaiseInitialize();
                    WordWindow a = new WordWindow(windowA);
                    host.Word.Activate(a);
                    ADXWordTaskPane pane = host.Item.CurrentTaskPaneInstance;
                    Assert.IsType<HiddenAtFirstPane>(pane);
                    Assert.True(pane.Injected);
                    Assert.False(pane.Visible);
                    Assert.False(pane.Parent.Visible);

                    pane.Visible = true;
                    Assert.True(pane.Visible);
                    Assert.True(pane.Parent.Visible);
                    Assert.Same(windowA.Controls["_WwF"], pane.Parent.Parent);
                }
            }
            finally
            {
                windowA.Dispose();
            }
        }

        [Fact]
        public void OpenedDocumentGetsAPaneAndClosingItRemovesIt()
        {
            Form windowA = NewWordWindow("Document1 - Word");
            Form windowB = NewWordWindow("Document2 - Word");
            try
            {
                using (Host host = new Host(ADXWordTaskPanePosition.Right))
                {
                    host.Module.RaiseInitialize();
                    WordDocument docA = new WordDocument(new WordWindow(windowA));
                    WordDocument docB = new WordDocument(new WordWindow(windowB));
                    host.Word.Open(docA);
                    host.Word.Open(docB);
                    Assert.Equal(2, host.Item.TaskPaneInstances.Count);

                    // A handler that cancels the close keeps the window, and the pane.
                    TaskPanesTests.DocumentBeforeCloseHandler keep = (object d, ref bool cancel) => cancel = true;
                    host.Word.DocumentBeforeClose += keep;
                    Assert.False(host.Word.Close(docB));
                    Pump(50);
                    Assert.Equal(2, host.Item.TaskPaneInstances.Count);
                    host.Word.DocumentBeforeClose -= keep;

                    Assert.True(host.Word.Close(docB));
                    host.Word.ActiveWindow = docA.ActiveWindow;
                    Pump(50);
                    Assert.Equal(1, host.Item.TaskPaneInstances.Count);
                    Assert.Equal(windowA.Handle, host.Item.TaskPaneInstances[0].CurrentWordWindowHandle);
                }
            }
            finally
            {
                windowA.Dispose();
                windowB.Dispose();
            }
        }

        [Fact]
        public void PaneSizeIsReadFromTheUsersRegistry()
        {
            string key = RegionsKey;
            Form windowA = NewWordWindow("Document1 - Word");
            try
            {
                using (Host host = new Host(ADXWordTaskPanePosition.Left))
                {
                    using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key))
                        rk.SetValue("LeftSize", 180 * 100);   // points × 100: 240 pixels at 96 dpi
                    host.Module.RaiseInitialize();
                    host.Word.Activate(new WordWindow(windowA));
                    ADXWordTaskPane pane = host.Item.CurrentTaskPaneInstance;
                    Assert.NotNull(pane);
                    float dpi;
                    using (System.Drawing.Graphics g = windowA.CreateGraphics())
                        dpi = g.DpiX;
                    int expected = (int)Math.Round(180 * dpi / 72.0);
                    Assert.InRange(pane.Parent.Width, expected, expected + 40);
                    Assert.InRange(pane.Width, expected - 10, expected);
                }
            }
            finally
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key))
                    rk.DeleteValue("LeftSize", false);
                windowA.Dispose();
            }
        }

        [Fact]
        public void WindowsOpenAtStartGetTheirPanesAndShutdownRemovesThem()
        {
            Form windowA = NewWordWindow("Document1 - Word");
            try
            {
                Host host = new Host(ADXWordTaskPanePosition.Right);
                host.Word.Documents.Count = 1;
                host.Word.ActiveWindow = new WordWindow(windowA);
                host.Module.RaiseInitialize();
                // The manager looks for Word's open windows shortly after the start.
                Pump(600);
                Assert.Equal(1, host.Item.TaskPaneInstances.Count);
                ADXWordTaskPane pane = host.Item.TaskPaneInstances[0];
                Assert.Equal(windowA.Handle, pane.CurrentWordWindowHandle);

                host.Module.RaiseFinalize();
                Assert.True(pane.IsDisposed);
                Assert.Equal(0, host.Item.TaskPaneInstances.Count);
                host.Module.Dispose();
            }
            finally
            {
                windowA.Dispose();
            }
        }
    }
}
