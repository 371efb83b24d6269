using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using ObroVik.Extensions;

namespace ObroVik.WD
{
    /// <summary>The items of a Word task panes manager.</summary>
    public sealed class ADXWordTaskPanesCollection : IEnumerable<ADXWordTaskPanesCollectionItem>, IDisposable
    {
        private readonly List<ADXWordTaskPanesCollectionItem> items = new List<ADXWordTaskPanesCollectionItem>();
        private ADXWordTaskPanesManager manager;

        internal ADXWordTaskPanesCollection(ADXWordTaskPanesManager manager)
        {
            this.manager = manager;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public ADXWordTaskPanesCollectionItem this[int index]
        {
            get { return items[index]; }
        }

        public int Add(ADXWordTaskPanesCollectionItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            if (!items.Contains(item))
                items.Add(item);
            item.Manager = manager;
            return items.IndexOf(item);
        }

        public void Remove(ADXWordTaskPanesCollectionItem item)
        {
            if (item != null && items.Remove(item))
            {
                item.DeleteAllForms();
                item.Manager = null;
            }
        }

        public bool Contains(ADXWordTaskPanesCollectionItem item)
        {
            return items.Contains(item);
        }

        public int IndexOf(ADXWordTaskPanesCollectionItem item)
        {
            return items.IndexOf(item);
        }

        public IEnumerator<ADXWordTaskPanesCollectionItem> GetEnumerator()
        {
            return new List<ADXWordTaskPanesCollectionItem>(items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Deletes the panes of every item (the items themselves belong to their container).</summary>
        public void Dispose()
        {
            foreach (ADXWordTaskPanesCollectionItem item in items.ToArray())
            {
                item.DeleteAllForms();
                item.Manager = null;
            }
            items.Clear();
            manager = null;
        }
    }

    /// <summary>
    /// One kind of Word task pane: which form class, docked where, with which chrome; it keeps the
    /// pane instances, one per Word window.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class ADXWordTaskPanesCollectionItem : Component
    {
        private const string PositionKeyValue = "Position";

        private readonly List<ADXWordTaskPane> instances = new List<ADXWordTaskPane>();
        internal List<ADXWordTaskPane> taskPaneInstances
        {
            get { return instances; }
        }

        private ADXWordTaskPanesManager manager;
        private string taskPaneClassName = String.Empty;

        public ADXWordTaskPanesCollectionItem()
        {
            Position = ADXWordTaskPanePosition.Right;
            Enabled = true;
            IsMinimizedStateAllowed = true;
            IsHiddenStateAllowed = true;
            Splitter = ADXWordSplitter.Standard;
            RegionBorder = ADXRegionBorderStyle.Single;
            UseOfficeThemeForBackground = true;
            AllowedDropPositions = ADXWordAllowedDropPositions.All;
        }

        public ADXWordTaskPanesCollectionItem(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        internal ADXWordTaskPanesManager Manager
        {
            get { return manager; }
            set { manager = value; }
        }

        #region properties

        /// <summary>The side of the Word window the pane is docked to (Unknown: not shown automatically).</summary>
        [DefaultValue(ADXWordTaskPanePosition.Right)]
        public ADXWordTaskPanePosition Position { get; set; }

        /// <summary>Full name of the pane's class (an ADXWordTaskPane).</summary>
        public string TaskPaneClassName
        {
            get { return taskPaneClassName; }
            set { taskPaneClassName = value ?? String.Empty; }
        }

        /// <summary>The class name as it is looked up in the add-in's assembly.</summary>
        internal string AssemblyTaskPaneClassName
        {
            get { return taskPaneClassName.Trim(); }
        }

        /// <summary>The pane class: from the assembly that set the manager's owner, else any loaded assembly.</summary>
        internal Type TaskPaneClassType
        {
            get
            {
                string name = AssemblyTaskPaneClassName;
                if (name.Length == 0)
                    return null;
                Type t = null;
                if (manager != null && manager.CallingAssembly != null)
                    t = manager.CallingAssembly.GetType(name, false);
                if (t == null)
                    t = Type.GetType(name, false);
                if (t == null)
                {
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        t = a.GetType(name, false);
                        if (t != null)
                            break;
                    }
                }
                return t;
            }
        }

        /// <summary>A disabled item shows no panes (and hides those it has).</summary>
        [DefaultValue(true)]
        public bool Enabled { get; set; }

        /// <summary>A key the add-in finds the item by.</summary>
        [DefaultValue(null)]
        public string Tag { get; set; }

        [DefaultValue(true)]
        public bool IsMinimizedStateAllowed { get; set; }

        [DefaultValue(true)]
        public bool IsHiddenStateAllowed { get; set; }

        [DefaultValue(ADXWordSplitter.Standard)]
        public ADXWordSplitter Splitter { get; set; }

        [DefaultValue(ADXRegionBorderStyle.Single)]
        public ADXRegionBorderStyle RegionBorder { get; set; }

        [DefaultValue(true)]
        public bool UseOfficeThemeForBackground { get; set; }

        [DefaultValue(ADXWordAllowedDropPositions.All)]
        public ADXWordAllowedDropPositions AllowedDropPositions { get; set; }

        /// <summary>The pane may be dragged to another side (its side is then kept in the registry).</summary>
        [DefaultValue(false)]
        public bool IsDragDropAllowed { get; set; }

        #endregion

        #region instances

        /// <summary>The pane instances, one per Word window.</summary>
        [Browsable(false)]
        public IList<ADXWordTaskPane> TaskPaneInstances
        {
            get { return instances; }
        }

        /// <summary>
        /// The pane of the active Word window (or the only one), null when there is none or the
        /// user closed with its caption's × one only the manager showed (ShowTaskPane shows it again).
        /// </summary>
        [Browsable(false)]
        public ADXWordTaskPane CurrentTaskPaneInstance
        {
            get
            {
                IntPtr active = manager != null && manager.WordApplication != null ? manager.WordApplication.ActiveWindowHandle : IntPtr.Zero;
                if (active != IntPtr.Zero)
                {
                    ADXWordTaskPane form = FindForm(active);
                    if (form != null)
                        return form.IsClosedByUser ? null : form;
                }
                if (manager != null && manager.lastProcessedContextWindow != IntPtr.Zero)
                {
                    ADXWordTaskPane form = FindForm(manager.lastProcessedContextWindow);
                    if (form != null)
                        return form.IsClosedByUser ? null : form;
                }
                return instances.Count == 1 && !instances[0].IsClosedByUser ? instances[0] : null;
            }
        }

        internal ADXWordTaskPane FindForm(IntPtr hostHandle)
        {
            foreach (ADXWordTaskPane form in instances)
                if (!form.IsDisposed && form.HostHandle == hostHandle)
                    return form;
            return null;
        }

        internal ADXWordTaskPane CreateTaskPane(Type taskPaneClassType)
        {
            Type type = taskPaneClassType ?? TaskPaneClassType;
            if (type == null || !typeof(ADXWordTaskPane).IsAssignableFrom(type))
                return null;
            ADXWordTaskPane form = Activator.CreateInstance(type, true) as ADXWordTaskPane;
            if (form == null)
                return null;
            form.Item = this;
            instances.Add(form);
            return form;
        }

        /// <summary>Shows the pane in the active Word window (creating it if needed).</summary>
        public void ShowTaskPane()
        {
            if (manager == null)
                return;
            using (WordContextArgs args = new WordContextArgs(manager))
            {
                if (args.HostHandle == IntPtr.Zero)
                    return;
                ADXWordTaskPane form = FindForm(args.HostHandle);
                if (form != null)
                {
                    form.MarkHiddenByDeveloper(false);
                    if (form.Injected)
                    {
                        if (!form.Visible)
                            form.Visible = true;
                        return;
                    }
                }
                manager.DoShowForm(this, args);
            }
        }

        /// <summary>Where the pane goes in a Word window: the document window of the host, and the side.</summary>
        internal void SetAppWindowProperty(WordContextArgs context, ref AppWindowProperty data)
        {
            data.HostHandle = context.HostHandle;
            IntPtr documentWindow = Utils.FindAnyChildWindow(context.HostHandle, String.Empty, "_WwF", true);
            data.WindowHandle = documentWindow != IntPtr.Zero ? documentWindow : context.HostHandle;
            data.ItemType = (int)AdxItemType.WDDocument;
            if (manager != null && Position != ADXWordTaskPanePosition.Unknown)
                data.Layout = manager.GetAdxLayout(this, AdxItemType.WDDocument);
        }

        internal void HideFormsByHostHandle(IntPtr hostHandle)
        {
            foreach (ADXWordTaskPane form in instances.ToArray())
                if (form.HostHandle == hostHandle)
                    form.AdxWdHide(true);
        }

        internal void DeleteForm(ADXWordTaskPane form)
        {
            instances.Remove(form);
            if (!form.IsDisposed)
            {
                form.AdxWdHide(true);
                form.Dispose();
            }
        }

        internal void DeleteFormsByHostHandle(IntPtr hostHandle)
        {
            foreach (ADXWordTaskPane form in instances.ToArray())
                if (form.HostHandle == hostHandle)
                    DeleteForm(form);
        }

        /// <summary>
        /// Deletes the panes whose Word window is gone or hidden; with onlyDisplayed, only panes
        /// whose window has been on screen (a window still being opened keeps its pane).
        /// </summary>
        internal void DeleteFormsForNotVisibleHostHandle(bool onlyDisplayed)
        {
            foreach (ADXWordTaskPane form in instances.ToArray())
            {
                if (form.IsDisposed)
                {
                    instances.Remove(form);
                    continue;
                }
                if (onlyDisplayed && !form.HostWasDisplayed && WindowsAPI.IsWindow(form.HostHandle))
                    continue;
                if (!WindowsAPI.IsWindow(form.HostHandle) || !WindowsAPI.IsWindowVisible(form.HostHandle))
                    DeleteForm(form);
            }
        }

        internal void DeleteAllForms()
        {
            foreach (ADXWordTaskPane form in instances.ToArray())
                DeleteForm(form);
        }

        /// <summary>Hides the panes of every Word window but the active one.</summary>
        internal void HideAllNotActiveForms()
        {
            IntPtr active = manager != null && manager.WordApplication != null ? manager.WordApplication.ActiveWindowHandle : IntPtr.Zero;
            foreach (ADXWordTaskPane form in instances.ToArray())
                if (form.HostHandle != active)
                    form.AdxWdHide(true);
        }

        internal void HideAllForms()
        {
            foreach (ADXWordTaskPane form in instances.ToArray())
                form.AdxWdHide(true);
        }

        #endregion

        #region registry

        private string RegistryPrefix
        {
            get { return AssemblyTaskPaneClassName; }
        }

        /// <summary>Restores the side the user dragged the pane to (if it is an allowed one).</summary>
        internal void LoadPositionFromRegistry()
        {
            RegistryKey key = ADXWordTaskPanesManager.AdxRegistryKey();
            if (key == null)
                return;
            using (key)
            {
                object v = key.GetValue(RegistryPrefix + PositionKeyValue);
                if (v is int && Enum.IsDefined(typeof(ADXWordTaskPanePosition), (int)v))
                {
                    ADXWordTaskPanePosition position = (ADXWordTaskPanePosition)(int)v;
                    ADXWordAllowedDropPositions allowed = ADXWordTaskPanesManager.ConvertPositionToAllowedDropPosition(position);
                    if (position != ADXWordTaskPanePosition.Unknown && (AllowedDropPositions & allowed) == allowed)
                        Position = position;
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DeleteAllForms();
                if (manager != null && manager.Items != null && manager.Items.Contains(this))
                    manager.Items.Remove(this);
            }
            base.Dispose(disposing);
        }
    }
}
