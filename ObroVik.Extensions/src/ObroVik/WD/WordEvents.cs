using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObroVik.Extensions;

namespace ObroVik.WD
{
    /// <summary>
    /// The Word window an event or a message is about: its main window handle (the host of the
    /// panes), the Window object when known, and what kind of document it shows.
    /// </summary>
    internal sealed class WordContextArgs : IDisposable
    {
        private readonly ADXWordTaskPanesManager manager;
        private object window;
        private WordDocumentType documentType = WordDocumentType.Unknown;
        private bool documentTypeKnown = false;

        /// <summary>The active Word window.</summary>
        internal WordContextArgs(ADXWordTaskPanesManager manager)
        {
            this.manager = manager;
            if (manager != null && manager.WordApplication != null)
            {
                this.window = manager.WordApplication.ActiveWindow;
                this.HostHandle = HostHandleOf(window);
            }
        }

        /// <summary>The Word window whose main window is hostHandle.</summary>
        internal WordContextArgs(ADXWordTaskPanesManager manager, IntPtr hostHandle)
        {
            this.manager = manager;
            this.HostHandle = hostHandle;
        }

        /// <summary>A Word Window object (or a protected-view window).</summary>
        internal WordContextArgs(ADXWordTaskPanesManager manager, object wordWindow, bool protectedView)
        {
            this.manager = manager;
            this.window = wordWindow;
            this.HostHandle = HostHandleOf(wordWindow);
            if (protectedView)
            {
                documentType = WordDocumentType.ProtectedWindow;
                documentTypeKnown = true;
            }
        }

        internal IntPtr HostHandle { get; set; }

        internal object Window
        {
            get { return window; }
        }

        /// <summary>The main window handle of a Word window object (Window.Hwnd).</summary>
        internal static IntPtr HostHandleOf(object wordWindow)
        {
            if (wordWindow == null)
                return IntPtr.Zero;
            IntPtr h = LateBinding.GetHandle(wordWindow, "Hwnd");
            if (h == IntPtr.Zero)
                h = LateBinding.GetHandle(wordWindow, "Handle");
            return h;
        }

        /// <summary>The window of a document: its active window, else the application's.</summary>
        internal static object WindowOf(object document, ADXWordTaskPanesManager manager)
        {
            object w = LateBinding.Get(document, "ActiveWindow");
            if (w == null && manager != null && manager.WordApplication != null)
                w = manager.WordApplication.ActiveWindow;
            return w;
        }

        /// <summary>
        /// Unknown without a host window; a window showing an e-mail message (EnvelopeVisible) is a
        /// WordEmailDocument; otherwise Standard.
        /// </summary>
        internal WordDocumentType DocumentType
        {
            get
            {
                if (!documentTypeKnown)
                {
                    documentTypeKnown = true;
                    if (HostHandle == IntPtr.Zero)
                        documentType = WordDocumentType.Unknown;
                    else
                    {
                        object envelope = LateBinding.Get(window, "EnvelopeVisible");
                        documentType = envelope is bool && (bool)envelope ? WordDocumentType.WordEmailDocument : WordDocumentType.Standard;
                    }
                }
                return documentType;
            }
        }

        /// <summary>The host window exists and is shown.</summary>
        internal bool IsValidForTaskPaneCreating
        {
            get { return HostHandle != IntPtr.Zero && WindowsAPI.IsWindow(HostHandle) && WindowsAPI.IsWindowVisible(HostHandle); }
        }

        public void Dispose()
        {
            window = null;
        }
    }

    /// <summary>The add-in module's start-up and shut-down events, handed to the manager.</summary>
    internal sealed class AddinEvents : IEventSink, IDisposable
    {
        private ADXWordTaskPanesManager manager;
        private bool beginShutdownDone = false;
        private readonly Dictionary<string, Action<object[]>> handlers = new Dictionary<string, Action<object[]>>();

        internal AddinEvents(ADXWordTaskPanesManager manager)
        {
            this.manager = manager;
            handlers["AddinInitialize"] = a => { if (this.manager != null) this.manager.DoAddinInitialize(Arg(a, 0), Args(a)); };
            handlers["AddinStartupComplete"] = a => { if (this.manager != null) this.manager.DoAddinStartupComplete(Arg(a, 0), Args(a)); };
            handlers["AddinBeginShutdown"] = a => BeginShutdown(a);
            handlers["AddinFinalize"] = a =>
            {
                // A module without a begin-shutdown event: the panes go at finalize.
                ADXWordTaskPanesManager m = this.manager;
                if (!beginShutdownDone)
                    BeginShutdown(a);
                if (m != null)
                    m.DoAddinFinalize(Arg(a, 0), Args(a));
            };
        }

