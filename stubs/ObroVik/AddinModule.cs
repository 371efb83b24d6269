// Stand-in for the ObroVik framework core (ObroVik.MSO): ADXAddinModule, the base of an add-in module that the framework
// loads into an Office host. Nothing is registered with COM and no host is driven: the host (the example, or a test)
// hands over its application object with ConnectHost and raises the module's events in the order Word would
// (Start does the whole start-up; Shutdown the finalize). Built-in ribbon commands run by id are recorded, not run.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObroVik.MSO
{
    public class ADXAddinModule : Component
    {
        private static ADXAddinModule currentInstance;
        private readonly Container ownComponents = new Container();
        private Control poster;   // hidden control whose BeginInvoke posts SendMessage to the UI thread

        public ADXAddinModule() { currentInstance = this; }

        /// <summary>The module the host has loaded (the last one made).</summary>
        public static ADXAddinModule CurrentInstance { get { return currentInstance; } }

        /// <summary>COM registration of the add-in: nothing to register here.</summary>
        public static void ADXRegister(Type t) { }
        public static void ADXUnregister(Type t) { }

        public virtual IContainer GetContainer() { return ownComponents; }
        public virtual void UninstallControls() { }

        public string AddinName { get; set; }
        public bool HandleShortcuts { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }

        /// <summary>The host's application object (Word.Application), set by ConnectHost.</summary>
        public object HostApplication { get; private set; }
        public ADXOfficeHostApp HostType { get; private set; }
        /// <summary>Host version (16 = Office 2016 and later); 0 when the host gave none.</summary>
        public int HostMajorVersion { get; private set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinStartupComplete;
        public event ADXEvents_EventHandler AddinFinalize;
        public event ADXSendMessage_EventHandler OnSendMessage;
        public event ADXKeyDown_EventHandler OnKeyDown;
        public event ADXRibbonBeforeCreate_EventHandler OnRibbonBeforeCreate;
        public event ADXRibbonLoaded_EventHandler OnRibbonLoaded;
        public event OfficeColorSchemeChanged_EventHandler OfficeColorSchemeChanged;

        #region Host side: what Word does to a loaded module

        /// <summary>Gives the module its host; call on the host's UI thread.</summary>
        public void ConnectHost(object hostApplication, ADXOfficeHostApp hostType = ADXOfficeHostApp.ohaWord, int hostMajorVersion = 16)
        {
            HostApplication = hostApplication;
            HostType = hostType;
            HostMajorVersion = hostMajorVersion;
            EnsurePoster();
        }

        /// <summary>ConnectHost, then AddinInitialize, OnRibbonBeforeCreate, OnRibbonLoaded and AddinStartupComplete, in Word's order.</summary>
        public void Start(object hostApplication, int hostMajorVersion = 16)
        {
            ConnectHost(hostApplication, ADXOfficeHostApp.ohaWord, hostMajorVersion);
            RaiseAddinInitialize();
            RaiseRibbonBeforeCreate();
            RaiseRibbonLoaded();
            RaiseAddinStartupComplete();
        }

        /// <summary>Raises AddinFinalize as Word does when it unloads the add-in.</summary>
        public void Shutdown() { RaiseAddinFinalize(); }

        public void RaiseAddinInitialize() { AddinInitialize?.Invoke(this, EventArgs.Empty); }
        public void RaiseAddinStartupComplete() { AddinStartupComplete?.Invoke(this, EventArgs.Empty); }
        public void RaiseAddinFinalize() { AddinFinalize?.Invoke(this, EventArgs.Empty); }
        public void RaiseRibbonBeforeCreate(string ribbonId = "Microsoft.Word.Document") { OnRibbonBeforeCreate?.Invoke(this, ribbonId); }

        /// <summary>The ribbon handed to OnRibbonLoaded (null before).</summary>
        public ADXRibbonUI Ribbon { get; private set; }
        public void RaiseRibbonLoaded()
        {
            Ribbon = new ADXRibbonUI();
            OnRibbonLoaded?.Invoke(this, Ribbon);
        }

        public void RaiseOfficeColorSchemeChanged(OfficeColorScheme scheme) { OfficeColorSchemeChanged?.Invoke(this, scheme); }

        /// <summary>The module's components of a kind (its ADXWordAppEvents, ADXRibbonCommands, ADXBackstageView …).</summary>
        public IEnumerable<T> GetComponents<T>() where T : class
        {
            IContainer c = GetContainer();
            return c == null ? Enumerable.Empty<T>() : c.Components.OfType<T>();
        }

        #endregion

        #region Built-in ribbon controls, by id

        /// <summary>Ids run by RibbonControlExecute, in order.</summary>
        public List<string> ExecutedRibbonControls { get; } = new List<string>();
        /// <summary>States the host reports for built-in controls: enabled and visible unless listed, pressed when listed.</summary>
        public HashSet<string> DisabledRibbonControls { get; } = new HashSet<string>();
        public HashSet<string> HiddenRibbonControls { get; } = new HashSet<string>();
        public HashSet<string> PressedRibbonControls { get; } = new HashSet<string>();

        /// <summary>Runs a built-in control of the host's ribbon: recorded, and reported done.</summary>
        public bool RibbonControlExecute(string idMso)
        {
            ExecutedRibbonControls.Add(idMso);
            return true;
        }
        public bool GetRibbonControlEnabled(string idMso) { return !DisabledRibbonControls.Contains(idMso); }
        public bool GetRibbonControlVisible(string idMso) { return !HiddenRibbonControls.Contains(idMso); }
        public bool GetRibbonControlPressed(string idMso) { return PressedRibbonControls.Contains(idMso); }

        #endregion

        /// <summary>Errors reported with ShowErrorDialog, in order (no dialog is shown: it is written to standard error).</summary>
        public List<Exception> ReportedErrors { get; } = new List<Exception>();
        public void ShowErrorDialog(object sender, Exception exception)
        {
            ReportedErrors.Add(exception);
            Console.Error.WriteLine("[" + AddinName + "] " + exception);
        }

        /// <summary>Posts a message to the module: OnSendMessage runs later on the UI thread.</summary>
        public void SendMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            ADXSendMessageEventArgs e = new ADXSendMessageEventArgs(message, wParam, lParam);
            EnsurePoster();
            if (poster != null)
                poster.BeginInvoke((MethodInvoker)delegate { OnSendMessage?.Invoke(this, e); });
            else
                OnSendMessage?.Invoke(this, e);
        }

        private void EnsurePoster()
        {
            if (poster != null) return;
            try
            {
                poster = new Control();
                IntPtr h = poster.Handle;   // the handle binds it to this (the UI) thread
            }
            catch (Exception) { poster = null; }   // no display: messages are then delivered at once
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (poster != null) { poster.Dispose(); poster = null; }
                ownComponents.Dispose();
                if (currentInstance == this) currentInstance = null;
            }
            base.Dispose(disposing);
        }
    }
}
