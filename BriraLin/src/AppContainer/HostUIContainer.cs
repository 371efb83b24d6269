using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using BriraLin.Common;
using BriraLin.Dialogs;
using BriraLin.Menus;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// The pane that a rebar shows in a host window. It owns the command table, the XmlUIManager
    /// that builds the menu from the UI XML, and the strips the menu is drawn on: the top menu,
    /// the KDDM toolbar and up to twelve quick command bar (QCB) rows. It keeps the QCB layout
    /// (order, selection, visible rows) and the colour theme, and passes host events (keys,
    /// selection, documents, backstage) on to the menu and to the dialogs that listen.
    /// </summary>
    public class HostUIContainer : UserControl, IHostUICallback
    {
        /// <summary>
        /// What the menu area shows: the top menu with its QCB rows, the KDDM toolbar, or the top
        /// menu in edit mode (items can be arranged, commands do not run).
        /// </summary>
        public enum MenuModes
        {
            Default,
            KDDM,
            Edit
        }

        #region Constants
        public const int MaxQCBRows = 12;

        // Messages the XmlUIManager posts to this window (see XmlUIManager.ExecuteCommandAsync).
        private const int MsgUiManager = 0x4000;
        private const int MsgSelectCommand = 0x4001;
        private const int MsgKeyDown = 0x4002;
        private const int MsgInvoke = 0x4003;
        private const int MsgCommandInfo = 0x4009;

        private const string SettingsKey = @"Software\BriraLinWordAddIn";
        #endregion

        #region Static
        private static int dpi = 0;
        private static string themesFolder = null;

        /// <summary>
        /// Screen resolution in dots per inch, read once.
        /// </summary>
        public static int DPI
        {
            get
            {
                if (dpi <= 0)
                {
                    try
                    {
                        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                            dpi = (int)Math.Round(g.DpiX);
                    }
                    catch (Exception)
                    {
                        dpi = 96;
                    }
                    if (dpi <= 0)
                        dpi = 96;
                }
                return dpi;
            }
        }

        /// <summary>
        /// Scales a length given at 96 dpi to the screen resolution.
        /// </summary>
        public static int ScaleToDpi(int value)
        {
            return (int)Math.Round(value * DPI / 96.0);
        }

        /// <summary>
        /// The folder the user chose for custom colour themes; empty means the default folder.
        /// Kept in the add-in's settings key.
        /// </summary>
        public static string ThemesFolder
        {
            get
            {
                if (themesFolder == null)
                {
                    themesFolder = string.Empty;
                    try
                    {
                        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey, false))
                        {
                            if (key != null)
                                themesFolder = (string)key.GetValue("ThemesFolder", string.Empty) ?? string.Empty;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("HostUIContainer: could not read the themes folder setting", ex);
                    }
                }
                return themesFolder;
            }
        }

        /// <summary>
        /// True while any key of the keyboard is held down.
        /// </summary>
        public static bool IsAnyKeyboardKeyPressed()
        {
            // Mouse buttons (1, 2, 4, 5, 6) are not keyboard keys.
            for (int vk = 8; vk < 256; vk++)
            {
                if ((Win32.GetKeyState(vk) & 0x8000) != 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region Events
        public event ThemeUpdate_Callback OnThemeUpdate;
        public event ThemeSelected_Callback OnThemeSelected;
        public event EventHandler OnActivate;
        public event EventHandler OnDeactivate;
        public event EventHandler OnBeforeActivate;
        public event CreateHostCommands_Callback OnCreateHostCommands;
        public event EventHandler HostDocumentFocusRequested;
        public event NotifyModule_Callback OnNotifyModule;
        public event WindowSelectionChange_Callback WindowSelectionChange;
        public event WindowFocused_Callback WindowFocused;
        public event DocumentUpdated_Callback DocumentUpdated;
        public event DocumentCompleted_Callback DocumentCompleted;
        public event CommandBarsUpdate_Callback CommandBarsUpdate;
        #endregion

        #region Fields
        private readonly string currentUIDirPath;
        private readonly string[] xsdSchemaFiles;
        private readonly AppRebar rebar;
        private string xmlUIFilePath = string.Empty;
        private string xmlCustomUIFilePath = string.Empty;

        private readonly Dictionary<string, object> commands = new Dictionary<string, object>();
        private readonly Dictionary<string, object> taskPanes = new Dictionary<string, object>();
        private XmlUIManager manager = null;
        private readonly Queue<string[]> postedWhileBusy = new Queue<string[]>();

        private MenuModes menuMode = MenuModes.Default;
        private MenuModes modeBeforeEdit = MenuModes.Default;
        private IDialogBase activeDialog = null;

        private ThemeInfo currentTheme = null;
        private string currentThemeName = string.Empty;
        private string loadedCustomThemesDirectory = null;
        private MyUIRenderer renderer = null;

        private MyBackPanel backPanel = null;
        private MyStripPanel topMenuPanel = null;
        private MyStripPanel kddmPanel = null;
        private readonly MyStripPanel[] qcbPanels = new MyStripPanel[MaxQCBRows];

        // QCB layout: every QCB by id, the order shown in the selector, the selected (checked)
        // ids in order, and how many rows are shown.
        private readonly SortedList<string, MenuInfo> qcbList = new SortedList<string, MenuInfo>();
        private List<string> qcbOrder = new List<string>();
        private List<string> qcbSelectedIDs = new List<string>();
        private int qcbRowVisibleCount = 1;
        private List<QCBSelector> qcbSelectorList = null;

        private bool protectedView = false;
        private bool backstageOpened = false;
        private bool disposed = false;
        #endregion

        #region Constructor
        public HostUIContainer(string currentUIDirPath, string[] xsdSchemaFiles, AppRebar rebar)
        {
            this.currentUIDirPath = currentUIDirPath ?? string.Empty;
            this.xsdSchemaFiles = xsdSchemaFiles ?? new string[0];
            this.rebar = rebar;

            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);

            backPanel = new MyBackPanel();
            backPanel.Dock = DockStyle.Fill;
            Controls.Add(backPanel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                disposed = true;
                if (qcbSelectorList != null)
                {
                    foreach (QCBSelector selector in qcbSelectorList)
                        selector.Dispose();
                    qcbSelectorList = null;
                }
                if (manager != null)
                {
                    manager.Dispose();
                    manager = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Paths and files
        public string CurrentUIDirPath
        {
            get { return currentUIDirPath; }
        }

        public string[] XsdSchemaFiles
        {
            get { return xsdSchemaFiles; }
        }

        /// <summary>
        /// The UI definition file named by the host in OnCreateHostCommands.
        /// </summary>
        public string XmlUIFilePath
        {
            get { return xmlUIFilePath; }
        }

        /// <summary>
        /// The user's customisation file (custom QCBs and KDDM), beside the UI file.
        /// </summary>
        public string XmlCustomUIFilePath
        {
            get { return xmlCustomUIFilePath; }
        }

        /// <summary>
        /// The themes that come with the add-in.
        /// </summary>
        public string ThemesDirectory
        {
            get { return Path.Combine(currentUIDirPath, "Themes"); }
        }

        /// <summary>
        /// Where custom themes go when the user chose no folder.
        /// </summary>
        public string DefaultCustomThemesDirectory
        {
            get { return Path.Combine(UserDataDirectory, "Themes"); }
        }

        public string CustomThemesDirectory
        {
            get { return string.IsNullOrEmpty(ThemesFolder) ? DefaultCustomThemesDirectory : ThemesFolder; }
        }

        private static string UserDataDirectory
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BriraLin"); }
        }
        #endregion

        #region Properties
        public XmlUIManager Manager
        {
            get { return manager; }
        }

        /// <summary>
        /// Command id to a HostUICommand instance or to the command's Type.
        /// </summary>
        public Dictionary<string, object> Commands
        {
            get { return commands; }
        }

        /// <summary>
        /// The host's task panes by tag.
        /// </summary>
        public Dictionary<string, object> TaskPanes
        {
            get { return taskPanes; }
        }

        public MenuModes MenuMode
        {
            get { return menuMode; }
            set
            {
                if (menuMode != value)
                {
                    if (value == MenuModes.Edit)
                        modeBeforeEdit = menuMode;
                    menuMode = value;
                    UpdateQuickCommandBarContent(true, false, false);
                }
            }
        }

        /// <summary>
        /// Turning edit mode off goes back to the mode the menu had before.
        /// </summary>
        public bool IsMenuEditMode
        {
            get { return menuMode == MenuModes.Edit; }
            set
            {
                if (value)
                    MenuMode = MenuModes.Edit;
                else if (menuMode == MenuModes.Edit)
                    MenuMode = modeBeforeEdit;
            }
        }

        /// <summary>
        /// The dialog or pane that is open over the menu, if any.
        /// </summary>
        public IDialogBase ActiveDialog
        {
            get { return activeDialog; }
            set { activeDialog = value; }
        }

        public ThemeInfo CurrentTheme
        {
            get { return currentTheme; }
        }

        public string CurrentThemeName
        {
            get { return currentThemeName; }
        }

        public ToolStripRenderer Renderer
        {
            get
            {
                if (renderer == null)
                    renderer = new MyUIRenderer();
                return renderer;
            }
        }

        public float ToolbarsFontSize
        {
            get { return 9f; }
        }

        public int ToolbarHeight
        {
            get { return ScaleToDpi(24); }
        }

        public int KDDMToolbarHeight
        {
            get { return ScaleToDpi(28); }
        }
        #endregion

        #region Bounds of the strips
        public Rectangle TopMenuBounds
        {
            get { return PanelBounds(topMenuPanel); }
        }

        public Rectangle KDDMBounds
        {
            get { return PanelBounds(kddmPanel); }
        }

        public Rectangle QCBRow1Bounds { get { return PanelBounds(qcbPanels[0]); } }
        public Rectangle QCBRow2Bounds { get { return PanelBounds(qcbPanels[1]); } }
        public Rectangle QCBRow3Bounds { get { return PanelBounds(qcbPanels[2]); } }
        public Rectangle QCBRow4Bounds { get { return PanelBounds(qcbPanels[3]); } }
        public Rectangle QCBRow5Bounds { get { return PanelBounds(qcbPanels[4]); } }
        public Rectangle QCBRow6Bounds { get { return PanelBounds(qcbPanels[5]); } }
        public Rectangle QCBRow7Bounds { get { return PanelBounds(qcbPanels[6]); } }
        public Rectangle QCBRow8Bounds { get { return PanelBounds(qcbPanels[7]); } }
        public Rectangle QCBRow9Bounds { get { return PanelBounds(qcbPanels[8]); } }
        public Rectangle QCBRow10Bounds { get { return PanelBounds(qcbPanels[9]); } }
        public Rectangle QCBRow11Bounds { get { return PanelBounds(qcbPanels[10]); } }
        public Rectangle QCBRow12Bounds { get { return PanelBounds(qcbPanels[11]); } }

        /// <summary>
        /// The bounds of a strip panel that shows a strip; empty for one that shows none.
        /// </summary>
        private static Rectangle PanelBounds(Control panel)
        {
            return (panel != null && panel.Controls.Count > 0) ? panel.Bounds : Rectangle.Empty;
        }
        #endregion

        #region QCB rows
        /// <summary>
        /// A row is visible when the menu is in default mode, the row is within the visible row
        /// count and a QCB is placed on it.
        /// </summary>
        private bool IsQCBRowVisible(int row)
        {
            if (manager == null || menuMode == MenuModes.KDDM)
                return false;
            if (row < 1 || row > qcbRowVisibleCount)
                return false;
            return GetQCBRowMenuInfo(row) != null;
        }

        public bool QCBRow1Visible { get { return IsQCBRowVisible(1); } }
        public bool QCBRow2Visible { get { return IsQCBRowVisible(2); } }
        public bool QCBRow3Visible { get { return IsQCBRowVisible(3); } }
        public bool QCBRow4Visible { get { return IsQCBRowVisible(4); } }
        public bool QCBRow5Visible { get { return IsQCBRowVisible(5); } }
        public bool QCBRow6Visible { get { return IsQCBRowVisible(6); } }
        public bool QCBRow7Visible { get { return IsQCBRowVisible(7); } }
        public bool QCBRow8Visible { get { return IsQCBRowVisible(8); } }
        public bool QCBRow9Visible { get { return IsQCBRowVisible(9); } }
        public bool QCBRow10Visible { get { return IsQCBRowVisible(10); } }
        public bool QCBRow11Visible { get { return IsQCBRowVisible(11); } }
        public bool QCBRow12Visible { get { return IsQCBRowVisible(12); } }

        /// <summary>
        /// Every QCB the menu knows, by id.
        /// </summary>
        public SortedList<string, MenuInfo> QCBList
        {
            get { return qcbList; }
        }

        /// <summary>
        /// The QCB ids in the order the selector lists them.
        /// </summary>
        public List<string> QCBOrder
        {
            get { return qcbOrder; }
        }

        /// <summary>
        /// The checked QCB ids in order, each with its place (1..n); the first QCBRowVisibleCount
        /// of them are placed on rows.
        /// </summary>
        public Dictionary<string, int> QCBSelectedIDs
        {
            get
            {
                Dictionary<string, int> result = new Dictionary<string, int>();
                foreach (string id in qcbSelectedIDs)
                {
                    if (!result.ContainsKey(id))
                        result.Add(id, result.Count + 1);
                }
                return result;
            }
        }

        public int QCBRowVisibleCount
        {
            get { return qcbRowVisibleCount; }
        }

        /// <summary>
        /// The selector controls the QCB selection dialog shows, one per QCB in QCBOrder. Built on
        /// first use; the dialog replaces the list when it applies its changes.
        /// </summary>
        public List<QCBSelector> QCBSelectorList
        {
            get
            {
                if (qcbSelectorList == null)
                    qcbSelectorList = BuildQCBSelectors();
                // A selector holds its own copy of its bar, which shows checked while the bar is selected; one disposed holds none.
                foreach (MenuInfo copy in qcbSelectorList.Select(selector => selector.Tag).OfType<MenuInfo>())
                    copy.VisibleInMenu = qcbSelectedIDs.Contains(copy.Id);
                return qcbSelectorList;
            }
            set { qcbSelectorList = value; }
        }

        public string GetQCBNameByID(string id)
        {
            MenuInfo info;
            if (id != null && qcbList.TryGetValue(id, out info))
            {
                string title = info.Title ?? string.Empty;
                return title.Replace("=", string.Empty);
            }
            return string.Empty;
        }

        private MenuInfo GetQCBRowMenuInfo(int row)
        {
            switch (row)
            {
                case 1: return manager.QCBRow1MenuInfo;
                case 2: return manager.QCBRow2MenuInfo;
                case 3: return manager.QCBRow3MenuInfo;
                case 4: return manager.QCBRow4MenuInfo;
                case 5: return manager.QCBRow5MenuInfo;
                case 6: return manager.QCBRow6MenuInfo;
                case 7: return manager.QCBRow7MenuInfo;
                case 8: return manager.QCBRow8MenuInfo;
                case 9: return manager.QCBRow9MenuInfo;
                case 10: return manager.QCBRow10MenuInfo;
                case 11: return manager.QCBRow11MenuInfo;
                case 12: return manager.QCBRow12MenuInfo;
            }
            return null;
        }

        /// <summary>
        /// Sets how many QCB rows are shown (0 to 12).
        /// </summary>
        public void SetQCBRowVisibleCount(int count, bool update)
        {
            qcbRowVisibleCount = Math.Max(0, Math.Min(MaxQCBRows, count));
            PlaceQCBsOnRows();
            if (update)
            {
                SaveQCBs();
                UpdateQuickCommandBarContent(true, false, false);
            }
        }

        /// <summary>
        /// Applies the result of the QCB selection dialog: deleted QCBs are removed from the menu
        /// and the custom file, modified ones are written to it, and the selected ones are placed
        /// on the rows in the new order.
        /// </summary>
        public void ArrangeVisibleQCBs(List<string> qcbSelected, List<string> qcbOrder, List<string> qcbDeleted, List<MenuInfo> qcbModified, bool scaleMenuItems, bool viewPortUpdate)
        {
            if (manager == null)
                return;

            if (qcbDeleted != null && qcbDeleted.Count > 0)
            {
                manager.RemoveCustomQCBsXML(qcbDeleted);
                foreach (string id in qcbDeleted)
                {
                    MenuInfo info;
                    if (qcbList.TryGetValue(id, out info))
                    {
                        qcbList.Remove(id);
                        info.Remove(true);
                        manager.RemoveInfo(info);
                        manager.RemoveCustomQCBNode(id);
                    }
                }
            }

            if (qcbModified != null && qcbModified.Count > 0)
            {
                // The bars the dialog returns are the user's: the ones it made and the custom ones it edited.
                List<MenuInfo> custom = qcbModified.Where(m => m != null).ToList();
                if (custom.Count > 0)
                    manager.UpdateCustomQCBsXML(custom);
                // The reload makes only bars it does not hold: an edited bar and its node go first, to be made again.
                foreach (MenuInfo edited in custom)
                {
                    MenuInfo info;
                    if (qcbList.TryGetValue(edited.Id, out info) && manager.RemoveCustomQCBNode(info.Id))
                        info.Remove(true);
                }
                manager.ReloadCustomUI();
                CollectQCBs();
                // A selector of a bar the dialog made or edited holds the dialog's copy, and its buttons the copy's
                // items, which the copy disposes when it is collected: it is built again from the QCB the reload made.
                if (qcbSelectorList != null)
                {
                    for (int i = 0; i < qcbSelectorList.Count; i++)
                    {
                        MenuInfo menu;
                        QCBSelector selector = qcbSelectorList[i];
                        if (custom.Contains(selector.Tag as MenuInfo) && qcbList.TryGetValue(((MenuInfo)selector.Tag).Id, out menu))
                        {
                            selector.Dispose();
                            qcbSelectorList[i] = BuildQCBSelector(menu, i);
                        }
                    }
                }
            }

            if (qcbOrder != null && qcbOrder.Count > 0)
                this.qcbOrder = qcbOrder.Where(id => qcbList.ContainsKey(id)).ToList();
            foreach (string id in qcbList.Keys)
            {
                if (!this.qcbOrder.Contains(id))
                    this.qcbOrder.Add(id);
            }

            if (qcbSelected != null)
            {
                // Selected ids follow the new order.
                this.qcbSelectedIDs = this.qcbOrder.Where(id => qcbSelected.Contains(id)).ToList();
            }
            else
                this.qcbSelectedIDs.RemoveAll(id => !qcbList.ContainsKey(id));

            if (qcbSelectorList != null && (qcbDeleted != null && qcbDeleted.Count > 0))
            {
                qcbSelectorList.RemoveAll(s => s.IsDisposed);
            }

            PlaceQCBsOnRows();
            UpdateQuickCommandBarContent(true, scaleMenuItems, viewPortUpdate);
        }

        /// <summary>
        /// Stores the QCB layout (order, selection, visible rows) in the user's customisation
        /// folder.
        /// </summary>
        public void SaveQCBs()
        {
            try
            {
                string file = QCBSettingsFilePath;
                if (string.IsNullOrEmpty(file))
                    return;
                Directory.CreateDirectory(Path.GetDirectoryName(file));

                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("qcbLayout");
                root.SetAttribute("rows", qcbRowVisibleCount.ToString());
                doc.AppendChild(root);
                foreach (string id in qcbOrder)
                {
                    XmlElement item = doc.CreateElement("qcb");
                    item.SetAttribute("id", id);
                    item.SetAttribute("selected", qcbSelectedIDs.Contains(id) ? "true" : "false");
                    root.AppendChild(item);
                }
                doc.Save(file);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("HostUIContainer: the QCB layout could not be saved", ex);
            }
        }

        /// <summary>
        /// Reads the layout written by SaveQCBs. QCBs that no longer exist are skipped, new ones
        /// are appended unselected. Returns false when there is no saved layout.
        /// </summary>
        private bool LoadQCBs()
        {
            string file = QCBSettingsFilePath;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return false;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlElement root = doc.DocumentElement;
                int rows;
                if (int.TryParse(root.GetAttribute("rows"), out rows))
                    qcbRowVisibleCount = Math.Max(0, Math.Min(MaxQCBRows, rows));

                List<string> order = new List<string>();
                List<string> selected = new List<string>();
                foreach (XmlNode node in root.SelectNodes("qcb"))
                {
                    XmlElement item = (XmlElement)node;
                    string id = item.GetAttribute("id");
                    if (!qcbList.ContainsKey(id) || order.Contains(id))
                        continue;
                    order.Add(id);
                    if (item.GetAttribute("selected") == "true")
                        selected.Add(id);
                }
                foreach (string id in qcbList.Keys)
                {
                    if (!order.Contains(id))
                        order.Add(id);
                }
                qcbOrder = order;
                qcbSelectedIDs = selected;
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Warn("HostUIContainer: the QCB layout could not be read", ex);
                return false;
            }
        }

        private string QCBSettingsFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(xmlCustomUIFilePath))
                    return null;
                return Path.ChangeExtension(xmlCustomUIFilePath, ".qcb.xml");
            }
        }

        /// <summary>
        /// Rebuilds QCBList from the manager's QCB menus (templates left out).
        /// </summary>
        private void CollectQCBs()
        {
            qcbList.Clear();
            if (manager == null)
                return;
            foreach (UIItemInfo info in manager.Items)
            {
                MenuInfo menu = info as MenuInfo;
                if (menu != null && menu.IsQCB && !menu.IsTemplate && menu.VisibleInUI)
                    qcbList[menu.Id] = menu;
            }
            qcbOrder.RemoveAll(id => !qcbList.ContainsKey(id));
            qcbSelectedIDs.RemoveAll(id => !qcbList.ContainsKey(id));
            foreach (string id in qcbList.Keys)
            {
                if (!qcbOrder.Contains(id))
                    qcbOrder.Add(id);
            }
        }

        /// <summary>
        /// Puts the first QCBRowVisibleCount selected QCBs on rows 1..n and takes the others off
        /// the rows. Every selected QCB is in the menu (VisibleInMenu), on a row or not.
        /// </summary>
        private void PlaceQCBsOnRows()
        {
            foreach (MenuInfo menu in qcbList.Values)
            {
                menu.QCBRow = 0;
                menu.QCBRowPosition = 0;
                menu.VisibleInMenu = false;
            }

            int row = 1;
            foreach (string id in qcbSelectedIDs)
            {
                MenuInfo menu;
                if (!qcbList.TryGetValue(id, out menu))
                    continue;
                menu.VisibleInMenu = true;
                if (row > qcbRowVisibleCount)
                    continue;
                menu.QCBRow = row;
                menu.QCBRowPosition = 0;
                row++;
            }
        }

        private List<QCBSelector> BuildQCBSelectors()
        {
            List<QCBSelector> list = new List<QCBSelector>();
            if (manager == null)
                return list;

            foreach (string id in qcbOrder)
            {
                MenuInfo menu;
                if (qcbList.TryGetValue(id, out menu))
                    list.Add(BuildQCBSelector(menu, list.Count));
            }
            return list;
        }

        private QCBSelector BuildQCBSelector(MenuInfo menu, int index)
        {
            QCBSelector selector = new QCBSelector(this, menu.IsCustomMenu);
            selector.Tag = menu.Clone(null, false);
            foreach (UIItemInfo item in menu.Items)
            {
                MenuItemInfo mi = item as MenuItemInfo;
                if (mi == null || mi.IsESC || mi.IsNextQCB || mi.UICommand == null)
                    continue;
                TagInfo tag = mi.Tag.Clone(false);
                if (mi.IsSeparator)
                    tag.ItemInfo.AttachCommand(manager, null, commands["menuSeparator"], null);
                else if (tag.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                    tag.ItemInfo.AttachCommand(manager, null, commands["popupMenu"], null);
                else if (commands.ContainsKey(tag.ItemInfo.CommandId))
                    tag.ItemInfo.AttachCommand(manager, null, commands[tag.ItemInfo.CommandId], null);
                else
                    tag.ItemInfo.AttachCommand(manager, null, commands["dummyCommand"], null);
                ToolStripItem button = tag.ItemInfo.UICommand.Control as ToolStripItem;
                if (button != null)
                    selector.AddButton(button);
            }
            if (!string.IsNullOrEmpty(menu.Title))
            {
                TagInfo titleTag = menu.Tag.Clone(false);
                titleTag.ItemInfo.AttachCommand(manager, null, commands["qcb"], selector.MenuStrip);
                selector.AddTitle(titleTag);
                selector.FunctionText = menu.Title.Replace("=", string.Empty);
            }
            selector.FunctionKey = (Keys.F1 + (index % MaxQCBRows)).ToString();
            selector.SetCheckState(qcbSelectedIDs.Contains(menu.Id));
            return selector;
        }
        #endregion

        #region Start-up
        /// <summary>
        /// Fills the command table: the host adds its commands and names its UI files.
        /// </summary>
        public void InitCommands()
        {
            string xmlUIFileName = null;
            string xmlCustomUIFileName = null;

            if (OnCreateHostCommands != null)
                OnCreateHostCommands(this, out xmlUIFileName, out xmlCustomUIFileName);

            if (!string.IsNullOrEmpty(xmlUIFileName))
                xmlUIFilePath = Path.Combine(currentUIDirPath, "Xml", xmlUIFileName);
            if (!string.IsNullOrEmpty(xmlCustomUIFileName))
                xmlCustomUIFilePath = Path.Combine(currentUIDirPath, "Xml", xmlCustomUIFileName);
        }

        /// <summary>
        /// Loads the UI XML, builds the item tree and shows the top menu with its QCB rows.
        /// </summary>
        public void CreateMenu()
        {
            if (manager != null)
                return;

            manager = new XmlUIManager(this, true, "Main");
            manager.OnActivated += Manager_OnActivated;
            manager.OnDeactivated += Manager_OnDeactivated;
            manager.OnThemeLoaded += Manager_OnThemeLoaded;
            manager.OnItemInfoAfterExecute += Manager_OnItemInfoAfterExecute;

            // Commands registered as instances (dialogs, panes) get their items first, so the
            // tree can refer to them.
            foreach (KeyValuePair<string, object> entry in commands.ToList())
            {
                HostUICommand hostCommand = entry.Value as HostUICommand;
                if (hostCommand == null)
                    continue;
                try
                {
                    switch (GetItemKind(entry.Key, hostCommand))
                    {
                        case UIItemInfoTypes.Dialog:
                            manager.AddDialog(hostCommand);
                            break;
                        case UIItemInfoTypes.Popup:
                            manager.AddDropDown(hostCommand);
                            break;
                        case UIItemInfoTypes.Unknown:
                            break;
                        default:
                            manager.AddPane(hostCommand);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // One command with an id taken already must not keep the menu from loading.
                    AppLogger.Warn("HostUIContainer: command '" + entry.Key + "' could not be added", ex);
                }
            }

            using (Graphics g = CreateGraphics())
                manager.GenerateUITree(g, Font);

            CollectQCBs();
            if (!LoadQCBs())
            {
                // Without a saved layout the first QCB is shown on row 1.
                qcbSelectedIDs = qcbOrder.Take(1).ToList();
                qcbRowVisibleCount = Math.Min(1, qcbOrder.Count);
            }
            PlaceQCBsOnRows();

            // The strips take their colours when they are made, so a theme of the UI file is
            // chosen now; LoadResources lets the host choose the one it keeps.
            if (currentTheme == null && manager.Themes.Count > 0)
            {
                ThemeInfo first;
                if (!manager.Themes.TryGetValue("Default", out first))
                    first = manager.Themes.Values.First();
                currentTheme = first;
                currentThemeName = first.Name;
            }

            topMenuPanel = CreateStripPanel("TopMenu");
            kddmPanel = CreateStripPanel("KDDM");
            for (int i = 0; i < MaxQCBRows; i++)
                qcbPanels[i] = CreateStripPanel("QCB" + (i + 1));

            // Docked top in reverse order, so the top menu ends up first.
            backPanel.SuspendLayout();
            for (int i = MaxQCBRows - 1; i >= 0; i--)
                backPanel.Controls.Add(qcbPanels[i]);
            backPanel.Controls.Add(kddmPanel);
            backPanel.Controls.Add(topMenuPanel);
            backPanel.ResumeLayout(false);

            UpdateQuickCommandBarContent(true, false, false);
        }

        /// <summary>
        /// Loads the themes: those inside the UI XML, the add-in's theme folder and the user's.
        /// The host chooses the theme (OnThemeUpdate); without a host the first one is taken.
        /// </summary>
        public void LoadResources()
        {
            if (manager == null)
                return;

            manager.LoadInlineThemes();
            manager.LoadThemesFromDirectory(ThemesDirectory, false);
            SyncCustomThemes(false);

            string[] names = manager.Themes.Values.Select(t => t.Name).ToArray();
            if (OnThemeUpdate != null)
                OnThemeUpdate(this, names);
            else if (names.Length > 0 && currentTheme == null)
                OnThemeChanged(names[0]);
        }

        /// <summary>
        /// Which item a command registered as an instance needs: a dialog, a pane (returned as
        /// Command), a drop-down (Popup), or none (Unknown) for menu commands.
        /// </summary>
        private static UIItemInfoTypes GetItemKind(string key, HostUICommand command)
        {
            switch (command.Type)
            {
                case HostUICommandTypes.Dialog:
                case HostUICommandTypes.DialogControl:
                case HostUICommandTypes.WordDialog:
                case HostUICommandTypes.HostDialog:
                    return UIItemInfoTypes.Dialog;
                case HostUICommandTypes.Pane:
                case HostUICommandTypes.TaskPane:
                case HostUICommandTypes.HostPane:
                case HostUICommandTypes.Container:
                case HostUICommandTypes.SearchNavigationPane:
                    return UIItemInfoTypes.Command;
                case HostUICommandTypes.DropDown:
                    return UIItemInfoTypes.Popup;
            }
            string name = key + " " + command.Id;
            if (name.Contains("Pane"))
                return UIItemInfoTypes.Command;
            if (name.Contains("Dialog"))
                return UIItemInfoTypes.Dialog;
            if (name.Contains("DropDown"))
                return UIItemInfoTypes.Popup;
            return UIItemInfoTypes.Unknown;
        }

        private MyStripPanel CreateStripPanel(string tag)
        {
            MyStripPanel panel = new MyStripPanel();
            panel.Tag = tag;
            panel.Dock = DockStyle.Top;
            panel.Visible = false;
            return panel;
        }
        #endregion

        #region Menu content
        /// <summary>
        /// Puts the strips of the current mode in their panels: the top menu, then the KDDM
        /// toolbar (KDDM mode) or the visible QCB rows, and sizes the pane to them.
        /// </summary>
        public void UpdateQuickCommandBarContent(bool relayout, bool scaleMenuItems, bool viewPortUpdate)
        {
            if (manager == null || topMenuPanel == null)
                return;

            SuspendLayout();
            try
            {
                ShowStrip(topMenuPanel, manager.TopMenuInfo);
                ShowStrip(kddmPanel, menuMode == MenuModes.KDDM ? manager.KDDMInfo : null);
                for (int row = 1; row <= MaxQCBRows; row++)
                    ShowStrip(qcbPanels[row - 1], IsQCBRowVisible(row) ? GetQCBRowMenuInfo(row) : null);

                int height = 0;
                foreach (Control panel in backPanel.Controls)
                {
                    if (panel.Controls.Count > 0)
                        height += panel.Height;
                }
                if (relayout && height > 0 && Dock == DockStyle.None)
                    Height = height;
                else if (relayout && height > 0 && rebar != null)
                    rebar.FitPane(height);
            }
            finally
            {
                ResumeLayout(true);
            }

            if (currentTheme != null)
                ApplyThemeToPanels(false);
            backPanel.UpdateShadow();
            Invalidate(true);
        }

        private void ShowStrip(MyStripPanel panel, MenuInfo info)
        {
            ToolStrip strip = null;
            if (info != null && info.UICommand != null)
                strip = info.UICommand.Control as ToolStrip;

            foreach (Control c in panel.Controls.Cast<Control>().ToList())
            {
                if (c != strip)
                    panel.Controls.Remove(c);
            }

            if (strip == null)
            {
                panel.Visible = false;
                return;
            }

            // The panel is shown and sized first, so the strip lays its items out on the whole
            // width. The pane is built before it has the width of the host window, so items may
            // still not fit for a while: they are hidden until the strip is wide enough.
            KeepItemsOffOverflow(strip);
            panel.Visible = true;
            panel.Height = strip.PreferredSize.Height + ((Control)panel).Padding.Vertical;
            if (strip.Parent != panel)
            {
                strip.Width = Math.Max(strip.Width, panel.ClientSize.Width);
                panel.Controls.Add(strip);
                strip.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// The menu strips are made with CanOverflow off: an item that does not fit is hidden.
        /// The layout takes away the items that may overflow first, from the right, and those that
        /// never overflow only after them: a row's Esc and Next QCB items are marked as never
        /// overflowing, so they stay while ordinary items go.
        /// </summary>
        private static void KeepItemsOffOverflow(ToolStrip strip)
        {
            if (strip.CanOverflow)
                return;
            // Each change would lay the strip out again, with the items not yet marked.
            strip.SuspendLayout();
            foreach (ToolStripItem item in strip.Items)
            {
                MenuItemInfo info = item.Tag is TagInfo ? ((TagInfo)item.Tag).ItemInfo as MenuItemInfo : null;
                item.Overflow = info != null && (info.IsESC || info.IsNextQCB) ? ToolStripItemOverflow.Never : ToolStripItemOverflow.AsNeeded;
            }
            strip.ResumeLayout(false);
        }

        /// <summary>
        /// Posts a state refresh of the items on the visible rows, so it runs after the command
        /// that asked for it.
        /// </summary>
        public void UpdateQCBItemsStatesAsync()
        {
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(UpdateQCBItemsStates));
            else
                UpdateQCBItemsStates();
        }

        private void UpdateQCBItemsStates()
        {
            if (manager == null)
                return;
            for (int row = 1; row <= MaxQCBRows; row++)
            {
                if (!IsQCBRowVisible(row))
                    continue;
                MenuInfo menu = GetQCBRowMenuInfo(row);
                foreach (UIItemInfo item in menu.Items)
                {
                    if (item.UICommand != null)
                        item.UICommand.UpdateState();
                }
            }
            if (menuMode == MenuModes.KDDM && manager.KDDMInfo != null)
            {
                foreach (UIItemInfo item in manager.KDDMInfo.Items)
                {
                    if (item.UICommand != null)
                        item.UICommand.UpdateState();
                }
            }
        }

        /// <summary>
        /// Writes the KDDM items (ids and titles) to the customisation file and reloads them.
        /// </summary>
        public void UpdateCustomKDDM(string[] menuIds, string[] titles)
        {
            if (manager == null || menuIds == null)
                return;
            if (manager.UpdateCustomKDDMXML(menuIds, titles))
            {
                manager.ReloadCustomUI();
                UpdateQuickCommandBarContent(true, false, false);
            }
        }
        #endregion

        #region Custom UI files
        /// <summary>
        /// Exports the custom QCBs or the KDDM to a file.
        /// </summary>
        public bool SaveToXML(string filePath, CustomXMLFileType type)
        {
            if (manager == null || string.IsNullOrEmpty(filePath))
                return false;
            try
            {
                if (type == CustomXMLFileType.QCBsXML)
                    return manager.SaveQCBs(filePath);
                return manager.SaveKDDM(filePath);
            }
            catch (Exception ex)
            {
                AppLogger.Error("HostUIContainer: saving '" + filePath + "' failed", ex);
                return false;
            }
        }

        /// <summary>
        /// Imports custom QCBs or a KDDM from a file. The imported QCBs (with new ids, or those
        /// given in qcbsIDs) replace the QCBs the menu showed and are written to the user's
        /// customisation file in place of the custom QCBs there; with select they are also checked.
        /// </summary>
        public bool OpenXML(string filePath, CustomXMLFileType type, bool select, List<string> qcbsIDs)
        {
            if (manager == null || string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return false;
            try
            {
                if (type == CustomXMLFileType.QCBsXML)
                {
                    List<XmlNode> oldNodes, newNodes;
                    Exception error;
                    if (!manager.OpenQCBs(filePath, out oldNodes, out newNodes, out error, qcbsIDs))
                    {
                        if (error != null)
                            AppLogger.Warn("HostUIContainer: importing QCBs from '" + filePath + "' failed", error);
                        return false;
                    }
                    if (newNodes == null || newNodes.Count == 0)
                        return false;

                    // The QCBs shown so far are replaced: their infos and their nodes go.
                    foreach (XmlNode node in oldNodes)
                    {
                        XmlAttribute id = node.Attributes["id"];
                        MenuInfo info;
                        if (id != null && qcbList.TryGetValue(id.Value, out info))
                        {
                            qcbList.Remove(id.Value);
                            info.Remove(true);
                            manager.RemoveInfo(info);
                        }
                        if (node.ParentNode != null)
                            node.ParentNode.RemoveChild(node);
                    }

                    // OpenQCBs leaves the imports hidden and without infos: make them visible,
                    // build their infos and keep them in the customisation file.
                    foreach (XmlNode node in newNodes)
                    {
                        XmlAttribute visible = node.Attributes["visibleInUI"];
                        if (visible != null)
                            visible.Value = "true";
                    }
                    manager.GenerateQCBsInfos();
                    List<MenuInfo> imported = new List<MenuInfo>();
                    foreach (XmlNode node in newNodes)
                    {
                        XmlAttribute id = node.Attributes["id"];
                        MenuInfo info = id != null ? manager[id.Value] as MenuInfo : null;
                        if (info != null && info.IsQCB && !info.IsTemplate)
                            imported.Add(info);
                    }
                    manager.UpdateCustomQCBsXML(imported, true);
                    manager.HasCustomQCBs = true;

                    // The imported bars are listed in the file's order, not in the order of their new ids.
                    qcbOrder.AddRange(imported.Select(info => info.Id));
                    CollectQCBs();
                    if (select)
                    {
                        foreach (MenuInfo info in imported)
                        {
                            if (qcbList.ContainsKey(info.Id) && !qcbSelectedIDs.Contains(info.Id))
                                qcbSelectedIDs.Add(info.Id);
                        }
                    }
                    ResetQCBSelectors();
                    PlaceQCBsOnRows();
                    SaveQCBs();
                    UpdateQuickCommandBarContent(true, false, false);
                    return true;
                }
                else
                {
                    KDDMenuInfo kddmInfo;
                    Dictionary<string, List<CommandDescriptor>> descriptors;
                    List<XmlNode> oldNodes, newNodes;
                    Exception error;
                    if (!manager.OpenKDDM(filePath, out kddmInfo, out descriptors, out oldNodes, out newNodes, out error))
                    {
                        if (error != null)
                            AppLogger.Warn("HostUIContainer: importing the KDDM from '" + filePath + "' failed", error);
                        return false;
                    }
                    if (select && kddmInfo != null)
                        manager.KDDMInfo = kddmInfo;
                    UpdateQuickCommandBarContent(true, false, false);
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Error("HostUIContainer: opening '" + filePath + "' failed", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes the custom QCBs or resets the KDDM to the one of the UI file.
        /// </summary>
        public bool ResetXML(CustomXMLFileType type, bool update)
        {
            if (manager == null)
                return false;
            try
            {
                if (type == CustomXMLFileType.QCBsXML)
                {
                    List<string> removed;
                    if (!manager.ResetQCBs(update, out removed))
                        return false;
                    if (removed != null)
                    {
                        foreach (string id in removed)
                        {
                            MenuInfo info;
                            if (qcbList.TryGetValue(id, out info))
                            {
                                qcbList.Remove(id);
                                info.Remove(true);
                                manager.RemoveInfo(info);
                            }
                        }
                    }
                    CollectQCBs();
                    ResetQCBSelectors();
                    PlaceQCBsOnRows();
                    SaveQCBs();
                }
                else
                {
                    if (!manager.ResetKDDM())
                        return false;
                }
                if (update)
                    UpdateQuickCommandBarContent(true, false, false);
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Error("HostUIContainer: resetting the custom UI failed", ex);
                return false;
            }
        }

        private void ResetQCBSelectors()
        {
            if (qcbSelectorList != null)
            {
                foreach (QCBSelector selector in qcbSelectorList)
                    selector.Dispose();
                qcbSelectorList = null;
            }
        }
        #endregion

        #region Themes
        /// <summary>
        /// Chooses a theme by name. The host is asked to apply it (to every pane it has);
        /// without a host the theme is applied here.
        /// </summary>
        public void SelectTheme(string themeName, bool force)
        {
            if (string.IsNullOrEmpty(themeName))
                return;
            if (!force && themeName == currentThemeName && currentTheme != null)
                return;

            if (OnThemeSelected != null)
                OnThemeSelected(this, themeName);
            else
                OnThemeChanged(themeName);
        }

        /// <summary>
        /// Shows the named theme on the whole menu; an unknown name is ignored.
        /// </summary>
        public void OnThemeChanged(string themeName)
        {
            if (manager == null || string.IsNullOrEmpty(themeName))
                return;

            ThemeInfo theme;
            if (!manager.Themes.TryGetValue(themeName, out theme))
            {
                theme = manager.Themes.Values.FirstOrDefault(t => t.Name == themeName);
                if (theme == null)
                {
                    AppLogger.Warn("HostUIContainer: theme '" + themeName + "' is not loaded");
                    return;
                }
            }

            currentThemeName = themeName;
            ApplyTheme(theme);
        }

        /// <summary>
        /// Shows a theme that is being edited without making it the current one; choosing a theme
        /// by name ends the preview.
        /// </summary>
        public void PreviewTheme(ThemeInfo theme)
        {
            if (theme != null)
                ApplyTheme(theme);
        }

        /// <summary>
        /// Makes the loaded themes match the files of the custom themes folder.
        /// </summary>
        public void SyncCustomThemes(bool notify)
        {
            if (manager == null)
                return;
            if (!string.IsNullOrEmpty(loadedCustomThemesDirectory))
                manager.UnloadThemesFromDirectory(loadedCustomThemesDirectory);
            loadedCustomThemesDirectory = CustomThemesDirectory;
            if (Directory.Exists(loadedCustomThemesDirectory))
                manager.LoadThemesFromDirectory(loadedCustomThemesDirectory, notify);
        }

        /// <summary>
        /// Sets the custom themes folder (empty for the default one), stores it and loads its
        /// themes.
        /// </summary>
        public void SetThemesFolder(string folder)
        {
            themesFolder = folder ?? string.Empty;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
                {
                    if (key != null)
                        key.SetValue("ThemesFolder", themesFolder);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("HostUIContainer: could not store the themes folder setting", ex);
            }
            SyncCustomThemes(false);
        }

        private void ApplyTheme(ThemeInfo theme)
        {
            currentTheme = theme;
            BackColor = theme.GetColorOf(ThemePartNames.backgroundColor);
            ForeColor = theme.GetColorOf(ThemePartNames.foregroundColor);
            backPanel.BackColor = theme.GetColorOf(ThemePartNames.menuBackgroundStartColor);
            manager.UpdateColorTheme();
            ApplyThemeToPanels(true);
            if (activeDialog != null)
                activeDialog.ApplyTheme(theme);
        }

        private void ApplyThemeToPanels(bool invalidate)
        {
            if (topMenuPanel == null)
                return;
            topMenuPanel.UpdateTheme(currentTheme, invalidate);
            kddmPanel.UpdateTheme(currentTheme, invalidate);
            foreach (MyStripPanel panel in qcbPanels)
                panel.UpdateTheme(currentTheme, invalidate);
        }

        private void Manager_OnThemeLoaded(string[] themes)
        {
            if (OnThemeUpdate != null)
                OnThemeUpdate(this, themes);
        }
        #endregion

        #region Host notifications
        public IntPtr GetMainWindowHandle()
        {
            if (rebar != null && rebar.HWndMainWindow != IntPtr.Zero)
                return rebar.HWndMainWindow;
            Form form = FindForm();
            if (form != null)
                return form.Handle;
            return IsHandleCreated ? Handle : IntPtr.Zero;
        }

        public int GetScreenWorkingWidth()
        {
            return Screen.FromControl(this).WorkingArea.Width;
        }

        public int GetScreenWorkingHeight(Control control = null)
        {
            return Screen.FromControl(control ?? this).WorkingArea.Height;
        }

        /// <summary>
        /// The image scaled to a 16 px (at 96 dpi) square.
        /// </summary>
        public Image GetSmallImage(Image image)
        {
            return ScaleImage(image, ScaleToDpi(16));
        }

        /// <summary>
        /// The image scaled to a 32 px (at 96 dpi) square.
        /// </summary>
        public Image GetLargeImage(Image image)
        {
            return ScaleImage(image, ScaleToDpi(32));
        }

        /// <summary>
        /// The image stored in the bytes (an icon file gives its 16 px size) at small size.
        /// </summary>
        public Image GetSmallImage(byte[] data)
        {
            return ScaleImage(ImageFromBytes(data, ScaleToDpi(16)), ScaleToDpi(16));
        }

        public Image GetLargeImage(byte[] data)
        {
            return ScaleImage(ImageFromBytes(data, ScaleToDpi(32)), ScaleToDpi(32));
        }

        private static Image ImageFromBytes(byte[] data, int size)
        {
            if (data == null || data.Length == 0)
                return null;
            using (MemoryStream stream = new MemoryStream(data))
            {
                // An icon file (header 0, 1) holds several sizes: the nearest one is taken.
                if (data.Length > 4 && data[0] == 0 && data[1] == 0 && data[2] == 1 && data[3] == 0)
                {
                    using (Icon icon = new Icon(stream, size, size))
                        return icon.ToBitmap();
                }
                using (Image image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
        }

        private static Image ScaleImage(Image image, int size)
        {
            if (image == null)
                return null;
            if (image.Width == size && image.Height == size)
                return image;
            Bitmap result = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, size, size));
            }
            return result;
        }

        public void DoNotifyModule(string eventName)
        {
            if (OnNotifyModule != null)
                OnNotifyModule(this, eventName);
        }

        public void DoHostDocumentFocusRequested()
        {
            if (HostDocumentFocusRequested != null)
                HostDocumentFocusRequested(this, EventArgs.Empty);
        }

        public void OnWindowSelectionChange(object sender, object selectionObject)
        {
            if (WindowSelectionChange != null)
                WindowSelectionChange(sender, selectionObject);
            UpdateQCBItemsStatesAsync();
        }

        public void OnWindowFocused(object sender, EventArgs e)
        {
            if (WindowFocused != null)
                WindowFocused(sender, e);
        }

        public void OnDocumentUpdated(object sender, EventArgs e)
        {
            if (DocumentUpdated != null)
                DocumentUpdated(sender, e);
        }

        public void OnDocumentCompleted(object sender, bool clear)
        {
            if (DocumentCompleted != null)
                DocumentCompleted(sender, clear);
        }

        public void OnCommandBarsUpdate(object sender, EventArgs e)
        {
            if (CommandBarsUpdate != null)
                CommandBarsUpdate(sender, e);
        }

        /// <summary>
        /// The backstage view covers the document: the menu closes while it is open.
        /// </summary>
        public void OnBackstageStateChanged(bool opened, object context)
        {
            backstageOpened = opened;
            if (opened && manager != null)
                manager.Close(null, DropDownClosedReason.ForceDropDownClose);
            Enabled = !opened && !protectedView;
        }

        /// <summary>
        /// A document in protected view cannot be edited: the menu is disabled meanwhile.
        /// </summary>
        public void OnProtectedViewStateChanged(bool enabled)
        {
            protectedView = enabled;
            if (enabled && manager != null)
                manager.Close(null, DropDownClosedReason.ForceDropDownClose);
            Enabled = !enabled && !backstageOpened;
        }
        #endregion

        #region Input (IHostUICallback)
        public void OnUpdateUI()
        {
            UpdateQCBItemsStates();
        }

        void IHostUICallback.OnThemeChanged(string themeName)
        {
            OnThemeChanged(themeName);
        }

        public void OnActivateApp(bool active, IntPtr prevHandle)
        {
            if (!active && manager != null && activeDialog == null)
                manager.Close(null, DropDownClosedReason.AppFocusChange);
        }

        public void OnLockFocusAppUpdate(bool active, ref bool allowUIUpdate)
        {
            allowUIUpdate = !(active && activeDialog != null && !activeDialog.Modeless());
        }

        public void OnKeyDown(int key, Keys modifiers, bool stillPressed, ref bool handled)
        {
            if (manager == null)
                return;
            // An open dialog gets the keys first, also while it runs modally and the pane is disabled under it;
            // a key it leaves while its text box has the focus is the box's.
            if (activeDialog != null)
            {
                handled = activeDialog.ProcessKeyDown((Keys)key | modifiers, stillPressed);
                if (handled || !activeDialog.Modeless() || TextBoxFocused(activeDialog))
                    return;
            }
            if (!Enabled)
                return;
            if (!manager.Focused && OnBeforeActivate != null)
                OnBeforeActivate(this, EventArgs.Empty);
            manager.OnKeyDown((Keys)key | modifiers, stillPressed, ref handled);
        }

        public void OnKeyUp(int key, Keys modifiers, ref bool handled)
        {
            if (manager == null)
                return;
            if (activeDialog != null)
            {
                handled = activeDialog.ProcessKeyUp((Keys)key | modifiers);
                if (handled || !activeDialog.Modeless() || TextBoxFocused(activeDialog))
                    return;
            }
            if (!Enabled)
                return;
            manager.OnKeyUp((Keys)key | modifiers, ref handled);
        }

        /// <summary>
        /// True while a text box of the dialog (its active control) has the focus.
        /// </summary>
        private static bool TextBoxFocused(IDialogBase dialog)
        {
            ContainerControl form = Control.FromHandle(dialog.WindowHandle) as ContainerControl;
            return form != null && form.ActiveControl is TextBoxBase && form.ActiveControl.Focused;
        }

        public void OnMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (manager == null)
                return;
            if (activeDialog != null)
            {
                handled = activeDialog.ProcessMouseMessage(message, wParam, lParam);
                if (handled)
                    return;
            }
            manager.OnMouseMessage(message, wParam, lParam, ref handled);
        }

        private void Manager_OnActivated(object sender, EventArgs e)
        {
            if (OnActivate != null)
                OnActivate(this, EventArgs.Empty);
        }

        private void Manager_OnDeactivated(object sender, EventArgs e)
        {
            if (OnDeactivate != null)
                OnDeactivate(this, EventArgs.Empty);
        }
        #endregion

        #region Posted commands
        /// <summary>
        /// Runs the requests the XmlUIManager posts to this window. Strings come as CoTaskMem
        /// pointers, freed here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MsgUiManager:
                    {
                        string commandId = TakeString(m.WParam);
                        string args = TakeString(m.LParam);
                        // The manager runs one command at a time and drops a call made meanwhile. Under Mono a
                        // modal dialog's close events (and what they post) run before its ShowDialog returns,
                        // while its command still runs: such a command waits until that one has ended.
                        if (manager != null && manager.IsUIBusy)
                            postedWhileBusy.Enqueue(new string[] { commandId, args });
                        else
                            ExecuteCommand(commandId, args);
                        return;
                    }
                case MsgCommandInfo:
                    {
                        string args = TakeString(m.LParam);
                        if (manager != null)
                        {
                            UIItemInfo info = manager.AllInfos[m.WParam.ToInt64()] as UIItemInfo;
                            if (info != null)
                                manager.OnInfoExecuted(info, args);
                        }
                        return;
                    }
                case MsgSelectCommand:
                    {
                        string commandId = TakeString(m.WParam);
                        UIItemInfo info = FindCommandInfo(commandId);
                        if (info != null)
                            info.Select(m.LParam != IntPtr.Zero);
                        return;
                    }
                case MsgKeyDown:
                    {
                        bool handled = false;
                        if (manager != null)
                            manager.OnKeyDown((Keys)m.WParam.ToInt32() | (Keys)m.LParam.ToInt32(), false, ref handled);
                        return;
                    }
                case MsgInvoke:
                    {
                        string actionName = TakeString(m.LParam);
                        if (manager != null)
                        {
                            UIItemInfo info = manager.AllInfos[m.WParam.ToInt64()] as UIItemInfo;
                            if (info != null && info.UICommand != null)
                                info.UICommand.Invoke(actionName);
                        }
                        return;
                    }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs a command by id: through its item in the menu when it has one, otherwise through
        /// the registered instance.
        /// </summary>
        private void ExecuteCommand(string commandId, string args)
        {
            if (manager == null || string.IsNullOrEmpty(commandId))
                return;
            object command;
            commands.TryGetValue(commandId, out command);
            HostUICommand registered = command as HostUICommand;
            UIItemInfo info = (registered != null && registered.ItemInfo != null) ? registered.ItemInfo : FindCommandInfo(commandId);
            if (info != null)
            {
                RunInfo(info, args);
                return;
            }
            if (command != null)
            {
                HostUICommand hostCommand = command as HostUICommand;
                if (hostCommand == null && command is Type)
                {
                    hostCommand = Activator.CreateInstance((Type)command) as HostUICommand;
                    if (hostCommand != null)
                        commands[commandId] = hostCommand;
                }
                if (hostCommand != null)
                {
                    manager.AddCommand(hostCommand);
                    info = hostCommand.ItemInfo ?? FindCommandInfo(hostCommand.Id);
                    if (info != null)
                        RunInfo(info, args);
                }
            }
            else
                AppLogger.Warn("HostUIContainer: unknown command '" + commandId + "'");
        }

        /// <summary>
        /// A command that has no item in the menu gets a bare UIItemInfo from AddCommand, whose Execute does
        /// nothing: it runs as a menu item runs its command (BeforeExecute may cancel). Items of the menu run
        /// through the manager.
        /// </summary>
        private void RunInfo(UIItemInfo info, string args)
        {
            if (info.GetType() == typeof(UIItemInfo) && info.UICommand != null)
            {
                bool cancel = false;
                info.UICommand.BeforeExecute(ref cancel);
                if (!cancel)
                    info.UICommand.Execute(args);
            }
            else
                manager.OnInfoExecuted(info, args);
        }

        private void Manager_OnItemInfoAfterExecute(UIItemInfo info)
        {
            while (postedWhileBusy.Count > 0)
            {
                string[] command = postedWhileBusy.Dequeue();
                manager.ExecuteCommandAsync(command[0], command[1]);
            }
        }

        private UIItemInfo FindCommandInfo(string commandId)
        {
            if (manager == null || string.IsNullOrEmpty(commandId))
                return null;
            UIItemInfo info = manager.AllCommands[commandId] as UIItemInfo;
            if (info == null)
                info = manager[commandId];
            return info;
        }

        private static string TakeString(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return null;
            string s = Marshal.PtrToStringUni(ptr);
            Marshal.FreeCoTaskMem(ptr);
            return s;
        }
        #endregion
    }
}