        private void BeginShutdown(object[] a)
        {
            beginShutdownDone = true;
            ADXWordTaskPanesManager m = this.manager;
            if (m != null)
                m.DoAddinBeginShutdown(Arg(a, 0), Args(a));
        }

        private static object Arg(object[] a, int i)
        {
            return a != null && a.Length > i ? a[i] : null;
        }

        private static EventArgs Args(object[] a)
        {
            return (Arg(a, 1) as EventArgs) ?? EventArgs.Empty;
        }

        public IDictionary<string, Action<object[]>> Handlers
        {
            get { return handlers; }
        }

        public void Dispose()
        {
            manager = null;
        }
    }

    /// <summary>
    /// Word's application events, handed to the manager. As no window hooks report Word's
    /// windows here, the sink also does what they would: a window activation asks the manager
    /// to check the view (panes for that window, none for hidden ones), and after a document is
    /// closed the manager checks again.
    /// </summary>
    internal abstract class WordApplicationEvents : IEventSink, IDisposable
    {
        protected ADXWordTaskPanesManager manager;
        protected object application;
        protected readonly Dictionary<string, Action<object[]>> handlers = new Dictionary<string, Action<object[]>>();

        protected WordApplicationEvents(ADXWordTaskPanesManager manager, object application)
        {
            this.manager = manager;
            this.application = application;
            handlers["WindowActivate"] = a => WindowActivate(Arg(a, 0), Arg(a, 1));
            handlers["DocumentChange"] = a => DocumentChange();
            handlers["DocumentOpen"] = a => DocumentOpen(Arg(a, 0));
            handlers["NewDocument"] = a => NewDocument(Arg(a, 0));
            handlers["DocumentBeforeClose"] = a => DocumentBeforeClose(Arg(a, 0));
        }

        protected static object Arg(object[] a, int i)
        {
            return a != null && a.Length > i ? a[i] : null;
        }

        public IDictionary<string, Action<object[]>> Handlers
        {
            get { return handlers; }
        }

        private bool Ready
        {
            get { return manager != null && !ADXWordTaskPanesManager.State.isShutdown; }
        }

        protected void WindowActivate(object document, object window)
        {
            if (!Ready)
                return;
            using (WordContextArgs args = new WordContextArgs(manager, window, false))
            {
                manager.DoWindowActivate(args);
                if (args.HostHandle != IntPtr.Zero)
                    manager.OnCheckMayBeViewWasChangedMessage(args.HostHandle, IntPtr.Zero);
            }
        }

        protected void DocumentChange()
        {
            if (!Ready)
                return;
            using (WordContextArgs args = new WordContextArgs(manager))
                manager.DoDocumentChange(args);
        }

        protected void DocumentOpen(object document)
        {
            if (!Ready)
                return;
            using (WordContextArgs args = new WordContextArgs(manager, WordContextArgs.WindowOf(document, manager), false))
                manager.DoDocumentOpen(args);
        }

        protected void NewDocument(object document)
        {
            if (!Ready)
                return;
            using (WordContextArgs args = new WordContextArgs(manager, WordContextArgs.WindowOf(document, manager), false))
                manager.DoNewDocument(args);
        }

        /// <summary>The close happens after this event: the check is posted to the receiver window.</summary>
        protected void DocumentBeforeClose(object document)
        {
            if (!Ready)
                return;
            IntPtr receiver = manager.ReceiverWindowHandle;
            if (receiver == IntPtr.Zero)
                return;
            IntPtr host = WordContextArgs.HostHandleOf(WordContextArgs.WindowOf(document, manager));
            SubclassMessages.msgMayBeWordViewWasChanged.PostMessage(receiver, host, IntPtr.Zero);
        }

        protected void ProtectedViewWindowOpen(object window)
        {
            if (!Ready)
                return;
            using (WordContextArgs args = new WordContextArgs(manager, window, true))
                manager.DoProtectedViewWindowOpen(args);
        }

        protected void ProtectedViewWindowActivate(object window)
        {
            if (!Ready)
                return;
            using (WordContextArgs args = new WordContextArgs(manager, window, true))
                manager.DoProtectedViewWindowActivate(args);
        }

        public virtual void Dispose()
        {
            manager = null;
            application = null;
        }
    }

    /// <summary>The application events of Word 2000.</summary>
    internal sealed class WordApplicationEvents2000 : WordApplicationEvents
    {
        internal WordApplicationEvents2000(ADXWordTaskPanesManager manager, object application)
            : base(manager, application)
        {
        }
    }

    /// <summary>The application events of Word 2002.</summary>
    internal sealed class WordApplicationEvents2002 : WordApplicationEvents
    {
        internal WordApplicationEvents2002(ADXWordTaskPanesManager manager, object application)
            : base(manager, application)
        {
        }
    }

