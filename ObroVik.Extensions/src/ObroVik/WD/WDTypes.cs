using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using ObroVik.Extensions;

namespace ObroVik.WD
{
    /// <summary>The side of a Word window a task pane is docked to.</summary>
    public enum ADXWordTaskPanePosition
    {
        Unknown = 0,
        Left = 1,
        Top = 2,
        Right = 3,
        Bottom = 4
    }

    /// <summary>The sides a task pane may be dragged to.</summary>
    [Flags]
    public enum ADXWordAllowedDropPositions
    {
        Unknown = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom
    }

    /// <summary>Whether a task pane has a splitter between it and the document.</summary>
    public enum ADXWordSplitter
    {
        None = 0,
        Standard = 1
    }

    /// <summary>The border drawn around the form area of a task pane.</summary>
    public enum ADXRegionBorderStyle
    {
        None = 0,
        Single = 1
    }

    /// <summary>The visual style of Word task panes.</summary>
    public enum ADXWordVisualStyle
    {
        Office2007Plus = 0
    }

    #region event arguments and delegates

    public class ADXInitializeEventArgs : EventArgs, IDisposable
    {
        public void Dispose() { }
    }

    public delegate void ADXInitializeEventHandler(object sender, ADXInitializeEventArgs e);

    /// <summary>Raised before a task pane instance is created; Cancel prevents the creation.</summary>
    public class ADXBeforeTaskPaneInstanceCreateEventArgs : EventArgs, IDisposable
    {
        private readonly ADXWordTaskPanesCollectionItem item;

        public ADXBeforeTaskPaneInstanceCreateEventArgs(ADXWordTaskPanesCollectionItem item)
        {
            this.item = item;
            this.TaskPaneClassType = item != null ? item.TaskPaneClassType : null;
        }

        public ADXWordTaskPanesCollectionItem Item
        {
            get { return item; }
        }

        /// <summary>The class the instance is created of; a handler may set a subclass.</summary>
        public Type TaskPaneClassType { get; set; }

        public bool Cancel { get; set; }

        public void Dispose() { }
    }

    public delegate void ADXBeforeTaskPaneInstanceCreateEventHandler(object sender, ADXBeforeTaskPaneInstanceCreateEventArgs e);

    /// <summary>An error of the task panes manager; Handled stops the default report.</summary>
    public class ADXErrorEventArgs : EventArgs, IDisposable
    {
        public ADXErrorEventArgs(Exception e)
        {
            this.ADXError = e;
        }

        public Exception ADXError { get; private set; }

        public bool Handled { get; set; }

        public void Dispose() { }
    }

    public delegate void ADXErrorEventHandler(object sender, ADXErrorEventArgs e);

    /// <summary>The close button of a task pane was clicked.</summary>
    public class ADXCloseButtonClickEventArgs : EventArgs, IDisposable
    {
        public ADXCloseButtonClickEventArgs()
        {
            CloseForm = true;
        }

        /// <summary>Hide the pane (default true).</summary>
        public bool CloseForm { get; set; }

        /// <summary>Disable the item, so no pane of it is shown again.</summary>
        public bool DisableItem { get; set; }

        public void Dispose() { }
    }

    public delegate void ADXCloseButtonClickEventHandler(object sender, ADXCloseButtonClickEventArgs e);

    public class ADXBeforeTaskPaneShowEventArgs : EventArgs
    {
        internal ADXBeforeTaskPaneShowEventArgs(IntPtr hostHandle)
        {
            this.HostHandle = hostHandle;
        }

        public IntPtr HostHandle { get; private set; }
    }

    public delegate void ADXBeforeTaskPaneShowEventHandler(object sender, ADXBeforeTaskPaneShowEventArgs e);

    public class ADXAfterTaskPaneShowEventArgs : EventArgs
    {
        internal ADXAfterTaskPaneShowEventArgs(IntPtr hostHandle)
        {
            this.HostHandle = hostHandle;
        }

        public IntPtr HostHandle { get; private set; }
    }

