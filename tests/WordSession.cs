// The add-in started as the example host starts it in Word (example/WordHost): the Word stand-in with a document in a
// window that the Windows API stand-in knows as Word's main window, AddinModule created and started, the window
// activated. The licence stand-in refuses all, so the test's own call sets the licence state to granted; and since
// this process is not called winword, the rebar manager that the module makes inside Word is made and joined here
// the way AddinModule's AddinInitialize joins it. Keys go in as the host's keyboard hook hands them
// (AppRebarManager.ProcessKeyDown/Up).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;
using ObroVik.MSO;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    internal sealed class WordSession : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr StandIn_RegisterWindow(IntPtr hWnd, string className, string title, int left, int top, int right, int bottom);

        [DllImport("user32.dll")]
        private static extern bool DestroyWindow(IntPtr hWnd);

        public Word.ApplicationClass Word { get; }
        public Word.Document Document { get; }
        public AddinModule Addin { get; }
        public AppRebarManager Rebars { get; }
        public Form Window { get; }

        private readonly List<Form> windows = new List<Form>();

        public WordSession(string text, int width = 1400, int height = 700)
        {
            Word = new Word.ApplicationClass();
            // Each document window Word makes is shown, made known to the Windows API as Word's main window, and
            // given its handle.
            Word.WindowMade += window =>
            {
                Form form = new Form { Text = "Word", StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(width, height) };
                form.Show();
                StandIn_RegisterWindow(form.Handle, "OpusApp", form.Text, form.Left, form.Top, form.Right, form.Bottom);
                window.Hwnd = (int)form.Handle;
                windows.Add(form);
            };
            Document = Word.Documents.Add(text);
            Window = windows[0];

            Addin = new AddinModule();
            // The licence stand-in always refuses: the test's own call sets the answer of a granted licence.
            FieldInfo state = typeof(AddinModule).GetField("licenseState", Private);
            state.SetValue(Addin, Enum.Parse(state.FieldType, "Licensed"));
            Rebars = new AppRebarManager();
            typeof(AddinModule).GetField("rebarManager", Private).SetValue(Addin, Rebars);
            Join<OnKeyDown_Callback>(h => Rebars.OnKeyDown += h, "rebarManager_OnKeyDown");
            Join<OnKeyUp_Callback>(h => Rebars.OnKeyUp += h, "rebarManager_OnKeyUp");
            Join<OnMouseMessage_Callback>(h => Rebars.OnMouseMessage += h, "rebarManager_OnMouseMessage");
            Join<OnCreateClientPane_Callback>(h => Rebars.OnCreateClientPane += h, "rebarManager_OnCreateClientPane");
            Join<OnCreateCustomUI_Callback>(h => Rebars.OnCreateCustomUI += h, "rebarManager_OnCreateCustomUI");
            Join<OnProtectedViewStateChanged_Callback>(h => Rebars.OnProtectedViewStateChanged += h, "RebarManager_OnProtectedViewStateChanged");
            // There the module also loads the settings the user kept (the UI theme).
            typeof(AddinModule).GetMethod("LoadGlobalSettings", Private).Invoke(Addin, null);

            Addin.Start(Word, 16);
            foreach (ADXWordAppEvents events in Addin.GetComponents<ADXWordAppEvents>())
                events.RaiseWindowActivate(Document, Document.ActiveWindow);
            // The start is over once the framework has also gone through the Word windows open at its start (a while
            // after AddinInitialize), which it does even when the activated window's pane came up before.
            ObroVik.WD.ADXWordTaskPanesManager panes = TestHost.Field<ObroVik.WD.ADXWordTaskPanesManager>(Addin, "taskPanesManager");
            RunUntil(() => Pane != null && Pane.Visible && TestHost.Field<IntPtr>(panes, "lastProcessedContextWindow") != IntPtr.Zero);
            Assert.NotNull(Pane);
        }

        private void Join<T>(Action<T> add, string method) where T : class
        {
            add(Delegate.CreateDelegate(typeof(T), Addin, typeof(AddinModule).GetMethod(method, Private)) as T);
        }

        /// <summary>The menu container of the Word window (in the menu pane the task-pane manager made).</summary>
        public HostUIContainer Pane
        {
            get { return Rebars.ActiveRebar == null ? null : Rebars.ActiveRebar.Pane; }
        }

        /// <summary>Presses and releases a key as the host's keyboard hook hands it over, then runs the messages.</summary>
        public void Press(Keys key, Keys modifiers = Keys.None)
        {
            HandOver(key, modifiers, 0x0100 /* WM_KEYDOWN */, (IntPtr)key);
        }

        /// <summary>Types text as the host's keyboard hook hands each key over.</summary>
        public void Type(string text)
        {
            foreach (char c in text)
                HandOver((Keys)char.ToUpperInvariant(c), Keys.None, 0x0102 /* WM_CHAR */, (IntPtr)c);
        }

        /// <summary>The user clicks into a box, which selects its text, and types over it.</summary>
        public void TypeInto(BriraLin.Controls.TextBoxEx box, string text)
        {
            TestHost.Field<TextBox>(box, "textBox").Focus();
            box.SelectAll();
            Type(text);
        }

        /// <summary>
        /// Hands a key to the add-in as the host's keyboard hook does, then runs the messages; a key the add-in leaves
        /// goes on to the focused window as the given message, as Windows sends it there after the hook.
        /// </summary>
        private void HandOver(Keys key, Keys modifiers, int message, IntPtr wParam)
        {
            Control focused = FocusedControl();
            if (!Rebars.ProcessKeyDown((int)key, modifiers, false) && focused != null)
                BriraLin.Common.Win32.PostMessage(focused.Handle, message, wParam, IntPtr.Zero);
            Rebars.ProcessKeyUp((int)key, modifiers);
            Application.DoEvents();
        }

        private static Control FocusedControl()
        {
            Func<Control, IEnumerable<Control>> all = null;
            all = c => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(all));
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible).SelectMany(all).LastOrDefault(c => c.Focused);
        }

        /// <summary>Runs a registered command by its id, as the menu runs it (through the container's queue).</summary>
        public void Run(string commandId)
        {
            Pane.Manager.ExecuteCommandAsync(commandId);
        }

        /// <summary>What the user does once a form of the given type is up (and, where it has one, its loaded flag set).</summary>
        public sealed class Step
        {
            public string Form;
            public Action<Form> Act;
        }

        public static Step When(string form, Action<Form> act)
        {
            return new Step { Form = form, Act = act };
        }

        /// <summary>
        /// Starts a job (which may show a dialog modally) and plays the steps, each on the form of its type as soon as it
        /// is shown, also while another form runs modally. Fails when a form did not come up within the bound, or when
        /// a step threw; forms the steps leave open are closed so the run goes on. A step whose key never returns (a
        /// loop on the UI thread) runs no messages, so no bound of the UI thread ends it: a watchdog aborts it well
        /// after those bounds, which fails the test.
        /// </summary>
        public static void Play(Action start, params Step[] steps)
        {
            Thread ui = Thread.CurrentThread;
            object gate = new object();
            bool over = false, hung = false;
            using (new System.Threading.Timer(delegate { lock (gate) if (!over) { hung = true; ui.Abort(); } }, null, 150000, Timeout.Infinite))
            {
                try
                {
                    PlaySteps(start, steps);
                }
                catch (Exception e) when (hung)
                {
                    if (e is ThreadAbortException)
                        Thread.ResetAbort();
                }
                finally
                {
                    lock (gate)
                        over = true;
                }
            }
            Assert.False(hung, "a step held the UI thread for 150 s");
        }

        private static void PlaySteps(Action start, Step[] steps)
        {
            int next = 0;
            Stack<Form> running = new Stack<Form>();
            Exception failure = null;
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (failure == null && watch.Elapsed.TotalSeconds > 60)
                    failure = new TimeoutException(next < steps.Length ? steps[next].Form + " did not come up" : "a form stayed open");
                if (failure != null)
                {
                    CloseNewForms(before);
                    return;
                }
                if (next >= steps.Length)
                    return;
                Step step = steps[next];
                // The step's form must be the uppermost dialog: a dialog under one it opened waits until that closes
                // (a step's key may run the messages, and with them this timer, while the dialog it opened is up).
                List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(f => f is IDialogBase && f.Visible && !f.IsDisposed).ToList();
                Form form = dialogs.LastOrDefault();
                if (form == null || form.GetType().Name != step.Form)
                    return;
                // Nor may it start inside a step that is still running (its key runs the messages), unless that step's
                // dialog is still open under a dialog it opened: a step whose dialog has closed has not yet returned to
                // the code that opened that dialog.
                if (running.Count > 0 && (running.Peek() == form || !dialogs.Contains(running.Peek())))
                    return;
                FieldInfo loaded = form.GetType().GetField("loaded", Private);
                if (loaded != null && loaded.FieldType == typeof(bool) && !(bool)loaded.GetValue(form))
                    return;
                next++;
                running.Push(form);
                // The step runs from the form's queue, not inside this tick: a form it opens runs modally, and the
                // steps go on in that form's message loop.
                form.BeginInvoke(new MethodInvoker(delegate
                {
                    try { step.Act(form); }
                    catch (Exception e) { failure = new Exception("while using " + step.Form, e); }
                    finally { running.Pop(); }
                }));
            };
            timer.Start();
            try
            {
                start();
                RunUntil(() => (next >= steps.Length && !steps.Any(s => IsOpen(s.Form))) || failure != null, 90);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                CloseNewForms(before);
            }
            if (failure != null)
                throw failure;
            Assert.True(next == steps.Length, steps[Math.Min(next, steps.Length - 1)].Form + " was not shown");
        }

        private static void CloseNewForms(HashSet<Form> before)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Reverse().ToList())
            {
                if (!form.IsDisposed && form.Visible)
                    form.Close();
            }
        }

        private static bool IsOpen(string form)
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == form && f.Visible && !f.IsDisposed);
        }

        /// <summary>
        /// Runs the UI thread's messages until the condition holds, bounded far above what a busy machine takes; a
        /// condition that never holds fails the test.
        /// </summary>
        public static void RunUntil(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.UtcNow < end, "waited " + seconds + " s for what never came");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            Addin.Shutdown();
            Addin.Dispose();
            Rebars.Dispose();
            foreach (Form form in windows)
            {
                IntPtr window = form.Handle;
                form.Dispose();
                // Windows forgets a destroyed window; the stand-in forgets it when told.
                DestroyWindow(window);
            }
        }
    }
}