    /// <summary>The application events of Word 2003 and later (with the protected-view windows).</summary>
    internal sealed class WordApplicationEvents2003 : WordApplicationEvents
    {
        internal WordApplicationEvents2003(ADXWordTaskPanesManager manager, object application)
            : base(manager, application)
        {
            handlers["ProtectedViewWindowOpen"] = a => ProtectedViewWindowOpen(Arg(a, 0));
            handlers["ProtectedViewWindowActivate"] = a => ProtectedViewWindowActivate(Arg(a, 0));
        }
    }

    /// <summary>
    /// A hidden window that receives the manager's private messages and hands each to the handler
    /// registered for it.
    /// </summary>
    internal sealed class ADXXReceiverWindow : Control, IMessageTarget
    {
        private readonly Dictionary<int, MessageHandler> receivers = new Dictionary<int, MessageHandler>();

        internal ADXXReceiverWindow(string caption)
        {
            Text = caption;
            Visible = false;
            CreateHandle();
        }

        internal void AddMessage(MessageReceiver receiver)
        {
            receivers[receiver.Message] = receiver.Handler;
        }

        public void ProcessMessage(ref Message m)
        {
            MessageHandler handler;
            if (receivers.TryGetValue(m.Msg, out handler))
            {
                try
                {
                    m.Result = handler(m.WParam, m.LParam);
                }
                catch (Exception e)
                {
                    m.Result = IntPtr.Zero;
                    ObroVik.Extensions.ExceptionManager.ProcessError(e, this, "ADXXReceiverWindow.ProcessMessage");
                }
                return;
            }
            base.WndProc(ref m);
        }

        protected override void WndProc(ref Message m)
        {
            if (receivers.ContainsKey(m.Msg))
                ProcessMessage(ref m);
            else
                base.WndProc(ref m);
        }
    }

    /// <summary>
    /// The Word hooks: IME composition (from the common hooks) and Word's main windows being shown,
    /// hidden or destroyed, which are reported to the manager's receiver window.
    /// </summary>
    internal sealed class ADXWDHook : ADXCustomHostHook
    {
        private const int WM_DESTROY = 0x0002;
        private const int WM_SHOWWINDOW = 0x0018;

        private readonly IntPtr receiver;

        private sealed class WDMessageHook : ADXMessageHook
        {
            private readonly ADXWDHook hook;

            internal WDMessageHook(ADXWDHook parent)
            {
                this.hook = parent;
                this.fParent = parent;
            }

            protected override void DefaultHandler(bool currentThread, ref WindowsAPI.CWPSTRUCT msg)
            {
                base.DefaultHandler(currentThread, ref msg);
                hook.WindowMessage(msg.hWnd, msg.message, msg.wParam);
            }

            protected override List<int> GetSubscribeMessages()
            {
                List<int> list = base.GetSubscribeMessages();
                list.Add(WM_SHOWWINDOW);
                list.Add(WM_DESTROY);
                return list;
            }
        }

        private sealed class WDGetMessageHook : ADXGetMessageHook
        {
            internal WDGetMessageHook(ADXWDHook parent)
            {
                this.fParent = parent;
            }
        }

        internal ADXWDHook(int wordVersion, IntPtr receiverHandle, bool unmanaged)
        {
            this.hostVersion = (ADXHostVersion)wordVersion;
            this.hostType = ADXHostType.Word;
            this.unmanagedHook = unmanaged;
            this.receiver = receiverHandle;
            this.messageHook = new WDMessageHook(this);
            this.getMessageHook = new WDGetMessageHook(this);
            if (!unmanaged)
            {
                this.messageHook.SetHook();
                this.getMessageHook.SetHook();
            }
        }

        /// <summary>Word's main window was shown, hidden or destroyed: the manager is told.</summary>
        private void WindowMessage(IntPtr hwnd, int message, IntPtr wParam)
        {
            if (receiver == IntPtr.Zero || (message != WM_SHOWWINDOW && message != WM_DESTROY))
                return;
            if (WindowsAPI.GetClassName(hwnd) != Globals.WordWindowClassName)
                return;
            IntPtr visible = message == WM_DESTROY ? IntPtr.Zero : wParam;
            SubclassMessages.msgHostVisibleChanging.PostMessage(receiver, visible, hwnd);
        }
    }

    /// <summary>Word's application windows: hiding all forms of a window hides this manager's panes there.</summary>
    internal sealed class AdxWordAppWindowBehaviour : AdxAppWindowBehaviour
    {
        protected override void HideAllForms(IntPtr windowHandle)
        {
            ADXWordTaskPanesManager manager = ADXWordTaskPanesManager.Singleton;
            if (manager == null || manager.Items == null)
                return;
            manager.EnumTaskPaneInstances((item, form) =>
            {
                if (form.HostHandle == windowHandle || form.WindowHandle == windowHandle)
                    form.AdxWdHide(false);
            });
        }
    }
}
