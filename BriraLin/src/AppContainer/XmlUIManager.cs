/*
 * Turns a schema-validated UI XML document into the menu model of the host container and keeps
 * that model live. Construction loads the document and may merge a customization file.
 * GenerateUITree then splits long popups, QCBs and the KDDM into paged XML nodes, builds info
 * objects bound to container commands and registers them through AddItem. At run time the
 * container feeds key and mouse input here, and the info objects report activation, closing and
 * execution back, which keeps the focusedInfo chain and the uiBusy flag up to date. Themes and QCB
 * or KDDM customizations are loaded from, merged into and saved to separate XML files.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using BriraLin.Common;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// Implements IWin32Window so the manager itself can be passed as the owner of a dialog; Handle
    /// forwards to the container's main window. Every XPath query against the working document uses
    /// the bondns prefix, so callers need the namespace manager created in the constructor. Info
    /// objects hold a reference back to this manager through AttachCommand and call the internal
    /// OnInfo* methods, so the focus chain is only consistent while those calls arrive in the order
    /// activating, activate, deactivating, deactivate.
    /// </summary>
    public class XmlUIManager : IDisposable, IWin32Window
    {
        #region Public Constants
        // BriraLin namespace
        public const string BondNamespaceUri = "http://bondinterface.org/customui";
        #endregion

        #region Private Constants
        // Window messages posted to the container form
        private const uint MsgUiManager = 0x4000;
        /// <summary>
        /// Posted by SelectCommandAsync. wParam carries a CoTaskMem Unicode copy of the command id
        /// and lParam is 1 or 0 for the focus flag. No method in this class frees that string, so
        /// the window procedure that receives the message has to release it with
        /// Marshal.FreeCoTaskMem after reading it.
        /// </summary>
        private const uint MsgSelectCommand = 0x4001;
        /// <summary>
        /// Posted by ExecuteKeyDownAsync. wParam and lParam carry the key code and the modifier
        /// flags as plain integers, so no unmanaged memory is involved and nothing has to be freed
        /// by the receiver.
        /// </summary>
        private const uint MsgKeyDown = 0x4002;
        /// <summary>
        /// Posted by Invoke. wParam is the ThroughInstanceId of the target info object and lParam
        /// is a CoTaskMem Unicode copy of the action name, which the receiver must free.
        /// </summary>
        private const uint MsgInvoke = 0x4003;
        /// <summary>
        /// Posted by the ExecuteCommandAsync overload that takes an instance id. wParam is the
        /// ThroughInstanceId and lParam is either zero or a CoTaskMem string of arguments. The
        /// string-based overload uses the 0x4000 message instead, so the receiver can tell the two
        /// lookups apart by message number.
        /// </summary>
        private const uint MsgCommandInfo = 0x4009;
        #endregion

        #region Public Fields
        /// <summary>
        /// Process-wide counter shared by every manager instance. AddItem, LoadDropDownMenu and
        /// OpenKDDM pre-increment it, so the first registered info gets 1 and ids keep growing
        /// across managers. allItemInfo is keyed by this value, which makes its ascending order
        /// equal to registration order; the letter search in OnKeyDown depends on that order.
        /// </summary>
        public static long ThroughInstanceId;
        #endregion

        #region Public Events
        /// <summary>
        /// Raised by OnInfoActivate once the focus chain holds more than one entry, which means
        /// something besides the main menu has been opened.
        /// </summary>
        public event EventHandler OnActivated;
        /// <summary>
        /// Raised from the finally block of OnInfoDeactivate whenever the chain has one or zero
        /// entries left; because it sits in finally, it can also fire when the top menu or KDDM
        /// branch returns early.
        /// </summary>
        public event EventHandler OnDeactivated;
        /// <summary>
        /// Raised by SetLastUserActivityType only when the detected input type actually changes
        /// between keyboard and mouse, not on every key or mouse message.
        /// </summary>
        public event EventHandler OnUserActivityTypeChanged;
        /// <summary>
        /// Receives the names of every theme currently loaded, not just the ones that were added by
        /// the call that raised it.
        /// </summary>
        public event BriraLin.AppContainer.ThemeLoaded_Callback OnThemeLoaded;
        /// <summary>
        /// Fired by OnInfoExecuted right before Execute, while uiBusy is already true and
        /// executingItemInfo already points at the item.
        /// </summary>
        public event BriraLin.AppContainer.ItemInfoExecute_Callback OnItemInfoBeforeExecute;
        /// <summary>
        /// Fired by OnInfoExecuted after Execute returns; if Execute throws, the finally block
        /// still clears uiBusy but this event is not raised.
        /// </summary>
        public event BriraLin.AppContainer.ItemInfoExecute_Callback OnItemInfoAfterExecute;
        #endregion

        #region Private Fields
        /// <summary>
        /// Guards Dispose so a second call does not dispose child and theme infos again.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Supplies file paths, schema names, the command table, the menu mode and the window
        /// handle used to post messages; almost every method dereferences it, so it must be
        /// non-null.
        /// </summary>
        private HostUIContainer container = null;

        /// <summary>
        /// Single working document for this manager. The constructors load it, and JoinXML,
        /// GenerateUITree, OpenKDDM, OpenQCBs and the theme loaders all rewrite it in place, so
        /// node splits and merges persist for the lifetime of the manager.
        /// </summary>
        private XmlDocument xmlUIDoc = new XmlDocument();
        /// <summary>
        /// Bound to the NameTable of xmlUIDoc and shared by all XPath queries against it;
        /// InitializeXmlNameTable registers the bondns prefix and the others.
        /// </summary>
        private XmlNamespaceManager xmlNSManager = null;
        /// <summary>
        /// True only for the constructor that loads the main UI file. When false, ordinary items
        /// are bound to the container's dummyCommand instead of their own command, and
        /// GenerateUITree skips QCB and KDDM menus completely.
        /// </summary>
        private bool mainMenu = false;
        /// <summary>
        /// Compared against "Main" in Focused and OnInfoDeactivating to tell the main menu manager
        /// from other instances.
        /// </summary>
        private string managerName = String.Empty;

        /// <summary>
        /// Filled once per command id by GenerateUITree from the commands section; an id seen again
        /// on a later call keeps its first descriptor.
        /// </summary>
        private Dictionary<String, CommandDescriptor> cmdDescriptors =
            new Dictionary<string, CommandDescriptor>();
        /// <summary>
        /// Maps the id of each KDDM toolbar item to the commands offered in its drop-down.
        /// LoadDropDownMenu adds one list per item, possibly empty, and UpdateCustomKDDMXML and
        /// SaveKDDM turn the key order into F-key and dropdown numbering.
        /// </summary>
        private Dictionary<String, List<CommandDescriptor>> kddmDescriptors =
            new Dictionary<string, List<CommandDescriptor>>();

        /// <summary>
        /// Theme objects keyed by theme name; AddTheme throws on a duplicate name, so every loader
        /// checks ContainsTheme before adding.
        /// </summary>
        private Dictionary<String, ThemeInfo> themeInfo = new Dictionary<string, ThemeInfo>();

        // Cache of XML theme file paths keyed by full path with the file's last write time.
        private Dictionary<string, DateTime> scannedThemeFiles = new Dictionary<string, DateTime>();

        // all popup and menu info objects
        private Dictionary<String, UIItemInfo> childInfo = new Dictionary<string, UIItemInfo>();
        // all popup, menu and commands resolved by commandId or id (no duplicates)
        private SortedList allCommands = new SortedList();
        // list of all commands by insert order number
        private SortedList allItemInfo = new SortedList();

        // root menu info
        private MenuInfo topMenu = null;
        // KDDM info as special menu info object
        private KDDMenuInfo kddMenu = null;
        // QCB template associated with the main menu
        private MenuInfo qcbTemplateInfo = null;

        /// <summary>
        /// The selection chain in activation order: index 0 is normally the main menu and the last
        /// entry is the deepest open popup or row. Key handling walks it from the end, and a popup
        /// can occupy two slots because OnInfoActivate appends it twice.
        /// </summary>
        private List<UIItemInfo> focusedInfo = new List<UIItemInfo>();

        /// <summary>
        /// Together with lastKeyPressedTime this measures how long one key has been held: the timer
        /// restarts only when a different key arrives or a key is freshly pressed, so auto-repeat
        /// keeps the original start time.
        /// </summary>
        private Keys previousKey = Keys.None;
        /// <summary>
        /// Shared by two features: the two-second window for typing a two-digit popup level, and
        /// the hold-duration measurement for delayed function keys.
        /// </summary>
        private DateTime lastKeyPressedTime;
        /// <summary>
        /// Re-entrancy guard owned by OnInfoExecuted; while it is set a second execute request is
        /// dropped and OnKeyUp ignores the Alt key.
        /// </summary>
        private bool uiBusy = false;

        /// <summary>
        /// Starts as Unknown until the first key or mouse message; only SetLastUserActivityType
        /// changes it afterwards.
        /// </summary>
        private UserActivityType lastUserActivityType = UserActivityType.Unknown;

        /// <summary>
        /// Set together with row mode when SetDropDownRowMode receives a list of scrolled popups;
        /// EnsureVisible uses it to decide whether to repaint the menu items afterwards.
        /// </summary>
        private bool dropDownScrollMode = false;
        /// <summary>
        /// Number of popups shown per row in row mode, as given to SetDropDownRowMode; reset to
        /// zero when row mode ends.
        /// </summary>
        private int popupInRowCount = 0;
        /// <summary>
        /// True while drop-downs are laid out side by side in a row; enables the letter search in
        /// OnKeyDown and the layout pass in EnsureVisible.
        /// </summary>
        private bool dropDownRowMode = false;
        /// <summary>
        /// Re-entrancy guard for EnsureVisible. OnInfoActivate also sets it while a row-mode popup
        /// runs its 'more' item, so any EnsureVisible call triggered from inside that execution
        /// returns at once.
        /// </summary>
        private bool ensureVisibleMode = false;
        /// <summary>
        /// Last cursor position recorded for activity detection. OnMouseMessage clears it to
        /// Point.Empty on a button press so that the following check sees a change and switches the
        /// type to Mouse even when the cursor has not moved.
        /// </summary>
        private Point lastMousePosition = Point.Empty;
        /// <summary>
        /// Private copy of the popups that take part in row layout; EnsureVisible may drop its
        /// first element, which is why SetDropDownRowMode copies the caller's list instead of
        /// keeping it.
        /// </summary>
        private List<UIItemInfo> activeScrolledInfoList = null;
        /// <summary>
        /// Non-null only inside OnInfoExecuted. Key-up and mouse-button messages are routed to this
        /// item first so a dialog or command that is still running can consume them.
        /// </summary>
        private UIItemInfo executingItemInfo = null;

        private bool lockPopupOpen = false;

        // Keeps track of the latest popup that was selected
        // within a top menu in the most recent selection tree;
        private PopupInfo lastOpenedTopLevelPopup = null;

        /// <summary>
        /// Widest label measured by GenerateUITree in pixels, including a fixed suffix; stays zero
        /// when no Graphics and Font were passed.
        /// </summary>
        private int longestLabelLength = 0;

        /// <summary>
        /// When true, OnInfoDeactivating refuses every close request, whatever the reason.
        /// </summary>
        private bool lockMenuClose = false;

        /// <summary>
        /// Set by GenerateQCBsNodes when at least one visible, non-template QCB with children was
        /// reformatted.
        /// </summary>
        private bool hasCustomQCBs = false;
        /// <summary>
        /// Cleared at the start of KDDM processing in GenerateUITree; nothing in this class sets it
        /// back to true, so it only changes through the public setter.
        /// </summary>
        private bool hasCustomKDDM = false;

        // Keeps track of where each theme file in the inline
        // document came from and the inline themes element
        private readonly Dictionary<string, string> themeFiles = new Dictionary<string, string>();
        /// <summary>
        /// Maps each theme name to its element inside xmlUIDoc so RemoveTheme can detach it.
        /// themeFiles is only filled for themes loaded from a directory, so inline themes have a
        /// node here but no file.
        /// </summary>
        private readonly Dictionary<string, XmlNode> themeNodes = new Dictionary<string, XmlNode>();

        // Set once theme definitions have been inlined into the tree,
        // so the initial tree parse dispatches ThemeLoaded only once
        private bool treeThemesAnnounced = false;

        /// <summary>
        /// Holds the digits typed while a popup is open: one digit means waiting for a second, and
        /// two digits trigger a level selection in OnKeyDown.
        /// </summary>
        private String selectedPopupLevel = String.Empty;
        #endregion

        // Constructors
        public XmlUIManager(HostUIContainer container, bool mainMenu, string name)
        {
            // Main-menu constructor. It loads the container's main UI file, attaches every schema
            // from the container, merges the optional customization file and then validates the
            // merged document. Validate with a null handler throws on the first schema error, so
            // an invalid main file makes construction fail. No info objects exist yet;
            // GenerateUITree has to be called afterwards to build them.
            this.container = container;
            this.mainMenu = mainMenu;
            this.managerName = name;

            hasCustomQCBs = false;
            hasCustomKDDM = false;

            // Main xml file: CurrentFormUI.xml
            xmlUIDoc.Load(container.XmlUIFilePath);
            // The schema paths are built with a literal backslash, so the schema files are
            // expected under a folder named schema inside CurrentUIDirPath.
            foreach (string name1 in container.XsdSchemaFiles)
                xmlUIDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));
            // The namespace manager is created only after loading because it has to share the
            // NameTable of the loaded document.
            xmlNSManager = InitializeXmlNameTable(xmlUIDoc);

            // add custom xml menus and validate against main schema files
            if (File.Exists(container.XmlCustomUIFilePath))
            {
                // A customization file that cannot be loaded, validated or merged must not stop
                // the application from starting, so any exception from JoinXML is caught here and
                // the file is deleted.
                bool valid = true;
                try
                {
                    // Called with parseNewMenus false because no info objects exist yet at this
                    // point; GenerateUITree later parses every menu, including the merged ones.
                    JoinXML(container.XmlCustomUIFilePath, false);
                }
                // special handling of validation exception on join operation to prevent application from crashing
                catch (Exception)
                {
                    valid = false;
                }

                // Deleting the file makes the next start fall back to the stock UI; nodes that
                // JoinXML appended before the failure remain in xmlUIDoc and are validated below
                // together with the rest.
                if (!valid)
                    File.Delete(container.XmlCustomUIFilePath);
            }

            // validation
            xmlUIDoc.Validate(null);
        }

        /// <summary>
        /// Secondary constructor for a standalone menu file stored in the Xml subfolder of the UI
        /// directory. It never merges the customization file and always sets mainMenu to false, so
        /// items in this menu are bound to dummyCommand unless the container knows their command
        /// id.
        /// </summary>
        public XmlUIManager(HostUIContainer container, string menuFileName, string name)
        {
            this.container = container;
            mainMenu = false;
            this.managerName = name;

            // Main xml file: CurrentFormUI.xml
            xmlUIDoc.Load(Path.Combine(this.container.CurrentUIDirPath, "Xml", menuFileName));
            // Unlike the main constructor, this path is built with separate Path.Combine segments;
            // both forms resolve to the same schema folder.
            foreach (string name1 in container.XsdSchemaFiles)
                xmlUIDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema", name1));
            // As in the main constructor, the manager must share the NameTable of the document
            // just loaded.
            xmlNSManager = InitializeXmlNameTable(xmlUIDoc);

            // validation
            xmlUIDoc.Validate(null);
        }

        /// <summary>
        /// Disposes every child info and every theme, then clears all registries. Entries of
        /// allItemInfo and allCommands are only cleared, not disposed, and xmlUIDoc stays loaded. A
        /// second call skips the cleanup block.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;

                #region cleaning references
                // Only the top-level children in childInfo are disposed here; whatever nested
                // items they own are left to their own Dispose.
                if (childInfo.Count > 0)
                {
                    foreach (UIItemInfo info in childInfo.Values)
                        info.Dispose();
                }
                childInfo.Clear();

                // Theme objects are disposed before the dictionary is cleared, so any ThemeInfo
                // still held by a caller is unusable afterwards.
                if (themeInfo.Count > 0)
                {
                    foreach (ThemeInfo theme in themeInfo.Values)
                        theme.Dispose();
                }
                themeInfo.Clear();
                // Clearing the scan cache means a later directory load on a new instance would
                // treat every file as new, independent of its last write time.
                scannedThemeFiles.Clear();

                focusedInfo.Clear();
                allItemInfo.Clear();
                allCommands.Clear();
                kddmDescriptors.Clear();
                #endregion
            }

            // Called on every invocation, including repeated ones; there is no finalizer in this
            // class for it to suppress.
            GC.SuppressFinalize(this);
        }

        #region Properties
        /// <summary>
        /// Pixel width computed by GenerateUITree with Graphics.MeasureString; callers can use it
        /// to size popups consistently.
        /// </summary>
        public int LongestLabelLength
        {
            get { return longestLabelLength; }
        }

        public bool LockPopupOpen
        {
            get { return lockPopupOpen; }
            set { lockPopupOpen = value; }
        }

        public bool LockMenuClose
        { 
            get { return lockMenuClose; }
            set { lockMenuClose = value; }
        }

        public HostUIContainer Container
        {
            get { return this.container; }
        }

        public bool IsMainMenu
        {
            get { return mainMenu; }
        }

        public string ManagerName
        {
            get { return managerName; }
        }
        
        /// <summary>
        /// Null outside row mode; while in row mode it is the same list EnsureVisible edits, so
        /// callers see any element it removed.
        /// </summary>
        public List<UIItemInfo> ActiveScrolledInfoList
        {
            get { return activeScrolledInfoList; }
        }

        public bool HasCustomQCBs
        {
            get { return hasCustomQCBs; }
            set { hasCustomQCBs = value; }
        }

        public bool HasCustomKDDM
        {
            get { return hasCustomKDDM; }
            set { hasCustomKDDM = value; }
        }

        public bool IsDropDownRowMode
        {
            get { return dropDownRowMode; }
        }

        public int PopupInRowCount
        {
            get { return popupInRowCount; }
        }

        public bool IsDropDownScrollMode
        {
            get { return dropDownScrollMode; }
        }

        public bool IsEnsureVisibleMode
        {
            get { return ensureVisibleMode; }
        }

        public UserActivityType LastUserActivityType
        {
            get { return lastUserActivityType; }
        }

        public PopupInfo LastOpenedTopLevelPopup
        {
            get { return lastOpenedTopLevelPopup; }
        }

        public MenuInfo TopMenuInfo
        {
            get { return topMenu; }
        }

        public MenuInfo QCBTemplateInfo
        {
            get { return qcbTemplateInfo; }
        }

        /// <summary>
        /// Looks up the child keyed "findBox" in the top menu; returns null when there is no top
        /// menu or when that child is not a MenuItemInfo.
        /// </summary>
        public MenuItemInfo FindBoxInfo
        {
            get
            {
                if (topMenu != null)
                    return topMenu["findBox"] as MenuItemInfo;
                else
                    return null;
            }
        }

        /// <summary>
        /// Keys are ThroughInstanceId values, so enumeration follows registration order across
        /// every menu, popup and generated command.
        /// </summary>
        public SortedList AllInfos
        {
            get { return allItemInfo; }
        }

        /// <summary>
        /// Keyed by command id; the first info registered for an id wins, and later infos sharing
        /// the command are not added.
        /// </summary>
        public SortedList AllCommands
        {
            get { return allCommands; }
        }

        /// <summary>
        /// Each of the twelve row properties delegates to GetQCBMenuInfo with its own row number
        /// and returns the first QCB of that row that is visible both in the menu and in the UI, or
        /// null.
        /// </summary>
        public MenuInfo QCBRow1MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(1);
            }
        }
        public MenuInfo QCBRow2MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(2);
            }
        }

        public MenuInfo QCBRow3MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(3);
            }
        }

        public MenuInfo QCBRow4MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(4);
            }
        }

        public MenuInfo QCBRow5MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(5);
            }
        }

        public MenuInfo QCBRow6MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(6);
            }
        }

        public MenuInfo QCBRow7MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(7);
            }
        }

        public MenuInfo QCBRow8MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(8);
            }
        }

        public MenuInfo QCBRow9MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(9);
            }
        }

        public MenuInfo QCBRow10MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(10);
            }
        }

        public MenuInfo QCBRow11MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(11);
            }
        }

        public MenuInfo QCBRow12MenuInfo
        {
            get
            {
                return GetQCBMenuInfo(12);
            }
        }
        
        /// <summary>
        /// The setter only replaces the reference; the previous KDDM info is neither disposed nor
        /// removed from childInfo.
        /// </summary>
        public KDDMenuInfo KDDMInfo
        {
            get { return kddMenu; }
            set 
            {
                if (kddMenu != null)
                {
                }
                kddMenu = value; 
            }
        }

        /// <summary>
        /// Live view over childInfo.Values; adding or removing infos while a caller enumerates it
        /// throws InvalidOperationException.
        /// </summary>
        public ICollection Items
        {
            get { return childInfo.Values; }
        }

        /// <summary>
        /// Exposes the dictionary itself, so changes made by callers bypass AddItem and leave
        /// allItemInfo and allCommands out of step.
        /// </summary>
        public Dictionary<string, UIItemInfo> ChildInfos
        {
            get { return childInfo; }
        }

        public bool IsUIBusy
        {
            get { return uiBusy; }
        }

        public Dictionary<string, ThemeInfo> Themes
        {
            get { return themeInfo; }
        }

        public XmlNamespaceManager XmlNSManager
        {
            get { return xmlNSManager; }
        }

        public Dictionary<string, CommandDescriptor> CommandDescriptors
        {
            get { return cmdDescriptors; }
        }

        public Dictionary<string, List<CommandDescriptor>> KDDMDescriptors
        {
            get { return kddmDescriptors; }
        }

        /// <summary>
        /// Returns null for an unknown id; a null id makes Dictionary.TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public UIItemInfo this[string infoId]
        {
            get 
            {
                UIItemInfo info = null;
                childInfo.TryGetValue(infoId, out info);
                return info; 
            }
        }

        public bool ContainsInfo(string infoId)
        {
            return childInfo.ContainsKey(infoId);
        }

        /// <summary>
        /// Matches by Id, not by reference, and returns the Focused flag of the first chain entry
        /// with that Id, which can be false even though the info is in the chain.
        /// </summary>
        public bool IsInfoFocused(UIItemInfo activeInfo)
        {
            if (activeInfo != null)
            {
                foreach (UIItemInfo info in focusedInfo)
                {
                    if (info.Id == activeInfo.Id)
                    {
                        return info.Focused;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The main menu only counts as active when it is in the chain and no QCB row is active at
        /// the same time, because IsInfoActive excludes it in that case.
        /// </summary>
        public bool IsMainMenuActive
        {
            get
            {
                return IsInfoActive(TopMenuInfo);
            }
        }

        /// <summary>
        /// True while the KDDM info sits in the focus chain; a null KDDMInfo yields false.
        /// </summary>
        public bool IsKDDMenuActive
        {
            get
            {
                return IsInfoActive(KDDMInfo);
            }
        }

        /// <summary>
        /// This property indicates whether any QCB row
        /// currently has user focus or not (+Keys.Alt).
        /// QCB rows are child items of the Main menu.
        /// </summary>
        public bool IsQCBRowsActive
        {
            // Scans every registered child on each call and calls IsInfoActive for each QCB or
            // KDDM toolbar menu, so checking the main menu through IsInfoActive also costs a full
            // scan.
            get
            {
                MenuInfo info;
                foreach (UIItemInfo item in Items)
                {
                    if (item.InfoType == UIItemInfoTypes.Menu)
                    {
                        info = (MenuInfo)item;
                        if (info.IsQCB || info.IsKDDMToolbar)
                        {
                            if (IsInfoActive(info)) return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the info objects
        /// active in the selection tree.
        /// </summary>
        public List<UIItemInfo> FocusedInfo
        {
            get { return focusedInfo; }
        }

        /// <summary>
        /// Non-main managers are focused when their top-level command reports an active menu; every
        /// manager, including the main one, also counts as focused when the chain holds more than
        /// one entry.
        /// </summary>
        public bool Focused
        {
            get
            {
                bool result = false;
                // The string comparison with "Main" decides which rule applies, so the main
                // manager must be constructed with exactly that name.
                if (ManagerName != "Main")
                {
                    // for the Main menu, see property IsMainMenuActive

                    // non-main menus are identified by a command Id,
                    // which corresponds to the Id of the top-level
                    // menu info child object inside this menu tree
                    if (TopMenuInfo != null && TopMenuInfo.UICommand != null)
                    {
                        HostUICommand cmd = TopMenuInfo.UICommand;
                        if (cmd != null)
                            result = cmd.IsMenuActive;
                    }
                }
                // for the main menu, 
                // at least one popup on the selection tree, besides the Main menu,
                // should be present in order to be considered focused; the
                // menu window does not necessarily have Windows user focus
                // (userFocused)
                return result || focusedInfo.Count > 1;
            }
        }

        /// <summary>
        /// Needs at least two chain entries, because the first is normally the main menu, and then
        /// reports whether any entry is a popup; OnKeyDown uses it to decide whether digit keys
        /// select popup levels.
        /// </summary>
        public bool IsPopupInfoActive()
        {
            if (focusedInfo.Count > 1)
            {
                foreach (UIItemInfo info in focusedInfo)
                {
                    if (info.InfoType == UIItemInfoTypes.Popup)
                        return true;
                }
            }
            return false;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Checks a given popup info object is active.
        /// </summary>
        /// <param name="activeInfo"></param>
        /// <returns></returns>
        public bool IsInfoActive(UIItemInfo activeInfo)
        {
            // Matching is by Id, so a clone that shares an Id with a chain entry counts as active.
            // The main menu is reported as inactive whenever a QCB row is active, even if it is in
            // the chain.
            if (activeInfo != null)
            {
                // excludes the Main Menu from membership of the 
                // focused info list whenever QCB rows are active; should 
                // never put Main Menu info object inside the focused list when 
                // it is also a sort of parent for all QCB rows,
                // which are the info objects belonging to the focused list;
                if ((activeInfo == TopMenuInfo) && (IsQCBRowsActive))
                    return false;

                // look for the desired info object in the active selection tree: 
                foreach (UIItemInfo info in focusedInfo)
                {
                    if (info.Id == activeInfo.Id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any listed info matches a chain entry by Id. Meeting the top
        /// menu while QCB rows are active returns false immediately, even if later entries in the
        /// list would have matched.
        /// </summary>
        public bool IsInfoActive(List<UIItemInfo> activeInfos)
        {
            if (activeInfos != null)
            {
                foreach (UIItemInfo activeInfo in activeInfos)
                {
                    // excludes the Main Menu from membership of the 
                    // focused info list whenever QCB rows are active; should 
                    // never put Main Menu info object inside the focused list when 
                    // it is also a sort of parent for all QCB rows,
                    // which are the info objects belonging to the focused list;
                    if ((activeInfo == TopMenuInfo) && (IsQCBRowsActive))
                        return false;

                    // look for the desired info object in the active selection tree: 
                    foreach (UIItemInfo info in focusedInfo)
                    {
                        if (info.Id == activeInfo.Id)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a list of the QCB MenuInfo objects of a specified row (1-n)
        /// unless they are set to not visible.
        /// </summary>
        /// <param name="row">row 1-n (1-5)</param>
        /// <returns>MenuInfo list</returns>
        public List<MenuInfo> GetVisibleQCBsByRow(int row)
        {
            // Results follow childInfo order; unlike GetQCBMenuInfo this only checks
            // VisibleInMenu, so QCBs hidden in the UI are still returned.
            List<MenuInfo> qcbs = new List<MenuInfo>();
            foreach (UIItemInfo info in Items)
            {
                if (info.InfoType == UIItemInfoTypes.Menu)
                {
                    MenuInfo mInfo = (MenuInfo)info;
                    if ((mInfo.IsQCB) && (mInfo.QCBRow == row))
                        if (mInfo.VisibleInMenu)
                            qcbs.Add(mInfo);
                }
            }

            return qcbs;
        }

        /// <summary>
        /// Builds a new QCB info either by cloning the custom template or, without a template, from
        /// a freshly created qcb element. That element is created in the top menu's document and
        /// namespace but never appended to it. Returns null when neither a template nor a top menu
        /// exists.
        /// </summary>
        public MenuInfo GetQCBInfoTemplateXml(string id, string title)
        {
            MenuInfo miResult = null;

            if (QCBTemplateInfo != null)
            {
                // The template clone gets the caller's id and only its Title is changed, so all
                // other template settings carry over.
                miResult = (MenuInfo)QCBTemplateInfo.Clone(id, false);
                miResult.Title = title;
            }
            else if (TopMenuInfo != null)
            {
                XmlDocument xmlDoc = TopMenuInfo.XmlNode.OwnerDocument;
                XmlNode menuNode = xmlDoc.CreateElement("qcb", TopMenuInfo.XmlNode.NamespaceURI);

                XmlAttribute att = xmlDoc.CreateAttribute("id");
                att.Value = id;
                menuNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("title");
                att.Value = title;
                menuNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("itemsInSection");
                // Without a positive ItemsInSection on the top menu the new QCB gets four items
                // per section, e.g. ItemsInSection 0 writes "4" while 6 writes "6".
                att.Value = TopMenuInfo.ItemsInSection > 0 ? TopMenuInfo.ItemsInSection.ToString() : "4";
                menuNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("showEsc");
                att.Value = "true";
                menuNode.Attributes.Append(att);
                
                att = xmlDoc.CreateAttribute("escItemLabel");
                att.Value = "Esc";
                menuNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("nextItemLabel");
                att.Value = "Next QCB";
                menuNode.Attributes.Append(att);
                
                // CreateMenu reads the attributes set above; showEsc true means the QCB will get
                // an ESC button when its items are parsed.
                miResult = MenuInfo.CreateMenu(menuNode);
            }

            return miResult;
        }

        /// <summary>
        /// Clones the template's first child when the template has children. Otherwise it builds
        /// the item from XML. A Popup type writes popupId and every other type writes commandId.
        /// "BriraLin.Empty" stands in for a missing command id.
        /// </summary>
        public MenuItemInfo GetMenuItemInfoTemplateXml(string id, Keys fkey, UIItemInfoTypes infoType = UIItemInfoTypes.Command,
            string label = null, string commandId = null, string tag = null)
        {
            // On the template path the label, commandId, tag and infoType arguments are ignored:
            // only the id and function key replace the values cloned from the template's first
            // child.
            MenuItemInfo miResult = null;

            if ((QCBTemplateInfo != null) && (QCBTemplateInfo.HasChildren))
            {
                miResult = (MenuItemInfo)QCBTemplateInfo[0].Clone(id, false);
                miResult.FunctionKeyInfo = new FKeyInfo(fkey);
            }
            else if (TopMenuInfo != null)
            {
                XmlDocument xmlDoc = TopMenuInfo.XmlNode.OwnerDocument;
                XmlNode menuItemNode = xmlDoc.CreateElement("menuItem", TopMenuInfo.XmlNode.NamespaceURI);

                XmlAttribute att = xmlDoc.CreateAttribute("id");
                att.Value = id;
                menuItemNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("tag");
                // Missing optional values get fixed defaults: tag "EMPTY" and label "Empty".
                att.Value = (tag == null) ? "EMPTY" : tag;
                menuItemNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("label");
                att.Value = (label == null) ? "Empty" : label;
                menuItemNode.Attributes.Append(att);
                
                att = xmlDoc.CreateAttribute("fkey");
                // The function key is written with Keys.ToString, e.g. Keys.F12 becomes "F12",
                // which is the form the fkey attribute uses elsewhere in this class.
                att.Value = fkey.ToString();
                menuItemNode.Attributes.Append(att);
                
                // The attribute name decides the item type: popupId links the item to a popupMenu
                // element, while commandId binds it to a container command.
                if (infoType == UIItemInfoTypes.Popup)
                {
                    att = xmlDoc.CreateAttribute("popupId");
                    att.Value = (commandId == null) ? "BriraLin.Empty" : commandId;
                    menuItemNode.Attributes.Append(att);
                }
                else
                {
                    att = xmlDoc.CreateAttribute("commandId");
                    att.Value = (commandId == null) ? "BriraLin.Empty" : commandId;
                    menuItemNode.Attributes.Append(att);
                }

                // The element is never appended to the document; it only serves as the source of
                // the new MenuItemInfo.
                miResult = MenuItemInfo.CreateMenuItem(menuItemNode);
            }

            return miResult;
        }

        /// <summary>
        /// Same element construction as the XML branch of GetMenuItemInfoTemplateXml but never
        /// consults the QCB template, so the caller's label, tag and type always apply.
        /// PopulatePopupMenu uses it to build the 'More' items of paged popups.
        /// </summary>
        public MenuItemInfo GetMenuItemInfoFromTemplate(string id, Keys fkey, UIItemInfoTypes infoType = UIItemInfoTypes.Command, 
            string label = null, string commandId = null, string tag = null)
        {
            MenuItemInfo miResult = null;

            if (TopMenuInfo != null)
            {
                XmlDocument xmlDoc = TopMenuInfo.XmlNode.OwnerDocument;
                XmlNode menuItemNode = xmlDoc.CreateElement("menuItem", TopMenuInfo.XmlNode.NamespaceURI);

                XmlAttribute att = xmlDoc.CreateAttribute("id");
                att.Value = id;
                menuItemNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("tag");
                att.Value = (tag == null) ? "EMPTY" : tag;
                menuItemNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("label");
                att.Value = (label == null) ? "Empty" : label;
                menuItemNode.Attributes.Append(att);
                
                att = xmlDoc.CreateAttribute("fkey");
                att.Value = fkey.ToString();
                menuItemNode.Attributes.Append(att);

                if (infoType == UIItemInfoTypes.Popup)
                {
                    att = xmlDoc.CreateAttribute("popupId");
                    att.Value = (commandId == null) ? "BriraLin.Empty" : commandId;
                    menuItemNode.Attributes.Append(att);
                }
                else
                {
                    att = xmlDoc.CreateAttribute("commandId");
                    att.Value = (commandId == null) ? "BriraLin.Empty" : commandId;
                    menuItemNode.Attributes.Append(att);
                }

                // Returns null when there is no top menu, because the element is created in the
                // top menu's document and namespace.
                miResult = MenuItemInfo.CreateMenuItem(menuItemNode);
            }

            return miResult;
        }

        /// <summary>
        /// Separator items always carry commandId menuSeparator; the title flag only switches the
        /// tag between TITLESEP and SEP.
        /// </summary>
        public MenuItemInfo GetSeparatorInfoTemplateXml(string id, bool title = false)
        {
            MenuItemInfo miResult = null;

            if (TopMenuInfo != null)
            {
                XmlDocument xmlDoc = TopMenuInfo.XmlNode.OwnerDocument;
                XmlNode sepNode = xmlDoc.CreateElement("menuSeparator", TopMenuInfo.XmlNode.NamespaceURI);

                XmlAttribute att = xmlDoc.CreateAttribute("id");
                att.Value = id;
                sepNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("commandId");
                att.Value = "menuSeparator";
                sepNode.Attributes.Append(att);

                att = xmlDoc.CreateAttribute("tag");
                if (title)
                    att.Value = "TITLESEP";
                else
                    att.Value = "SEP";
                sepNode.Attributes.Append(att);

                miResult = MenuItemInfo.CreateMenuSeparator(sepNode);
            }

            return miResult;
        }

        /// <summary>
        /// Registers an info in childInfo for script lookup, in allItemInfo under a new
        /// ThroughInstanceId and, when its command id is new, in allCommands. The top menu is
        /// stored under the fixed key "topMenu" instead of its own id, the KDDM toolbar also
        /// becomes kddMenu, and the menu with id qcb_custom_template becomes qcbTemplateInfo before
        /// falling through to normal registration. A duplicate key makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public void AddItem(UIItemInfo info)
        {
            if (info is MenuInfo)
            {
                MenuInfo menuInfo1 = (MenuInfo)info;
                if (menuInfo1.IsTopMenu)
                {
                    topMenu = menuInfo1;
    
                    // this is intended for script execution
                    childInfo.Add("topMenu", info);

                    // register all popup, menus and commands in the 'allCommands' container
                    info.ThroughInstanceId = ++ThroughInstanceId;
                    // Every registration draws a new instance id, so registering the same info
                    // object twice would give it a second allItemInfo entry under a higher id.
                    allItemInfo.Add(info.ThroughInstanceId, info);

                    // First registration wins: an info whose command id is already present stays
                    // reachable through allItemInfo and childInfo but not through allCommands.
                    if ((info.UICommand != null) && (!allCommands.ContainsKey(info.UICommand.Id)))
                        allCommands.Add(info.UICommand.Id, info);

                    return;
                }
                else if (menuInfo1.IsKDDMToolbar)
                {
                    // The as-cast yields null when a KDDM toolbar menu is not a KDDMenuInfo, which
                    // leaves KDDMInfo null while the menu is still registered.
                    kddMenu = (info as KDDMenuInfo);

                    // this is intended for script execution
                    childInfo.Add(info.Id, info);
    
                    // register all popup, menus and commands in the 'allCommands' container
                    info.ThroughInstanceId = ++ThroughInstanceId;
                    allItemInfo.Add(info.ThroughInstanceId, info);
                    
                    if ((info.UICommand != null) && (!allCommands.ContainsKey(info.UICommand.Id)))
                        allCommands.Add(info.UICommand.Id, info);

                    return;
                }
                else if (menuInfo1.Id == "qcb_custom_template")
                {
                    // The template is still registered normally below so it can be found by id
                    // like any other QCB.
                    qcbTemplateInfo = menuInfo1;
                }
            }

            // this is intended for script execution
            childInfo.Add(info.Id, info);
    
            // register all popup, menus and commands in the 'allCommands' container
            info.ThroughInstanceId = ++ThroughInstanceId;
            allItemInfo.Add(info.ThroughInstanceId, info);

            if ((info.UICommand != null) && (!allCommands.ContainsKey(info.UICommand.Id)))
                allCommands.Add(info.UICommand.Id, info);
        }

        /// <summary>
        /// Removes the info from childInfo and allItemInfo only; the allCommands entry remains and
        /// the object is not disposed, unlike the string overload.
        /// </summary>
        public bool RemoveInfo(UIItemInfo info)
        {
            bool result = false;
            if (info != null)
            {
                result = childInfo.Remove(info.Id);
                if (result)
                {
                    // again, this doesn't free memory for child Items
                    if (info.ThroughInstanceId > 0)
                        allItemInfo.Remove(info.ThroughInstanceId);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks the info up by id, unregisters it the same way as the object overload and then
        /// disposes it; an empty or unknown id returns false without side effects.
        /// </summary>
        public bool RemoveInfo(String id)
        {
            bool result = false;
            if (!String.IsNullOrEmpty(id))
            {
                UIItemInfo info;
                if (childInfo.TryGetValue(id, out info))
                {
                    result = childInfo.Remove(id);
                    if (result)
                    {
                        // again, this doesn't free memory for child Items
                        if (info.ThroughInstanceId > 0)
                            allItemInfo.Remove(info.ThroughInstanceId);
                    }
                    // this may involve children or a collection of children dispose operation
                    info.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Null-safe lookup of the theme element inside xmlUIDoc; null for unknown names or a null
        /// name.
        /// </summary>
        public XmlNode GetThemeNode(String name)
        {
            XmlNode node;
            return (name != null && themeNodes.TryGetValue(name, out node)) ? node : null;
        }

        /// <summary>
        /// Returns null for inline and merged themes, because only LoadThemesFromDirectory records
        /// a source file.
        /// </summary>
        public String GetThemeFile(String name)
        {
            String file;
            return (name != null && themeFiles.TryGetValue(name, out file)) ? file : null;
        }

        // Removes a single theme, knowing nothing about the files it came from.
        private void RemoveTheme(String name)
        {
            // Detaches the theme element from xmlUIDoc and forgets the name in all three maps,
            // which lets a later directory load add a theme of the same name again. The ThemeInfo
            // object itself is not disposed here.
            XmlNode node;
            if (themeNodes.TryGetValue(name, out node))
            {
                if (node.ParentNode != null)
                    node.ParentNode.RemoveChild(node);
                themeNodes.Remove(name);
            }
            themeFiles.Remove(name);
            themeInfo.Remove(name);
        }

        // Removes every theme that came from the given file.
        // Returns the number of themes removed.
        private int RemoveThemesOfFile(String file)
        {
            // Names are collected first because RemoveTheme removes entries from themeFiles, which
            // would break the enumeration below. Paths compare case-insensitively, matching
            // Windows file name rules.
            List<string> names = new List<string>();
            foreach (KeyValuePair<String, String> pair in themeFiles)
            {
                if (String.Equals(pair.Value, file, StringComparison.OrdinalIgnoreCase))
                    names.Add(pair.Key);
            }

            foreach (String name in names)
            {
                RemoveTheme(name);
                AppLogger.Info("Themes: unloaded theme '" + name + "' of '" + file + "'");
            }
            return names.Count;
        }

        /// <summary>
        /// Compares only the immediate parent folder, so a file in a subfolder does not count as
        /// inside the directory. Trailing separators are trimmed, so a directory given as
        /// C:\themes\ matches a file in C:\themes. Relative paths resolve against the current
        /// directory.
        /// </summary>
        private static bool IsInDirectory(String file, String directory)
        {
            string dir = Path.GetDirectoryName(file);
            return String.Equals(Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar),
                Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        // Unloads every theme whose source file resides in the given directory.
        // Files are not deleted, just unloaded.
        public int UnloadThemesFromDirectory(String directory)
        {
            // Unloads only themes that came from files recorded by an earlier scan; inline and
            // merged themes stay. The return value counts themes, not files.
            if (String.IsNullOrEmpty(directory))
                return 0;

            int removed = 0;
            // Iterates over a copy of the keys because scan entries are removed inside the loop.
            foreach (String file in new List<String>(scannedThemeFiles.Keys))
            {
                if (!IsInDirectory(file, directory))
                    continue;

                removed += RemoveThemesOfFile(file);
                // Dropping the scan entry makes a later LoadThemesFromDirectory treat the file as
                // new and load it again in full.
                scannedThemeFiles.Remove(file);
            }
            return removed;
        }

        // Saves one or more themes into a standalone XML file
        public static void WriteThemeFile(XmlNode themeNode, String file)
        {
            // Writes the given element, deep-imported, as the root of a new document with an XML
            // declaration. An existing file at the path is overwritten.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));

            XmlNode imported = doc.ImportNode(themeNode, true);
            doc.AppendChild(imported);

            String dir = Path.GetDirectoryName(file);
            // Creates the target folder when missing; a bare file name has no folder part and is
            // written to the current directory.
            if (!String.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            // UTF8Encoding(true) emits a byte order mark, matching the utf-8 declared in the
            // header.
            settings.Encoding = new UTF8Encoding(true);

            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                doc.Save(writer);
            }
        }
                
        public void AddTheme(ThemeInfo info)
        {
            // Throws ArgumentException on a duplicate name; every loader in this class checks
            // ContainsTheme first.
            themeInfo.Add(info.Name, info);
        }

        public bool ContainsTheme(String name)
        {
            return themeInfo.ContainsKey(name);
        }

        // Parses every theme in the given themes element which is
        // not already present. Returns true when at least one
        // theme was added.
        private bool AddThemesFromNode(XmlNode themes)
        {
            // Parses each named element child of a themes element that is not yet known. Comments,
            // unnamed elements and elements that CreateTheme rejects are skipped silently, and the
            // rejected elements stay in the document. themeFiles is not touched, so these themes
            // report no source file.
            bool added = false;
            foreach (XmlNode node in themes.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                XmlAttribute nameAttribute = node.Attributes["name"];
                if (nameAttribute == null || String.IsNullOrEmpty(nameAttribute.Value))
                    continue;

                if (ContainsTheme(nameAttribute.Value))
                    continue;

                ThemeInfo info = ThemeInfo.CreateTheme(node, this);
                if (info == null)
                    continue;

                AddTheme(info);
                // Recording the node lets RemoveTheme detach this element later, even though it
                // never came from a file.
                themeNodes[info.Name] = node;
                added = true;
            }
            return added;
        }

        // Parses the themes element of the inline document
        public void LoadInlineThemes()
        {
            // Only the first themes element of the document is read; ThemeLoaded is raised only
            // when at least one new theme was added.
            XmlNode themes = xmlUIDoc.SelectSingleNode("//bondns:themes", xmlNSManager);
            if (themes != null && themes.HasChildNodes)
            {
                if (AddThemesFromNode(themes))
                    RaiseThemeLoaded();
            }
        }

        /// <summary>
        /// Raised with every loaded name, not just the new ones, so a handler can rebuild its list
        /// from scratch on each call.
        /// </summary>
        private void RaiseThemeLoaded()
        {
            if (OnThemeLoaded == null)
                return;

            List<String> names = new List<String>();
            foreach (ThemeInfo info in Themes.Values)
                names.Add(info.Name);

            OnThemeLoaded(names.ToArray());
        }

        // Loads or refreshes themes from the XML files inside a directory.
        // An already loaded theme keeps the definition given by its last load,
        // nothing is overwritten: remove a theme first to have it loaded again.
        // A file which was never scanned is always loaded, independently of
        // the last write time.
        public int LoadThemesFromDirectory(String directory, bool notify = true)
        {
            // A missing or empty directory returns 0 without touching anything.
            if (String.IsNullOrEmpty(directory) || !Directory.Exists(directory))
                return 0;

            // Themes read from files are appended under the inline themes element, so a document
            // without one cannot take directory themes at all.
            XmlNode themes = xmlUIDoc.SelectSingleNode("//bondns:themes", xmlNSManager);
            if (themes == null)
                return 0;

            // The return value mixes counts: each vanished file adds 1, a changed file adds the
            // number of its themes unloaded, and every theme parsed adds 1. For example, an edited
            // file holding two themes yields 2 unloaded plus 2 loaded, giving 4, so any value
            // above zero simply means something changed.
            int loaded = 0;

            // Purge themes of files which were removed or renamed
            foreach (String file in new List<String>(scannedThemeFiles.Keys))
            {
                // Purges only files inside this directory that no longer exist; their themes are
                // unloaded and the scan entry is dropped.
                if (!IsInDirectory(file, directory) || File.Exists(file))
                    continue;

                RemoveThemesOfFile(file);
                scannedThemeFiles.Remove(file);
                loaded++;
            }

            foreach (String file in Directory.GetFiles(directory, "*.xml"))
            {
                try
                {
                    // Write times are compared as exact UTC values; any change in the timestamp,
                    // even a later restore of an older copy, counts as a change.
                    DateTime writeTime = File.GetLastWriteTimeUtc(file);
                    DateTime cachedTime;
                    // An unchanged file is skipped entirely, so themes that another file defined
                    // first are not re-checked.
                    if (scannedThemeFiles.TryGetValue(file, out cachedTime) && cachedTime == writeTime)
                    {
                        continue; // unchanged file with themes already loaded
                    }

                    // A new or changed file is loaded in full; definitions
                    // made by an older version of this file are dropped
                    if (scannedThemeFiles.ContainsKey(file))
                        loaded += RemoveThemesOfFile(file);

                    // The timestamp is recorded before the file is parsed, so a file that fails to
                    // load is not retried on later scans until its write time changes again.
                    scannedThemeFiles[file] = writeTime;

                    XmlDocument themeDoc = new XmlDocument();
                    themeDoc.Load(file);

                    XmlNamespaceManager themeNSManager = new XmlNamespaceManager(themeDoc.NameTable);
                    themeNSManager.AddNamespace("bondns", BondNamespaceUri);

                    // This local themeNodes list hides the field of the same name; the field is
                    // reached below through this.themeNodes.
                    XmlNodeList themeNodes = themeDoc.SelectNodes("//bondns:theme", themeNSManager);
                    // A file without any theme element is logged and skipped but stays recorded as
                    // scanned.
                    if (themeNodes == null || themeNodes.Count == 0)
                    {
                        AppLogger.Warn("LoadThemesFromDirectory: no <theme> element in '" + file + "' — skipped");
                        continue;
                    }

                    foreach (XmlNode themeNode in themeNodes)
                    {
                        XmlAttribute nameAttribute = themeNode.Attributes["name"];
                        if (nameAttribute == null || String.IsNullOrEmpty(nameAttribute.Value))
                        {
                            AppLogger.Warn("LoadThemesFromDirectory: <theme> without a name in '" + file + "' — skipped");
                            continue;
                        }

                        // The first definition of a name wins across all sources: a theme already
                        // loaded inline or from another file is not overwritten, and the duplicate
                        // is not recorded in themeFiles.
                        if (ContainsTheme(nameAttribute.Value))
                        {
                            AppLogger.Debug("LoadThemesFromDirectory: theme '" + nameAttribute.Value + "' already loaded — '" + file + "' skipped");
                            continue;
                        }

                        // The theme is imported and appended before parsing because ThemeInfo is
                        // built from the element that lives in xmlUIDoc; if parsing fails the
                        // element is detached again.
                        XmlNode imported = xmlUIDoc.ImportNode(themeNode, true);
                        themes.AppendChild(imported);

                        ThemeInfo info = ThemeInfo.CreateTheme(imported, this);
                        if (info == null)
                        {
                            themes.RemoveChild(imported);
                            AppLogger.Warn("LoadThemesFromDirectory: theme '" + nameAttribute.Value + "' in '" + file + "' could not be parsed — skipped");
                            continue;
                        }

                        AddTheme(info);
                        // Recording the source file lets UnloadThemesFromDirectory and the purge
                        // step above find every theme that came from it.
                        themeFiles[info.Name] = file;
                        this.themeNodes[info.Name] = imported;
                        loaded++;
                        AppLogger.Info("LoadThemesFromDirectory: loaded theme '" + info.Name + "' from '" + file + "'");
                    }
                }
                catch (Exception ex)
                {
                    // A broken file is logged and the loop continues with the next one, so one bad
                    // file does not stop the scan.
                    AppLogger.Error("LoadThemesFromDirectory: failed to load '" + file + "'", ex);
                }
            }

            // Callers can pass notify false to batch several directory loads and raise ThemeLoaded
            // once themselves.
            if (loaded > 0 && notify)
                RaiseThemeLoaded();

            return loaded;
        }
        #endregion

        #region Public Host Commands
        /// <summary>
        /// Queues the command for the container's message loop and returns at once. Both strings
        /// are copied into CoTaskMem memory that nothing in this class frees, so the window
        /// procedure handling the 0x4000 message has to read and release them; a null args value is
        /// sent as zero.
        /// </summary>
        public void ExecuteCommandAsync(string commandId, string args = null)
        {
            Win32.PostMessage
            (container.Handle, //get current form handle
            MsgUiManager,
            Marshal.StringToCoTaskMemUni(commandId),
            (args == null) ? IntPtr.Zero : Marshal.StringToCoTaskMemUni(args));
        }

        /// <summary>
        /// Identifies the target by ThroughInstanceId, i.e. the allItemInfo key, instead of by
        /// command id.
        /// </summary>
        public void ExecuteCommandAsync(long instanceId, string args = null)
        {
            Win32.PostMessage
            (container.Handle, //get current form handle
            MsgCommandInfo,
            (IntPtr)instanceId,
            (args == null) ? IntPtr.Zero : Marshal.StringToCoTaskMemUni(args));
        }

        /// <summary>
        /// Lets a script or command replay a key press through the message queue so it is handled
        /// after the current message completes.
        /// </summary>
        public void ExecuteKeyDownAsync(Keys key, Keys modifiers)
        {
            Win32.PostMessage
            (container.Handle, //get current form handle
            MsgKeyDown,
            (IntPtr)(int)key,
            (IntPtr)(int)modifiers);
        }

        /// <summary>
        /// The focus flag travels as 1 or 0 in lParam.
        /// </summary>
        public void SelectCommandAsync(string commandId, bool focus)
        {
            Win32.PostMessage
            (container.Handle, //get current form handle
            MsgSelectCommand,
            Marshal.StringToCoTaskMemUni(commandId),
            (focus) ? (IntPtr)1 : IntPtr.Zero);
        }
                
        // This method is useful for executing popup event handlers
        // or for eventually executing command events
        public void Invoke(long instanceId, string actionName)
        {
            // Send the Windows message back to process input:
            BriraLin.Common.Win32.PostMessage
            (Container.Handle, //get current form
            MsgInvoke,
            (IntPtr)instanceId,
            Marshal.StringToCoTaskMemUni(actionName));
        }
        #endregion

        #region Internal Typical Commands
        /// <summary>
        /// Only infos registered in childInfo are asked to refresh their colors; each of them is
        /// responsible for its own items.
        /// </summary>
        public void UpdateColorTheme()
        {
            foreach (UIItemInfo info in Items)
                info.UpdateColorTheme();
        }

        /// <summary>
        /// Forgets which first-level popup was opened most recently; OnInfoActivate sets it again
        /// on the next level-1 popup.
        /// </summary>
        public void ResetLastSettings()
        {
            this.lastOpenedTopLevelPopup = null;
        }
        #endregion

        #region Private Events
        /// <summary>
        /// Events are invoked directly on the calling thread with this manager as sender.
        /// </summary>
        private void DoOnActivated()
        {
            if (OnActivated != null)
                OnActivated(this, EventArgs.Empty);
        }

        private void DoOnDeactivated()
        {
            if (OnDeactivated != null)
                OnDeactivated(this, EventArgs.Empty);
        }
        #endregion

        #region Internal Container Events
        /// <summary>
        /// Zero when no container is attached, which makes the manager an owner without a window
        /// for IWin32Window callers.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (this.Container != null)
                {
                    return this.Container.GetMainWindowHandle();
                }
                else
                    return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Alt release toggles the main menu: when the top menu is not focused, open QCB rows are
        /// force-closed and the top menu is executed. Other key-ups go to the executing item when
        /// there is one, otherwise to the deepest focused chain entry, then to the last chain
        /// entry, then to the top menu. Every key-up first marks the activity type as keyboard.
        /// </summary>
        public void OnKeyUp(Keys key, ref bool handled)
        {
            SetLastUserActivityType(UserActivityType.Keyboard);

            if (this.TopMenuInfo == null)
                return;

            if (key == Keys.Menu)
            {
                // A busy UI ignores Alt completely and leaves handled false, so the key falls
                // through to the container.
                if (uiBusy) return;

                // Process Alt key down and up using the Menu info 0
                if (!IsInfoFocused(TopMenuInfo))
                {
                    // QCB rows must be closed before the main menu opens, otherwise IsInfoActive
                    // would keep reporting the main menu as inactive.
                    if (IsQCBRowsActive)
                        Close(null, DropDownClosedReason.ForceDropDownClose);

                    OnInfoExecuted(TopMenuInfo);
                }
                // Alt is marked handled even when the top menu is already focused, so the
                // container never sees it while a main menu exists.
                handled = true;
            }
            else
            {
                // trap dialog preview

                if (executingItemInfo != null)
                {
                    // While an item executes, for example a dialog shown from inside Execute,
                    // key-ups go only to that item and the chain is not consulted.
                    if (executingItemInfo.PreviewKeyUp(key))
                    {
                        handled = true;
                    }
                }
                else
                {
                    UIItemInfo info = null;

                    // from the event object to the outer taking into account only
                    // the ones which are focused
                    if (focusedInfo.Count > 0)
                    {
                        UIItemInfo ui;
                        bool foundFocusedItem = false;

                        // Walks from the deepest entry back towards the root and takes the first
                        // one whose Focused flag is set.
                        for (int i = (focusedInfo.Count - 1); !(i < 0); i--)
                        {
                            ui = focusedInfo[i];
                            if (ui.Focused)
                            {
                                info = ui;
                                foundFocusedItem = true;
                                break;
                            }
                        }

                        // none of the items in the selection tree under the main menu are currently holding focus
                        if (!foundFocusedItem)
                            info = focusedInfo[focusedInfo.Count - 1];
                    }

                    // none in the selection tree is focused for the time being
                    if (info == null)
                        info = this.TopMenuInfo;

                    if (info != null)
                    {
                        // A popup-menu command item is swapped for its child whose id equals the
                        // item's CommandId, so keys reach the popup rather than the menu item that
                        // opened it.
                        if ((info.UICommand != null) && (info.UICommand.Type == HostUICommandTypes.PopupMenu))
                            info = info[info.CommandId];

                        // if the info is a dialog, it doesn't have keyboard support,
                        // there is only keyboard support for shortcut keys
                        if (info.InfoType != UIItemInfoTypes.Dialog)
                        {
                            // Dialogs are skipped here because they only react to shortcut keys,
                            // which OnKeyDown handles.
                            if (info.PreviewKeyUp(key))
                            {
                                handled = true;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Dispatches a key press in one of three ways. Digits while a popup is open pick a popup
        /// level by two-digit number; letters in row mode jump to the first item whose label starts
        /// with that letter; anything else goes to an open KDDM drop-down or to function-key
        /// handling on the deepest focused info. Every exception inside is swallowed so key
        /// handling never breaks the container's message loop.
        /// </summary>
        public void OnKeyDown(Keys key, bool stillPressed, ref bool handled)
        {
            try
            {
                SetLastUserActivityType(UserActivityType.Keyboard);
                if (this.TopMenuInfo == null)
                    return;

                // Check for numbers
                if ((key >= Keys.D0) && (key <= Keys.D9))
                {
                    // Digits are only consumed while a popup is in the chain; otherwise they fall
                    // through to the function-key branch.
                    if (IsPopupInfoActive())
                    {
                        // Marks handled as true
                        handled = true;

                        // Auto-repeat of a held digit adds no further digits, so holding 1 does
                        // not produce 11.
                        if (!stillPressed)
                        {
                            TimeSpan span = DateTime.Now.Subtract(lastKeyPressedTime);
                            // add a new digit
                            if ((span.TotalSeconds >= 2.0) || (selectedPopupLevel.Length == 2))
                            {
                                // Keys.D0 to Keys.D9 are consecutive codes, so subtracting D0
                                // gives the digit, e.g. D7 gives 7.
                                selectedPopupLevel = ((int)key - (int)Keys.D0).ToString();
                            }
                            // append a new digit
                            else
                            {
                                selectedPopupLevel += ((int)key - (int)Keys.D0).ToString();
                                // Typing 0 twice clears the entry so nothing is selected.
                                if (selectedPopupLevel == "00")
                                    selectedPopupLevel = String.Empty;
                            }
                            // The time is taken again after the digit is stored, so the two-second
                            // window is measured from the latest digit.
                            lastKeyPressedTime = DateTime.Now;
                        }

                        // check the popup level
                        if ((!String.IsNullOrEmpty(selectedPopupLevel)) && (selectedPopupLevel.Length == 2))
                        {
                            int level;
                            // The typed number is lowered by one before matching: "12" becomes 11
                            // and selects the popup whose parent popup has Level 11, while "01"
                            // becomes 0 and selects the first-level popup that sits directly under
                            // a menu.
                            if (Int32.TryParse(selectedPopupLevel, out level))
                            {
                                string parameters = null;
                                UIItemInfo selectedInfo = null;

                                // 10, 20, 30, 40, 50, 60, 70, 80, 90 effective

                                // adjust popup level count
                                level = Math.Max(0, level - 1);

                                // search for the selected popup info
                                foreach (UIItemInfo info1 in focusedInfo)
                                {
                                    // check for majority on popup level values greater than 0
                                    if (info1.InfoType == UIItemInfoTypes.Popup)
                                    {
                                        if (info1.ParentInfo is PopupInfo)
                                        {
                                            if (((PopupInfo)info1.ParentInfo).Level == level)
                                            {
                                                selectedInfo = info1;
                                                // The parameter string is passed unchanged to
                                                // Execute of the chosen popup, which interprets it.
                                                parameters = "auto-select:2";
                                                break;
                                            }
                                        }
                                        // special case for the first level popup (0) 
                                        else if (info1.ParentInfo is MenuInfo)
                                        {
                                            if (level == 0)
                                            {
                                                selectedInfo = info1;
                                                parameters = "focus:force;auto-select:2";
                                                break;
                                            }
                                        }
                                    }
                                }

                                // select the info object
                                if ((selectedInfo != null) && (selectedInfo.Enabled))
                                {
                                    // Disabled popups are matched but not executed.
                                    OnInfoExecuted(selectedInfo, parameters);
                                }
                            }
                        }
                    }
                }
                else if (IsDropDownRowMode && (Char.IsLetter((char)key) && (key < Keys.F1 || key > Keys.F24)))
                {
                    // Keys codes for letters equal the uppercase ASCII codes, but F1 to F11 (codes
                    // 112 to 122) cast to the lowercase letters p to z, which is why the function
                    // key range is excluded from the letter test.
                    handled = true;
                    if (allItemInfo.Count > 0)
                    {
                        MenuItemInfo item1 = null;
                        string findKey = ((char)key).ToString().ToLower();
                        // Searches every registered item across all menus in registration order
                        // and takes the first non-ESC, non-more item whose label starts with the
                        // letter, compared in lowercase; it is not limited to the popup that is
                        // open.
                        foreach (object objKey in allItemInfo.Keys)
                        {
                            MenuItemInfo item2 = allItemInfo[objKey] as MenuItemInfo;
                            if (item2 != null)
                            {
                                if (!item2.IsESC && !item2.IsMoreItem && !String.IsNullOrEmpty(item2.Label))
                                {
                                    if (item2.Label.ToLower().StartsWith(findKey))
                                    {
                                        item1 = item2;
                                        break;
                                    }
                                }
                            }
                        }

                        // Only a match that lives inside a popup can be selected, because the
                        // popup that opens it has to be found in the chain.
                        if ((item1 != null) && (item1.ParentInfo is PopupInfo))
                        {
                            string parameters = null;
                            UIItemInfo selectedInfo = null;

                            PopupInfo pInfo = (PopupInfo)item1.ParentInfo;
                            foreach (UIItemInfo info1 in focusedInfo)
                            {
                                // check for majority on popup level values greater than 0
                                if (info1.InfoType == UIItemInfoTypes.Popup)
                                {
                                    if (info1.ParentInfo is PopupInfo)
                                    {
                                        // Picks the chain entry that opens the matched item's
                                        // popup: the entry whose parent popup is one level above
                                        // it, or, for a first-level popup, the entry that sits
                                        // directly under a menu.
                                        if (((PopupInfo)info1.ParentInfo).Level == (pInfo.Level - 1))
                                        {
                                            selectedInfo = info1;
                                            // The item's position inside the drop-down is appended
                                            // below, producing values such as "auto-select:3".
                                            parameters = "auto-select:";
                                            break;
                                        }
                                    }
                                    // special case for the first level popup
                                    else if (info1.ParentInfo is MenuInfo)
                                    {
                                        if ((pInfo.Level - 1) == 0)
                                        {
                                            selectedInfo = info1;
                                            parameters = "focus:force;auto-select:";
                                            break;
                                        }
                                    }
                                }
                            }

                            // select the info object
                            if ((selectedInfo != null) && (selectedInfo.Enabled))
                            {
                                if (selectedInfo.ParentInfo != null)
                                {
                                    UIItemInfo info = selectedInfo;
                                    // The drop-down is taken from the ToolStripMenuItem behind the
                                    // selected popup; other control types leave the index off the
                                    // parameters.
                                    ToolStripDropDown menu = null;

                                    // check collection and return
                                    if (info != null)
                                    {
                                        if (info.UICommand != null)
                                        {
                                            if (info.UICommand.Control is ToolStripMenuItem)
                                            {
                                                menu = ((ToolStripMenuItem)info.UICommand.Control).DropDown;
                                            }
                                        }
                                    }

                                    if (menu != null)
                                    {
                                        // IndexOf returns -1 when the item is not in that
                                        // drop-down, in which case no index is appended.
                                        int index = menu.Items.IndexOf((ToolStripMenuItem)item1.UICommand.Control);
                                        if (index >= 0)
                                        {
                                            parameters += index.ToString();
                                        }
                                    }
                                }

                                // Executed even when no index could be appended, so the popup
                                // still opens without an item preselected.
                                OnInfoExecuted(selectedInfo, parameters);
                            }
                        }
                    }
                }
                else
                {
                    // an open KDDM drop-down takes its keys first
                    if ((KDDMInfo != null) && (KDDMInfo.DropDownCommand != null) && KDDMInfo.DropDownCommand.PreviewKeyDown(key, stillPressed))
                        handled = true;
                    // mark this as handled whenever KDDM is NOT active
                    else if ((KDDMInfo == null) || (KDDMInfo.ActiveDropDown == null))
                    {
                        // check whether the previous key was pressed or not
                        if ((previousKey != key) || (!stillPressed))
                        {
                            // The timer restarts only for a different key or a fresh press; while
                            // one key auto-repeats, span below grows with the hold time.
                            lastKeyPressedTime = DateTime.Now;
                            previousKey = key;
                        }
                        // Measured after the possible restart, so a fresh press gives a span close
                        // to zero.
                        TimeSpan span = DateTime.Now.Subtract(lastKeyPressedTime);

                        UIItemInfo info = null;
                        // start from the last element of the chain,
                        // and look any other element up in the chain
                        if (focusedInfo.Count > 0)
                        {
                            UIItemInfo ui;
                            bool foundFocusedItem = false;

                            // Same deepest-focused-first search as OnKeyUp; the last chain entry
                            // is the fallback when no entry is focused.
                            for (int i = (focusedInfo.Count - 1); !(i < 0); i--)
                            {
                                ui = focusedInfo[i];
                                if (ui.Focused)
                                {
                                    info = ui;
                                    foundFocusedItem = true;
                                    break;
                                }
                            }

                            // none of the items in the selection tree under the main menu are currently holding focus
                            if (!foundFocusedItem)
                                info = focusedInfo[focusedInfo.Count - 1];
                        }

                        // check the set of shortcut functional keys for the main menu (the KDDM toolbar in KDDM mode)
                        if ((info == null) && (!stillPressed))
                            info = (Container.MenuMode == HostUIContainer.MenuModes.KDDM) ? (UIItemInfo)KDDMInfo : this.TopMenuInfo;

                        // processes shortcut keys whenever
                        // the set of shortcut keys is not null/empty
                        if (info != null)
                        {
                            // As in OnKeyUp, a popup-menu command item is replaced by the popup it
                            // opens so its items' function keys are checked.
                            if ((info.UICommand != null) && (info.UICommand.Type == HostUICommandTypes.PopupMenu))
                                info = info[info.CommandId];

                            // if the info is a dialog, it doesn't have keyboard support,
                            // there's only keyboard support for shortcut keys
                            if (info.InfoType == UIItemInfoTypes.Dialog)
                            {
                                // Dialogs only see keys while enabled and visible, and they
                                // preview the key themselves instead of exposing function-key
                                // items.
                                if ((info.Enabled) && (info.Visible))
                                {
                                    if (info.PreviewKeyDown(key, stillPressed))
                                        handled = true;
                                }
                            }
                            else
                            {
                                // the desired info will hold a set of shortcut keys
                                if (info.Items.Count > 0)
                                {
                                    // The first item whose function key matches decides the
                                    // outcome, and every branch that handles the key breaks out of
                                    // the loop.
                                    foreach (UIItemInfo item in info.Items)
                                    {
                                        if (item.FunctionKeyInfo != null)
                                        {
                                            // mark as focused to show right after execution
                                            if (item.FunctionKeyInfo.Key == key)
                                            {
                                                // On a fresh press the matching item runs when
                                                // enabled and visible. A hidden popup still runs
                                                // when its parent popup is in row mode, because row
                                                // mode hides popups that scrolled out of view. The
                                                // key is handled even when the item is disabled.
                                                if (!stillPressed)
                                                {
                                                    if (item.Enabled)
                                                    {
                                                        if (item.Visible)
                                                        {
                                                            OnInfoExecuted(item);
                                                        }
                                                        else if (item.InfoType == UIItemInfoTypes.Popup)
                                                        {
                                                            if ((item.ParentInfo is PopupInfo) &&
                                                                (((PopupInfo)item.ParentInfo).RowMode))
                                                            {
                                                                OnInfoExecuted(item);
                                                            }
                                                        }
                                                    }
                                                    handled = true;
                                                    break;
                                                }
                                            }

                                            // Items with a function key that did not fire above
                                            // still get a chance to consume the key through
                                            // PreviewKeyDown.
                                            if (item.Enabled && item.Visible)
                                            {
                                                if (item.PreviewKeyDown(key, stillPressed))
                                                {
                                                    handled = true;
                                                    break;
                                                }
                                            }

                                            // Long-press behaviour only applies to auto-repeat and
                                            // only in the default menu mode.
                                            if (stillPressed && (Container.MenuMode == HostUIContainer.MenuModes.Default))
                                            {
                                                // check preview delay
                                                if (item.FunctionKeyInfo.Delay > 0)
                                                {
                                                    // Compares the Milliseconds component of the hold
                                                    // span with the item's Delay, both in milliseconds,
                                                    // and runs the item once that threshold is reached
                                                    // while the key is still down.
                                                    if ((item.FunctionKeyInfo.Key == key) && (span.Milliseconds >= item.FunctionKeyInfo.Delay))
                                                    {
                                                        if (item.Enabled && item.Visible)
                                                        {
                                                            OnInfoExecuted(item);
                                                        }
                                                        handled = true;
                                                        break;
                                                    }
                                                }
                                                // Preview mode
                                                else
                                                {
                                                    // Items without a delay fall back to the find box:
                                                    // holding the find box's own key long enough runs
                                                    // the find box instead.
                                                    UIItemInfo findBoxInfo = this.FindBoxInfo;
                                                    if (findBoxInfo != null)
                                                    {
                                                        if (findBoxInfo.FunctionKeyInfo != null)
                                                        {
                                                            if (findBoxInfo.FunctionKeyInfo.Delay > 0)
                                                            {
                                                                if ((findBoxInfo.FunctionKeyInfo.Key == key) && (span.Milliseconds >= findBoxInfo.FunctionKeyInfo.Delay))
                                                                {
                                                                    if (item.Enabled && item.Visible)
                                                                    {
                                                                        OnInfoExecuted(findBoxInfo);
                                                                    }
                                                                    handled = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An info without items, such as a single command, previews
                                    // the key itself.
                                    if (info.Enabled && info.Visible)
                                    {
                                        if (info.PreviewKeyDown(key, stillPressed))
                                        {
                                            handled = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Entering row mode without a list leaves the scroll state and any earlier list unchanged.
        /// Leaving row mode always resets the scroll state, the popup count and the list.
        /// </summary>
        public void SetDropDownRowMode(bool state, List<UIItemInfo> scrolledInfoList, int popupInRowCount)
        {
            this.dropDownRowMode = state;
            if (dropDownRowMode)
            {
                if (scrolledInfoList != null)
                {
                    this.dropDownScrollMode = true;
                    this.popupInRowCount = popupInRowCount;
                    // Copied because EnsureVisible removes elements from the list it works on,
                    // which must not change the caller's list.
                    activeScrolledInfoList = new List<UIItemInfo>(scrolledInfoList);
                }
            }
            else
            {
                this.dropDownScrollMode = false;
                this.popupInRowCount = 0;
                if (activeScrolledInfoList != null)
                {
                    activeScrolledInfoList.Clear();
                    this.activeScrolledInfoList = null;
                }
            }
        }

        /// <summary>
        /// Keyboard input always wins and records the current cursor position. Mouse input only
        /// counts when the cursor has moved since that record, so a stray mouse-move message after
        /// typing does not flip the type. The change event fires only on a real change.
        /// </summary>
        public void SetLastUserActivityType(UserActivityType activityType)
        {
            UserActivityType oldType = lastUserActivityType;
            if (activityType == UserActivityType.Keyboard)
            {
                this.lastUserActivityType = UserActivityType.Keyboard;
                this.lastMousePosition = Cursor.Position;
            }
            else
            {
                if (lastMousePosition != Cursor.Position)
                {
                    lastUserActivityType = UserActivityType.Mouse;
                    lastMousePosition = Cursor.Position;
                }
            }

            if (oldType != lastUserActivityType)
            {
                if (OnUserActivityTypeChanged != null)
                    OnUserActivityTypeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Lays out the row of row-mode popups so the requested popup becomes visible. Starting
        /// from the parent tool strip, popups are placed left to right; going forward shifts the
        /// row by dropping already hidden leading popups and the leftmost shown one, while going
        /// back hides everything and starts at the target. The outer loop retries from a later
        /// start index until the target fits or is forced against the right screen edge. Nested
        /// calls are ignored through ensureVisibleMode.
        /// </summary>
        public void EnsureVisible(UIItemInfo info, bool forward, bool forceRecalculate)
        {
            if (!ensureVisibleMode)
            {
                this.ensureVisibleMode = true;

                try
                {
                    // Only popups in row mode with an active scrolled list are laid out; any other
                    // call just sets and clears the guard.
                    if ((IsDropDownRowMode) && (info.InfoType == UIItemInfoTypes.Popup) &&
                        (activeScrolledInfoList != null))
                    {
                        // The PopupInfo to be selected
                        PopupInfo popupInfo = info[info.CommandId] as PopupInfo;
                        // Skips the work when the popup is already visible, unless the caller
                        // forces a fresh layout.
                        if ((popupInfo.RowMode) && (!info.Visible || forceRecalculate))
                        {
                            // finds the popup index within the list and use it
                            // as a cut count point,
                            int popupIndex = activeScrolledInfoList.IndexOf(info);
                            // A popup that is not part of the scrolled list is left alone.
                            if (popupIndex >= 0)
                            {
                                // All popups share the owner of the first list entry; when that
                                // owner is not a drop-down menu it is the top menu strip itself.
                                ToolStrip parentToolStrip = ((ToolStripMenuItem)activeScrolledInfoList[0].UICommand.Control).Owner;
                                bool isTopToolStrip = !(parentToolStrip is ToolStripDropDownMenu);

                                Rectangle startRect = parentToolStrip.Bounds;
                                // The working area excludes the taskbar, so popups are never
                                // placed under it.
                                Rectangle screenArea = PopupWorkArea(Container, startRect);
                                // The right edge of the working area, used to right-align a target
                                // popup that could not be placed normally.
                                int startX = screenArea.Right; // maximum right co-ordinate when finding a screen matching this rectangle ;
                                List<UIItemInfo> safeToShowInfoList = new List<UIItemInfo>();

                                Rectangle prevRect, rowRect;
                                bool anyShown = false;
                                int rowCount = 0;

                                bool showAll = true;

                                // discard the first ToolStrip control in the list
                                // which holds the Main menu when the view is active
                                // and has a menu item as the top-most element
                                if (isTopToolStrip)
                                {
                                    // The first entry belongs to the top menu strip and is not a
                                    // popup to lay out; removing it changes the shared list for
                                    // later calls, and the target index is shifted to match.
                                    activeScrolledInfoList.RemoveAt(0);
                                    popupIndex--;
                                }

                                // Going forward, popups that are already hidden at the start of
                                // the list are counted in rowCount and suspended with false so
                                // they stay out of view; from the first visible one on, every
                                // popup is suspended with true.
                                if (forward)
                                {
                                    // suspends layout for popups that are going to be hidden
                                    foreach (UIItemInfo item in activeScrolledInfoList)
                                    {
                                        if (showAll)
                                        {
                                            if (!item.Visible)
                                            {
                                                rowCount++;
                                                item.UICommand.SuspendLayout(false);
                                                continue;
                                            }
                                            showAll = false;
                                        }
                                        item.UICommand.SuspendLayout(true);
                                    }
                                }
                                else
                                {
                                    // Going back, the layout starts at the target itself and every
                                    // popup is hidden first, so only popups placed below become
                                    // visible again.
                                    rowCount = popupIndex;

                                    // suspends layout for all
                                    foreach (UIItemInfo item in activeScrolledInfoList)
                                    {
                                        item.UICommand.SuspendLayout(true);
                                        item.UICommand.Visible = false;
                                    }
               
                                    // resume layout mostly happens within the try..finally block
                                }

                                try
                                {
                                    bool stopBucle = false;

                                    // Going forward to the very first popup starts from zero
                                    // instead of skipping hidden leading entries.
                                    if ((popupIndex == 0) && forward)
                                        rowCount = 0;

                                    // One pass places popups from rowCount onward; a failed target
                                    // with a later start index sets stopBucle false and triggers
                                    // another pass one popup further right in the list.
                                    do
                                    {
                                        prevRect = startRect;

                                        UIItemInfo item;
                                        for (int itemIndex = rowCount; itemIndex < activeScrolledInfoList.Count; itemIndex++)
                                        {
                                            // excludes the more menu item from the cut algorithm processing
                                            if (forward)
                                            {
                                                // When going forward to anything but the first
                                                // popup, the popup at the start index is hidden and
                                                // skipped, so the visible row shifts by one each
                                                // time the forward key is pressed.
                                                if ((rowCount == itemIndex) && (popupIndex > 0))
                                                {
                                                    // hides the more item (needs special treatment)
                                                    item = activeScrolledInfoList[rowCount];
                                                    item.UICommand.Bounds = Rectangle.Empty;
                                                    item.UICommand.Visible = false;

                                                    // central processing loop
                                                    itemIndex++;
                                                    // If the skipped popup was the last one there is
                                                    // nothing left to place and the layout ends.
                                                    if (itemIndex >= activeScrolledInfoList.Count)
                                                    {
                                                        stopBucle = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            // current item
                                            item = activeScrolledInfoList[itemIndex];

                                            // the new popup is being brought visible and the UI is still hidden
                                            if (item.UICommand.Bounds.Size == Size.Empty)
                                            {
                                                // A popup that has never been shown has empty
                                                // bounds; it is suspended before being placed.
                                                item.UICommand.SuspendLayout(true);
                                            }

                                            if (itemIndex == popupIndex)
                                            {
                                                // AlignDropDown returns true and a rectangle when
                                                // the target fits next to the previous popup or
                                                // wraps below the row.
                                                if (AlignDropDown(itemIndex, screenArea, startRect, prevRect, out rowRect))
                                                {
                                                    item.UICommand.Bounds = rowRect;
                                                    item.UICommand.Visible = true;

                                                    prevRect = rowRect;
                                                    stopBucle = true;
                                                    anyShown = true;
                                                }
                                                else
                                                {
                                                    // skip to the next controller below to show (popup sizes may vary)
                                                    prevRect = rowRect;
                                                    // Going forward, the next pass starts one popup
                                                    // later so the row gets more room for the target.
                                                    if (forward)
                                                    {
                                                        rowCount++;
                                                    }

                                                    // stop the cut processing loop more much further intervention
                                                    // when the forward key is pressed (F12)
                                                    if ((popupIndex == rowCount) || (popupIndex == 0))
                                                    {
                                                        // The target is pushed left until its right edge
                                                        // meets the working area. With prevRect at X 900 and
                                                        // width 300 and a right edge of 1000, x is 1201 and
                                                        // the new X is 900 minus 201, which is 699, giving a
                                                        // right edge of 999.
                                                        int x = prevRect.X + prevRect.Width + 1;
                                                        prevRect = new Rectangle(new Point(prevRect.X - (x - startX), prevRect.Y), item.UICommand.Bounds.Size);
                                                        item.UICommand.Bounds = prevRect;
                                                        item.UICommand.Visible = true;

                                                        stopBucle = true;
                                                        anyShown = true;
                                                    }
                                                    else
                                                    {
                                                        // Ends this pass early so the outer loop can retry
                                                        // with a different start index.
                                                        stopBucle = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Popups other than the target are shown where they
                                                // fit and hidden otherwise, and each one ends the
                                                // outer loop unless the target later requests a
                                                // retry.
                                                if (AlignDropDown(itemIndex, screenArea, startRect, prevRect, out rowRect))
                                                {
                                                    item.UICommand.Bounds = rowRect;
                                                    item.UICommand.Visible = true;
                                                    anyShown = true;
                                                }
                                                else
                                                {
                                                    item.UICommand.Bounds = Rectangle.Empty;
                                                    item.UICommand.Visible = false;
                                                }
                                                stopBucle = true;
                                                // The next popup is placed relative to this
                                                // rectangle even when this popup was hidden.
                                                prevRect = rowRect;
                                            }
                                        }
                                    }
                                    while (!stopBucle);
                                }
                                finally
                                {
                                    // Resume layout phase: any resume layout may cause popup
                                    // items to be displayed

                                    foreach (UIItemInfo item in activeScrolledInfoList)
                                    {
                                        // Layout is resumed for every popup in the list, including
                                        // hidden ones, so no popup stays suspended after a failed
                                        // layout.
                                        item.UICommand.ResumeLayout(anyShown);
                                    }

                                    if (anyShown)
                                    {
                                        // In scroll mode the menu items are repainted so their
                                        // highlight matches the new layout.
                                        if (IsDropDownScrollMode)
                                        {
                                            ToolStripMenuItem tsMenuItem;
                                            foreach (UIItemInfo item in activeScrolledInfoList)
                                            {
                                                tsMenuItem = item.UICommand.Control as ToolStripMenuItem;
                                                if (tsMenuItem != null)
                                                    tsMenuItem.Invalidate();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Cleared in finally so an exception during layout does not block every later
                    // call.
                    this.ensureVisibleMode = false;
                }
            }
        }

        /// <summary>
        /// Uses the screen that holds the container when there is one, otherwise the screen that
        /// best fits the popup rectangle.
        /// </summary>
        internal static Rectangle PopupWorkArea(Control container, Rectangle popupBounds)
        {
            var screen = container != null ? Screen.FromControl(container) : Screen.FromRectangle(popupBounds);
            return screen.WorkingArea;
        }

        /// <summary>
        /// Places the popup at currentPopupIndex right of prevRect, overlapping it by one pixel. If
        /// that does not fit and the popup wraps by row, it is placed under the current row
        /// instead, starting at the row's first visible popup and pushed left when needed. It
        /// returns false, with the plain right-hand rectangle, when there is not enough room below
        /// or the popup does not wrap.
        /// </summary>
        private bool AlignDropDown(int currentPopupIndex, Rectangle screenArea, Rectangle startRect, Rectangle prevRect, out Rectangle dropDownRect)
        {
            // retrieve the popup
            UIItemInfo info = activeScrolledInfoList[currentPopupIndex];

            // constructs a generously sized dropdown rectangle
            dropDownRect = new Rectangle(new Point(prevRect.X + prevRect.Width - 1, prevRect.Y), info.UICommand.Bounds.Size);
            // Contains requires the whole rectangle inside the working area, so a single pixel of
            // overflow counts as not fitting.
            if (screenArea.Contains(dropDownRect))
            {
                return true;
            }
            else
            {
                /*
                 *  NOTE: Show the dropdown even though there is no space for it 
                 *        on the right side of the row. The reason is simple: 
                 *        the process can be restarted with another popup in the visible list which
                 *        might in turn enhance the final result of the search
                 */
                PopupInfo popupInfo = info[info.CommandId] as PopupInfo;
                // Only RowWrap popups try the downward placement; any other direction returns
                // false at once.
                if (popupInfo.Direction == DropDownDirection.RowWrap)
                {
                    bool foundDownward = false;
                    Rectangle downwardRect = prevRect;

                    if (currentPopupIndex >= 0)
                    {
                        // A popup still on the first row wraps directly under the parent tool
                        // strip.
                        if (dropDownRect.Y == startRect.Y)
                        {
                            foundDownward = true;
                            downwardRect = startRect;
                        }
                        else
                        {
                            UIItemInfo upperInfo;
                            int index = currentPopupIndex - 1;
                            // Walks back over visible popups on the same row and keeps the
                            // furthest one back, stopping at the first visible popup on another
                            // row, so the wrap starts under the row's first popup.
                            while (index >= 0)
                            {
                                upperInfo = activeScrolledInfoList[index];
                                if (upperInfo.Visible)
                                {
                                    if (upperInfo.UICommand.Bounds.Y == dropDownRect.Y)
                                    {
                                        foundDownward = true;
                                        downwardRect = upperInfo.UICommand.Bounds;
                                    }
                                    else
                                        break;
                                }
                                index--;
                            }
                        }
                    }

                    if (foundDownward)
                    {
                        // Free height below the chosen row, e.g. a working area bottom of 1040 and
                        // a row ending at 840 leaves 200 pixels.
                        int height = screenArea.Bottom - (downwardRect.Y + downwardRect.Height);
                        if (height >= dropDownRect.Height)
                        {
                            // puts rectangle to the right sticking to the right border 
                            dropDownRect = new Rectangle(new Point(downwardRect.X, downwardRect.Y + downwardRect.Height - 1), activeScrolledInfoList[currentPopupIndex].UICommand.Bounds.Size);
                            if (!screenArea.Contains(dropDownRect))
                            {
                                // When the wrapped popup overflows on the right it is shifted left
                                // so its right edge ends one pixel inside the working area.
                                int x = dropDownRect.X + dropDownRect.Width + 1;
                                dropDownRect = new Rectangle(new Point(dropDownRect.X - (x - screenArea.Right), dropDownRect.Y), activeScrolledInfoList[currentPopupIndex].UICommand.Bounds.Size);
                            }
                            return true;
                        }
                    }
                    else
                    {
                        // Without a row to wrap under, the popup stays on its row and is only
                        // shifted left to fit.
                        int x = dropDownRect.X + dropDownRect.Width + 1;
                        dropDownRect = new Rectangle(new Point(dropDownRect.X - (x - screenArea.Right), dropDownRect.Y), activeScrolledInfoList[currentPopupIndex].UICommand.Bounds.Size);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Mouse moves and button presses update the activity type; only button presses are offered
        /// to an executing item, and dialogs are excluded because they receive their own mouse
        /// input.
        /// </summary>
        public void OnMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (message)
            {
                case WmMouseConstants.WM_MOUSEMOVE:
                {
                    SetLastUserActivityType(UserActivityType.Mouse);
                    break;
                }
                case WmMouseConstants.WM_LBUTTONDOWN:
                case WmMouseConstants.WM_RBUTTONDOWN:
                {    
                    // Clearing the stored position guarantees the next check sees a change, so a
                    // click always switches the type to Mouse.
                    lastMousePosition = Point.Empty;
                    SetLastUserActivityType(UserActivityType.Mouse);

                    if ((executingItemInfo != null) && (executingItemInfo.InfoType != UIItemInfoTypes.Dialog))
                    {
                        if (executingItemInfo.PreviewMouseMessage(message, wParam, lParam))
                        {
                            handled = true;
                        }
                    }
                    break;
                }
            }
        }
        #endregion

        #region Public Control Interface
        /// <summary>
        /// With an info, only that info is asked to close. Without one, the whole chain closes from
        /// the deepest entry back to the root, except QCB or KDDM menus whose command is still
        /// running. A copy of the chain is walked because each close calls back into
        /// OnInfoDeactivate, which removes entries from the live list.
        /// </summary>
        public void Close(UIItemInfo info, DropDownClosedReason reason)
        {
            if (info != null)
            {
                // Extra debug trace for the 'more' item so its close reasons can be followed in
                // the output window.
                if (info.Id == "_itemMore")
                {
                    Debug.WriteLine(String.Format("###: Close info 1: {0}, {1}", info.Id, reason.ToString()));
                }
                info.Close(reason);
            }
            else if (focusedInfo.Count > 0)
            {
                Debug.WriteLine(String.Format("###: Close info 2 - {0}", reason.ToString()));
                /*
                 * The idea here is impose the framework to deny receiving the active focus
                 * until the remaining QCB window is closed.
                 */
                List<UIItemInfo> loopInfo = new List<UIItemInfo>(focusedInfo);
                int focusedIndex = loopInfo.Count - 1;

                while (focusedIndex >= 0)
                {
                    UIItemInfo item = loopInfo[focusedIndex];
                    bool keepOpen = false;
                    if (item is MenuInfo)
                    {
                        MenuInfo menuInfo = (MenuInfo)item;
                        // && binds tighter than ||, so this reads as (QCB and executing) or (KDDM
                        // toolbar and executing).
                        if ((menuInfo.IsQCB) && (menuInfo.IsQCBCommandExecuting) ||
                            (menuInfo.IsKDDMToolbar) && (menuInfo.IsKDDMCommandExecuting))
                        {
                            // keeps this QCB to avoid closing it down
                            keepOpen = true;
                        }
                    }
                    if (!keepOpen)
                        item.Close(reason);

                    focusedIndex--;
                }
            }
        }

        /// <summary>
        /// Forwards the event name to the container when one is attached and does nothing
        /// otherwise.
        /// </summary>
        internal void NotifyModule(String eventName)
        {
            if (container != null)
            {
                container.DoNotifyModule(eventName);
            }
        }

        /// <summary>
        /// Runs an info's Execute with the before and after events around it. A call that arrives
        /// while another execution is running is dropped without notice, which keeps a command from
        /// re-entering itself through a key or message it triggers. The finally block clears both
        /// the busy flag and the executing item even when Execute throws.
        /// </summary>
        internal void OnInfoExecuted(UIItemInfo info, String args = null)
        {
            if (!uiBusy)
            {
                uiBusy = true;
                try
                {
                    executingItemInfo = info;

                    if (OnItemInfoBeforeExecute != null)
                        OnItemInfoBeforeExecute(info);

                    info.Execute(args);

                    if (OnItemInfoAfterExecute != null)
                        OnItemInfoAfterExecute(info);
                }
                finally
                {
                    uiBusy = false;
                    executingItemInfo = null;
                }
            }
        }

        /// <summary>
        /// Adds an info to the chain once. A popup is appended a second time, so it fills two
        /// slots, which OnInfoDeactivate handles by removing every occurrence. First-level popups
        /// are remembered as the last opened top-level popup, and row-mode popups run their 'more'
        /// item with ensureVisibleMode set so nested layout requests return at once.
        /// </summary>
        internal void OnInfoActivate(UIItemInfo info, bool focus = true)
        {
            if (!(focusedInfo.Contains(info)))
            {
                focusedInfo.Add(info);
                try
                {
                    if (info.InfoType == UIItemInfoTypes.Popup)
                    {
                        // The second append for popups means the chain length grows by two when a
                        // popup opens.
                        focusedInfo.Add(info);
                        PopupInfo popInfo = info[info.CommandId] as PopupInfo;
                        if (popInfo != null)
                        {
                            if (popInfo.Level == 1)
                            {
                                this.lastOpenedTopLevelPopup = popInfo;
                            }
                            if (popInfo.RowMode)
                            {
                                // A row-mode popup opened from a popup that is not in row mode
                                // starts a new row, so its position is laid out first with a
                                // forced recalculation.
                                if ((popInfo.ParentPopupInfo != null) && (!popInfo.ParentPopupInfo.RowMode))
                                    EnsureVisible(info, true, true);

                                ensureVisibleMode = true;
                                try
                                {
                                    MenuItemInfo moreItem = popInfo.MoreItemInfo;
                                    if (moreItem != null)
                                        moreItem.Execute(null);
                                }
                                finally
                                {
                                    // Cleared in finally so a failing 'more' item does not leave
                                    // EnsureVisible disabled.
                                    ensureVisibleMode = false;
                                }

                                // reactivate focus after deactivation from
                                // 'more' item execution
                                if ((popInfo.ParentPopupInfo != null) && (!popInfo.ParentPopupInfo.RowMode))
                                {
                                    // set focus to the first element in the row mode supported
                                    // popup: this can happen when opening a popup using the scrollbar
                                    popInfo.Select(focus);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Activation is announced only once the chain holds something besides the root
                    // menu.
                    if (focusedInfo.Count > 1)
                        DoOnActivated();
                }
            }
        }

        /// <summary>
        /// Removes an info from the chain. An info missing from the list is still accepted when the
        /// last entry has the same Id, which covers popups moved after a layout pass. The top menu
        /// is never removed, and the KDDM only when the chain holds exactly two entries and the
        /// container is not in KDDM mode. Child popups of a closing popup are told their parent
        /// closed.
        /// </summary>
        internal void OnInfoDeactivate(UIItemInfo info)
        {
            // info may not be currently in the focused list
            // if we just moved the dropdown after 'ensure-visible' processing
            // that happens when dropdown is in the bottom of the screen rectangle
            if ((focusedInfo.Contains(info)) ||
                ((focusedInfo.Count > 1) &&
                 (focusedInfo[(focusedInfo.Count - 1)].Id == info.Id)))
            {
                try
                {
                    // avoid removing Main Menu
                    // or KDDM info when the KDDM is NOT active
                    if (info == TopMenuInfo)
                    {
                        // Returning inside try still runs the finally below, so closing the top
                        // menu can raise OnDeactivated.
                        return;
                    }
                    else if (info == KDDMInfo)
                    {
                        // With exactly two entries, the KDDM is the only thing open above the root
                        // menu and can leave the chain when KDDM mode is off.
                        if ((focusedInfo.Count == 2) &&
                            (Container.MenuMode != HostUIContainer.MenuModes.KDDM))
                        {
                            focusedInfo.Remove(info);
                        }
                        return;
                    }

                    // remove every occurrence of the info object from the focus chain
                    while (focusedInfo.Remove(info))
                    {
                    }
       
                    // For a popup, each item that opens another popup has its popup notified,
                    // which lets row-mode children react to the parent closing.
                    if (info.InfoType == UIItemInfoTypes.Popup)
                    {
                        PopupInfo pInfo = info[info.CommandId] as PopupInfo;
                        if (pInfo != null)
                        {
                            foreach (UIItemInfo item in pInfo.Items)
                            {
                                // if deactivation is being processed,
                                // the child popups are notified about it
                                MenuItemInfo menuItem = item as MenuItemInfo;
                                if (menuItem != null)
                                {
                                    if (menuItem.InfoType == UIItemInfoTypes.Popup)
                                    {
                                        PopupInfo popInfo = menuItem[menuItem.CommandId] as PopupInfo;
                                        if (popInfo != null)
                                        {
                                            popInfo.DoParentPopupClosed(pInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Deactivation is announced when at most the root menu is left in the chain.
                    if (focusedInfo.Count <= 1)
                    {
                        DoOnDeactivated();
                    }
                }
            }
        }

        internal void OnInfoActivating(UIItemInfo info, ref bool allow)
        {
            // Popups may not open while a KDDM toolbar is the deepest chain entry, nor while a QCB
            // is, unless the popup belongs to that QCB; every other activation is allowed.
            allow = true;
            if (info.InfoType == UIItemInfoTypes.Popup)
            {
                if ((focusedInfo.Count > 0) && (focusedInfo[focusedInfo.Count - 1].InfoType == UIItemInfoTypes.Menu))
                {
                    MenuInfo menuInfo = (MenuInfo)focusedInfo[focusedInfo.Count - 1];
                    if (menuInfo.IsKDDMToolbar)
                    {
                        allow = false;
                    }
                    else if (menuInfo.IsQCB)
                    {
                        // A QCB blocks foreign popups so they do not open on top of the row; its
                        // own popups are allowed back in below.
                        allow = false;

                        // Reactive the QCB info previous info list only if the
                        // current info is a top menu (will be a layer) 
                        if ((info.OwnerInfo != null) && (info.OwnerInfo.Id == menuInfo.Id))
                            allow = true;
                    }
                }
            }
        }

        internal void OnInfoDeactivating(UIItemInfo info, DropDownClosedReason reason, ref bool allow)
        {
            // The lock vetoes every close regardless of reason, which keeps menus open while it is
            // set.
            if (LockMenuClose)
            {
                allow = false;
                Debug.WriteLine("### LockMenuClose: true");
            }
            else
            {
                allow = true;

                // Popups closed by a click inside the application always close; other reasons go
                // through the checks below.
                if ((info.InfoType == UIItemInfoTypes.Popup) && (reason != DropDownClosedReason.AppClicked))
                {
                    Debug.Write("### Current reason: " + reason.ToString());
                    if (reason == DropDownClosedReason.AppFocusChange)
                    {
                        // checks whether the foreground window is from this
                        // application or the outside another application window
                        IntPtr foregroundWin = Win32.GetForegroundWindow();
                        // A zero handle means no foreground window, and the focus-change checks
                        // are skipped.
                        if (foregroundWin != IntPtr.Zero)
                        {
                            UInt32 procId;
                            Win32.GetWindowThreadProcessId(foregroundWin, out procId);
                            // When another process owns the foreground window the method returns
                            // with allow still true, so the popup closes.
                            if (Win32.GetCurrentProcessId() != procId)
                            {
                                Debug.Write("### Current window: " + foregroundWin.ToString());
                                // thus, stops here because the foreground window is outside this application
                                return;
                            }

                            PopupInfo popInfo = info[info.CommandId] as PopupInfo;
                            if (popInfo != null)
                            {
                                Debug.Write("### Popup info 1: " + popInfo.InfoType.ToString() + " - " + popInfo.Id + " - row mode: " + popInfo.RowMode.ToString());
                                // Inside this process, a row-mode popup of a non-main manager
                                // stays open while the container shows a dialog, so the dialog
                                // does not lose its popup.
                                if ((popInfo != null) && (popInfo.RowMode) &&
                                    (managerName != "Main") &&
                                    (container.ActiveDialog != null))
                                {
                                    Debug.Write("### Popup info 2: " + popInfo.InfoType.ToString() + " - " + popInfo.Id + " - row mode: " + popInfo.RowMode.ToString());
                                    // row-mode support popup lost focus of this application
                                    // so the dialog should not close down its popup info object
                                    allow = false;
                                }
                            }
                        }
                    }

                    // This check runs for every reason except app clicks, including the focus case
                    // above, and can override allow.
                    PopupInfo popInfo1 = info[info.CommandId] as PopupInfo;
                    if (popInfo1 != null)
                    {
                        Debug.Write("### Popup info: 3" + popInfo1.InfoType.ToString() + " - " + popInfo1.Id + " - row mode: " + popInfo1.RowMode.ToString());
                        // avoid deactivation of a level N popup that is
                        // in a selection chain only because it's level
                        // (N+1) had closed down
                        if (popInfo1 != null)
                        {
                            // this popup is a child popup of another popup
                            if ((popInfo1.ParentPopupInfo != null) &&
                                ((popInfo1.RowMode) || (popInfo1.ParentPopupInfo.RowMode)))
                            {
                                // Popups chained in row mode stay open when only their child
                                // closed, so the row does not collapse from the deepest popup back
                                // to the root.
                                allow = false; // will never close while the root Id (0) is content of the focus list
                                Debug.Write("### Allow: false");

                                // only allow info reset and MenuEvent dispatch
                                if ((popInfo1.ForceClose) || (reason == DropDownClosedReason.ForceDropDownClose))
                                {
                                    Debug.Write("### Allow: true");
                                    // An explicit forced close, either from the popup's own flag
                                    // or the close reason, still gets through.
                                    allow = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        public bool ContainsHandle(IntPtr hwnd)
        {
            return false;
        }

        /// <summary>
        /// Hit test across every chain entry; true as soon as any open element contains the screen
        /// point.
        /// </summary>
        public bool IsFocusedScreenPoint(Point p)
        {
            foreach (UIItemInfo info in focusedInfo)
            {
                if (info.ContainsScreenPoint(p))
                    return true;
            }
            return false;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Registers the namespace prefixes used by every XPath query in this class; any document
        /// queried with the returned manager must use the same namespace URIs for its elements.
        /// </summary>
        private XmlNamespaceManager InitializeXmlNameTable(XmlDocument xmlDoc)
        {
            /* initializes xml name space manager */
            XmlNamespaceManager newNSManager;

            //Setup namespaces
            newNSManager = new XmlNamespaceManager(xmlDoc.NameTable);
            
            // Add namespaces used in BriraLin core files (there are ONLY two):
            newNSManager.AddNamespace("bondns", BondNamespaceUri);
            // The bonduins prefix covers application elements, and the prefixes below cover
            // additional UI files; registering an unused prefix is harmless.
            newNSManager.AddNamespace("bonduins", "http://bondinterface.org/customui/bonduiapp");

            // Add namespaces used in extra UI (additional files: Excel, Word, PPT, Outlook, etc.)
            newNSManager.AddNamespace("bondxlns", "http://bondinterface.org/customui/excelui");
            newNSManager.AddNamespace("bondolns", "http://bondinterface.org/customui/outlookui");
            newNSManager.AddNamespace("bondpptns", "http://bondinterface.org/customui/powerpointui");
            newNSManager.AddNamespace("bondwdns", "http://bondinterface.org/customui/wordui");

            return newNSManager;
        }

        /// <summary>
        /// Merges the customization file into xmlUIDoc. New QCBs are imported and flagged custom
        /// and visibleInUI; QCBs whose id already exists in the document or in childInfo are
        /// skipped. KDDM menus and dropdown menus replace existing elements with the same id, and
        /// themes are appended when their name is new. With parseNewMenus the imported QCBs are
        /// reformatted at once by ParseMenuNode.
        /// </summary>
        private void JoinXML(string xmlCustomUIFilePath, bool parseNewMenus)
        {
            XmlDocument xmlCustomUIDoc = new XmlDocument();
            xmlCustomUIDoc.Load(xmlCustomUIFilePath);

            // setup schema files
            foreach (string name1 in container.XsdSchemaFiles)
                xmlCustomUIDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

            // validation
            XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomUIDoc);
            // Validation runs before anything is merged, so an invalid customization file throws
            // without changing xmlUIDoc.
            xmlCustomUIDoc.Validate(null);

            // menus section
            XmlNode itemsNode = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
            // Without a menus section neither QCBs nor KDDM menus are merged, but themes still
            // are.
            if (itemsNode != null)
            {
                XmlNodeList newQCBs = xmlCustomUIDoc.SelectNodes("//bondns:qcb", xmlCustomUINSManager);
                if ((newQCBs != null) && (newQCBs.Count > 0))
                {
                    XmlNode newMenuNode;
                    XmlAttribute att;

                    foreach (XmlNode qcbNode in newQCBs)
                    {
                        att = qcbNode.Attributes["id"];
                        if (att == null)
                            continue;

                        // A QCB already present in the working document keeps its existing
                        // definition; the custom copy is ignored.
                        if (xmlUIDoc.SelectSingleNode("//bondns:menus//bondns:qcb[@id=\"" + att.Value + "\"]", xmlNSManager) != null)
                        {
                            continue;
                        }
                        /* Joining de newQCBs document into the parent menu document */
                        if (!ContainsInfo(att.Value))
                        {
                            // import the new into the object XML document UI so we cange its state to custom
                            newMenuNode = xmlUIDoc.ImportNode(qcbNode, true);

                            // mark this qcb node as a custom QCB to the object XML document UI
                            att = xmlUIDoc.CreateAttribute("custom");
                            // The custom flag lets UpdateCustomQCBsXML and SaveQCBs strip the
                            // attribute again when writing QCBs back to a customization file.
                            att.Value = "true";
                            newMenuNode.Attributes.Append(att);
                            // mark as discoverable
                            att = xmlUIDoc.CreateAttribute("visibleInUI");
                            // Merged QCBs are marked visible so GenerateQCBsNodes and
                            // ReloadCustomUI will process them.
                            att.Value = "true";
                            newMenuNode.Attributes.Append(att);
                            // add node with custom flag on to the object XML UI document
                            itemsNode.AppendChild(newMenuNode);

                            if (parseNewMenus)
                            {
                                // Reformatting here is only needed after startup; during
                                // construction GenerateUITree formats every QCB later.
                                ParseMenuNode(newMenuNode);
                            }
                        }
                    }
                }

                // kddRowsDocuments section
                XmlNodeList newKDDMNodes = xmlCustomUIDoc.SelectNodes("//bondns:menus//bondns:kddm", xmlCustomUINSManager);
                XmlNode dropDowns = xmlCustomUIDoc.SelectSingleNode("//bondns:dropdowns", xmlCustomUINSManager);
                // The KDDM is merged only when the first kddm element has children and the
                // dropdowns section is not empty, so a customization without dropdowns leaves the
                // stock KDDM in place.
                if ((newKDDMNodes != null) && (dropDowns != null) && (newKDDMNodes.Count > 0) && (newKDDMNodes[0].HasChildNodes) && (dropDowns.HasChildNodes))
                {
                    XmlNode newMenuNode;
                    XmlAttribute att;
                    foreach (XmlNode kddmNode in newKDDMNodes)
                    {
                        att = kddmNode.Attributes["id"];
                        if (att == null)
                            continue;

                        // The check uses childInfo, so once a KDDM info is registered a later
                        // merge no longer replaces its XML.
                        if (!(ContainsInfo(att.Value)))
                        {
                            /* Joining de newKDDMNode into the menus node */
                            XmlNode oldNode = xmlUIDoc.SelectSingleNode("//bondns:menus//bondns:kddm[@id=\"" + att.Value + "\"]", xmlNSManager);

                            // removing old nodes which were present in the 
                            // {xml} elements of the not so old 
                            // parsed {menus} element
                            if (oldNode != null)
                            {
                                // The old element is removed before the new one is appended, so
                                // the menus section never holds two KDDMs with the same id.
                                itemsNode.RemoveChild(oldNode);
                            }

                            // import new nodes into this document
                            newMenuNode = xmlUIDoc.ImportNode(kddmNode, true);

                            itemsNode.AppendChild(newMenuNode);
                        }
                    }

                    // Joining de newKDDMNodes into the droptwDownMenus node
                    XmlNode dropDownMenus = xmlUIDoc.SelectSingleNode("//bondns:topUI", xmlNSManager);
                    if (dropDownMenus != null)
                    {
                        // Dropdown menus are matched by id under topUI; each custom dropdown
                        // replaces the one with the same id or is appended when new.
                        XmlNode newDropDownMenus = xmlUIDoc.SelectSingleNode("//bondns:dropdowns", xmlNSManager);
                        if (newDropDownMenus == null)
                        {
                            // should never happen because this section 
                            // is added by the UI compiler if it doesn't find one
                            newDropDownMenus = xmlUIDoc.CreateElement("dropdowns", xmlUIDoc.NamespaceURI);
                            dropDownMenus.AppendChild(newDropDownMenus);
                        }

                        if (newDropDownMenus != null)
                        {
                            // Non-element children and elements without an id are skipped.
                            foreach (XmlNode nKDDMChildNode in dropDowns)
                            {
                                if (nKDDMChildNode.NodeType != XmlNodeType.Element)
                                    continue;

                                att = nKDDMChildNode.Attributes["id"];
                                if (att == null)
                                {
                                    continue;
                                }

                                XmlNode oldDropDownNode = xmlUIDoc.SelectSingleNode("//bondns:topUI//bondns:dropdowns//bondns:dropdownMenu[@id=\"" + att.Value + "\"]",
                                                                                    xmlNSManager);

                                // removing old nodes which were present in the 
                                // {xml} elements of the not so old 
                                // parsed {menus} element.
                                if (oldDropDownNode != null)
                                {
                                    newDropDownMenus.RemoveChild(oldDropDownNode);
                                }

                                // import new node into this document
                                newMenuNode = xmlUIDoc.ImportNode(nKDDMChildNode, true);

                                newDropDownMenus.AppendChild(newMenuNode);
                            }
                        }
                    }
                }
            }

            // themes section
            XmlNode themesNode = xmlUIDoc.SelectSingleNode("//bondns:themes", xmlNSManager);
            // Merged themes are only added to the document here; they become ThemeInfo objects
            // when LoadInlineThemes or GenerateUITree parses the themes element.
            if (themesNode != null)
            {
                XmlNodeList newThemes = xmlCustomUIDoc.SelectNodes("//bondns:theme", xmlCustomUINSManager);
                if ((newThemes != null) && (newThemes.Count > 0))
                {
                    XmlNode newNode;
                    XmlAttribute att;

                    foreach (XmlNode themeNode in newThemes)
                    {
                        att = themeNode.Attributes["name"];
                        if (att == null)
                            continue;

                        // A theme whose name already exists in the document keeps its stock
                        // definition.
                        if (xmlUIDoc.SelectSingleNode("//bondns:themes//bondns:theme[@name=\"" + att.Value + "\"]", xmlNSManager) != null)
                        {
                            continue;
                        }

                        /* Joining de themes document into the parent document */
                        // import the new into the object XML document UI so we change its state to custom
                        newNode = xmlUIDoc.ImportNode(themeNode, true);

                        // marks this theme node as a custom theme to the object XML document UI
                        att = xmlUIDoc.CreateAttribute("custom");
                        // Marks the theme as coming from the customization file.
                        att.Value = "true";
                        newNode.Attributes.Append(att);

                        // add node with custom flag on to the object XML UI document
                        themesNode.AppendChild(newNode);
                    }
                }
            }
        }

        /// <summary>
        /// Parses an individual {menu} node from a selected UI XML document.
        /// After the QCBs are added to the XmlDocument they become part of the
        /// UI and they can be accessed anytime as needed.
        /// </summary>
        /// <param name="menuNode"></param>
        private void ParseMenuNode(XmlNode menuNode)
        {
            // check to see whether the node has child elements or not
            if (menuNode.HasChildNodes)
            {
                // For a non-template QCB with element children, builds a formatted copy: a title
                // separator, at most 11 items with a separator after each ItemsInSection items,
                // and a trailing Next QCB item. The copy is appended to the same parent and the
                // original is removed, so formatted QCBs end up after the other menus. The
                // MenuInfo is only used to read flags and is disposed.
                MenuInfo menuInfo;
                XmlNode newMenuNode;

                // hold boolean value to indicate if  
                // the source xmlNode must be removed from the node tree
                bool removeSourceNode = false;

                menuInfo = MenuInfo.CreateMenu(menuNode);
                try
                {
                    // templates are not processed
                    if (menuInfo.IsQCB && !menuInfo.IsTemplate)
                    {
                        // At most 11 items are copied into the formatted QCB; later children are
                        // dropped from it.
                        int itemInSections = 11;
                        int itemsPerSection = menuInfo.ItemsInSection;
                        
                        int popupSecuence = itemInSections;


                        int realChileNodesCount = 0;
                        List<XmlNode> badNodes = new List<XmlNode>();
                        for (int i = 0; i < menuNode.ChildNodes.Count; i++)
                        {
                            // Comments and whitespace are collected and removed so only elements
                            // are counted and copied.
                            if (menuNode.ChildNodes[i].NodeType != XmlNodeType.Element)
                            {
                                badNodes.Add(menuNode.ChildNodes[i]);
                                continue;
                            }
                            realChileNodesCount++;
                        }

                        // eliminates comments which are left within the {menu} node
                        // so not to conflict with the counting algorithm as below
                        foreach (XmlNode badNode in badNodes)
                            menuNode.RemoveChild(badNode);
                        badNodes.Clear();

                        // A QCB with only comments returns early; finally still disposes the info,
                        // and the original is kept because removeSourceNode is still false.
                        if (realChileNodesCount == 0)
                            return;

                        int lastSection = realChileNodesCount - itemInSections;
                        // CloneNode(false) copies the element with its attributes but no children,
                        // giving an empty shell to fill.
                        newMenuNode = menuNode.CloneNode(false);
                        removeSourceNode = true;

                        // parsing for popup creation
                        int secuence = 0;
                        int xPopupSecuence = itemInSections;
                        int sectionItemCount = 0;

                        string newId = newMenuNode.Attributes["id"].Value;
                        // The title separator id is the QCB id with "_sep" appended, e.g.
                        // "qcb_custom1_sep".
                        newMenuNode.AppendChild(CreateSeparatorNode(newId + "_sep", false, true));

                        for (int i = 0; i < menuNode.ChildNodes.Count; i++)
                        {
                            newMenuNode.AppendChild(menuNode.ChildNodes[i].CloneNode(true));
                            sectionItemCount++;
                            // With ItemsInSection 4 and 11 items the copy reads: title separator,
                            // 4 items, "_sep1", 4 items, "_sep2", 3 items, then Next QCB. An
                            // ItemsInSection of 0 adds no section separators.
                            if ((itemsPerSection > 0) && (sectionItemCount == itemsPerSection))
                            {
                                secuence++;
                                sectionItemCount = 0;

                                newMenuNode.AppendChild(CreateSeparatorNode(newId + "_sep" + secuence.ToString(), false));
                            }
                            // The counter starts at 11 and the loop stops when it reaches zero,
                            // i.e. right after the 11th copied child.
                            if (--xPopupSecuence == 0)
                            {
                                break;
                            }
                        }

                        // adds the dummy item always present in a QCB,
                        // the 'Next item' item
                        newMenuNode.AppendChild(CreateNextQCBItemNode(newMenuNode, 
                            /*New id*/newId + "_nextitem",
                            "Next QCB", "F12"));

                        // The formatted copy is added before the original is removed, so the
                        // parent never loses the QCB in between.
                        menuNode.ParentNode.AppendChild(newMenuNode);
                    }
                }
                finally
                {
                    if (menuInfo != null) ((IDisposable)menuInfo).Dispose();
                }

                // goodbye from source document
                if (removeSourceNode)
                    menuNode.ParentNode.RemoveChild(menuNode);
            }
        }
        
        // Creates a null separator to use by qcbs
        private XmlNode CreateSeparatorNode(string id, bool moreSep, bool titleSep = false)
        {
            // Only MORE and TITLESEP separators carry a tag; plain section separators have just an
            // id. When both flags are set, MORE wins.
            XmlNode mySepNode = xmlUIDoc.CreateElement("menuSeparator");
            XmlAttribute att = xmlUIDoc.CreateAttribute("id");
            att.Value = id;
            mySepNode.Attributes.Append(att);

            if (moreSep || titleSep)
            {
                att = xmlUIDoc.CreateAttribute("tag");
                if (moreSep)
                    att.Value = "MORE";
                else
                    att.Value = "TITLESEP";
                mySepNode.Attributes.Append(att);
            }

            return mySepNode;
        }

        // Creates a generic (more) item to be used
        // at the end of a scrolled popup to forward to the next one
        private XmlNode CreateMoreItemNode(XmlNode parentNode, string id, string popupId, string label, string fkey)
        {
            // Label and font come from the parent's moreItemLabel and moreItemFontId attributes
            // when present, otherwise from the label argument and no font. The popupId points at
            // the next page so the item opens it.
            XmlNode myMoreNode = xmlUIDoc.CreateElement("menuItem");
            
            XmlAttribute att = xmlUIDoc.CreateAttribute("id");
            att.Value = id;
            myMoreNode.Attributes.Append(att);

            att = xmlUIDoc.CreateAttribute("popupId");
            att.Value = popupId;
            myMoreNode.Attributes.Append(att);
            
            att = xmlUIDoc.CreateAttribute("label");
            XmlAttribute parentAtt = parentNode.Attributes["moreItemLabel"];
            if (parentAtt != null)
                att.Value = parentAtt.Value;
            else
                att.Value = label;
            myMoreNode.Attributes.Append(att);
            
            att = xmlUIDoc.CreateAttribute("fkey");
            att.Value = fkey;
            myMoreNode.Attributes.Append(att);
            
            att = xmlUIDoc.CreateAttribute("tag");
            att.Value = "MORE";
            myMoreNode.Attributes.Append(att);

            parentAtt = parentNode.Attributes["moreItemFontId"];
            if (parentAtt != null)
            {
                att = xmlUIDoc.CreateAttribute("fontId");
                att.Value = parentAtt.Value;
                myMoreNode.Attributes.Append(att);
            }

            return myMoreNode;
        }

        // Creates a special item to be used 
        // at the end of a qcb to request the next qcb
        private XmlNode CreateNextQCBItemNode(XmlNode parentNode, string id, string label, string fkey)
        {
            // Builds the item that moves to the next QCB: commandId nextMenuItem and tag NEXT,
            // with label and font taken from the QCB's nextItemLabel and nextItemFontId when
            // present.
            XmlNode myNextNode = xmlUIDoc.CreateElement("menuItem");
            
            XmlAttribute att = xmlUIDoc.CreateAttribute("id");
            att.Value = id;
            myNextNode.Attributes.Append(att);

            att = xmlUIDoc.CreateAttribute("commandId");
            att.Value = "nextMenuItem";
            myNextNode.Attributes.Append(att);
            
            att = xmlUIDoc.CreateAttribute("label");
            XmlAttribute parentAtt = parentNode.Attributes["nextItemLabel"];
            if (parentAtt != null)
                att.Value = parentAtt.Value;
            else
                att.Value = label;
            myNextNode.Attributes.Append(att);
            
            att = xmlUIDoc.CreateAttribute("fkey");
            att.Value = fkey;
            myNextNode.Attributes.Append(att);

            
            att = xmlUIDoc.CreateAttribute("tag");
            att.Value = "NEXT";
            myNextNode.Attributes.Append(att);

            parentAtt = parentNode.Attributes["nextItemFontId"];
            if (parentAtt != null)
            {
                att = xmlUIDoc.CreateAttribute("fontId");
                att.Value = parentAtt.Value;
                myNextNode.Attributes.Append(att);
            }

            return myNextNode;
        }

        /// <summary>
        /// Processes the popup popupNode recursively. For every popup 
        /// found a PopupInfo object is added to its parentInfo object
        /// </summary>
        /// <param name="parentInfo"></param>
        /// <param name="nsmgr"></param>
        /// <param name="level">Popup level (starts from 1)</param>
        private UIItemInfo ParsePopupMenu(UIItemInfo parentInfo, XmlNamespaceManager nsmgr, int level)
        {
            // Recursively builds the popup opened by parentInfo, found as the popupMenu element
            // whose id equals parentInfo's CommandId; returns null when there is none. Each item
            // is bound to a container command; nested popups recurse with level plus one, except
            // that a row-mode popup only follows its 'more' item. The new popup is finally bound
            // to the popupMenu command with parentInfo as parent. An empty popupMenu element still
            // yields a popup holding only the items CreatePopup adds itself.
            PopupInfo newPopupInfo = null;
            XmlNode popupNode = xmlUIDoc.SelectSingleNode("//bondns:popups//bondns:popupMenu[@id=\"" + parentInfo.CommandId + "\"]", nsmgr);
            if (popupNode != null)
            {
                MenuItemInfo[] extraItems;
                if (popupNode.HasChildNodes)
                {
                    // CreatePopup can hand back extra items it created, such as ESC buttons and
                    // separators, which are bound below.
                    newPopupInfo = PopupInfo.CreatePopup(popupNode, level, out extraItems);
                    try
                    {
                        parentInfo.AddItem(newPopupInfo);
                    }
                    catch (Exception error)
                    {
                        throw error;
                    }

                    // items created by the popup itself
                    if (extraItems != null)
                    {
                        foreach (MenuItemInfo extraItem in extraItems)
                        {
                            // Extra items are either separators or ESC buttons, so they get the
                            // menuSeparator or escMenuItem command.
                            if (extraItem.IsSeparator)
                                extraItem.AttachCommand(this, newPopupInfo, Container.Commands["menuSeparator"], null);
                            else
                                extraItem.AttachCommand(this, newPopupInfo, Container.Commands["escMenuItem"], null);
                            newPopupInfo.AddItem(extraItem);
                        }
                    }

                    foreach (XmlNode itemNode in popupNode.ChildNodes)
                    {
                        if (itemNode.NodeType != XmlNodeType.Element)
                            continue;

                        MenuItemInfo newMenuItemInfo = MenuItemInfo.CreateMenuItem(itemNode);
                        if (newMenuItemInfo.IsSeparator)
                        {
                            newMenuItemInfo.AttachCommand(this, newPopupInfo, Container.Commands["menuSeparator"], null);
                        }
                        else
                        {
                            if (newMenuItemInfo.InfoType == UIItemInfoTypes.Popup)
                            {
                                PopupInfo secondaryPopupInfo = null;
                                // row mode popups only follow their 'more' item
                                if (newPopupInfo.RowMode)
                                {
                                    if (newMenuItemInfo.IsMoreItem)
                                        secondaryPopupInfo = ParsePopupMenu(newMenuItemInfo, nsmgr, level + 1) as PopupInfo;
                                }
                                else
                                {
                                    secondaryPopupInfo = ParsePopupMenu(newMenuItemInfo, nsmgr, level + 1) as PopupInfo;
                                }

                                // An item whose nested popup was built takes that popup's command;
                                // otherwise it falls back to the generic popupMenu command.
                                if ((secondaryPopupInfo != null) && (!String.IsNullOrEmpty(secondaryPopupInfo.CommandId)))
                                {
                                    newMenuItemInfo.AttachCommand(this, newPopupInfo, Container.Commands[secondaryPopupInfo.CommandId], null);
                                }
                                else
                                {
                                    newMenuItemInfo.AttachCommand(this, newPopupInfo, Container.Commands["popupMenu"], null);
                                }
                            }
                            else
                            {
                                // The main menu binds every command id as written; other managers
                                // bind only ids the container knows and use dummyCommand for the
                                // rest.
                                if (mainMenu)
                                {
                                    newMenuItemInfo.AttachCommand(this, newPopupInfo, Container.Commands[newMenuItemInfo.CommandId], null);
                                }
                                else if (Container.Commands.Keys.Contains(newMenuItemInfo.CommandId))
                                {
                                    newMenuItemInfo.AttachCommand(this, newPopupInfo, Container.Commands[newMenuItemInfo.CommandId], null);
                                }
                                else
                                {
                                    newMenuItemInfo.AttachCommand(this, newPopupInfo, Container.Commands["dummyCommand"], null);
                                }
                            }
                        }
                        newPopupInfo.AddItem(newMenuItemInfo);
                    }

                    // The popup is bound after its items, with parentInfo as its parent.
                    newPopupInfo.AttachCommand(this, parentInfo, Container.Commands["popupMenu"], null);
                }
                else
                {
                    // An element without children still produces a popup so the item opening it
                    // has a target.
                    newPopupInfo = PopupInfo.CreatePopup(popupNode, level, out extraItems);
                    parentInfo.AddItem(newPopupInfo);

                    // items created by the popup itself
                    if (extraItems != null)
                    {
                        foreach (MenuItemInfo extraItem in extraItems)
                        {
                            if (extraItem.IsSeparator)
                                extraItem.AttachCommand(this, newPopupInfo, Container.Commands["menuSeparator"], null);
                            else
                                extraItem.AttachCommand(this, newPopupInfo, Container.Commands["escMenuItem"], null);
                            newPopupInfo.AddItem(extraItem);
                        }
                    }

                    newPopupInfo.AttachCommand(this, parentInfo, Container.Commands["popupMenu"], null);
                }
            }
            return newPopupInfo;
        }

        // Returns the first visible QCB of the given row
        private MenuInfo GetQCBMenuInfo(int qcbRow)
        {
            // Returns the first QCB of the row that is visible in both the menu and the UI, in
            // childInfo order; null when none qualifies.
            foreach (UIItemInfo info in Items)
            {
                if (info.InfoType == UIItemInfoTypes.Menu)
                {
                    MenuInfo mInfo = (MenuInfo)info;
                    if (mInfo.IsQCB && (mInfo.QCBRow == qcbRow) && mInfo.VisibleInMenu && mInfo.VisibleInUI)
                        return mInfo;
                }
            }
            return null;
        }

        public void GenerateUITree(Graphics graphics = null, Font font = null)
        {
            // Reset on every call so a second call measures anew.
            longestLabelLength = 0;
            if (xmlUIDoc != null)
            {
                // command descriptors for debugging purposes
                XmlNode commandsNode = xmlUIDoc.SelectSingleNode("//bondns:commands", xmlNSManager);
                // Command descriptors are read first; an element needs both id and name, and the
                // first descriptor for an id wins.
                if ((commandsNode != null) && commandsNode.HasChildNodes)
                {
                    XmlAttribute att;
                    string cmdId, cmdName, cmdShortName, cmdIconId;
                    CommandDescriptor cmdDescriptor;

                    foreach (XmlNode node in commandsNode.ChildNodes)
                    {
                        if (node.NodeType != XmlNodeType.Element)
                            continue;

                        // Comments have null Attributes and whitespace no attributes; the element
                        // check above already skips them.
                        if (node.Attributes.Count <= 0)
                            continue;

                        att = node.Attributes["id"];
                        if (att == null)
                            continue;

                        cmdId = att.Value;
                        if (cmdDescriptors.ContainsKey(cmdId))
                            continue;

                        att = node.Attributes["name"];
                        if (att == null)
                            continue;

                        cmdName = att.Value;

                        cmdShortName = String.Empty;
                        cmdIconId = String.Empty;

                        att = node.Attributes["shortName"];
                        if (att != null)
                            cmdShortName = att.Value;

                        att = node.Attributes["iconId"];
                        if (att != null)
                            cmdIconId = att.Value;

                        cmdDescriptor = new CommandDescriptor();
                        cmdDescriptor.Id = cmdId;
                        cmdDescriptor.Name = cmdName;
                        cmdDescriptor.ShortName = cmdShortName;
                        cmdDescriptor.IconId = cmdIconId;

                        cmdDescriptors.Add(cmdId, cmdDescriptor);
                    }
                }

                // predefined popup elements
                XmlNode popupsNode = xmlUIDoc.SelectSingleNode("//bondns:popups", xmlNSManager);
                // Long popups are split into pages before any info is built, so ParsePopupMenu
                // later finds the pages by id.
                if ((popupsNode != null) && (popupsNode.HasChildNodes))
                {
                    PopupInfo pi;
                    XmlNode newNode;
                    List<XmlNode> oldPopups = new List<XmlNode>();
                    List<XmlNode> secItemList;

                    foreach (XmlNode popupNode in popupsNode.ChildNodes)
                    {
                        if (popupNode.HasChildNodes)
                        {
                            PopupInfo menuInfo1 = pi = PopupInfo.CreatePopup(popupNode);
                            try
                            {
                                // Popups with ItemsInMenu above -1 are paged with ItemsInMenu
                                // minus 1 items per page, leaving room for the 'More' item. For
                                // example, ItemsInMenu 12 gives 11 items per page, and 25 elements
                                // give pages p, p_1 and p_2 holding 11, 11 and 3 items.
                                if (pi.ItemsInMenu > -1)
                                {
                                    int itemInSections = pi.ItemsInMenu - 1;
                                    int itemsPerSection = pi.ItemsInSection;

                                    int secuence = itemInSections;
                                    int visibleNodes = 0;

                                    // Calculates the width of this popup prediced on the
                                    // label length of the menu item labels

                                    List<XmlNode> badNodes1 = new List<XmlNode>();
                                    // Label widths are measured only when both graphics and font
                                    // are given; the count of element children is taken in both
                                    // branches.
                                    if ((graphics != null) && (font != null))
                                    {
                                        for (int i = 0; i < popupNode.ChildNodes.Count; i++)
                                        {
                                            if (popupNode.ChildNodes[i].NodeType != XmlNodeType.Element)
                                            {
                                                badNodes1.Add(popupNode.ChildNodes[i]);
                                            }
                                            else
                                            {
                                                if (popupNode.ChildNodes[i].Attributes["label"] != null)
                                                {
                                                    String label = popupNode.ChildNodes[i].Attributes["label"].Value;
                                                    if (!String.IsNullOrEmpty(label))
                                                    {
                                                        // The measured text is the label with a fixed suffix
                                                        // appended, and the widest result across all popups
                                                        // is kept.
                                                        SizeF size = graphics.MeasureString(label + "XXF12 XX", font);
                                                        if (longestLabelLength < (int)size.Width)
                                                            longestLabelLength = (int)size.Width;
                                                    }
                                                }
                                                visibleNodes++;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < popupNode.ChildNodes.Count; i++)
                                        {
                                            if (popupNode.ChildNodes[i].NodeType != XmlNodeType.Element)
                                            {
                                                badNodes1.Add(popupNode.ChildNodes[i]);
                                            }
                                            else visibleNodes++;
                                        }
                                    }

                                    // eliminates comments which are left within the {block} node
                                    // so not to conflict with the counting algorithm as below
                                    foreach (XmlNode badNode in badNodes1)
                                        popupNode.RemoveChild(badNode);
                                    badNodes1.Clear();

                                    // A popup with only comments is skipped; continue still runs
                                    // the finally that disposes the info.
                                    if (visibleNodes == 0)
                                        continue;

                                    // calculates the number of iterations that need to be applied
                                    int pixelsInPopup = (visibleNodes / itemInSections);
                                    int lastSection;
                                    if ((pixelsInPopup * itemInSections) < visibleNodes)
                                    {
                                        lastSection = (visibleNodes - (pixelsInPopup * itemInSections));
                                        pixelsInPopup++;
                                    }
                                    else
                                        lastSection = itemInSections;

                                    secItemList = null;
                                    if (pixelsInPopup > 0)
                                    {
                                        secItemList = new List<XmlNode>();

                                        for (int i = 0; i < pixelsInPopup; i++)
                                        {
                                            // Each page starts as a shallow copy of the original
                                            // element, keeping its attributes but no items.
                                            newNode = popupNode.CloneNode(false);

                                            // if this is an scrolled popup then
                                            // remove the items-in-menu element
                                            // from newNode
                                            newNode.Attributes.Remove(newNode.Attributes["itemsCount"]);
                                            newNode.Attributes.Remove(newNode.Attributes["sections"]);

                                            // as for the rest, if the pixelInPopup > 1 
                                            // change the id 
                                            if (i > 0)
                                            {
                                                // Only pages after the first get a suffix, so the
                                                // first page keeps the original id and references to
                                                // it stay valid.
                                                XmlAttribute idAtt = newNode.Attributes["id"];
                                                idAtt.Value = idAtt.Value + "_" + i.ToString();
                                            }

                                            secItemList.Add(newNode);
                                        }
                                        // The original is queued for removal after the loop,
                                        // because removing a child while enumerating ChildNodes
                                        // would disturb the enumeration.
                                        oldPopups.Add(popupNode);
                                    }
                                    if ((secItemList != null) && (secItemList.Count > 0))
                                    {
                                        // appends popup elements into an scrolled popup node
                                        int xCurrent;
                                        string newId;
                                        int secItemCount = 0;
                                        int specialSecuence = 0;
                                        for (int z = 0; z < secItemList.Count; z++)
                                        {
                                            newNode = secItemList[z];

                                            // each secItemList popup node content varies between 1 and itemInSections elements
                                            xCurrent = itemInSections;
                                            secItemCount = 0;
                                            newId = newNode.Attributes["id"].Value;

                                            // Page z copies up to itemInSections children starting
                                            // at z times the page size. Section separators are
                                            // added after each ItemsInSection items, counted
                                            // across pages, so their ids stay unique within the
                                            // popup.
                                            for (int i = (z * itemInSections); i < popupNode.ChildNodes.Count; i++)
                                            {
                                                newNode.AppendChild(popupNode.ChildNodes[i].CloneNode(true));
                                                secItemCount++;
                                                if (secItemCount == itemsPerSection)
                                                {
                                                    specialSecuence++;
                                                    secItemCount = 0;
                                                    newNode.AppendChild(CreateSeparatorNode(newId + "_sep" + specialSecuence.ToString(), false));
                                                }
                                                if (--xCurrent == 0)
                                                {
                                                    break;
                                                }
                                            }

                                            if (newNode.HasChildNodes)
                                            {
                                                // add a 'More' entry at the end of the popup node
                                                // which forwards the user to the next scrolled popup
                                                if (z != (secItemList.Count - 1))
                                                    newNode.AppendChild(CreateMoreItemNode(newNode,
                                                        /*New id*/newId + "_moreitem", secItemList[z + 1].Attributes["id"].Value,
                                                        "More", "F12"));
                                            }

                                            popupsNode.AppendChild(newNode);
                                        }
                                        secItemList.Clear();
                                    }
                                }
                            }
                            finally
                            {
                                if (menuInfo1 != null) ((IDisposable)menuInfo1).Dispose();
                            }
                        }
                    }
                    // removal from the UI schema should be performed outside
                    // the node's child loop
                    if (oldPopups.Count > 0)
                    {
                        foreach (XmlNode node in oldPopups)
                            popupsNode.RemoveChild(node);
                        oldPopups.Clear();
                    }
                }

                // process qcbs sections and sub-sections
                GenerateQCBsNodes();

                // KDDM window processing
                hasCustomKDDM = false;
                // Only the first kddm element with children is processed; the row counter stops
                // the loop after one toolbar.
                XmlNodeList customKDDMNodes;
                customKDDMNodes = xmlUIDoc.SelectNodes("//bondns:kddm", xmlNSManager);
                if ((customKDDMNodes != null) && (customKDDMNodes.Count > 0))
                {
                    MenuInfo menuInfo1;
                    XmlNode qcbNode;
                    int qcbRow = 1;
                    XmlNode newNode;
                    List<XmlNode> oldNodes = new List<XmlNode>();

                    int i = 0;
                    while (i < customKDDMNodes.Count)
                    {
                        if ((qcbRow) > 1) //only one row supported at this point
                        {
                            break;
                        }

                        qcbNode = customKDDMNodes[i];
                        if (qcbNode.HasChildNodes)
                        {
                            // The menu info is only used to read the toolbar and template flags
                            // and is disposed in finally.
                            MenuInfo menuInfo2 = menuInfo1 = MenuInfo.CreateMenu(qcbNode);
                            try
                            {
                                // templates are not processed
                                if (menuInfo1.IsKDDMToolbar && !menuInfo1.IsTemplate)
                                {
                                    int itemsPerRow = 12;

                                    // -- Remove unwanted junk from the document structure
                                    int realChileNodesCount = 0;
                                    List<XmlNode> badNodes = new List<XmlNode>();
                                    // Comments inside the toolbar are removed first so only
                                    // elements are copied.
                                    for (int y = 0; y < qcbNode.ChildNodes.Count; y++)
                                    {
                                        if (qcbNode.ChildNodes[y].NodeType != XmlNodeType.Element)
                                        {
                                            badNodes.Add(qcbNode.ChildNodes[y]);
                                            continue;
                                        }
                                        realChileNodesCount++;
                                    }

                                    // eliminates comments which are left within the {menu} node
                                    // so not to conflict with the counting algorithm as below
                                    foreach (XmlNode badNode in badNodes)
                                        qcbNode.RemoveChild(badNode);
                                    badNodes.Clear();

                                    // nothing to do when no element is left
                                    if (realChileNodesCount > 0)
                                    {
                                        // Count the remaining rows, i.e. rows beyond the first set of rows,
                                        // these are always the total row count minus the max count of 12
                                        int remainingQCBRows = realChileNodesCount - itemsPerRow;
                                        // clone the plain QCB XmlNode needing to be split up so it can
                                        // allocate first row of the source menu node
                                        newNode = qcbNode.CloneNode(false);
                                        oldNodes.Add(qcbNode);

                                        string auxQCBId = newNode.Attributes["id"].Value;

                                        for (int y = 0; y < qcbNode.ChildNodes.Count; y++)
                                        {
                                            newNode.AppendChild(qcbNode.ChildNodes[y].CloneNode(true));
                                        }

                                        qcbNode.ParentNode.AppendChild(newNode);
                                        qcbRow++;
                                    }
                                }
                            }
                            finally
                            {
                                if (menuInfo2 != null) ((IDisposable)menuInfo2).Dispose();
                            }
                        }
                        i++;
                    }
                    // Originals are removed after the loop for the same reason as with popups.
                    if (oldNodes.Count > 0)
                    {
                        foreach (XmlNode node in oldNodes)
                            node.ParentNode.RemoveChild(node);
                        oldNodes.Clear();
                    }
                }

                // menus section
                XmlNode menuSection = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
                // Builds the info objects from the menus section. Menus already registered are
                // skipped, so a second call only adds new ones. The top menu is built by every
                // manager; QCB and KDDM menus only by the main manager.
                if ((menuSection != null) && (menuSection.HasChildNodes))
                {
                    MenuInfo mi;
                    MenuItemInfo qpi;
                    XmlAttribute att;

                    foreach (XmlNode menuNode in menuSection.ChildNodes)
                    {
                        if (menuNode.NodeType != XmlNodeType.Element)
                            continue;

                        att = menuNode.Attributes["id"];
                        if (att == null)
                            continue;

                        if (!(ContainsInfo(att.Value)))
                        {
                            // Menus that are neither top menu, QCB nor KDDM toolbar are created
                            // but never registered.
                            mi = MenuInfo.CreateMenu(menuNode);
                            if (mi.IsTopMenu)
                            {
                                // The top menu is registered before its items are added, so it is
                                // reachable under "topMenu" while its popups are parsed.
                                AddItem(mi);

                                // set optional esc button
                                if (mi.ShowEsc)
                                {
                                    // The ESC button and its separator are both built from the
                                    // menu element itself and placed before the regular items.
                                    MenuItemInfo escInfo = MenuItemInfo.CreateMenuItem(menuNode);
                                    if (escInfo != null)
                                    {
                                        escInfo.AttachCommand(this, mi, Container.Commands["escMenuItem"], null);
                                        mi.AddItem(escInfo);
                                    }

                                    MenuItemInfo sepEscInfo = MenuItemInfo.CreateESCSeparator(menuNode);
                                    if (sepEscInfo != null)
                                    {
                                        sepEscInfo.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                        mi.AddItem(sepEscInfo);
                                    }
                                }

                                foreach (XmlNode itemNode in menuNode.ChildNodes)
                                {
                                    if (itemNode.NodeType != XmlNodeType.Element)
                                        continue;

                                    qpi = MenuItemInfo.CreateMenuItem(itemNode);
                                    // A find item gets the findBox command regardless of its own
                                    // command id.
                                    if (qpi.IsFind)
                                    {
                                        qpi.AttachCommand(this, mi, Container.Commands["findBox"], null);
                                    }
                                    else if (qpi.IsSeparator)
                                    {
                                        qpi.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                    }
                                    else
                                    {
                                        if (qpi.InfoType == UIItemInfoTypes.Popup)
                                        {
                                            qpi.AttachCommand(this, mi, Container.Commands["popupMenu"], null);
                                            // Popup items are bound to the generic popupMenu
                                            // command first and then ParsePopupMenu builds their
                                            // first-level popup.
                                            ParsePopupMenu(qpi, xmlNSManager, 1);
                                        }
                                        else
                                        {
                                            // Other managers bind ordinary items to dummyCommand,
                                            // so only the main menu runs real commands.
                                            qpi.AttachCommand(this, mi, mainMenu ? Container.Commands[qpi.CommandId] : Container.Commands["dummyCommand"], null);
                                        }
                                    }

                                    mi.AddItem(qpi);
                                }

                                // The top menu is bound to its command only after every item
                                // exists.
                                mi.VisibleInMenu = true;
                                mi.AttachCommand(this, null, Container.Commands["topMenu"], null);
                            }
                            else if (mi.IsQCB)
                            {
                                if (mainMenu)
                                {
                                    // QCBs are bound before registration, unlike the top menu, so
                                    // AddItem can list their command in allCommands.
                                    mi.AttachCommand(this, null, Container.Commands["qcb"], null);
                                    AddItem(mi);


                                    // set optional esc button (not for templates)
                                    if (mi.ShowEsc && !mi.IsTemplate)
                                    {
                                        MenuItemInfo escInfo = MenuItemInfo.CreateMenuItem(menuNode);
                                        if (escInfo != null)
                                        {
                                            escInfo.AttachCommand(this, mi, Container.Commands["escMenuItem"], null);
                                            mi.AddItem(escInfo);
                                        }

                                        MenuItemInfo sepEscInfo = MenuItemInfo.CreateESCSeparator(menuNode);
                                        if (sepEscInfo != null)
                                        {
                                            sepEscInfo.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                            mi.AddItem(sepEscInfo);
                                        }
                                    }

                                    // No element filter here; non-element children were removed
                                    // when the QCB was formatted.
                                    foreach (XmlNode itemNode in menuNode.ChildNodes)
                                    {
                                        qpi = MenuItemInfo.CreateMenuItem(itemNode);

                                        if (qpi.IsSeparator)
                                        {
                                            qpi.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                        }
                                        else
                                        {
                                            if (qpi.InfoType == UIItemInfoTypes.Popup)
                                            {
                                                // Looks for an existing info that shares the popup
                                                // item's CommandId and whose command the container
                                                // knows, and reuses that command; the first match
                                                // wins, otherwise popupMenu is used.
                                                object command = Container.Commands["popupMenu"];

                                                // scan any of the known {id} attribute values
                                                // from all objects in the container xml core UI
                                                // NOTE: VERIFY PERFORMANCE IMPACT HERE 
                                                // {AllInfos is a complete UIInfo list}
                                                foreach (object itemS in AllInfos.Values)
                                                {
                                                    UIItemInfo item = (UIItemInfo)itemS;
                                                    if ((item.CommandId == qpi.CommandId) && (item.UICommand != null))
                                                    {
                                                        if (Container.Commands.ContainsKey(item.UICommand.Id))
                                                        {
                                                            command = Container.Commands[item.UICommand.Id];
                                                            break;
                                                        }
                                                        Debug.WriteLine(String.Format("### CommandId: {0}, ParentId: {1}", item.CommandId, (item.ParentInfo != null ? item.ParentInfo.Id : "")));
                                                    }
                                                }

                                                qpi.AttachCommand(this, mi, command, null);
                                                ParsePopupMenu(qpi, xmlNSManager, 1);
                                            }
                                            else
                                            {
                                                qpi.AttachCommand(this, mi, mainMenu ? Container.Commands[qpi.CommandId] : Container.Commands["dummyCommand"], null);
                                            }
                                        }
                                        mi.AddItem(qpi);
                                    }
                                }
                            }
                            else if (mi.IsKDDMToolbar)
                            {
                                if (mainMenu)
                                {
                                    mi.AttachCommand(this, null, Container.Commands["kddMenu"], null);
                                    // KDDM items each get their drop-down command list loaded
                                    // right after they are added.
                                    AddItem(mi);

                                    foreach (XmlNode itemNode in menuNode.ChildNodes)
                                    {
                                        qpi = MenuItemInfo.CreateMenuItem(itemNode);

                                        if (qpi.IsSeparator)
                                        {
                                            qpi.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                        }
                                        else
                                        {
                                            qpi.AttachCommand(this, mi, mainMenu ? Container.Commands[qpi.CommandId] : Container.Commands["dummyCommand"], null);
                                        }

                                        mi.AddItem(qpi);
                                        // LoadDropDownMenu adds one kddmDescriptors entry per
                                        // command item, even when no dropdown exists for it.
                                        LoadDropDownMenu(qpi);
                                    }
                                }
                            }
                        }
                    }
                }

                // themes section
                XmlNode themes = xmlUIDoc.SelectSingleNode("//bondns:themes", xmlNSManager);
                if ((themes != null) && (themes.HasChildNodes))
                {
                    // ThemeLoaded is raised on the first pass that finds a themes element even
                    // when nothing new was added, and afterwards only when themes were added.
                    if (AddThemesFromNode(themes) || !treeThemesAnnounced)
                    {
                        treeThemesAnnounced = true;
                        RaiseThemeLoaded();
                    }
                }
            }
        }

        /// <summary>
        /// Formats every visible, non-template QCB the same way ParseMenuNode does: title
        /// separator, at most 11 items with section separators, and a Next QCB item. The originals
        /// are removed after the loop so the node list is not disturbed.
        /// </summary>
        public void GenerateQCBsNodes()
        {
            hasCustomQCBs = false;
            XmlNodeList customQCBNodes;
            customQCBNodes = xmlUIDoc.SelectNodes("//bondns:qcb", xmlNSManager);
            if ((customQCBNodes != null) && (customQCBNodes.Count > 0))
            {
                MenuInfo menuInfo1;
                XmlNode qcbNode;
                int qcbRow = 1;
                XmlNode newNode;
                List<XmlNode> oldNodes = new List<XmlNode>();

                int i = 0;
                while (i < customQCBNodes.Count)
                {
                    qcbNode = customQCBNodes[i];
                    if (qcbNode.HasChildNodes)
                    {
                        MenuInfo menuInfo2 = menuInfo1 = MenuInfo.CreateMenu(qcbNode);
                        try
                        {
                            // templates and QCBs not visible in the UI are not processed
                            if (menuInfo1.IsQCB && !menuInfo1.IsTemplate && menuInfo1.VisibleInUI)
                            {
                                // Set for any QCB that qualifies, before its children are checked.
                                hasCustomQCBs = true;

                                int itemInSections = 11;
                                int itemsPerSection = menuInfo1.ItemsInSection;

                                int popupSecuence = itemInSections;

                                // -- Remove unwanted junk from the document structure
                                int realChileNodesCount = 0;
                                List<XmlNode> badNodes = new List<XmlNode>();
                                for (int y = 0; y < qcbNode.ChildNodes.Count; y++)
                                {
                                    if (qcbNode.ChildNodes[y].NodeType != XmlNodeType.Element)
                                    {
                                        badNodes.Add(qcbNode.ChildNodes[y]);
                                        continue;
                                    }
                                    realChileNodesCount++;
                                }

                                // eliminates comments which are left within the {menu} node
                                // so not to conflict with the counting algorithm as below
                                foreach (XmlNode badNode in badNodes)
                                    qcbNode.RemoveChild(badNode);
                                badNodes.Clear();

                                // nothing to do when no element is left
                                if (realChileNodesCount > 0)
                                {
                                    int lastSection = realChileNodesCount - itemInSections;
                                    newNode = qcbNode.CloneNode(false);
                                    oldNodes.Add(qcbNode);

                                    // parsing for popup creation
                                    int secuence = 0;
                                    int xPopupSecuence = itemInSections;
                                    int sectionItemCount = 0;

                                    string newId = newNode.Attributes["id"].Value;
                                    // Separator and next-item ids are built from the QCB id, so
                                    // they stay unique across QCBs.
                                    newNode.AppendChild(CreateSeparatorNode(newId + "_sep", false, true));

                                    for (int y = 0; y < qcbNode.ChildNodes.Count; y++)
                                    {
                                        newNode.AppendChild(qcbNode.ChildNodes[y].CloneNode(true));
                                        sectionItemCount++;
                                        if ((itemsPerSection > 0) && (sectionItemCount == itemsPerSection))
                                        {
                                            secuence++;
                                            sectionItemCount = 0;

                                            newNode.AppendChild(CreateSeparatorNode(newId + "_sep" + secuence.ToString(), false));
                                        }

                                        if (--xPopupSecuence == 0)
                                        {
                                            break;
                                        }
                                    }

                                    // adds the dummy item always present in a QCB,
                                    // the 'Next item' item
                                    newNode.AppendChild(CreateNextQCBItemNode(newNode, newNode.Attributes["id"].Value + "_nextitem",
                                        "Next QCB", "F12"));

                                    // The formatted copy is appended at the end of the parent, so
                                    // processed QCBs move after unprocessed ones.
                                    qcbNode.ParentNode.AppendChild(newNode);
                                    qcbRow++;
                                }
                            }
                        }
                        finally
                        {
                            if (menuInfo2 != null) ((IDisposable)menuInfo2).Dispose();
                        }
                    }
                    i++;
                }
                // Originals are removed only once every QCB has been formatted.
                if (oldNodes.Count > 0)
                {
                    foreach (XmlNode node in oldNodes)
                        node.ParentNode.RemoveChild(node);
                    oldNodes.Clear();
                }
            }
        }

        public void GenerateQCBsInfos()
        {
            // Builds infos for QCB menus not yet registered, for the main manager only. Unlike
            // GenerateUITree, a popup item here looks for an info whose Id equals the item's
            // CommandId and reuses that info's own command id.
            XmlNode menuSection = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
            if ((menuSection != null) && (menuSection.HasChildNodes))
            {
                MenuInfo mi;
                MenuItemInfo qpi;
                XmlAttribute att;

                foreach (XmlNode menuNode in menuSection.ChildNodes)
                {
                    if (menuNode.NodeType != XmlNodeType.Element)
                        continue;

                    att = menuNode.Attributes["id"];
                    if (att == null)
                        continue;

                    if (!(ContainsInfo(att.Value)))
                    {
                        mi = MenuInfo.CreateMenu(menuNode);
                        if (mi.IsQCB)
                        {
                            if (mainMenu)
                            {
                                // The command is attached before AddItem so the QCB appears in
                                // allCommands.
                                mi.AttachCommand(this, null, Container.Commands["qcb"], null);
                                AddItem(mi);


                                // set optional esc button (not for templates)
                                if (mi.ShowEsc && !mi.IsTemplate)
                                {
                                    MenuItemInfo escInfo = MenuItemInfo.CreateMenuItem(menuNode);
                                    if (escInfo != null)
                                    {
                                        escInfo.AttachCommand(this, mi, Container.Commands["escMenuItem"], null);
                                        mi.AddItem(escInfo);
                                    }

                                    MenuItemInfo sepEscInfo = MenuItemInfo.CreateESCSeparator(menuNode);
                                    if (sepEscInfo != null)
                                    {
                                        sepEscInfo.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                        mi.AddItem(sepEscInfo);
                                    }
                                }

                                foreach (XmlNode itemNode in menuNode.ChildNodes)
                                {
                                    qpi = MenuItemInfo.CreateMenuItem(itemNode);

                                    if (qpi.IsSeparator)
                                    {
                                        qpi.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                    }
                                    else
                                    {
                                        if (qpi.InfoType == UIItemInfoTypes.Popup)
                                        {
                                            object command = Container.Commands["popupMenu"];
                                            // The first info with a matching Id whose command the
                                            // container knows supplies the command; popupMenu is
                                            // the fallback.
                                            foreach (object itemS in AllInfos.Values)
                                            {
                                                UIItemInfo item = (UIItemInfo)itemS;
                                                if (item.Id == qpi.CommandId)
                                                {
                                                    if (Container.Commands.ContainsKey(item.CommandId))
                                                    {
                                                        command = Container.Commands[item.CommandId];
                                                        break;
                                                    }
                                                }
                                            }

                                            qpi.AttachCommand(this, mi, command, null);
                                            ParsePopupMenu(qpi, xmlNSManager, 1);
                                        }
                                        else
                                        {
                                            qpi.AttachCommand(this, mi, mainMenu ? Container.Commands[qpi.CommandId] : Container.Commands["dummyCommand"], null);
                                        }
                                    }
                                    mi.AddItem(qpi);
                                }
                            }
                        }
                    }
                }
            }
        }

        // This method should be called directly from the container module
        // to add an extension product to the core UI components
        public void AddDialog(HostUICommand command)
        {
            // Dialogs are registered like any other child through AddItem, so a second dialog with
            // the same id throws.
            UIItemInfo info = DialogInfo.CreateDialog(command);
            info.AttachCommand(this, null, command, null);
            AddItem(info);
        }

        public void AddPane(HostUICommand command)
        {
            // Panes follow the same create, attach, register sequence as dialogs.
            UIItemInfo info = PaneInfo.CreatePane(command);
            info.AttachCommand(this, null, command, null);
            AddItem(info);
        }
                
        public void AddDropDown(HostUICommand command)
        {
            // Drop-downs follow the same sequence and are reachable by id afterwards.
            UIItemInfo info = DropDownInfo.CreateDropDown(command);
            info.AttachCommand(this, null, command, null);
            AddItem(info);
        }

        public void AddCommand(HostUICommand command)
        {
            /* 
             * This method is used for popups only by now. Popup command are not added
             * to the allCommands container by the UI tree generation process.
             */
            if (command == null)
                return;

            // The info already attached to the command is reused; a new one is created only when
            // the command has none. A command id that is already registered is left as it is.
            if (!(allCommands.ContainsKey(command.Id)))
            {
                UIItemInfo info = command.ItemInfo;
                if (info == null)
                {
                    info = UIItemInfo.CreateItem(command, null);
                    info.AttachCommand(this, null, command, null);
                }
                allCommands.Add(command.Id, info);
            }
        }


        /// <summary>
        /// Tries qcb_custom1, qcb_custom2 and so on until an id is free in childInfo. For example,
        /// with qcb_custom1 and qcb_custom2 registered the result is qcb_custom3. Ids present only
        /// in the XML are not checked.
        /// </summary>
        public string GetQCBFreeID()
        {
            string result;
            int identifier = 1;

            do
            {
                result = "qcb_custom" + identifier.ToString();
                identifier++;
            }
            while (this[result] != null);

            return result;
        }


        /// <summary>
        /// Based on the current local time as a file time, i.e. 100-nanosecond ticks since 1601;
        /// two calls within the same tick return the same id.
        /// </summary>
        public string GetUniqueQCBID()
        {
            return "qcb_" + DateTime.Now.ToFileTime().ToString();
        }


        /// <summary>
        /// Hashes a fresh GUID with MD5 and writes the 16-byte hash as 32 uppercase hex digits
        /// after the qcb_ prefix; BitConverter puts dashes between bytes, which are removed.
        /// </summary>
        public string GetUniqueQCBID2()
        {
            byte[] hash;
            string uniqueId;

            using (MD5 md5Hash = MD5.Create())
            {
                md5Hash.Initialize();
                md5Hash.ComputeHash(Encoding.UTF8.GetBytes(Guid.NewGuid().ToString("N")));
                hash = md5Hash.Hash;
            }

            uniqueId = BitConverter.ToString(hash).Replace("-", string.Empty);
            return "qcb_" + uniqueId;
        }


        /// <summary>
        /// Merges the customization file again, formatting new QCBs immediately, then builds infos
        /// for visible QCBs and KDDM menus not yet registered. Errors from the merge propagate to
        /// the caller, while errors while building infos are swallowed.
        /// </summary>
        public void ReloadCustomUI()
        {
            if (File.Exists(container.XmlCustomUIFilePath))
                JoinXML(container.XmlCustomUIFilePath, true);

            // we need to synch only the menus section (treeview in-memory resource is updated from the XmlDocument object)
            try
            {
                // menus section
                XmlNode itemsNode = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
                if ((itemsNode != null) && (itemsNode.HasChildNodes))
                {
                    MenuInfo mi;
                    MenuItemInfo qpi;
                    XmlAttribute att;

                    foreach (XmlNode menuNode in itemsNode.ChildNodes)
                    {
                        if (menuNode.NodeType != XmlNodeType.Element)
                            continue;

                        att = menuNode.Attributes["id"];
                        if (att == null)
                            continue;

                        if (!(ContainsInfo(att.Value)))
                        {
                            mi = MenuInfo.CreateMenu(menuNode);
                            // Only QCBs visible in the UI are built here, and this path does not
                            // check mainMenu.
                            if (mi.IsQCB && mi.VisibleInUI)
                            {
                                mi.AttachCommand(this, null, Container.Commands["qcb"], null);
                                AddItem(mi);

                                // set optional esc button
                                if (mi.ShowEsc)
                                {
                                    MenuItemInfo escInfo = MenuItemInfo.CreateMenuItem(menuNode);
                                    if (escInfo != null)
                                    {
                                        escInfo.AttachCommand(this, mi, Container.Commands["escMenuItem"], null);
                                        mi.AddItem(escInfo);
                                    }

                                    MenuItemInfo sepEscInfo = MenuItemInfo.CreateESCSeparator(menuNode);
                                    if (sepEscInfo != null)
                                    {
                                        sepEscInfo.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                        mi.AddItem(sepEscInfo);
                                    }
                                }

                                foreach (XmlNode itemNode in menuNode.ChildNodes)
                                {
                                    qpi = MenuItemInfo.CreateMenuItem(itemNode);

                                    if (qpi.IsSeparator)
                                    {
                                        qpi.AttachCommand(this, mi, Container.Commands["menuSeparator"], null);
                                    }
                                    else
                                    {
                                        if (qpi.InfoType == UIItemInfoTypes.Popup)
                                        {
                                            object command = Container.Commands["popupMenu"];

                                            // scan any of the known {id} attribute values
                                            // from all objects in the container xml core UI
                                            // NOTE: VERIFY PERFORMANCE IMPACT HERE 
                                            // {AllInfos is a complete UIInfo list}
                                            foreach (object itemS in AllInfos.Values)
                                            {
                                                UIItemInfo item = (UIItemInfo)itemS;
                                                if (item.Id == qpi.CommandId)
                                                {
                                                    if (Container.Commands.ContainsKey(item.CommandId))
                                                    {
                                                        command = Container.Commands[item.CommandId];
                                                        break;
                                                    }
                                                }
                                            }

                                            qpi.AttachCommand(this, mi, command, null);
                                            ParsePopupMenu(qpi, xmlNSManager, 1);
                                        }
                                        else
                                        {
                                            qpi.AttachCommand(this, mi, mainMenu ? Container.Commands[qpi.CommandId] : Container.Commands["dummyCommand"], null);
                                        }
                                    }
                                    mi.AddItem(qpi);
                                }
                            }
                            else if (mi.IsKDDMToolbar)
                            {
                                // A newly merged KDDM is only registered here; its items and
                                // drop-downs are not built.
                                mi.AttachCommand(this, null, Container.Commands["kddMenu"], null);
                                AddItem(mi);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public bool RemoveCustomQCBsXML(List<String> qcbList)
        {
            bool result = false;
            // Works only on the customization file; xmlUIDoc and the info objects are not changed.
            // The file must exist and pass validation, otherwise Load or Validate throws.
            if ((qcbList != null) && (qcbList.Count > 0) && System.IO.File.Exists(container.XmlCustomUIFilePath))
            {
                XmlDocument xmlCustomFileDoc = new XmlDocument();
                xmlCustomFileDoc.Load(container.XmlCustomUIFilePath);

                // setup schema files
                foreach (string name1 in container.XsdSchemaFiles)
                    xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

                // validation
                XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
                xmlCustomFileDoc.Validate(null);

                XmlNodeList customQCBNodes = xmlCustomFileDoc.SelectNodes("//bondns:qcb", xmlCustomUINSManager);
                if ((customQCBNodes != null) && (customQCBNodes.Count > 0))
                {
                    XmlAttribute att;
                    foreach (XmlNode qcbNode in customQCBNodes)
                    {
                        att = qcbNode.Attributes["id"];
                        if (att != null)
                        {
                            // attribute is not null
                            if (qcbList.Contains(att.Value))
                            {
                                // Each matching QCB element is removed from its own parent, so
                                // nesting below menus does not matter.
                                qcbNode.ParentNode.RemoveChild(qcbNode);
                                result = true;
                            }
                        }
                    }
                }

                // saves to disk if any node was removed
                if (result)
                {
                    XmlTextWriter xmlFileWriter = null;
                    try
                    {
                        // Overwrites the file with the edited document; XmlTextWriter with
                        // Encoding.UTF8 writes a byte order mark.
                        xmlFileWriter = new XmlTextWriter(container.XmlCustomUIFilePath, Encoding.UTF8);
                        xmlFileWriter.Formatting = Formatting.Indented;
                        xmlCustomFileDoc.WriteTo(xmlFileWriter);
                        xmlFileWriter.Flush();
                    }
                    finally
                    {
                        if (xmlFileWriter != null)
                            xmlFileWriter.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the given QCBs into the customization file. A missing file starts from an empty
        /// skeleton. With replaceExisting every QCB except the template is removed first. Each QCB
        /// is written as a shallow copy of its element without the custom flag, plus shallow copies
        /// of its regular items, replacing an element with the same id or appended. The file is
        /// saved only when at least one QCB was written.
        /// </summary>
        public bool UpdateCustomQCBsXML(List<MenuInfo> qcbList, bool replaceExisting = false)
        {
            bool result = false;

            if ((qcbList != null) && (qcbList.Count > 0))
            {
                XmlDocument xmlCustomFileDoc = new XmlDocument();
                if (!System.IO.File.Exists(container.XmlCustomUIFilePath))
                {
                    // create new file buffer for emtpy document
                    string xmlDocStr = "<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus></menus><dropdowns></dropdowns></topUI></customUI>";
                    // Skeleton with empty menus and dropdowns sections so the queries below find
                    // both.
                    xmlCustomFileDoc.LoadXml(xmlDocStr);
                }
                else
                {
                    xmlCustomFileDoc.Load(container.XmlCustomUIFilePath);
                }

                // Setup schema files
                foreach (string name1 in container.XsdSchemaFiles)
                    xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

                // Validation
                XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
                xmlCustomFileDoc.Validate(null);

                // Menus section
                XmlNode itemsNode = xmlCustomFileDoc.SelectSingleNode("//bondns:menus", xmlCustomUINSManager);
                if (itemsNode != null)
                {
                    // Removing existing QCBs alone does not set result, so a call that only clears
                    // QCBs is not saved.
                    if (replaceExisting)
                    {
                        // remove all exisiting QCBs in the customization file
                        // in case user is reseting all previously saved QCBs
                        XmlNodeList currCustomQCBNodes = xmlCustomFileDoc.SelectNodes("//bondns:menus//bondns:qcb", xmlCustomUINSManager);
                        if ((currCustomQCBNodes != null) && (currCustomQCBNodes.Count > 0))
                        {
                            XmlAttribute att;
                            List<XmlNode> popNodes = new List<XmlNode>();

                            foreach (XmlNode qcbNode in currCustomQCBNodes)
                            {
                                att = qcbNode.Attributes["id"];
                                if (att == null)
                                    continue;

                                // The template QCB is always kept so new QCBs can still be cloned
                                // from it.
                                if (qcbNode.Attributes["id"].Value != "qcb_custom_template")
                                    popNodes.Add(qcbNode);
                            }

                            foreach (XmlNode qcbNode in popNodes)
                                itemsNode.RemoveChild(qcbNode);

                            popNodes.Clear();
                        }
                    }

                    foreach (MenuInfo item in qcbList)
                    {
                        if (!(String.IsNullOrEmpty(item.Id)))
                        {
                            if (item.XmlNode != null)
                            {
                                XmlNode newNode, oldNode;
                                XmlAttribute att;

                                // clone xml node without children
                                newNode = xmlCustomFileDoc.ImportNode(item.XmlNode, /*deep*/false);

                                att = newNode.Attributes["custom"];
                                if (att != null)
                                {
                                    // The custom marker is only meaningful inside xmlUIDoc and is
                                    // not written to the file.
                                    newNode.Attributes.Remove(att);
                                }

                                // clone xml child nodes and create a new tree node
                                if (item.HasChildren)
                                {
                                    UIItemInfo itemInfo;
                                    for (int i = 0; i < item.Items.Count; i++)
                                    {
                                        itemInfo = item[i];
                                        if (itemInfo is MenuItemInfo)
                                        {
                                            // add only info children to the document
                                            MenuItemInfo menuItemInfo = (MenuItemInfo)itemInfo;
                                            if (menuItemInfo.XmlNode != null)
                                            {
                                                // Template, ESC, separator and next-QCB items are
                                                // generated by the formatting step and are skipped
                                                // so they are not duplicated on the next load.
                                                if ((!menuItemInfo.IsTemplate) &&
                                                    (!menuItemInfo.IsESC) &&
                                                    (!menuItemInfo.IsSeparator) &&
                                                    (!menuItemInfo.IsNextQCB))
                                                {
                                                    newNode.AppendChild(xmlCustomFileDoc.ImportNode(itemInfo.XmlNode, /*deep*/false));
                                                }
                                            }
                                        }
                                    }
                                }

                                // look for node that might already exist in the customFileDoc document
                                // and do a replace of the old one with the new one 
                                // or just add the new node to the document
                                oldNode = xmlCustomFileDoc.SelectSingleNode("//bondns:menus//bondns:qcb[@id=\"" + item.Id + "\"]",
                                    xmlCustomUINSManager);
                                // An existing element with the same id is replaced in place,
                                // keeping its position among the other QCBs.
                                if (oldNode != null)
                                {
                                    itemsNode.ReplaceChild(newNode, oldNode);
                                    result = true; //mark document as having modified content
                                }
                                else
                                {
                                    itemsNode.AppendChild(newNode);
                                    result = true; //mark document as having modified content
                                }
                            }
                        }
                    }
                }

                // save to disk if any node was added or replaced
                if (result)
                {
                    XmlTextWriter xmlFileWriter = null;
                    try
                    {
                        // creates missing subdir when needed
                        string dirPath = Path.GetDirectoryName(container.XmlCustomUIFilePath);
                        if (!Directory.Exists(dirPath))
                            Directory.CreateDirectory(dirPath);

                        // create a file stream on the UI customization file
                        xmlFileWriter = new XmlTextWriter(container.XmlCustomUIFilePath, Encoding.UTF8);
                        xmlFileWriter.Formatting = Formatting.Indented;
                        xmlCustomFileDoc.WriteTo(xmlFileWriter);
                        xmlFileWriter.Flush();
                    }
                    finally
                    {
                        if (xmlFileWriter != null)
                            xmlFileWriter.Close();
                    }
                }
            }

            return result;
        }

        public bool RemoveCustomQCBNode(string id)
        {
            bool result = false;
            // Removes the QCB only from xmlUIDoc; its info object stays registered.
            if (xmlUIDoc != null)
            {
                // removal of node from UI schema
                XmlNode node = xmlUIDoc.SelectSingleNode("//bondns:menus//bondns:qcb[@id=\"" + id + "\"]", xmlNSManager);
                if (node != null)
                {
                    node.ParentNode.RemoveChild(node);
                    result = true;
                }
            }
            return result;
        }
        
        public bool CreatePopupMenu(MenuItemInfo parentInfo, List<MenuItemInfo> itemList)
        {
            // Returns false for a null parent without changing anything.
            if (parentInfo == null)
                return false;

            // Existing children are removed first so the popup is rebuilt from scratch.
            if (parentInfo.HasChildren)
                parentInfo.RemoveAllChildren(true);

            // creating shallow nodes for generic popup
            int popupLevel = 1;
            UIItemInfo itemInfo = null;
            // The level is one deeper than the parent popup, or 1 when the parent is a menu.
            if (parentInfo.ParentInfo is PopupInfo)
                popupLevel = ((PopupInfo)parentInfo.ParentInfo).Level + 1;

            // With items, a shallow copy of the popupMenu element named by the parent's CommandId
            // is paged through PopulatePopupMenu; when no such element exists nothing is built and
            // false is returned. Without items the popup is parsed from the XML as it is.
            if (itemList.Count > 0)
            {
                XmlNode node = xmlUIDoc.SelectSingleNode("//bondns:popups//bondns:popupMenu[@id=\"" + parentInfo.CommandId + "\"]", xmlNSManager);
                if (node != null)
                {
                    node = node.CloneNode(/*deep*/false);
                    itemInfo = PopulatePopupMenu(node, parentInfo, itemList, xmlNSManager, popupLevel, 0) as PopupInfo;
                }
            }
            else
            {
                itemInfo = ParsePopupMenu(parentInfo, xmlNSManager, popupLevel) as PopupInfo;
            }

            return (itemInfo != null);
        }

        public void LoadDropDownMenu(MenuItemInfo parentInfo)
        {
            if (parentInfo == null)
                return;

            // Only command items can own a drop-down; any other item type leaves kddmDescriptors
            // unchanged.
            if (parentInfo.InfoType == UIItemInfoTypes.Command)
            {
                XmlAttribute att;
                List<CommandDescriptor> cmdList = new List<CommandDescriptor>();
                // The dropdown is found by its kddmId attribute, which must equal the toolbar
                // item's id.
                XmlNode ddMenu = xmlUIDoc.SelectSingleNode("//bondns:dropdowns//bondns:dropdownMenu[@kddmId=\"" + parentInfo.Id + "\"]", xmlNSManager);
                if ((ddMenu != null) && (ddMenu.HasChildNodes))
                {
                    foreach (XmlNode node in ddMenu.ChildNodes)
                    {
                        if (node.Attributes.Count > 0)
                        {
                            string id = null;
                            string name = null;
                            string shortName = null;
                            string command = null;

                            att = node.Attributes["id"];
                            if (att != null)
                                id = att.Value;

                            att = node.Attributes["label"];
                            if (att != null)
                                name = att.Value;

                            att = node.Attributes["shortLabel"];
                            if (att != null)
                                shortName = att.Value;

                            att = node.Attributes["commandId"];
                            if (att != null)
                                command = att.Value;

                            // A drop-down entry needs an id, a label and a command id; entries
                            // missing any of them are skipped.
                            if ((!String.IsNullOrEmpty(id)) &&
                                (!String.IsNullOrEmpty(name)) &&
                                (!String.IsNullOrEmpty(command)))
                            {
                                // Execute this code if command is not within the command collection
                                // Create a command for the content by now
                                HostUICommand hostCommand = null;
                                // A command already registered in allCommands is reused through
                                // its info.
                                if (allCommands.ContainsKey(command))
                                {
                                    UIItemInfo itemInfo = allCommands[command] as UIItemInfo;
                                    if (itemInfo != null)
                                    {
                                        hostCommand = itemInfo.UICommand;
                                    }
                                }
                                else if (Container.Commands[command] is HostUICommand)
                                {
                                    HostUICommand cmd = (HostUICommand)Container.Commands[command];
                                    hostCommand = cmd;
                                }
                                else if (Container.Commands[command] is Type)
                                {
                                    // A Type entry is instantiated with one string argument, the
                                    // toolbar item id followed by the entry id, so each drop-down
                                    // gets its own command instance.
                                    hostCommand = Activator.CreateInstance((Type)Container.Commands[command], parentInfo.Id + id)
                                        as HostUICommand;
                                    if (hostCommand != null)
                                    {
                                        UIItemInfo cmdInfo = MenuItemInfo.CreateMenuItem(node);
                                        cmdInfo.AttachCommand(this, null, hostCommand, null);
                                        cmdInfo.ThroughInstanceId = ++ThroughInstanceId;
                                        allItemInfo.Add(cmdInfo.ThroughInstanceId, cmdInfo);

                                        // The new instance is registered in the container under
                                        // command id plus toolbar id plus entry id, e.g. a command
                                        // id cmdX on item F1 with entry _item1 becomes
                                        // cmdXF1_item1.
                                        Container.Commands.Add(command + parentInfo.Id + cmdInfo.Id, hostCommand);
                                    }
                                }

                                if (hostCommand != null)
                                {
                                    cmdList.Add(new CommandDescriptor { Id = id, Name = name, ShortName = shortName, UICommand = hostCommand });
                                }
                            }
                        }
                    }
                }

                // Throws ArgumentException when the same toolbar item is loaded twice, because
                // Dictionary.Add rejects the existing key.
                kddmDescriptors.Add(parentInfo.Id, cmdList);
            }
        }

        /// <summary>
        /// Renames toolbar items in the live KDDM and rebuilds the KDDM definition in the
        /// customization file: for each menu id with descriptors, the kddMenu element and that id's
        /// dropdownMenu are recreated from kddmDescriptors. A missing customization file starts
        /// from an empty skeleton, and the file is saved only when something was rebuilt.
        /// </summary>
        public bool UpdateCustomKDDMXML(String[] menuIds, String[] titles)
        {
            bool result = false;

            XmlDocument xmlCustomFileDoc = new XmlDocument();
            if (!System.IO.File.Exists(container.XmlCustomUIFilePath))
            {
                // create new file buffer for emtpy document
                string xmlDocStr = "<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus></menus><dropdowns></dropdowns></topUI></customUI>";
                xmlCustomFileDoc.LoadXml(xmlDocStr);
            }
            else
            {
                xmlCustomFileDoc.Load(container.XmlCustomUIFilePath);
            }

            // Setup schema files
            foreach (string name1 in container.XsdSchemaFiles)
                xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

            // Validation
            XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
            xmlCustomFileDoc.Validate(null);

            // Labels to modify on the KDDM toolbar
            ToolStrip kddm = null;
            // The live toolbar is only needed when titles are given; without titles only the file
            // is updated.
            if (titles != null)
            {
                if (KDDMInfo != null)
                {
                    if (KDDMInfo.UICommand != null)
                    {
                        kddm = KDDMInfo.UICommand.Control as ToolStrip;
                    }
                }
            }

            for (int x = 0; x < menuIds.Length; x++)
            {
                string menuId = menuIds[x];

                // titles is matched to menuIds by position; a shorter titles array leaves the
                // remaining items with their old labels.
                if ((titles != null) && (x < titles.Length) && (kddm != null))
                {
                    MenuItemInfo itemInfo;
                    ToolStripItem item;
                    // The toolbar item is found through the TagInfo on each ToolStripItem, whose
                    // ItemInfo id must match the menu id.
                    for (int j = 0; j < kddm.Items.Count; j++)
                    {
                        item = kddm.Items[j];
                        if (item.Tag is TagInfo)
                        {
                            if (((TagInfo)item.Tag).ItemInfo != null)
                            {
                                itemInfo = ((TagInfo)item.Tag).ItemInfo as MenuItemInfo;
                                if (itemInfo != null)
                                {
                                    if (itemInfo.Id == menuId)
                                    {
                                        if (itemInfo.UICommand != null)
                                        {
                                            if (itemInfo.UICommand.Control is ToolStripItem)
                                            {
                                                ((ToolStripItem)itemInfo.UICommand.Control).Text = itemInfo.FunctionKeyInfo.FKeyName + " " + titles[x];
                                            }
                                        }
                                        // The label of the info is updated too, so the rebuilt XML
                                        // below picks up the new title.
                                        itemInfo.Label = titles[x];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (kddmDescriptors.ContainsKey(menuId))
                {
                    XmlAttribute att;
                    List<CommandDescriptor> items = kddmDescriptors[menuId];

                    XmlNode menuSection = xmlCustomFileDoc.SelectSingleNode("//bondns:menus", xmlCustomUINSManager);
                    if (menuSection != null)
                    {
                        // get the container document
                        XmlDocument parentDoc = (menuSection.OwnerDocument);

                        XmlNode replaceNode;
                        XmlNode newChildNode;
                        // There should be only one node with id: kddMenu
                        replaceNode = xmlUIDoc.SelectSingleNode("//bondns:menus//bondns:kddm[@id=\"kddMenu\"]", xmlNSManager);
                        if (replaceNode != null)
                        {
                            XmlNode menuNode = xmlCustomFileDoc.SelectSingleNode("//bondns:menus", xmlCustomUINSManager);
                            if (menuNode != null)
                            {
                                // removes previously existing node from the UI custom document for the {menus} collection
                                XmlNode oldKDDMChild = xmlCustomFileDoc.SelectSingleNode("//bondns:menus//bondns:kddm[@id=\"kddMenu\"]",
                                    xmlCustomUINSManager);
                                if (oldKDDMChild != null)
                                {
                                    menuNode.RemoveChild(oldKDDMChild);
                                }
                                
                                // creating replacing node
                                XmlNode kddmNode = xmlCustomFileDoc.CreateElement("kddm", TopMenuInfo.XmlNode.NamespaceURI);
                                                        
                                att = parentDoc.CreateAttribute("id");
                                att.Value = "kddMenu";
                                kddmNode.Attributes.Append(att);

                                att = parentDoc.CreateAttribute("fontId");
                                att.Value = "KDDMenu";
                                kddmNode.Attributes.Append(att);

                                menuNode.AppendChild(kddmNode);

                                // Items are rebuilt only when the KDDM info is registered under
                                // kddMenu.
                                if (childInfo.ContainsKey("kddMenu"))
                                {
                                    // ========= REPLACES ALL NAMES OF NAMED ITEMS WITHIN KDDM ======== //
                                    int specialSecuence = 0;
                                    int secItemCount = 0;
                                    int fCount = 0;
                                    UIItemInfo kddmInfo = childInfo["kddMenu"];

                                    // One item per descriptor key, with a separator before every
                                    // fifth one. The fkey starts at 112, which is Keys.F1, so the
                                    // fifth key gets F5 and the separator kddmMenu_ms1 before it;
                                    // command ids end in 1, 2, 3 and so on.
                                    foreach (string key in kddmDescriptors.Keys)
                                    {
                                        if (secItemCount == 4)
                                        {
                                            ++specialSecuence;
                                            secItemCount = 0;
                                            XmlNode node = xmlCustomFileDoc.CreateElement("menuSeparator", TopMenuInfo.XmlNode.NamespaceURI);
                                            att = xmlCustomFileDoc.CreateAttribute("id");
                                            att.Value = "kddmMenu_ms" + specialSecuence.ToString();
                                            node.Attributes.Append(att);
                                            kddmNode.AppendChild(node);
                                        }
                                        ++secItemCount;

                                        XmlNode menuItemNode = xmlCustomFileDoc.CreateElement("menuItem", TopMenuInfo.XmlNode.NamespaceURI);

                                        att = parentDoc.CreateAttribute("id");
                                        att.Value = key;
                                        menuItemNode.Attributes.Append(att);

                                        att = parentDoc.CreateAttribute("fkey");
                                        att.Value = ((Keys)(112 + (fCount++))).ToString();
                                        menuItemNode.Attributes.Append(att);

                                        att = parentDoc.CreateAttribute("label");
                                        // The label comes from the live KDDM child with this key,
                                        // so titles changed above appear in the file.
                                        att.Value = ((MenuItemInfo)kddmInfo[key]).Label;
                                        menuItemNode.Attributes.Append(att);

                                        att = parentDoc.CreateAttribute("commandId");
                                        att.Value = "BriraLin.KDDMMenuItem" + fCount.ToString();
                                        menuItemNode.Attributes.Append(att);
                                        
                                        kddmNode.AppendChild(menuItemNode);
                                    }

                                    result = true;
                                }
                            }

                            // removes previously existing node from the UI custom document for the {topUI}.{dropdowns} collection
                            XmlNode dropDownMenus = xmlCustomFileDoc.SelectSingleNode("//bondns:topUI", xmlCustomUINSManager);
                            if (dropDownMenus != null)
                            {
                                XmlNode oldDropDownMenus =
                                    xmlCustomFileDoc.SelectSingleNode("//bondns:dropdowns", xmlCustomUINSManager);
                                if ((oldDropDownMenus == null) && (xmlCustomFileDoc.FirstChild != null))
                                {
                                    // should never happen because this section 
                                    // is added by the UI compiler if it doesn't find one
                                    oldDropDownMenus = xmlCustomFileDoc.CreateElement("dropdowns", TopMenuInfo.XmlNode.NamespaceURI);
                                    dropDownMenus.AppendChild(oldDropDownMenus);
                                }

                                if (oldDropDownMenus != null)
                                {
                                    // deletes a dropdown if it already exists for the selected menu
                                    XmlNode delNode = xmlCustomFileDoc.SelectSingleNode("//bondns:dropdowns//bondns:dropdownMenu[@kddmId=\"" + menuId + "\"]", xmlCustomUINSManager);
                                    if (delNode != null)
                                    {
                                        oldDropDownMenus.RemoveChild(delNode);
                                    }

                                    // The dropdown number follows the key order of
                                    // kddmDescriptors: the third key gets _dropdown_F3.
                                    int index = KDDMDescriptors.Keys.ToList<string>().IndexOf(menuId);
                                
                                    // Unique dropDown MenuInfo element for every Action KDDM
                                    newChildNode = xmlCustomFileDoc.CreateElement("dropdownMenu", TopMenuInfo.XmlNode.NamespaceURI);
                                    att = parentDoc.CreateAttribute("id");
                                    att.Value = "_dropdown_F" + (index + 1).ToString();
                                    newChildNode.Attributes.Append(att);

                                    att = parentDoc.CreateAttribute("kddmId");
                                    att.Value = menuId;
                                    newChildNode.Attributes.Append(att);

                                    oldDropDownMenus.AppendChild(newChildNode);
                                
                                    // update the dropdowns section in the custom UI document
                                    int itemSecuence = 1;
                                    // Drop-down entries are renumbered _item1, _item2 and so on,
                                    // with fkey None because drop-down entries have no function
                                    // key.
                                    foreach (CommandDescriptor cmdDesc in items)
                                    {
                                        XmlNode childXmlNode = xmlCustomFileDoc.CreateElement("menuItem", TopMenuInfo.XmlNode.NamespaceURI);

                                        att = parentDoc.CreateAttribute("id");
                                        att.Value = "_item" + itemSecuence.ToString();
                                        childXmlNode.Attributes.Append(att);
                                                                        
                                        att = parentDoc.CreateAttribute("fkey");
                                        att.Value = Keys.None.ToString();
                                        childXmlNode.Attributes.Append(att);

                                        att = parentDoc.CreateAttribute("label");
                                        att.Value = cmdDesc.Name;
                                        childXmlNode.Attributes.Append(att);

                                        // short label is optional
                                        if (!(String.IsNullOrEmpty(cmdDesc.ShortName)))
                                        {
                                            att = parentDoc.CreateAttribute("shortLabel");
                                            att.Value = cmdDesc.ShortName;
                                            childXmlNode.Attributes.Append(att);
                                        }

                                        if (cmdDesc.UICommand != null)
                                        {
                                            att = parentDoc.CreateAttribute("commandId");
                                            att.Value = cmdDesc.UICommand.Id;
                                            childXmlNode.Attributes.Append(att);
                                        }

                                        newChildNode.AppendChild(childXmlNode);

                                        ++itemSecuence;
                                    }

                                    result = true;
                                }
                            }
                        }
                    }
                }
            }

            // save to disk if any node was added or replaced
            if (result)
            {
                XmlTextWriter xmlFileWriter = null;
                try
                {
                    // creates missing subdir when needed
                    string dirPath = Path.GetDirectoryName(container.XmlCustomUIFilePath);
                    if (!Directory.Exists(dirPath))
                        Directory.CreateDirectory(dirPath);

                    // create a file stream on the UI customization file
                    xmlFileWriter = new XmlTextWriter(container.XmlCustomUIFilePath, Encoding.UTF8);
                    xmlFileWriter.Formatting = Formatting.Indented;
                    xmlCustomFileDoc.WriteTo(xmlFileWriter);
                    xmlFileWriter.Flush();
                }
                finally
                {
                    if (xmlFileWriter != null)
                        xmlFileWriter.Close();
                }
            }
            return result;
        }

        public bool OpenKDDM(String filePath, 
            out KDDMenuInfo kddmInfo,
            out Dictionary<string, List<CommandDescriptor>> commandDescriptors, 
            out List<XmlNode> oldNodes,
            out List<XmlNode> newNodes,
            out Exception error)
        {
            // Imports a saved KDDM file into xmlUIDoc next to the current one and builds a
            // KDDMenuInfo from it without registering it. Imported ids get a "_new" suffix,
            // existing elements with the original ids are collected in oldNodes without being
            // removed, and every imported element goes into newNodes so the caller can finish or
            // undo the swap. Load and validation errors throw, while later errors are returned in
            // error.
            bool result = false;
            kddmInfo = null;
            commandDescriptors = new Dictionary<string, List<CommandDescriptor>>();

            error = null;

            XmlAttribute att;

            XmlDocument kddmDoc = new XmlDocument();
            // Load and Validate are outside the try block, so a missing or invalid file throws to
            // the caller.
            kddmDoc.Load(filePath);

            // setup schema files
            foreach (string name1 in container.XsdSchemaFiles)
                kddmDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

            // validation
            XmlNamespaceManager kddmNSManager = InitializeXmlNameTable(kddmDoc);
            kddmDoc.Validate(null);

            oldNodes = new List<XmlNode>();
            newNodes = new List<XmlNode>();
            try
            {
                // menus section
                XmlNode menuSection = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
                if (menuSection != null)
                {
                    XmlNodeList newKDDMNodes = kddmDoc.SelectNodes("//bondns:menus//bondns:kddm", kddmNSManager);
                    XmlNode newDropDowns = kddmDoc.SelectSingleNode("//bondns:dropdowns", xmlNSManager);
                    // Nothing is imported unless the first kddm has children and the file has a
                    // non-empty dropdowns section.
                    if ((newKDDMNodes != null) && (newDropDowns != null) &&
                        (newKDDMNodes.Count > 0) && newKDDMNodes[0].HasChildNodes &&
                        (newDropDowns.HasChildNodes))
                    {
                        XmlNode newMenuNode;
                        foreach (XmlNode kddmNode in newKDDMNodes)
                        {
                            att = kddmNode.Attributes["id"];
                            if (att == null)
                                continue;

                            XmlNode oldNode = xmlUIDoc.SelectSingleNode("//bondns:menus//bondns:kddm[@id=\"" + att.Value + "\"]",
                                xmlNSManager);

                            // old nodes are collected, not removed
                            if (oldNode != null)
                            {
                                oldNodes.Add(oldNode);
                            }
                                
                            // import new nodes into this document
                            newMenuNode = xmlUIDoc.ImportNode(kddmNode, /*deep*/true);
                            att = newMenuNode.Attributes["id"];
                            // The suffix keeps the imported KDDM apart from the existing one, e.g.
                            // kddMenu becomes kddMenu_new.
                            att.Value = att.Value + "_new";

                            // assigns new ids to the child nodes of the kddm node 
                            foreach (XmlNode childNode in newMenuNode.ChildNodes)
                            {
                                att = childNode.Attributes["id"];
                                if (att == null)
                                    continue;

                                // Child item ids get the same suffix; children without an id are
                                // not added to newNodes.
                                att.Value = att.Value + "_new";
                                newNodes.Add(childNode);
                            }

                            menuSection.AppendChild(newMenuNode);
                            newNodes.Add(newMenuNode);
                        }

                        // dropDownMenus portion of the xmldc
                        XmlNode dropDownMenus =
                            xmlUIDoc.SelectSingleNode("//bondns:topUI", xmlNSManager);
                        if (dropDownMenus != null)
                        {
                            XmlNode oldDropDownMenus =
                                xmlUIDoc.SelectSingleNode("//bondns:dropdowns", xmlNSManager);
                            if (oldDropDownMenus != null)
                            {
                                foreach (XmlNode kddmChildNode in newDropDowns)
                                {
                                    att = kddmChildNode.Attributes["id"];
                                    if (att == null)
                                    {
                                        continue;
                                    }

                                    XmlNode oldDropDownNode = xmlUIDoc.SelectSingleNode("//bondns:topUI//bondns:dropdowns//bondns:dropdownMenu[@id=\"" + att.Value + "\"]",
                                        xmlNSManager);

                                    // old nodes are collected, not removed
                                    if (oldDropDownNode != null)
                                    {
                                        oldNodes.Add(oldDropDownNode);
                                    }
                                        
                                    // import new node into this document
                                    newMenuNode = xmlUIDoc.ImportNode(kddmChildNode, /*deep*/true);
                                    att = newMenuNode.Attributes["id"];
                                    // Both the dropdown id and its kddmId get the suffix, so the
                                    // dropdown points at the renamed toolbar item.
                                    att.Value = att.Value + "_new";
                                    att = newMenuNode.Attributes["kddmId"];
                                    att.Value = att.Value + "_new";

                                    oldDropDownMenus.AppendChild(newMenuNode);
                                    newNodes.Add(newMenuNode);
                                }
                            }
                        }

                        // Set once the import is done, even when no dropdown matched, which
                        // enables the parsing pass below.
                        result = true;
                    }
                }

                // second parsing attempt for the imported nodes
                if (result)
                {
                    String kddmId;
                    MenuItemInfo mii;
                    // Only the KDDM with id kddMenu in the file is parsed, as kddMenu_new.
                    XmlNode replacedMenuNode = xmlUIDoc.SelectSingleNode("//bondns:menus//bondns:kddm[@id=\"kddMenu_new\"]",
                        xmlNSManager);
                    if (replacedMenuNode != null)
                    {
                        if (replacedMenuNode.HasChildNodes)
                        {
                            kddmInfo = MenuInfo.CreateMenu(replacedMenuNode) as KDDMenuInfo;
                            if (kddmInfo != null)
                            {
                                // The imported KDDM gets its own new command object instead of the
                                // one used by the live KDDM.
                                kddmInfo.AttachCommand(this, null, new Commands.KDDMImpl(), null);

                                foreach (XmlNode menuNode in replacedMenuNode.ChildNodes)
                                {
                                    // Node must be an element and have att.Name="id"
                                    att = menuNode.Attributes["id"];
                                    if (att == null)
                                        continue;

                                    kddmId = att.Value;
                                    mii = MenuItemInfo.CreateMenuItem(menuNode);
                                
                                    // stores all info objects 
                                    kddmInfo.AddItem(mii);

                                    if (mii.IsSeparator)
                                    {
                                        mii.AttachCommand(this, kddmInfo, Container.Commands["menuSeparator"], null);
                                    }
                                    else
                                    {
                                        // attach mainMenu commands to the UI here
                                        mii.AttachCommand(this, kddmInfo, mainMenu ? Container.Commands[mii.CommandId] : Container.Commands["dummyCommand"], null);

                                        // process the dropdown menus
                                        List<CommandDescriptor> cmdList = new List<CommandDescriptor>();
                                        XmlNode ddMenu = xmlUIDoc.SelectSingleNode("//bondns:dropdowns//bondns:dropdownMenu[@kddmId=\"" + kddmId + "\"]", xmlNSManager);
                                        if ((ddMenu != null) && (ddMenu.HasChildNodes))
                                        {
                                            foreach (XmlNode node in ddMenu.ChildNodes)
                                            {
                                                if (node.Attributes.Count > 0)
                                                {
                                                    string id = null;
                                                    string name = null;
                                                    string shortName = null;
                                                    string command = null;

                                                    att = node.Attributes["id"];
                                                    if (att != null)
                                                        id = att.Value;

                                                    att = node.Attributes["label"];
                                                    if (att != null)
                                                        name = att.Value;

                                                    att = node.Attributes["shortLabel"];
                                                    if (att != null)
                                                        shortName = att.Value;

                                                    att = node.Attributes["commandId"];
                                                    if (att != null)
                                                        command = att.Value;

                                                    if ((!String.IsNullOrEmpty(id)) &&
                                                        (!String.IsNullOrEmpty(name)) &&
                                                        (!String.IsNullOrEmpty(command)))
                                                    {
                                                        // Execute this code if command is not within the command collection
                                                        // Create a command for the content by now
                                                        HostUICommand hostCommand = null;
                                                        // A Type entry gets a new instance named after the
                                                        // original toolbar id and label; it is registered
                                                        // under command plus original id plus entry id plus
                                                        // "_new". When no Type entry applies, an existing
                                                        // registered command is reused.
                                                        if (Container.Commands.ContainsKey(command))
                                                        {
                                                            if (Container.Commands[command] is Type)
                                                            {
                                                                // The suffix is stripped to rebuild the ids used by
                                                                // the live KDDM, e.g. F1_new becomes F1.
                                                                string originalKddmId = kddmId.Replace("_new", String.Empty);

                                                                string temporalCommandId = command + originalKddmId + id;
                                                                if (Container.Commands.ContainsKey(temporalCommandId) &&
                                                                    (Container.Commands[temporalCommandId] is HostUICommand))
                                                                {
                                                                    hostCommand = Activator.CreateInstance((Type)Container.Commands[command], originalKddmId + name)
                                                                        as HostUICommand;
                                                                    if (hostCommand != null)
                                                                    {
                                                                        UIItemInfo cmdInfo = MenuItemInfo.CreateMenuItem(node);
                                                                        cmdInfo.AttachCommand(this, null, hostCommand, null);
                                                                        cmdInfo.ThroughInstanceId = ++ThroughInstanceId;
                                                                        allItemInfo.Add(cmdInfo.ThroughInstanceId, cmdInfo);

                                                                        var cmdNewId = command + originalKddmId + cmdInfo.Id + "_new";
                                                                        allCommands.Add(cmdNewId, cmdInfo);
                                                                        Container.Commands.Add(cmdNewId, hostCommand);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (allCommands.ContainsKey(command))
                                                                    {
                                                                        UIItemInfo itemInfo = allCommands[command] as UIItemInfo;
                                                                        if (itemInfo != null)
                                                                        {
                                                                            hostCommand = itemInfo.UICommand;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        hostCommand = Activator.CreateInstance((Type)Container.Commands[command], originalKddmId + name)
                                                                            as HostUICommand;
                                                                        if (hostCommand != null)
                                                                        {
                                                                            UIItemInfo cmdInfo = MenuItemInfo.CreateMenuItem(node);
                                                                            cmdInfo.AttachCommand(this, null, hostCommand, null);
                                                                            cmdInfo.ThroughInstanceId = ++ThroughInstanceId;
                                                                            allItemInfo.Add(cmdInfo.ThroughInstanceId, cmdInfo);

                                                                            var cmdNewId = command + originalKddmId + cmdInfo.Id + "_new";
                                                                            allCommands.Add(cmdNewId, cmdInfo);
                                                                            Container.Commands.Add(cmdNewId, hostCommand);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // fall back to an already registered command
                                                        if (hostCommand == null)
                                                        {
                                                            // Any entry still without a command falls back to a
                                                            // command registered in allCommands under the same
                                                            // id.
                                                            if (allCommands.ContainsKey(command))
                                                            {
                                                                UIItemInfo itemInfo = allCommands[command] as UIItemInfo;
                                                                if (itemInfo != null)
                                                                {
                                                                    hostCommand = itemInfo.UICommand;
                                                                }
                                                            }
                                                        }

                                                        if (hostCommand != null)
                                                        {
                                                            cmdList.Add(new CommandDescriptor { Id = id, Name = name, ShortName = shortName, UICommand = hostCommand });
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Descriptors are keyed by the suffixed item ids, so the
                                        // caller must map them back when swapping.
                                        commandDescriptors.Add(kddmId, cmdList);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception kddmError)
            {
                // Errors after loading are returned instead of thrown, and the result is forced to
                // false; nodes already imported stay in xmlUIDoc and in the out lists.
                error = kddmError;
                result = false;
            }
            return result;
        }

        public bool SaveKDDM(String filePath)
        {
            // Exports the live KDDM to a standalone file: shallow copies of the kddMenu element
            // and its direct children, then one dropdownMenu per descriptor key numbered
            // _dropdown_F1 upward. Nothing is written when there are no descriptors or when
            // kddMenu has no children.
            bool result = false;

            if (kddmDescriptors.Count > 0)
            {
                XmlDocument xmlCustomFileDoc = new XmlDocument();

                string xmlDocStr = "<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus></menus><dropdowns></dropdowns></topUI></customUI>";
                xmlCustomFileDoc.LoadXml(xmlDocStr);

                // Setup schema files
                foreach (string name1 in container.XsdSchemaFiles)
                    xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

                // Validation
                XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
                xmlCustomFileDoc.Validate(null);

                // for the menus section
                XmlNode menuSection = xmlCustomFileDoc.SelectSingleNode("//bondns:menus", xmlCustomUINSManager);
                if (menuSection != null)
                {
                    // import required kddm menu node tree into the custom UI document
                    XmlNode kddmNode = xmlUIDoc.SelectSingleNode("//bondns:menus//bondns:kddm[@id=\"kddMenu\"]", xmlNSManager);
                    if (kddmNode != null)
                    {
                        // import a replica of the kddMenu element
                        XmlNode newKddmNode = xmlCustomFileDoc.ImportNode(kddmNode, /*deep*/ false);
                        menuSection.AppendChild(newKddmNode);
                        if (kddmNode.HasChildNodes)
                        {
                            foreach (XmlNode childNode in kddmNode.ChildNodes)
                            {
                                XmlNode newChildNode = xmlCustomFileDoc.ImportNode(childNode, /*deep*/ false);
                                newKddmNode.AppendChild(newChildNode);
                            }
                            result = true;
                        }
                    }
                }

                // ... for the dropdowns section
                XmlNode topUINode = xmlCustomFileDoc.SelectSingleNode("//bondns:topUI", xmlCustomUINSManager);
                if (topUINode != null)
                {
                    int secuence = 1;
                    XmlAttribute att;
                    XmlDocument parentDoc = (topUINode.OwnerDocument);

                    XmlNode dropdownRoot = xmlCustomFileDoc.SelectSingleNode("//bondns:topUI//bondns:dropdowns", xmlCustomUINSManager);
                    if (dropdownRoot != null)
                    {
                        // appends dropdownMenu(s)
                        foreach (String kdKey in kddmDescriptors.Keys)
                        {
                            XmlNode ddNode = parentDoc.CreateElement("dropdownMenu", dropdownRoot.NamespaceURI);
                            att = parentDoc.CreateAttribute("id");
                            att.Value = "_dropdown_F" + (secuence++).ToString();
                            ddNode.Attributes.Append(att);

                            att = parentDoc.CreateAttribute("kddmId");
                            att.Value = kdKey;
                            ddNode.Attributes.Append(att);
                            dropdownRoot.AppendChild(ddNode);

                            // appends menuItem
                            List<CommandDescriptor> cmdList = kddmDescriptors[kdKey];
                            for (int j = 0; j < cmdList.Count; j++)
                            {
                                // An entry is written only with an id, a label or short label, and
                                // a command; a descriptor without a command is dropped.
                                if (!String.IsNullOrEmpty(cmdList[j].Id) &&
                                    ((!String.IsNullOrEmpty(cmdList[j].Name)) || (!String.IsNullOrEmpty(cmdList[j].ShortName))) &&
                                    (cmdList[j].UICommand != null))
                                {
                                    XmlNode itemNode = parentDoc.CreateElement("menuItem", ddNode.NamespaceURI);

                                    att = parentDoc.CreateAttribute("id");
                                    att.Value = cmdList[j].Id;
                                    itemNode.Attributes.Append(att);

                                    att = parentDoc.CreateAttribute("label");
                                    att.Value = cmdList[j].Name;
                                    itemNode.Attributes.Append(att);

                                    // short label is optional
                                    if (!(String.IsNullOrEmpty(cmdList[j].ShortName)))
                                    {
                                        att = parentDoc.CreateAttribute("shortLabel");
                                        att.Value = cmdList[j].ShortName;
                                        itemNode.Attributes.Append(att);
                                    }

                                    if (cmdList[j].UICommand != null)
                                    {
                                        att = parentDoc.CreateAttribute("commandId");
                                        att.Value = cmdList[j].UICommand.Id;
                                        itemNode.Attributes.Append(att);
                                    }

                                    ddNode.AppendChild(itemNode);
                                }
                            }
                        }
                    }
                }

                // save to disk
                if (result)
                {
                    XmlTextWriter xmlFileWriter = null;
                    try
                    {
                        // creates missing subdir when needed
                        string dirPath = Path.GetDirectoryName(filePath);
                        if (!Directory.Exists(dirPath))
                            Directory.CreateDirectory(dirPath);

                        // create a file stream on the UI customization file
                        xmlFileWriter = new XmlTextWriter(filePath, Encoding.UTF8);
                        xmlFileWriter.Formatting = Formatting.Indented;
                        xmlCustomFileDoc.WriteTo(xmlFileWriter);
                        xmlFileWriter.Flush();
                    }
                    finally
                    {
                        if (xmlFileWriter != null)
                            xmlFileWriter.Close();
                    }
                }
            }
            return result;
        }

        public bool ResetKDDM()
        {
            // Removes the kddMenu element from the customization file and empties its dropdowns
            // section, then saves. xmlUIDoc and the live KDDM are untouched, so the change applies
            // on the next load.
            bool result = false;

            XmlDocument xmlCustomFileDoc = new XmlDocument();
            if (System.IO.File.Exists(container.XmlCustomUIFilePath))
            {
                // load XML document
                xmlCustomFileDoc.Load(container.XmlCustomUIFilePath);

                // setup schema files
                foreach (string name1 in container.XsdSchemaFiles)
                    xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

                // validation
                XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
                xmlCustomFileDoc.Validate(null);

                // menus section
                XmlNode menuSection = xmlCustomFileDoc.SelectSingleNode("//bondns:menus", xmlCustomUINSManager);
                if (menuSection != null)
                {
                    XmlNode customUINode = xmlCustomFileDoc.SelectSingleNode("//bondns:menus//bondns:kddm[@id=\"kddMenu\"]", xmlCustomUINSManager);
                    if (customUINode != null)
                    {
                        // remove from the toolbar custom UI document
                        menuSection.RemoveChild(customUINode);
                        result = true;
                    }
                }

                // dropdowns section
                XmlNode replacedDropDownMenus = xmlCustomFileDoc.SelectSingleNode("//bondns:topUI//bondns:dropdowns", xmlCustomUINSManager);
                if (replacedDropDownMenus != null)
                {
                    // RemoveAll drops the attributes of the dropdowns element along with its
                    // children.
                    replacedDropDownMenus.RemoveAll();
                    result = true;
                }
            }
            
            // save to disk
            if (result)
            {
                XmlTextWriter xmlFileWriter = null;
                try
                {
                    // creates missing subdir when needed
                    string dirPath = Path.GetDirectoryName(container.XmlCustomUIFilePath);
                    if (!Directory.Exists(dirPath))
                        Directory.CreateDirectory(dirPath);

                    // create a file stream on the UI customization file
                    xmlFileWriter = new XmlTextWriter(container.XmlCustomUIFilePath, Encoding.UTF8);
                    xmlFileWriter.Formatting = Formatting.Indented;
                    xmlCustomFileDoc.WriteTo(xmlFileWriter);
                    xmlFileWriter.Flush();
                }
                finally
                {
                    if (xmlFileWriter != null)
                        xmlFileWriter.Close();
                }
            }
            return result;
        }

        public bool OpenQCBs(string filePath, out List<XmlNode> oldNodes, out List<XmlNode> newNodes, out Exception error, List<string> qcbsIDs = null)
        {
            // Imports the QCBs of a file into xmlUIDoc. Currently visible non-template QCBs are
            // collected in oldNodes without being removed. Each imported QCB gets an id from
            // qcbsIDs in order, or a fresh MD5-based id, is marked custom and hidden, and is
            // formatted like GenerateQCBsNodes; the formatted copies go into newNodes. Load and
            // validation errors throw, later errors are returned in error.
            bool result = false;
            error = null;

            XmlAttribute att;

            XmlDocument xmlCustomFileDoc = new XmlDocument();
            xmlCustomFileDoc.Load(filePath);

            // setup schema files
            foreach (string name1 in container.XsdSchemaFiles)
                xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

            // validation
            XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
            xmlCustomFileDoc.Validate(null);

            oldNodes = new List<XmlNode>();
            newNodes = new List<XmlNode>();
            try
            {
                // menus section
                XmlNode menuSection = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
                if (menuSection != null)
                {
                    XmlNodeList qcbNodes = xmlUIDoc.SelectNodes("//bondns:qcb", xmlNSManager);
                    if ((qcbNodes !=null) && (qcbNodes.Count > 0))
                    {
                        foreach (XmlNode qcbNode in qcbNodes)
                        {
                            att = qcbNode.Attributes["id"];
                            if (att == null)
                                continue;
                            
                            // Only QCBs explicitly marked visibleInUI count as current; the
                            // template is never collected.
                            if ((qcbNode.Attributes["visibleInUI"] != null) && (qcbNode.Attributes["visibleInUI"].Value =="true"))
                            {
                                if (qcbNode.Attributes["id"].Value != "qcb_custom_template")
                                    oldNodes.Add(qcbNode);
                            }
                        }
                    }

                    XmlNodeList newQCBNodes = xmlCustomFileDoc.SelectNodes("//bondns:qcb", xmlCustomUINSManager);
                    if ((newQCBNodes != null) && (newQCBNodes.Count > 0))
                    {
                        XmlNode newMenuNode;
                        int qcbIdIndex = 0;
                        foreach (XmlNode qcbNode in newQCBNodes)
                        {
                            att = qcbNode.Attributes["id"];
                            if (att == null)
                                continue;

                            newMenuNode = xmlUIDoc.ImportNode(qcbNode, true);
                            XmlAttribute att1 = newMenuNode.Attributes["id"];
                            string uniqueId;
                            // Ids come from qcbsIDs while it has entries left; further QCBs fall
                            // back to a fresh unique id.
                            if ((qcbsIDs != null) && (qcbsIDs ==null || qcbIdIndex < qcbsIDs.Count))
                                uniqueId = qcbsIDs[qcbIdIndex++];
                            else
                                // we need to ensure any new ID created is unique
                                uniqueId = GetUniqueQCBID2();

                            att1.Value = uniqueId;

                            // mark this qcb node as a custom QCB to the object XML document UI
                            att = xmlUIDoc.CreateAttribute("custom");
                            att.Value = "true";
                            newMenuNode.Attributes.Append(att);

                            att = xmlUIDoc.CreateAttribute("visibleInUI");
                            // Imported QCBs start hidden so they do not show up until the caller
                            // swaps them in.
                            att.Value = "false";
                            newMenuNode.Attributes.Append(att);

                            // add node with custom flag on to the object XML UI document
                            menuSection.AppendChild(newMenuNode);

                            // Set once any QCB is imported, even if it is later skipped as a
                            // template or as empty.
                            result = true;

                            // process the new added QCBs
                            if (newMenuNode.HasChildNodes)
                            {
                                MenuInfo menuInfo1;
                                XmlNode oldMenuNode;
                                bool removeOldNode = false;

                                MenuInfo menuInfo2 = menuInfo1 = MenuInfo.CreateMenu(newMenuNode);
                                try
                                {
                                    if (menuInfo1.IsQCB)
                                    {
                                        // continue inside try still runs finally; template QCBs
                                        // stay imported in the document but are not added to
                                        // newNodes.
                                        if (menuInfo1.IsTemplate)
                                            continue; //avoid processing for templates

                                        int itemInSections = 11;
                                        int itemsPerSection = menuInfo1.ItemsInSection;

                                        int popupSecuence = itemInSections;


                                        // -- Remove unwanted junk from the document structure
                                        int realChileNodesCount = 0;
                                        List<XmlNode> badNodes = new List<XmlNode>();
                                        for (int i = 0; i < newMenuNode.ChildNodes.Count; i++)
                                        {
                                            if (newMenuNode.ChildNodes[i].NodeType != XmlNodeType.Element)
                                            {
                                                badNodes.Add(newMenuNode.ChildNodes[i]);
                                                continue;
                                            }
                                            realChileNodesCount++;
                                        }

                                        // eliminates comments which are left within the {menu} node
                                        // so not to conflict with the counting algorithm as below
                                        foreach (XmlNode badNode in badNodes)
                                            newMenuNode.RemoveChild(badNode);
                                        badNodes.Clear();

                                        // nothing to do
                                        if (realChileNodesCount == 0)
                                            continue;

                                        int lastSection = realChileNodesCount - itemInSections;
                                        // clone the plain QCB node and remove all child nodes (skeleton)
                                        oldMenuNode = newMenuNode.CloneNode(/*deep*/false);
                                        removeOldNode = true;

                                        // parsing for popup creation
                                        int secuence = 0;
                                        int xPopupSecuence = itemInSections;
                                        int sectionItemCount = 0;

                                        string sId = newMenuNode.Attributes["id"].Value;
                                        // Separator and next-item ids here do not include the QCB
                                        // id, e.g. _item_sep0 and _nextitem.
                                        oldMenuNode.AppendChild(CreateSeparatorNode("_item_sep" + secuence.ToString(), false, true));
                                        for (int i = 0; i < newMenuNode.ChildNodes.Count; i++)
                                        {
                                            oldMenuNode.AppendChild(newMenuNode.ChildNodes[i].CloneNode(/*deep*/true));
                                            sectionItemCount++;
                                            if ((itemsPerSection > 0) && (sectionItemCount == itemsPerSection))
                                            {
                                                secuence++;
                                                sectionItemCount = 0;
                                                oldMenuNode.AppendChild(CreateSeparatorNode("_item_sep" + secuence.ToString(), false));
                                            }
                                            if (--xPopupSecuence == 0)
                                            {
                                                break;
                                            }
                                        }

                                        // adds the dummy item always present in a QCB,
                                        // the 'Next item' item
                                        oldMenuNode.AppendChild(CreateNextQCBItemNode(oldMenuNode, "_nextitem", "Next QCB", "F12"));

                                        // The formatted copy is appended to the menus section
                                        // before the unformatted import is removed below.
                                        newMenuNode.ParentNode.AppendChild(oldMenuNode);

                                        newNodes.Add(oldMenuNode);
                                    }
                                }
                                finally
                                {
                                    if (menuInfo2 != null) ((IDisposable)menuInfo2).Dispose();
                                }

                                if (removeOldNode)
                                {
                                    newMenuNode.ParentNode.RemoveChild(newMenuNode);
                                }
                            }
                            else
                            {
                                newNodes.Add(newMenuNode);
                            }

                        }

                    }

                }

            }
            catch (Exception opnError)
            {
                error = opnError;
                result = false;
            }
            return result;
        }

        public bool SaveQCBs(String filePath)
        {
            bool result = false;

            // Exports the QCBs held by the container to the given file, starting from an empty
            // skeleton each time. Each QCB is written as a shallow copy without the custom flag,
            // with its regular items renumbered _item1, _item2 and so on. The file is written only
            // when at least one QCB had an id and an XML element.
            if (Container.QCBList != null && Container.QCBList.Count > 0)
            {
                XmlDocument xmlCustomFileDoc = new XmlDocument();

                string xmlDocStr = "<customUI xmlns=\"http://bondinterface.org/customui\"><topUI><menus></menus><dropdowns></dropdowns></topUI></customUI>";
                xmlCustomFileDoc.LoadXml(xmlDocStr);

                // Setup schema files
                foreach (string name1 in container.XsdSchemaFiles)
                    xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

                // Validation
                XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
                xmlCustomFileDoc.Validate(null);

                // menus section
                XmlNode itemsNode = xmlCustomFileDoc.SelectSingleNode("//bondns:menus", xmlCustomUINSManager);
                if (itemsNode != null)
                {
                    foreach (MenuInfo item in Container.QCBList.Values)
                    {
                        if (!(String.IsNullOrEmpty(item.Id)))
                        {
                            if (item.XmlNode != null)
                            {
                                XmlNode newNode;
                                XmlAttribute att;

                                // clone xml node without children
                                newNode = xmlCustomFileDoc.ImportNode(item.XmlNode, /*deep*/false);

                                att = newNode.Attributes["custom"];
                                if (att != null) newNode.Attributes.Remove(att);

                                // clone xml child nodes and create a new tree node
                                if (item.HasChildren)
                                {
                                    // child items are renumbered in the order they are saved
                                    int xmlDataCounter = 1;
                                    foreach (UIItemInfo itemInfo in item.Items)
                                    {
                                        if (itemInfo is MenuItemInfo)
                                        {
                                            // add only info children to the document
                                            MenuItemInfo menuItemInfo = (MenuItemInfo)itemInfo;
                                            if (menuItemInfo.XmlNode != null)
                                            {
                                                // ESC buttons, title separators, next-QCB items and
                                                // other separators are left out, since formatting
                                                // recreates them on load.
                                                if ((!menuItemInfo.IsESC) && (menuItemInfo.Tag == null || menuItemInfo.Tag.TagName != "TITLESEP") && (!menuItemInfo.IsNextQCB) && (!menuItemInfo.IsSeparator))
                                                {
                                                    XmlNode inode = xmlCustomFileDoc.ImportNode(itemInfo.XmlNode, /*deep*/false);
                                                    att = inode.Attributes["id"];
                                                    // Items are renumbered in the order written, e.g.
                                                    // three kept items become _item1, _item2 and _item3.
                                                    if (att != null) inode.Attributes["id"].Value = "_item" + xmlDataCounter.ToString();
                                                    newNode.AppendChild(inode);
                                                    xmlDataCounter++;
                                                }
                                            }
                                        }
                                    }
                                }

                                // append or replace to custom ui file
                                XmlNode oldNode = xmlCustomFileDoc.SelectSingleNode("//bondns:menus//bondns:qcb[@id=\"" + item.Id + "\"]",
                                    xmlCustomUINSManager);
                                
                                if (oldNode != null)
                                {
                                    // replace
                                    itemsNode.ReplaceChild(newNode, oldNode);
                                    result = true; //mark document as having modified content
                                }
                                else
                                {
                                    // append
                                    itemsNode.AppendChild(newNode);
                                    result = true; //mark document as having modified content
                                }

                            }
                        }
                    }
                }

                // save to disk if any node was added or replaced
                if (result)
                {
                    XmlTextWriter xmlFileWriter = null;
                    try
                    {
                        // creates missing subdir when needed
                        string dirPath = Path.GetDirectoryName(filePath);
                        if (!Directory.Exists(dirPath))
                            Directory.CreateDirectory(dirPath);

                        xmlFileWriter = new XmlTextWriter(filePath, Encoding.UTF8);
                        xmlFileWriter.Formatting = Formatting.Indented;
                        xmlCustomFileDoc.WriteTo(xmlFileWriter);
                        xmlFileWriter.Flush();
                    }
                    finally
                    {
                        if (xmlFileWriter != null)
                            xmlFileWriter.Close();
                    }
                }
            }
            return result;
        }

        public bool ResetQCBs(bool saveState, out List<string> qcbIDs)
        {
            // With saveState, removes every non-template QCB from the customization file and from
            // xmlUIDoc, collecting their ids, and saves the file; without a customization file
            // nothing happens. Without saveState only xmlUIDoc is cleared. In both cases info
            // objects stay registered and the template survives.
            bool result = false;

            qcbIDs = new List<string>();

            XmlAttribute att;

            // The xmlUIDoc part of this branch runs only when the customization file exists, and
            // result depends only on QCBs found in that file.
            if (saveState)
            {
                XmlDocument xmlCustomFileDoc = new XmlDocument();
                if (System.IO.File.Exists(container.XmlCustomUIFilePath))
                {
                    // load XML document
                    xmlCustomFileDoc.Load(container.XmlCustomUIFilePath);

                    // setup schema files
                    foreach (string name1 in container.XsdSchemaFiles)
                        xmlCustomFileDoc.Schemas.Add(null, Path.Combine(container.CurrentUIDirPath, "schema\\" + name1));

                    // validation
                    XmlNamespaceManager xmlCustomUINSManager = InitializeXmlNameTable(xmlCustomFileDoc);
                    xmlCustomFileDoc.Validate(null);

                    /* menus section */
                    
                    // QCBs xml UI sibling (customization) portion:
                    XmlNode menuSection = xmlCustomFileDoc.SelectSingleNode("//bondns:menus", xmlCustomUINSManager);
                    if (menuSection != null)
                    {
                        XmlNodeList currCustomQCBNodes = xmlCustomFileDoc.SelectNodes("//bondns:menus//bondns:qcb", xmlCustomUINSManager);
                        if ((currCustomQCBNodes != null) && (currCustomQCBNodes.Count > 0))
                        {
                            List<XmlNode> delNodes = new List<XmlNode>();
                            foreach (XmlNode qcbNode in currCustomQCBNodes)
                            {
                                att = qcbNode.Attributes["id"];
                                if (att == null)
                                    continue;
                                if (qcbNode.Attributes["id"].Value != "qcb_custom_template")
                                    delNodes.Add(qcbNode);
                            }

                            foreach (XmlNode qcbNode in delNodes)
                            {
                                // Ids from the file are collected first, so QCBs also present in
                                // xmlUIDoc are not listed twice.
                                qcbIDs.Add(qcbNode.Attributes["id"].Value);
                                menuSection.RemoveChild(qcbNode);
                            }

                            delNodes.Clear();
                            result = true;
                        }
                    }

                    /* menus section */
                    // QCBs main UI portion: (core UI schema)
                    menuSection = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
                    if (menuSection != null)
                    {
                        XmlNodeList currCustomQCBNodes = xmlUIDoc.SelectNodes("//bondns:menus//bondns:qcb", xmlNSManager);
                        if ((currCustomQCBNodes != null) && (currCustomQCBNodes.Count > 0))
                        {
                            List<XmlNode> delNodes = new List<XmlNode>();
                            foreach (XmlNode qcbNode in currCustomQCBNodes)
                            {
                                att = qcbNode.Attributes["id"];
                                if (att == null)
                                    continue;
                                if (qcbNode.Attributes["id"].Value != "qcb_custom_template")
                                    delNodes.Add(qcbNode);
                            }

                            foreach (XmlNode qcbNode in delNodes)
                            {
                                // Ids are added only once, even when the same QCB appears in both
                                // documents.
                                if (!(qcbIDs.Contains(qcbNode.Attributes["id"].Value)))
                                {
                                    qcbIDs.Add(qcbNode.Attributes["id"].Value);
                                }
                                menuSection.RemoveChild(qcbNode);
                            }

                            delNodes.Clear();
                        }
                    }

                }

                // save to disk
                if (result)
                {
                    XmlTextWriter xmlFileWriter = null;
                    try
                    {
                        // creates missing subdir when needed
                        string dirPath = Path.GetDirectoryName(container.XmlCustomUIFilePath);
                        if (!Directory.Exists(dirPath))
                            Directory.CreateDirectory(dirPath);

                        // create a file stream on the UI customization file
                        xmlFileWriter = new XmlTextWriter(container.XmlCustomUIFilePath, Encoding.UTF8);
                        xmlFileWriter.Formatting = Formatting.Indented;
                        xmlCustomFileDoc.WriteTo(xmlFileWriter);
                        xmlFileWriter.Flush();
                    }
                    finally
                    {
                        if (xmlFileWriter != null)
                            xmlFileWriter.Close();
                    }
                }
            }
            else
            {
                // get the node containing QCBs from the main UI schema
                XmlNode menuSection = xmlUIDoc.SelectSingleNode("//bondns:menus", xmlNSManager);
                if (menuSection != null)
                {
                    XmlNodeList currCustomQCBNodes = xmlUIDoc.SelectNodes("//bondns:menus//bondns:qcb", xmlNSManager);
                    if ((currCustomQCBNodes != null) && (currCustomQCBNodes.Count > 0))
                    {
                        List<XmlNode> delNodes = new List<XmlNode>();
                        foreach (XmlNode qcbNode in currCustomQCBNodes)
                        {
                            att = qcbNode.Attributes["id"];
                            if (att == null)
                                continue;
                            if (qcbNode.Attributes["id"].Value != "qcb_custom_template")
                                delNodes.Add(qcbNode);
                        }

                        foreach (XmlNode qcbNode in delNodes)
                        {
                            if (!(qcbIDs.Contains(qcbNode.Attributes["id"].Value)))
                            {
                                qcbIDs.Add(qcbNode.Attributes["id"].Value);
                            }
                            menuSection.RemoveChild(qcbNode);
                        }

                        delNodes.Clear();
                        // Set whenever any QCB element exists in xmlUIDoc, even when the template
                        // is the only one.
                        result = true;
                    }
                }
            }
            return result;
        }
        #endregion Document Management Utilities
        private UIItemInfo PopulatePopupMenu(XmlNode popupNode, UIItemInfo parentInfo, List<MenuItemInfo> itemList, XmlNamespaceManager nsmgr, int level, int itemIndex)
        {
            // Builds one page of a generated popup and recurses for the next. The first page uses
            // popupNode as given; later pages use a shallow copy whose alignment attribute, when
            // present, is set to rowWrap. After 11 non-separator items a 'More' item on F12 opens
            // the next page built from the remaining items at level plus one. With 25 items the
            // pages hold items 0 to 10, 11 to 21 and 22 to 24.
            PopupInfo newPopupInfo = null;
            MenuItemInfo[] extraItems;
            if (itemIndex > 0)
            {
                // following popups wrap into rows
                XmlNode pNode = popupNode.CloneNode(false);
                XmlAttribute att = pNode.Attributes["alignment"];
                if (att != null)
                    att.Value = "rowWrap";
                newPopupInfo = PopupInfo.CreatePopup(pNode, level, out extraItems);
            }
            else
            {
                newPopupInfo = PopupInfo.CreatePopup(popupNode, level, out extraItems);
            }

            // The page is added to its parent before its items, so the parent can reach it while
            // its commands are attached.
            parentInfo.AddItem(newPopupInfo);

            // items created by the popup itself
            if (extraItems != null)
            {
                // Extra items created by the popup itself are bound as separators or ESC buttons.
                foreach (MenuItemInfo item in extraItems)
                {
                    if (item.IsSeparator)
                        item.AttachCommand(this, newPopupInfo, Container.Commands["menuSeparator"], null);
                    else
                        item.AttachCommand(this, newPopupInfo, Container.Commands["escMenuItem"], null);
                    newPopupInfo.AddItem(item);
                }
            }

            // Counts only non-separator items; separators do not count towards the limit of 11.
            int secuence = 0; // max == 11
            for (int i = itemIndex; i < itemList.Count; i++)
            {
                // add 'more item' if necessary
                if (secuence == 11 && !itemList[itemIndex].IsSeparator)
                {
                    // When the next item is a separator, the 'More' item waits, so separators
                    // right after the 11th item stay on the current page.
                    MenuItemInfo mInfo = GetMenuItemInfoFromTemplate("_item" + (secuence + 1).ToString(),
                        Keys.F12, UIItemInfoTypes.Popup, "More", newPopupInfo.Id, "MORE");
                    // Recursion starts at the current itemIndex, i.e. the first item not yet
                    // placed, with the 'More' item as parent.
                    PopulatePopupMenu(popupNode, mInfo, itemList, xmlNSManager, level + 1, itemIndex);
                    // The 'More' item is bound after its page exists, so the popupMenu command
                    // finds its child popup.
                    mInfo.AttachCommand(this, newPopupInfo, Container.Commands["popupMenu"], null);
                    newPopupInfo.AddItem(mInfo);
                    break;
                }

                MenuItemInfo item = itemList[i];
                if (item.IsSeparator)
                {
                    item.AttachCommand(this, newPopupInfo, Container.Commands["menuSeparator"], null);
                }
                else
                {
                    // Each item is bound to the container command named by its own CommandId.
                    item.AttachCommand(this, newPopupInfo, Container.Commands[item.CommandId], null);
                    secuence++;
                }
                newPopupInfo.AddItem(item);
                itemIndex++;
            }

            // The page is bound last, with the item that opened it as parent.
            newPopupInfo.AttachCommand(this, parentInfo, Container.Commands["popupMenu"], null);
            return newPopupInfo;
        }

        /// <summary>
        /// Compares infos by Id instead of reference, so two objects for the same element count as
        /// equal; two nulls are equal and a null never equals a non-null info. Hash codes come from
        /// the Id, keeping them consistent with Equals.
        /// </summary>
        public class IdEqualityComparer : IEqualityComparer<UIItemInfo>
        {
            public bool Equals(UIItemInfo x, UIItemInfo y)
            {
                if (x == y) return true;
                else if (x == null || y == null) return false;
                else return x.Id == y.Id;
            }
            public int GetHashCode(UIItemInfo obj)
            {
                if (obj == null) return 0;
                else return obj.Id.GetHashCode();
            }
        }
    }
}