    public delegate void ADXAfterTaskPaneShowEventHandler(object sender, ADXAfterTaskPaneShowEventArgs e);

    public class ADXAfterTaskPaneHideEventArgs : EventArgs
    {
        internal ADXAfterTaskPaneHideEventArgs(IntPtr hostHandle)
        {
            this.HostHandle = hostHandle;
        }

        public IntPtr HostHandle { get; private set; }
    }

    public delegate void ADXAfterTaskPaneHideEventHandler(object sender, ADXAfterTaskPaneHideEventArgs e);

    #endregion

    /// <summary>Marks a property the visual designer edits; not used at run time.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    internal sealed class SupportedInVisualDesignerAttribute : Attribute
    {
    }

    /// <summary>
    /// Brackets the raising of a public event: the name is logged.
    /// </summary>
    internal sealed class ADXEventRaising : IDisposable
    {
        private readonly string name;

        internal ADXEventRaising(string name, EventOptions options)
        {
            this.name = name;
            Log.AddMessage("Before " + name);
        }

        public void Dispose()
        {
            Log.AddMessage("After " + name);
        }
    }

    /// <summary>The default report of an error no ADXError handler took: the add-in module's error dialog, else the log.</summary>
    internal static class ADXExceptionManager
    {
        internal static void DoError(Exception e, ADXWordTaskPanesManager manager, string whereHappened)
        {
            object module = manager != null ? manager.AddinModule : null;
            if (module != null)
            {
                MethodInfo show = module.GetType().GetMethod("ShowErrorDialog", new Type[] { typeof(object), typeof(Exception) });
                if (show != null)
                {
                    show.Invoke(module, new object[] { manager, e });
                    return;
                }
            }
            Trace.WriteLine(String.Format("{0}: {1}", whereHappened, e));
        }
    }

    /// <summary>Routes the hosting part's errors to the Word task panes manager.</summary>
    internal sealed class ADXXWdExceptionManager : ObroVik.Extensions.ExceptionManager
    {
        private ADXWordTaskPanesManager manager;
        private bool reporting = false;

        internal ADXXWdExceptionManager(ADXWordTaskPanesManager manager)
        {
            this.manager = manager;
        }

        protected override void DoProcessError(Exception e, object sender, string whereHappened)
        {
            // An error thrown by an ADXError handler is not reported through ADXError again.
            if (reporting || manager == null)
            {
                ADXExceptionManager.DoError(e, manager, whereHappened);
                return;
            }
            reporting = true;
            try
            {
                manager.DoProcessError(e, sender, whereHappened);
            }
            finally
            {
                reporting = false;
            }
        }

        public override void Dispose()
        {
            manager = null;
        }
    }

    /// <summary>Constants of the Word task panes.</summary>
    internal static class Globals
    {
        /// <summary>Registry subkey (under Word\AddIns) of the pane sizes and positions.</summary>
        internal const string ADXWDForm = "ObroVikWDForms";

        /// <summary>Window class of Word's main window.</summary>
        internal const string WordWindowClassName = "OpusApp";

        internal static string ProductVersionAndPackage()
        {
            Assembly a = typeof(Globals).Assembly;
            return "ObroVik.Extensions " + a.GetName().Version + " (" + a.Location + ")";
        }
    }

    /// <summary>Settings of the hosting part kept in the add-in's registry key (HKCU).</summary>
    internal static class RegistrySettings
    {
        internal static string KeyName { get; private set; }

        /// <summary>Write the hosting log (value "EnableLog" ≠ 0).</summary>
        internal static bool EnableLog { get; private set; }

        internal static void Load(string registryKeyName)
        {
            KeyName = registryKeyName;
            EnableLog = false;
            if (String.IsNullOrEmpty(registryKeyName))
                return;
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryKeyName))
                {
                    if (key != null)
                    {
                        object v = key.GetValue("EnableLog");
                        EnableLog = v is int && (int)v != 0;
                    }
                }
                Log.Forced = EnableLog;
            }
            catch (Exception e)
            {
                Log.AddException(e.Message, "RegistrySettings.Load");
            }
        }
    }
}
