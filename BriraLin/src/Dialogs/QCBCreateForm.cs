#define DEBUG
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.Menus;


namespace BriraLin.Dialogs
{
    public class QCBCreateForm : MyFormBase<QCBCreateModel>, IQCBCreateView
    {
        #region Fields
        Color controlHighlightedBackColorStart;
        Color controlHighlightedBackColorEnd;
        Color controlHighlightedForeColor;
        Color menuBackColorStart;
        Color menuBackColorEnd;
        Color menuForeColor;
        Color controlBackColorStart;
        Color controlBackColorEnd;
        Color controlForeColor;
        Color menuBorderColor;
        Color menuItemBorderColor;

        private TextBox titleTextBox;
        private DialogPanel topMenuPanel;
        private ShadowBox qcbPanel;
        private MyStripPanel myStripPanel1;
        private MyMenuStrip myMenuStrip1;
        private Label InfoLabel;
        private ShadowBox TitlePanel;
        private ShadowBox DeletePanel;
        private WideButton TitleKeyButton;
        private WideButton DelKeyButton;
        private ShadowBox shadowBox2;
        private SharpButton EnterButton;
        private Panel BottomPanel;
        private MyStripPanel myStripPanel3;
        private MyMenuStrip myMenuStrip3;
        private MyStripPanel myStripPanel2;
        private MyMenuStrip myMenuStrip2;

        bool dirty = false;
        bool disposed = false;
        bool deleted = false;
        bool createNew = false;

        ThemeInfo theme = null;

        bool editTitleMode = false;
        bool editButtonMode = false;
        bool selectPopupMode = false;

        bool deleting = false;

        MyToolStripTitle titleItem = null;

        Dictionary<string, UIItemInfo> qcbItemList = new Dictionary<string, UIItemInfo>();

        XmlUIManager uiManager = null;
        MyMenuStrip topMenu = null;

        MenuItemInfo editButtonInfo = null;
        MenuItemInfo selectPopupInfo = null;

        bool fkeyTriggered = false;
        bool titlePanelActive = false;
        bool deletePanelActive = false;

        BackgroundWorker toolStripItemFlasher = null;
        BackgroundWorker menuFlasher = null;

        int rowCount = 1;

        readonly string BeforeEditFKeyText = "To create your new Quick Command Bar, press the function key of the command you wish to change.";
        readonly string EditFKeyText = "Use the menu bar (above) to select the command you want, by pressing the function key of the pull down menu title, and then the function key of the command. To select a flyout menu, hold down its function key.";

        bool menuSliding = false;
        Form parentDialog = null;

        bool pendingClose = false;

        Color customMenuBackColorStart = Color.FromArgb(77, 71, 198);
        Color customMenuBackColorEnd = Color.FromArgb(43, 39, 127);

        private const int WM_DELETE_QCB = 0x4006;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public QCBCreateForm()
        {
            this.InitializeComponent();
        }

        public QCBCreateForm(Form parentDialog, bool createNew)
        {
            this.createNew = createNew;
            this.parentDialog = parentDialog;

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                disposed = true;

                CancelThreads();

                if (uiManager != null)
                {
                    uiManager.Dispose();
                    uiManager = null;
                }

                if (topMenu != null)
                {
                    topMenu.Dispose();
                    topMenu = null;
                }

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Properties

        public bool IsEditMode
        {
            get { return (editTitleMode || editButtonMode); }
        }

        public bool IsDirty
        {
            get { return dirty; }
        }

        public bool IsManagerFocused
        {
            get { return ((uiManager != null) && (uiManager.Focused && (topMenuPanel != null && topMenuPanel.Visible))); }
        }

        public bool IsDeleted
        {
            get { return deleted; }
        }

        public Dictionary<string, UIItemInfo> Items
        {
            get { return qcbItemList; ; }
        }

        public ToolStrip MenuStrip
        {
            get { return myMenuStrip1; }
        }

        public XmlUIManager Manager
        {
            get { return uiManager; }
        }

        #endregion

        #region Overrides

        public override void Init(HostUIContainer container)
        {
            base.Init(container);

            TitleKeyButton.Init(this, null);
            DelKeyButton.Init(this, null);

            uiManager = new XmlUIManager(container, false, "Create New QCB");

            uiManager.OnItemInfoAfterExecute += new ItemInfoExecute_Callback(uiManager_OnItemInfoAfterExecute);
            uiManager.OnItemInfoBeforeExecute += new ItemInfoExecute_Callback(uiManager_OnItemInfoBeforeExecute);

            uiManager.GenerateUITree(null, null);

            if ((uiManager.TopMenuInfo != null) && (uiManager.TopMenuInfo.UICommand != null))
            {
                topMenu = uiManager.TopMenuInfo.UICommand.Control as MyMenuStrip;

                if (topMenu != null)
                {
                    topMenu.Dock = DockStyle.None;
                    topMenuPanel.Controls.Add(topMenu);
                    topMenuPanel.Size = new Size(topMenuPanel.Width, topMenu.Height);
                    topMenu.Location = new Point(0, 0);
                    topMenu.Size = new Size(topMenuPanel.Width, topMenuPanel.Height);

                    foreach (ToolStripItem item in topMenu.Items)
                    {
                        if (item.Tag is TagInfo)
                        {
                            TagInfo tag = (TagInfo)item.Tag;
                            if ((tag.ItemInfo != null) && (tag.ItemInfo.FunctionKeyInfo != null)
                                && (tag.ItemInfo.FunctionKeyInfo.FKey == Keys.F12))
                            {
                            }
                        }
                    }

                    uiManager.TopMenuInfo.Execute(null);
                    topMenuPanel.Visible = false;
                }
            }

            DeletePanel.Visible = !this.createNew;

            // Set design mode so focus does not leave menu on escape....
            UIContainer.IsMenuEditMode = true;
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this.theme = theme;

            Color backColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color foreColor = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Color captionBackColorStart = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundStartColor);
            Color captionBackColorEnd = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundEndColor);

            BackColor = backColor;
            ForeColor = foreColor;

            Color dialogBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            Color dialogBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);

            controlBackColorStart = customMenuBackColorStart;
            controlBackColorEnd = customMenuBackColorEnd;
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

            menuBackColorStart = theme.GetColorOf(ThemePartNames.menuBackgroundStartColorActive);
            menuBackColorEnd = theme.GetColorOf(ThemePartNames.menuBackgroundEndColorActive);
            menuForeColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);

            menuBorderColor = theme.GetColorOf(ThemePartNames.popupBorderColor);
            menuItemBorderColor = theme.GetColorOf(ThemePartNames.menuItemBorder);

            Color menuSeparatorInnerColor = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            Color menuSeparatorOuterColor = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);

            Color activeLine3DStart = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            Color activeLine3DEnd = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            if (uiManager != null)
                uiManager.UpdateColorTheme();

            InfoLabel.Font = this.theme.Font;
            InfoLabel.Text = BeforeEditFKeyText;

            ApplyMenuTheme(myMenuStrip1);
            ApplyMenuTheme(myMenuStrip2);
            ApplyMenuTheme(myMenuStrip3);

            if (titleItem != null)
            {
                titleItem.Font = theme.Font;
                titleItem.ForeColor = menuForeColor;
                titleItem.BackColor = menuBackColorStart;
                titleItem.InnerSeparatorColor = menuSeparatorInnerColor;
                titleItem.OuterSeparatorColor = menuSeparatorOuterColor;
            }

            EnterButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f);

            EnterButton.ColorFillBlend.iColor[0] = menuBackColorStart;
            EnterButton.ColorFillBlend.iColor[1] = menuBackColorEnd;

            EnterButton.ForeColor = controlForeColor;
            EnterButton.BorderColor = dialogBorderInnerColor;

            // Tuning....
            EnterButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;

            EnterButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            EnterButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;

            EnterButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            EnterButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;

            EnterButton.Left3DBorderColor1 = activeLine3DStart;
            EnterButton.Left3DBorderColor2 = activeLine3DEnd;

            EnterButton.UpdateDimBlends();

            TitleKeyButton.ApplyTheme(this.theme);
            DelKeyButton.ApplyTheme(this.theme);
        }

        private void ApplyMenuTheme(MyMenuStrip menu)
        {
            menu.Font = theme.Font;
            menu.BackColorEnd = menuBackColorEnd;
            menu.ForeColor = menuForeColor;

            menu.ColorTable.SetBackground(menuBorderColor);
            menu.ColorTable.SetForeground(menuForeColor);
            menu.ColorTable.SetMenuBorderColor(menuBorderColor);
            menu.ColorTable.SetMenuItemBorderColor(menuItemBorderColor);

            if (menu.Tag is TagInfo)
            {
                MenuInfo menuInfo = ((TagInfo)menu.Tag).ItemInfo as MenuInfo;

                if (menuInfo != null)
                {
                    menuInfo.UpdateColorTheme();

                    MenuItemInfo itemInfo;

                    if (menuInfo.UICommand is MainMenuImpl)
                    {
                        MainMenuImpl mainMenu = (MainMenuImpl)menuInfo.UICommand;

                        mainMenu.OnCheckMenuActive += new CheckMenuActive_EventHandled(QCBCreateForm_OnCheckMenuActive);
                        mainMenu.BackgroundStartColor = controlBackColorStart;
                        mainMenu.BackgroundEndColor = controlBackColorEnd;
                    }

                    foreach (ToolStripItem item in menu.Items)
                    {
                        if (item.Tag is TagInfo)
                        {
                            itemInfo = ((TagInfo)item.Tag).ItemInfo as MenuItemInfo;

                            if (itemInfo != null)
                            {
                                itemInfo.UpdateColorTheme();

                                MainMenuItemCommandBase command = itemInfo.UICommand as MainMenuItemCommandBase;
                                if (command != null)
                                {
                                    command.BackgroundStartColor = controlBackColorStart;
                                    command.BackgroundEndColor = controlBackColorEnd;
                                }
                            }
                        }
                    }
                }
            }
        }

        public void SetMenuStripTag(TagInfo tagInfo)
        {
            myMenuStrip1.Tag = tagInfo;
            myMenuStrip2.Tag = tagInfo;
            myMenuStrip3.Tag = tagInfo;
        }

        public void AddToolStripItem(TagInfo tag, UIItemInfo parentInfo, HostUICommand attachedCommand)
        {
            UIItemInfo itemInfo = tag.ItemInfo;

            if (itemInfo is MenuItemInfo)
            {
                if (((MenuItemInfo)itemInfo).IsSeparator)
                {
                    itemInfo.AttachCommand(UIContainer.Manager, parentInfo, UIContainer.Commands["menuSeparator"], null);
                    myMenuStrip1.Items.Add((ToolStripItem)itemInfo.UICommand.Control);
                }
                else
                {
                    if (itemInfo.InfoType == UIItemInfoTypes.Popup)
                    {
                        itemInfo.AttachCommand(UIContainer.Manager, parentInfo, UIContainer.Commands["popupMenu"], null);

                        if (itemInfo.UICommand.Control != null)
                        {
                            ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)itemInfo.UICommand.Control;
                            dropDownItem.Enabled = true;
                            dropDownItem.TextAlign = ContentAlignment.MiddleLeft;
                        }
                    }
                    else
                    {
                        itemInfo.AttachCommand(UIContainer.Manager, parentInfo, UIContainer.Commands[itemInfo.CommandId], null);
                    }

                    myMenuStrip1.Items.Add((ToolStripItem)itemInfo.UICommand.Control);
                }

                qcbItemList.Add(itemInfo.Id, itemInfo);
            }
            else if (itemInfo is MenuInfo)
            {
                itemInfo.AttachCommand(UIContainer.Manager, MenuStrip.Tag as UIItemInfo,
                    (attachedCommand == null) ? UIContainer.Commands["qcb"] : attachedCommand, myMenuStrip1);

                MyToolStripTitle title = new MyToolStripTitle(myMenuStrip1);
                title.Title = ((MenuInfo)itemInfo).Title;
                title.Alignment = ToolStripItemAlignment.Left;
                title.Overflow = ToolStripItemOverflow.Never;
                title.Tag = tag;

                myMenuStrip1.Items.Insert(0, title);

                titleItem = title;
                TitlePanel.Visible = true;

                qcbItemList.Add(itemInfo.Id, itemInfo);
            }
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            fkeyTriggered = false;
            selectPopupMode = false;

            bool handled = base.ProcessKeyUp(keyData);

            if (!handled)
            {
                if (IsEditMode)
                {
                    if (uiManager != null)
                    {
                        uiManager.OnKeyUp(keyData, ref handled);

                        if (!handled)
                        {
                            if (keyData == Keys.F12)
                            {
                                handled = true;
                                CheckTitleKeyState(false);
                            }
                        }
                    }
                }
                else
                {
                    if (keyData == Keys.F12)
                    {
                        handled = true;
                        CheckTitleKeyState(false);
                    }
                    else
                        if (keyData == Keys.Delete)
                        {
                            handled = true;
                            CheckDeleteKeyState(false);

                            if (deleteKeyPressed)
                            {
                                deleteKeyPressed = false;

                                if (!deleting)
                                    DeleteCommandBar();
                            }
                        }
                        else
                            if (keyData == Keys.Escape)
                            {
                                handled = true;
                            }
                }
            }

            return handled;
        }

        /// <summary>
        /// ESC is the dialog's own (ProcessKeyDown): an open menu or an edit takes it first.
        /// </summary>
        public override DialogCaption EscapeCaption
        {
            get { return null; }
        }

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            bool handled = base.ProcessKeyDown(keyData, stillPressed);

            if (!handled)
            {
                switch (keyData)
                {
                    case Keys.Tab:
                        {
                            //
                            // Have to get focus off the tab before editing the menu...
                            //
                            handled = true;
                            break;
                        }

                    case Keys.F1:
                    case Keys.F2:
                    case Keys.F3:
                    case Keys.F4:
                    case Keys.F5:
                    case Keys.F6:
                    case Keys.F7:
                    case Keys.F8:
                    case Keys.F9:
                    case Keys.F10:
                    case Keys.F11:
                        {

                            if (menuSliding)
                            {
                                handled = true;
                                break;
                            }

                            if (!fkeyTriggered)
                            {
                                if (!editButtonMode)
                                {
                                    handled = true;
                                    fkeyTriggered = true;
#if (DEBUG)
                                    System.Diagnostics.Debug.WriteLine("### Create Form: " + fkeyTriggered.ToString()
                                        + ", keyData = " + keyData.ToString());
#endif

                                    // Force-close any open pulldown menu prior to entering edit mode
                                    if (IsManagerFocused)
                                        uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);
                                    
                                    EditButton(keyData);
                                }
                                else
                                {
                                    if (uiManager != null)
                                    {
                                        if (!stillPressed)
                                        {
                                            uiManager.OnKeyDown(keyData, stillPressed, ref handled);

                                            // IS it a parent sub menu?

                                            if (uiManager.FocusedInfo.Count <= 1)
                                            {
                                                fkeyTriggered = true;
                                            }
                                        }
                                        else
                                        {
                                            // Trigger sub menu once popup fkey is held down...
                                            handled = true;

                                            if (uiManager.FocusedInfo.Count > 1)
                                            {
                                                UIItemInfo popupInfo = uiManager.FocusedInfo[uiManager.FocusedInfo.Count - 1];

                                                if ((popupInfo.InfoType == UIItemInfoTypes.Popup)
                                                    && (popupInfo.UICommand != null))
                                                {
                                                    MenuItemInfo menuPopup = (MenuItemInfo)popupInfo;

                                                    if ((menuPopup.HasChildren) && (menuPopup[0] is PopupInfo)
                                                        && (((PopupInfo)menuPopup[0]).Level > 1))
                                                    {
                                                        PopupImpl command = popupInfo.UICommand as PopupImpl;
                                                        if ((command.Control is ToolStripMenuItem)
                                                            && (((ToolStripMenuItem)command.Control).DropDown != null))
                                                        {
                                                            fkeyTriggered = true;
                                                            // Make sure there is a single item highlighted....
                                                            ((MenuItemInfo)popupInfo).EditMode = true;
                                                            FlashToolStripItem(popupInfo.UICommand, false, true, 6);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            break;
                        }

                    case Keys.F12:
                        {
                            if (!fkeyTriggered)
                            {
                                if (!editButtonMode)
                                {
                                    fkeyTriggered = true;

                                    if (IsManagerFocused)
                                        uiManager.OnKeyDown(keyData, stillPressed, ref handled);
                                }
                                else
                                {
                                    if (!stillPressed)
                                    {
                                        if (uiManager != null)
                                            uiManager.OnKeyDown(keyData, stillPressed, ref handled);

                                        // IS it a sub menu?
                                        if (uiManager.FocusedInfo.Count <= 1)
                                        {
                                            fkeyTriggered = true;
                                        }
                                    }
                                    else
                                    {
                                        if (uiManager.FocusedInfo.Count > 1)
                                        {
                                            UIItemInfo popupInfo = uiManager.FocusedInfo[uiManager.FocusedInfo.Count - 1];

                                            if ((popupInfo.InfoType == UIItemInfoTypes.Popup)
                                                && (popupInfo.UICommand != null))
                                            {
                                                MenuItemInfo menuPopup = (MenuItemInfo)popupInfo;

                                                if ((menuPopup.HasChildren) && (!menuPopup.IsMoreItem) && (menuPopup[0] is PopupInfo)
                                                    && (((PopupInfo)menuPopup[0]).Level > 1))
                                                {
                                                    PopupImpl command = popupInfo.UICommand as PopupImpl;
                                                    if ((command.Control is ToolStripMenuItem)
                                                        && (((ToolStripMenuItem)command.Control).DropDown != null))
                                                    {
                                                        handled = true;
                                                        fkeyTriggered = true;
                                                        // Make sure there is a single item highlighted....
                                                        ((MenuItemInfo)popupInfo).EditMode = true;
                                                        FlashToolStripItem(popupInfo.UICommand, false, true, 6);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (!handled)
                                {
                                    handled = true;

                                    if (!editButtonMode)
                                    {
                                        CheckTitleKeyState(true);
                                        EditTitle();
                                    }
                                }
                            }

                            break;
                        }

                    case Keys.Escape:
                        {
                            if (!fkeyTriggered)
                            {
                                fkeyTriggered = true;

                                if (IsManagerFocused)
                                    uiManager.OnKeyDown(keyData, stillPressed, ref handled);

                                if (!handled)
                                {
                                    if (editTitleMode)
                                    {
                                        handled = true;
                                        ResetTitle();
                                    }
                                    else
                                        if (editButtonMode)
                                        {
                                            handled = true;
                                            ResetButton(true);
                                        }
                                        else
                                        {
                                            // Cancel base Menu Bar...
                                            handled = true;

                                            DialogResult = DialogResult.Cancel;
                                            PostClose(false);
                                        }
                                }
                            }
                            break;
                        }

                    case Keys.Return:
                        {
                            if (!fkeyTriggered)
                            {
                                fkeyTriggered = true;

                                // Give the ENTER key to the manager instead....
                                if (IsManagerFocused)
                                    uiManager.OnKeyDown(keyData, stillPressed, ref handled);

                                if (!handled)
                                {
                                    if (editTitleMode)
                                    {
                                        handled = true;
                                        ApplyTitle();
                                    }
                                    else
                                        if (editButtonMode)
                                        {
                                            handled = false;
                                        }
                                        else
                                        {
                                            handled = true;

                                            // Commit & Close Dialog...

                                            PressEnterButton(EnterButton,
                                                delegate()
                                                {
                                                    DialogResult = DialogResult.OK;
                                                    Close();
                                                });
                                        }
                                }
                            }
                            break;
                        }

                    case Keys.Delete:
                        {

                            if ((!editTitleMode) && (!editButtonMode) && (!IsManagerFocused))
                            {
                                if (!fkeyTriggered)
                                {
                                    handled = true;
                                    fkeyTriggered = true;

                                    if (!deleting)
                                    {
                                        CheckDeleteKeyState(true);
                                        deleteKeyPressed = true;
                                    }
                                }
                            }
                            break;
                        }

                    case Keys.Space:
                        {
                            //
                            // Ignore...
                            //
                            if (!IsEditMode)
                            {
                                handled = true;
                            }
                            break;
                        }

                    default:
                        {
                            // Give anything else to the manager to handle....
                            if (IsManagerFocused)
                                uiManager.OnKeyDown(keyData, stillPressed, ref handled);

                            break;
                        }
                }
            }
            return handled;
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool handled = false;
            bool baseHandled = false;

            // We need to only process parent first if the base menu is not active...
            if (!IsManagerFocused)
                baseHandled = base.ProcessMouseMessage(message, wParam, lParam);

            if (!baseHandled)
            {
                if (uiManager != null)
                    uiManager.OnMouseMessage(message, wParam, lParam, ref handled);
            }
            return handled;
        }

        protected override void OnEscapeClick(ref bool handled)
        {
            if (IsEditMode)
            {
                handled = true;

                // Not editing button... reset button if active, quit edit mode.
                if (editTitleMode)
                    ResetTitle();
                else
                    if (editButtonMode)
                        ResetButton(true);
            }
        }

        #endregion

        #region KeyCap

        internal bool CheckTitleKeyState(bool highlight, bool forceRefresh = false)
        {
            bool updated = false;

            if (highlight != titlePanelActive)
            {
                titlePanelActive = highlight;
                updated = TitleKeyButton.HighlightFKeyButton(highlight, UserActivityType.Keyboard);
            }

            return updated;
        }

        internal bool CheckDeleteKeyState(bool highlight, bool forceRefresh = false)
        {
            bool updated = false;

            if (highlight != deletePanelActive)
            {
                deletePanelActive = highlight;
                updated = DelKeyButton.HighlightFKeyButton(highlight, UserActivityType.Keyboard);
            }

            return updated;
        }

        #endregion

        #region Toolstrip item flash

        private void ShowMainMenu(bool visible, bool smoothly)
        {
            if (smoothly && (topMenu != null))
            {
                if (visible)
                {
                    topMenu.Location = new Point(0, -topMenu.Height);
                    topMenu.Size = new Size(topMenuPanel.Width, topMenuPanel.Height);
                    topMenuPanel.Visible = true;

                    for (int i = 1; i <= topMenu.Height; i = i + 2)
                    {
                        topMenu.Location = new Point(0, (i - topMenu.Height));
                        topMenuPanel.Refresh();
                        Thread.Sleep(5);
                    }
                }
                else
                {
                    // Scroll menu up into hiding
                    for (int i = topMenu.Height - 1; i >= 0; i = i - 2)
                    {
                        topMenu.Location = new Point(0, i - topMenu.Height);
                        topMenuPanel.Refresh();
                        Thread.Sleep(5);
                    }

                    topMenuPanel.Visible = false;
                }

                topMenu.Location = new Point(0, 0);
            }
            else
            {
                topMenuPanel.Visible = visible;
            }
        }

        private void FlashToolStripItem(HostUICommand menuItemImpl, bool selectMenu, bool selectPopup, int flashCount)
        {

            if (menuItemImpl == null) return;

            if (toolStripItemFlasher != null)
            {
                if (toolStripItemFlasher.IsBusy)
                    toolStripItemFlasher.CancelAsync();

                toolStripItemFlasher.Dispose();
            }

            toolStripItemFlasher = new BackgroundWorker();

            toolStripItemFlasher.WorkerSupportsCancellation = true;
            toolStripItemFlasher.WorkerReportsProgress = true;

            toolStripItemFlasher.RunWorkerCompleted += new RunWorkerCompletedEventHandler(toolStripItemFlasher_RunWorkerCompleted);
            toolStripItemFlasher.DoWork += new DoWorkEventHandler(toolStripItemFlasher_DoWork);
            toolStripItemFlasher.ProgressChanged += new ProgressChangedEventHandler(toolStripItemFlasher_ProgressChanged);

            Hashtable args = new Hashtable();

            args["Item"] = menuItemImpl;
            args["Count"] = flashCount;
            args["SelectMenu"] = selectMenu;
            args["SelectPopup"] = selectPopup;

            toolStripItemFlasher.RunWorkerAsync(args);
        }

        private void toolStripItemFlasher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private delegate void FlasherProgressChangedFn(Hashtable args, int progressPercentage);

        private void ItemFlasher_ProgressChanged(Hashtable args, int progressPercentage)
        {

            HostUICommand item = args["Item"] as HostUICommand;

            if ((item != null) && (myMenuStrip1 != null))
            {
                switch (progressPercentage)
                {
                    case -1: // Start Menu Animation...
                        {
                            menuSliding = true;

                            ToolStripItem cmdItem = item.Control as ToolStripItem;
                            if (cmdItem != null) cmdItem.Select();
                            break;
                        }

                    case -2: // select and highlight item
                        {
                            bool selectMenu = (bool)args["SelectMenu"];

                            if (selectMenu)
                            {
                                item.BackgroundStartColor = Color.Yellow;
                                item.BackgroundEndColor = Color.Yellow;
                                item.BackgroundStartColorSelected = Color.Yellow;
                                item.BackgroundEndColorSelected = Color.Yellow;

                                ToolStripItem cmdItem = item.Control as ToolStripItem;
                                if (cmdItem != null)
                                {
                                    cmdItem.BackColor = Color.Yellow;
                                    cmdItem.Select();
                                    cmdItem.Owner.Refresh();
                                }

                                FlashMenu(true, true);
                            }
                            else
                            {
                                item.BackgroundStartColor = controlBackColorStart;
                                item.BackgroundEndColor = controlBackColorEnd;
                                item.BackgroundStartColorSelected = controlBackColorStart;
                                item.BackgroundEndColorSelected = controlBackColorEnd;

                                ToolStripItem cmdItem = item.Control as ToolStripItem;
                                if (cmdItem != null)
                                {
                                    TagInfo tagInfo = cmdItem.Tag as TagInfo;
                                    if (tagInfo != null)
                                    {
                                        if (tagInfo.ItemInfo != null)
                                        {
                                            if (tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                                            {
                                                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);
                                            }

                                            (cmdItem.Owner as MyMenuStrip).ClearSelection();
                                        }
                                    }
                                }

                                FlashMenu(false, true);
                            }
                            break;
                        }

                    case -3: // deselect item & fire item...
                        {
                            selectPopupMode = true;
                            uiManager.OnInfoExecuted(item.ItemInfo, null);

                            break;
                        }

                    case 1: // Flash - this much of same color....
                        {
                            item.BackgroundStartColor = Color.Yellow;
                            item.BackgroundEndColor = Color.Yellow;
                            item.BackgroundStartColorSelected = Color.Yellow;
                            item.BackgroundEndColorSelected = Color.Yellow;

                            ToolStripItem cmdItem = item.Control as ToolStripItem;
                            if (cmdItem != null) cmdItem.Owner.Refresh();
                            break;
                        }

                    case 2: // Flash -  back to menu default
                        {
                            item.BackgroundStartColor = controlBackColorStart;
                            item.BackgroundEndColor = controlBackColorEnd;
                            item.BackgroundStartColorSelected = controlBackColorStart;
                            item.BackgroundEndColorSelected = controlBackColorEnd;

                            ToolStripItem cmdItem = item.Control as ToolStripItem;
                            if (cmdItem != null) cmdItem.Owner.Refresh();
                            break;
                        }

                    case 3: // Exiting....
                        {
                            item.BackgroundStartColor = controlBackColorStart;
                            item.BackgroundEndColor = controlBackColorEnd;
                            item.BackgroundStartColorSelected = controlBackColorStart;
                            item.BackgroundEndColorSelected = controlBackColorEnd;

                            ToolStripItem cmdItem = item.Control as ToolStripItem;
                            if (cmdItem != null) cmdItem.Owner.Refresh();

                            menuSliding = false;
                            break;
                        }
                }
            }
        }

        private void toolStripItemFlasher_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                try {
                Invoke(new FlasherProgressChangedFn(ItemFlasher_ProgressChanged),
                    new object[] { (Hashtable)e.UserState, e.ProgressPercentage });
                }
                catch (Exception)
                {}
            }
        }

        private void toolStripItemFlasher_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                HostUICommand item = ((Hashtable)e.Argument)["Item"] as HostUICommand;
                int count = (int)((Hashtable)e.Argument)["Count"];
                bool selectPopup = (bool)((Hashtable)e.Argument)["SelectPopup"];

                if (item != null)
                {
                    BackgroundWorker worker = (BackgroundWorker)sender;
                    
                    worker.ReportProgress(-1, e.Argument); // Animation Start

                    for (int i = 1; i <= count; i++)
                    {
                        if (worker.CancellationPending)
                        {
                            worker.ReportProgress(3, e.Argument);
                            return;
                        }

                        if ((i % 2) == 1)
                            worker.ReportProgress(1, e.Argument);
                        else
                            worker.ReportProgress(2, e.Argument);

                        Thread.Sleep(100);
                    }

                    if (selectPopup)
                    {
                        worker.ReportProgress(-3, e.Argument);
                    }
                    else
                    {
                        worker.ReportProgress(-2, e.Argument);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void FlashMenu(bool visible, bool smoothly)
        {
            if (smoothly)
            {

                if (menuFlasher != null)
                {
                    if (menuFlasher.IsBusy)
                        menuFlasher.CancelAsync();

                    menuFlasher.Dispose();
                }

                menuFlasher = new BackgroundWorker();

                menuFlasher.WorkerSupportsCancellation = true;
                menuFlasher.WorkerReportsProgress = true;

                menuFlasher.DoWork += new DoWorkEventHandler(menuFlasher_DoWork);
                menuFlasher.ProgressChanged += new ProgressChangedEventHandler(menuFlasher_ProgressChanged);

                Hashtable args = new Hashtable();

                args["Visible"] = visible;
                args["Smoothly"] = smoothly;
                args["Height"] = topMenu.Height;

                // Start background task to fire event and wait until completion.
                menuFlasher.RunWorkerAsync(args);
            }
            else
            {
                topMenuPanel.Visible = visible;
                menuSliding = false;
            }
        }

        private void MenuFlasher_ProgressChanged(Hashtable args, int progressPercentage)
        {
            // Do animation or skip....
            if ((topMenu != null) && (topMenuPanel != null))
            {
                switch (progressPercentage)
                {
                    case -1: // Show/Hide menu start; init: 
                        {
                            menuSliding = true;

                            break;
                        }

                    case -2: // start showing; init: 
                        {
                            topMenu.Location = new Point(0, -topMenu.Height);
                            topMenu.Size = new Size(topMenuPanel.Width, topMenuPanel.Height);
                            topMenuPanel.Visible = true;

                            break;
                        }

                    case -3:
                        {
                            topMenu.Location = new Point(0, 0);
                            topMenu.Size = new Size(topMenuPanel.Width, topMenuPanel.Height);
                            menuSliding = false;

                            break;
                        }

                    case 1: // slide y 
                        {
                            int progress = (int)args["Progress"];

                            topMenu.Location = new Point(0, progress - topMenu.Height);
                            topMenu.Size = new Size(topMenuPanel.Width, topMenuPanel.Height);
                            topMenuPanel.Refresh();

                            break;
                        }

                    case 2: // slide y
                        {
                            int progress = (int)args["Progress"];

                            topMenu.Location = new Point(0, progress - topMenu.Height);
                            topMenu.Size = new Size(topMenuPanel.Width, topMenuPanel.Height);
                            topMenuPanel.Refresh();
                            break;
                        }

                    case 3:
                        {
                            topMenuPanel.Visible = false;
                            break;
                        }

                    case 4:
                        {
                            bool visible = (bool)args["Visible"];

                            topMenuPanel.Visible = visible;
                            menuSliding = false;

                            break;
                        }
                }
            }
        }

        private void menuFlasher_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    Invoke(new FlasherProgressChangedFn(MenuFlasher_ProgressChanged),
                       new object[] { (Hashtable)e.UserState, e.ProgressPercentage });
                }
                catch (Exception)
                { }
            }
        }

        private void menuFlasher_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool visible = (bool)((Hashtable)e.Argument)["Visible"];
                int height = (int)((Hashtable)e.Argument)["Height"];

                BackgroundWorker worker = (BackgroundWorker)sender;

                worker.ReportProgress(-1, null); // Animation Start
                
                if (visible)
                {
                    worker.ReportProgress(-2, null);

                    for (int i = 1; i <= height; i = i + 2)
                    {
                        if (worker.CancellationPending)
                        {
                            worker.ReportProgress(4, e.Argument);
                            return;
                        }

                        ((Hashtable)e.Argument)["Progress"] = i;

                        worker.ReportProgress(1, e.Argument);

                        Thread.Sleep(15);
                    }
                }
                else
                {
                    for (int i = height - 1; i >= 0; i = i - 2)
                    {
                        if (worker.CancellationPending)
                        {
                            worker.ReportProgress(4, e.Argument);
                            return;
                        }

                        ((Hashtable)e.Argument)["Progress"] = i;

                        worker.ReportProgress(2, e.Argument);

                        Thread.Sleep(15);
                    }

                    worker.ReportProgress(3, null);
                }

                worker.ReportProgress(-3, null); // Animation End
            }
            catch (Exception)
            {}
        }

        #endregion

        #region Button Edit

        private void EditButton(Keys fkey)
        {
            // Shift to button editing state.

            TagInfo tagInfo;
            UIItemInfo itemInfo;

            MyMenuStrip menu = null;

            foreach (UIItemInfo item in qcbItemList.Values)
            {
                if ((item.FunctionKeyInfo != null) && (item.FunctionKeyInfo.FKey == fkey))
                {
                    if ((item.UICommand != null) && (item.UICommand.Control is MyToolStripMenuItem))
                        menu = ((MyToolStripMenuItem)item.UICommand.Control).Owner as MyMenuStrip;

                    break;
                }
            }

            if (menu != null)
            {
                menu.ClearSelection();
                ResetTitle();

                if (!IsEditMode)
                {
                    //
                    // Update Information....
                    //
                    InfoLabel.Text = EditFKeyText;
                    InfoLabel.Refresh();

                    //
                    // Put Menu in Selection Mode...
                    //
                    foreach (ToolStripItem item in menu.Items)
                    {
                        if (item.Tag is TagInfo)
                        {
                            tagInfo = (TagInfo)item.Tag;

                            if ((tagInfo.ItemInfo is MenuItemInfo) && (!((MenuItemInfo)tagInfo.ItemInfo).IsSeparator)
                                && (qcbItemList.ContainsKey(tagInfo.ItemInfo.Id)))
                            {
                                itemInfo = qcbItemList[tagInfo.ItemInfo.Id];

                                if ((itemInfo.FunctionKeyInfo != null) && (itemInfo.FunctionKeyInfo.FKeyName == fkey.ToString()))
                                {
                                    editButtonMode = true;

                                    editButtonInfo = (MenuItemInfo)itemInfo;
                                    editButtonInfo.EditMode = true;

                                    item.Text = itemInfo.FunctionKeyInfo.FKeyName + " Edit";

                                    FlashToolStripItem(editButtonInfo.UICommand, true, false, 6);

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ResetButton(bool smoothMenu)
        {
            if (editButtonMode)
            {
                //
                // Update Information....
                //
                editButtonMode = false;

                InfoLabel.Text = BeforeEditFKeyText;
                InfoLabel.Refresh();
                //
                // Deactivate selection.....
                //
                ToolStripItem item = null;

                try
                {
                    if (editButtonInfo != null)
                    {
                        editButtonInfo.EditMode = false;

                        HostUICommand cmd = editButtonInfo.UICommand;

                        if (cmd != null)
                        {
                            cmd.BackgroundStartColor = controlBackColorStart;
                            cmd.BackgroundEndColor = controlBackColorEnd;
                            cmd.BackgroundStartColorSelected = controlHighlightedBackColorStart;
                            cmd.BackgroundEndColorSelected = controlHighlightedBackColorEnd;

                            item = (ToolStripItem)editButtonInfo.UICommand.Control;

                            item.Text = editButtonInfo.FunctionKeyInfo.FKeyName + " " + editButtonInfo.Label;
                        }
                    }
                }
                finally
                {
                    editButtonInfo = null;

                    if (item != null)
                    {
                        MyMenuStrip menu = (MyMenuStrip)item.Owner;
                        menu.ClearSelection();
                        menu.Invalidate(true);
                    }

                    FlashMenu(false, smoothMenu);
                }
            }
        }

        private void ApplyButton(UIItemInfo newInfo)
        {
            if (editButtonMode)
            {
                //
                // Update Information....
                //
                editButtonMode = false;

                InfoLabel.Text = BeforeEditFKeyText;
                InfoLabel.Refresh();

                //
                // Deactivate selection.....   : No default selection if we're setting default info...
                //
                if (editButtonInfo != null)
                {
                    editButtonInfo.EditMode = false;

                    MyMenuStrip menu = null;

                    try
                    {
                        ToolStripItem menuStripItem = (ToolStripItem)editButtonInfo.UICommand.Control;

                        if (qcbItemList.ContainsKey(editButtonInfo.Id))
                        {
                            string editInfoId = editButtonInfo.Id;
                            FKeyInfo editKeyInfo = editButtonInfo.FunctionKeyInfo.Clone();

                            editButtonInfo.Dispose();
                            editButtonInfo = (MenuItemInfo)newInfo.Clone(editInfoId, false);
                            editButtonInfo.FunctionKeyInfo = editKeyInfo;

                            menu = (MyMenuStrip)menuStripItem.Owner;

                            UIItemInfo uiItemInfo = null;

                            if (menu.Tag is TagInfo)
                            {
                                uiItemInfo = ((TagInfo)menu.Tag).ItemInfo;
                            }

                            if (editButtonInfo.InfoType == UIItemInfoTypes.Popup)
                            {
                                bool makePopup = true;

                                if ((newInfo.UICommand != null) && (newInfo.UICommand.Id != "popupMenu"))
                                {
                                    makePopup = false;
                                }

                                if (makePopup)
                                {
                                    editButtonInfo.AttachCommand(UIContainer.Manager, uiItemInfo,
                                        UIContainer.Commands["popupMenu"], menuStripItem);
                                }
                                else
                                {
                                    editButtonInfo.AttachCommand(UIContainer.Manager, uiItemInfo,
                                        UIContainer.Commands[newInfo.UICommand.Id], menuStripItem);
                                }
                            }
                            else
                            {
                                editButtonInfo.AttachCommand(UIContainer.Manager, uiItemInfo,
                                    UIContainer.Commands[editButtonInfo.CommandId], menuStripItem);
                            }

                            editButtonInfo.UpdateColorTheme();

                            qcbItemList[editInfoId].Dispose();
                            qcbItemList[editInfoId] = editButtonInfo;

                            menuStripItem.Tag = editButtonInfo.Tag;

                            menuStripItem.Text = editButtonInfo.FunctionKeyInfo.FKeyName + " " + editButtonInfo.Label;
                            CheckQCBRowsCount(); // check sizes after changing code and set row count etc...

                            FlashToolStripItem(editButtonInfo.UICommand, false, false, 6);

                            dirty = true;
                        }
                    }
                    finally
                    {
                        editButtonInfo = null;
                        if (menu != null) menu.ClearSelection();
                    }
                }
            }
        }

        #endregion

        #region Scale

        public void ScaleQCB()
        {
            int clientWidth;

            if (ScaleMenuStripWidth(topMenu, out clientWidth))
            {
                this.ClientSize = new Size(clientWidth, this.Height);
            }

            int menuStripWidth = myMenuStrip1.PreferredSize.Width;

            if (menuStripWidth > myMenuStrip1.Width)
            {
                if (myMenuStrip1.Items.Count > 7)
                {
                    rowCount = 2;

                    ToolStripItem tsi;
                    TagInfo titleTag = null;

                    for (int i = 0; i < myMenuStrip1.Items.Count; i++)
                    {
                        if (myMenuStrip1.Items[i] is MyToolStripTitle)
                        {
                            titleTag = (TagInfo)(myMenuStrip1.Items[i].Tag);
                            break;
                        }
                    }

                    while (myMenuStrip1.Items.Count > 7)
                    {
                        tsi = myMenuStrip1.Items[7];
                        myMenuStrip1.Items.Remove(tsi);
                        myMenuStrip2.Items.Add(tsi);
                    }

                    menuStripWidth = myMenuStrip2.PreferredSize.Width;

                    if (menuStripWidth > myMenuStrip2.Width)
                    {
                        if (myMenuStrip2.Items.Count > 5)
                        {
                            rowCount = 3;

                            while (myMenuStrip2.Items.Count > 5)
                            {
                                tsi = myMenuStrip2.Items[5];
                                myMenuStrip2.Items.Remove(tsi);
                                myMenuStrip3.Items.Add(tsi);
                            }
                        }
                    }
                }
            }

            Size panelSize = qcbPanel.Size;

            if (rowCount >= 1)
            {
                myStripPanel2.Visible = false;
                myStripPanel3.Visible = false;

                panelSize = new Size(qcbPanel.Width,
                    (qcbPanel.Padding.Top + myStripPanel1.Height + qcbPanel.Padding.Bottom));
            }

            if (rowCount >= 2)
            {
                myStripPanel2.Visible = true;

                panelSize = new Size(qcbPanel.Width,
                    (panelSize.Height + (myStripPanel2.Top - myStripPanel1.Bottom) + myStripPanel2.Height));
            }

            if (rowCount == 3)
            {
                myStripPanel3.Visible = true;
                panelSize = new Size(qcbPanel.Width,
                    (panelSize.Height + (myStripPanel3.Top - myStripPanel2.Bottom) + myStripPanel3.Height));

            }

            qcbPanel.Size = panelSize;
            this.ClientSize = new Size(this.Width, qcbPanel.Top + qcbPanel.Height + 2 + BottomPanel.Height + BackPanel.Top);
        }

        public bool ScaleMenuStripWidth(MyMenuStrip menu, out int clientWidth)
        {
            clientWidth = 0;
            if (menu == null) return false;
            if (menu.Items.Count == 0) return false;

            int menuStripWidth = menu.PreferredSize.Width +
                this.Padding.Left + this.Padding.Right + menu.Parent.Padding.Left + menu.Parent.Padding.Right;

            int width = UIContainer.GetScreenWorkingWidth();
            width = width - ((width / 100) * 5); // Add 5% spacing...

            if (menuStripWidth > width )
            {
                int menuWidth = menuStripWidth;

                menuStripWidth = width;

                try
                {
                    int len = 0;

                    MenuItemInfo itemInfo;

                    List<ToolStripItem> items = new List<ToolStripItem>();

                    int maximumItemLength = 0;

                    foreach (ToolStripItem item in menu.Items)
                    {
                        if ((item != null) && (item.Tag is TagInfo))
                        {
                            itemInfo = ((TagInfo)item.Tag).ItemInfo as MenuItemInfo;

                            if (itemInfo != null)
                            {
                                if (itemInfo.IsFind || itemInfo.IsESC)
                                    continue;

                                item.Text = (itemInfo.FunctionKeyInfo != null ? itemInfo.FunctionKeyInfo.FKeyName : string.Empty)
                                    + " " + itemInfo.Label;

                                items.Add(item);

                                if (item.Text.Length > maximumItemLength)
                                    maximumItemLength = item.Text.Length;
                            }
                        }
                    }

                    if (maximumItemLength > 0)
                    {
                        while (menuWidth > menuStripWidth)
                        {
                            maximumItemLength--;

                            // Reduce to fit
                            foreach (ToolStripItem item in items)
                            {
                                TagInfo tagInfo = (TagInfo)item.Tag;
                                itemInfo = (MenuItemInfo)tagInfo.ItemInfo;
                                len = item.Text.Length;

                                if (len > maximumItemLength)
                                {
                                    len = len - 4;

                                    if (len < 3)
                                        len = 3;

                                    // if item text is shorter than trimming length, leave as is
                                    string nowText = itemInfo.FunctionKeyInfo.FKeyName + " " + itemInfo.Label;

                                    if (len > nowText.Length)
                                        len = nowText.Length;

                                    item.Text = nowText.Substring(0, len) + "...";
                                }
                            }

                            menuWidth = menu.PreferredSize.Width + this.Padding.Left + this.Padding.Right +
                                menu.Parent.Padding.Left + menu.Parent.Padding.Right;

                            if (maximumItemLength <= 3)
                                break;
                        }

                        clientWidth = width;

                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (menuStripWidth > this.ClientSize.Width)
                {
                    clientWidth = menuStripWidth;
                    return true;
                }
            }

            return false;
        }

        public void ScaleQCBWidth(MyMenuStrip menu)
        {
            int menuStripWidth = menu.PreferredSize.Width;

            if (menuStripWidth > menu.Width)
            {
                int pixels;
                int availableWidth = menu.Width - titleItem.Bounds.Width;

                List<ToolStripItem> items = new List<ToolStripItem>();
                List<string> itemTexts = new List<string>();

                foreach (ToolStripItem item in menu.Items)
                {
                    if (((item is MyToolStripMenuItem) && (item.Tag is TagInfo)))
                        items.Add(item);
                    else
                        availableWidth -= item.Width;
                }
                
                int minLength = 10;

                List<string> shortTitles = new List<string>();

                decimal percentReduction = decimal.One - decimal.Round((decimal)(100f / menuStripWidth *
                    (menuStripWidth - availableWidth) / 100f), 2, MidpointRounding.AwayFromZero);

                foreach (ToolStripItem item in items)
                {
                    string trimText = string.Empty;
                    
                    pixels = item.Text.Length;

                    if(pixels > minLength)
                    {
                        pixels -= 2;
                        pixels = (int)decimal.Round((pixels * percentReduction),MidpointRounding.AwayFromZero);

                        if (pixels < 3)
                            pixels = 3;

                        trimText = "...";

                        item.Text = item.Text.Substring(0, pixels) + trimText;
                    }

                    itemTexts.Add(trimText);

                    // Find out if item text Is same as any previous, and if so, number it.

                    string shortTitle = item.Text.Substring(3).TrimStart();
                    shortTitles.Add(shortTitle);

                    int reCount = 0;
                    string checkTitle;
                    string action;
                    ToolStripItem check;

                    for (int i = 0; i < shortTitles.Count; i++)
                    {
                        checkTitle = shortTitles[i];
                        if(checkTitle == shortTitle)
                        {
                            check = items[i];
                            action = itemTexts[i];

                            if ((reCount == 0) && (item.Equals(check)))
                            {
                                break;
                            }

                            reCount = reCount + 1;

                            if (!string.IsNullOrEmpty(action))
                            {
                                if (!action.StartsWith(reCount.ToString()))
                                {
                                    string nowText = check.Text.Substring(0, check.Text.Length - action.Length);

                                    action = reCount.ToString() + action;
                                    check.Text =  nowText + action;
                                    itemTexts[i] = action;
                                }
                            }
                            else
                            {
                                action = reCount.ToString() + "...";
                                check.Text = check.Text + action;
                                itemTexts[i] = action;
                            }
                        }
                    }
                }

                menuStripWidth = menu.PreferredSize.Width;

                while (menuStripWidth > menu.Width)
                {
                    bool stillTrimming = false;

                    for (int i = 0; i < items.Count; i++)
                    {
                        var check = items[i];
                        string appendedText = itemTexts[i];

                        if (!string.IsNullOrEmpty(appendedText))
                        {
                            if (check.Text.Length > (3 + appendedText.Length))
                            {
                                stillTrimming = true;

                                string checkText = check.Text.Substring(0, check.Text.Length - appendedText.Length - 1);
                                check.Text = checkText + appendedText;
                            }
                        }
                        else
                        {
                            // no part string to slice....

                            if (check.Text.Length > 3)
                            {
                                stillTrimming = true;

                                appendedText = "...";
                                check.Text = check.Text.Substring(0, check.Text.Length - 1) + appendedText;
                                itemTexts[i] = appendedText;
                            }
                        }
                    }

                    if (!stillTrimming)
                        break;

                    menuStripWidth = menu.PreferredSize.Width;
                }
            }
        }

        private void CheckQCBRowsCount()
        {
            UIItemInfo uiInfo;

            if (rowCount >= 2)
            {
                while (myMenuStrip2.Items.Count > 0)
                {
                    ToolStripItem tsi = myMenuStrip2.Items[0];
                    myMenuStrip2.Items.Remove(tsi);
                    myMenuStrip1.Items.Add(tsi);

                    UIItemInfo menuTitle = null;

                    if (myMenuStrip1.Tag is TagInfo)
                    {
                        menuTitle = ((TagInfo)myMenuStrip1.Tag).ItemInfo;
                    }

                    if (tsi is MyToolStripTitle)
                    {
                        uiInfo = ((TagInfo)tsi.Tag).ItemInfo;
                        uiInfo.AttachCommand(UIContainer.Manager, menuTitle, UIContainer.Commands["qcb"], myMenuStrip1);
                    }
                }
            }

            if (rowCount == 3)
            {
                while (myMenuStrip3.Items.Count > 0)
                {
                    ToolStripItem tsi = myMenuStrip3.Items[0];
                    myMenuStrip3.Items.Remove(tsi);
                    myMenuStrip1.Items.Add(tsi);

                    UIItemInfo menuTitle = null;

                    if (myMenuStrip1.Tag is TagInfo)
                    {
                        menuTitle = ((TagInfo)myMenuStrip1.Tag).ItemInfo;
                    }

                    if (tsi is MyToolStripTitle)
                    {
                        uiInfo = ((TagInfo)tsi.Tag).ItemInfo;
                        uiInfo.AttachCommand(UIContainer.Manager, menuTitle, UIContainer.Commands["qcb"], myMenuStrip1);
                    }
                }
            }

            rowCount = 1;
            ScaleQCB();

            ScaleQCBWidth(myMenuStrip1);
            if (rowCount > 1)
                ScaleQCBWidth(myMenuStrip2);

            if (rowCount > 2)
                ScaleQCBWidth(myMenuStrip3);
        }

        #endregion

        #region Title Edit

        private void EditTitle()
        {
            if (!IsEditMode)
            {
                myMenuStrip1.ClearSelection();

                editTitleMode = true;

                titleTextBox.Text = titleItem.Text.Replace("=", string.Empty);
                titleTextBox.Visible = true;
                titleTextBox.Focus();
                titleTextBox.SelectAll();
            }
            else
            {
                ResetTitle();
            }
        }

        private void ResetTitle()
        {
            if (editTitleMode)
            {
                myMenuStrip1.ClearSelection();

                editTitleMode = false;

                titleTextBox.Text = string.Empty;
                titleTextBox.Visible = false;

                this.Refresh();
            }
        }

        private void ApplyTitle()
        {
            if (editTitleMode)
            {
                editTitleMode = false;

                titleTextBox.Visible = false;

                myMenuStrip1.ClearSelection();

                if (titleTextBox.Text != titleItem.Text.Replace("=", string.Empty))
                {
                    titleItem.Text = "==" + titleTextBox.Text.Replace("=", string.Empty) + "==";

                    if (titleItem.Tag is TagInfo)
                    {
                        MenuInfo menuInfo = ((TagInfo)titleItem.Tag).ItemInfo as MenuInfo;
                        if (menuInfo != null)
                        {
                            menuInfo.Title = titleItem.Text;
                            // We make this empty string  - to declare that this is a titled menu and not a 'tagged menu'...
                            menuInfo.Tag.TagName = string.Empty;
                        }

                    }

                    dirty = true;
                }

                titleTextBox.Text = string.Empty;

                ScaleQCB();

                ScaleQCBWidth(myMenuStrip1);

                if (rowCount > 1)
                    ScaleQCBWidth(myMenuStrip2);

                if (rowCount > 2)
                    ScaleQCBWidth(myMenuStrip3);

                GetNextControl(titleTextBox, true);
            }
        }

        #endregion

        #region Actions

        private void DeleteCommandBar()
        {
            if (!createNew)
            {
                deleting = true;
                // This must be posted...
                Win32.PostMessage(this.Handle, (uint)WM_DELETE_QCB, IntPtr.Zero, IntPtr.Zero);
            }
        }
        #endregion

        #region Events

        private void EnterButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void EditTitle_Click(object sender, EventArgs e)
        {
            // Force-close any open pulldown menu prior to entering edit mode
            if (IsManagerFocused)
                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);

            ResetButton(true);
            EditTitle();
        }

        private void DeleteQCB_Click(object sender, EventArgs e)
        {
            // Force-close any open pulldown menu prior to entering edit mode
            if (IsManagerFocused)
                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);

            ResetButton(true);
            ResetTitle();

            DeleteCommandBar();
        }

        // Button Selection...

        private void uiManager_OnItemInfoBeforeExecute(UIItemInfo info)
        {
            if (editButtonMode)
            {
                if (info != null)
                {
                    if ((info.InfoType == UIItemInfoTypes.Command)
                    || (info.InfoType == UIItemInfoTypes.Dialog))
                    {
                        if (info is MenuItemInfo)
                        {
                            MenuItemInfo menuItemInfo = (MenuItemInfo)info;

                            if (menuItemInfo.IsESC)
                                return; // Do not select ESCAPE!

                            if (menuItemInfo.IsMoreItem)
                                return; // Do not select MORE!

                            if ((menuItemInfo.UICommand != null) && (menuItemInfo.UICommand.Control != null))
                            {
                                ToolStripItem cmdItem = (ToolStripItem)menuItemInfo.UICommand.Control;

                                if (!cmdItem.Selected)
                                {
                                    cmdItem.Select();
                                    Thread.Sleep(300);
                                }
                            }
                        }
                    }
                    else
                        if (info.InfoType == UIItemInfoTypes.Popup)
                        {
                            if (selectPopupMode)
                            {
                                if (info is MenuItemInfo)
                                {
                                    MenuItemInfo menuItemInfo = (MenuItemInfo)info;

                                    if ((menuItemInfo.UICommand != null) && (menuItemInfo.UICommand.Control != null))
                                    {
                                        ToolStripItem cmdItem = (ToolStripItem)menuItemInfo.UICommand.Control;

                                        if (!cmdItem.Selected)
                                        {
                                            cmdItem.Select();
                                            Thread.Sleep(300);
                                        }
                                    }
                                }
                            }
                        }
                }
            }
        }


        private void uiManager_OnItemInfoAfterExecute(UIItemInfo info)
        {
            if (editButtonMode)
            {
                if (info != null)
                {
                    if (info.InfoType == UIItemInfoTypes.Command || info.InfoType == UIItemInfoTypes.Dialog)
                    {
                        if (info is MenuItemInfo) {
                            MenuItemInfo mii = (MenuItemInfo)info;
                            if (mii.IsESC)
                                return; // Do not select ESCAPE!

                            if (mii.IsMoreItem)
                                return; // Do not select MORE!

                            if (mii.Tag != null)
                            {
                                TagInfo ti = mii.Tag;

                                if (ti.TagName == "LABELONLY")
                                {
                                    // This is a bold disabled info item only, and can't be edited.
                                    return;
                                }
                            }

                            ApplyButton(info);
                        }

                    }
                    else
                        if (info.InfoType == UIItemInfoTypes.Popup)
                        {
                            if (selectPopupMode)
                            {
                                selectPopupMode = false;

                                if (info is MenuItemInfo) {
                                    MenuItemInfo mii = (MenuItemInfo)info;
                                    if (mii.Tag != null)
                                    {
                                        TagInfo ti = mii.Tag;

                                        if (ti.TagName == "LABELONLY")
                                        {
                                            // This is a bold disabled info item only, and can't be edited.
                                            return;
                                        }
                                    }

                                    ApplyButton(info);
                                }
                            }
                        }
                }
            }
            else
            {
                // Allow factory settings to pass through if not in edit mode...
                if ((info != null) && (info.InfoType == UIItemInfoTypes.Command)) {
                    if (info is MenuItemInfo) {
                        MenuItemInfo mii = (MenuItemInfo)info;
                        if (mii.IsESC) {
                            if (!info.Manager.Focused)
                                topMenu.ClearSelection();
                        }
                    }
                }
            }
        }

        #endregion

        private void QCBCreateForm_Load(object sender, EventArgs e)
        {
            fkeyTriggered = HostUIContainer.IsAnyKeyboardKeyPressed();

            ScaleQCBWidth(myMenuStrip1);
            if (rowCount > 1)
                ScaleQCBWidth(myMenuStrip2);

            if (rowCount > 2)
                ScaleQCBWidth(myMenuStrip3);
        }

        private void QCBCreateForm_OnCheckMenuActive(ref bool active, ref bool handled)
        {
            handled = true;
            active = false;
        }

        private void QCBCreateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = IsEditMode;
        }

        private void QCBCreateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            UIContainer.IsMenuEditMode = false;
        }

        public override bool CanCloseAsync(bool keyboard = false)
        {
            return false;
        }

        private void myMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Close any active drop down, if pressed directly
            if (IsManagerFocused)
                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);

            Keys lastFKey = Keys.None;

            if (editButtonMode)
            {
                if (editButtonInfo != null)
                {
                    if (editButtonInfo.FunctionKeyInfo != null)
                        lastFKey = editButtonInfo.FunctionKeyInfo.FKey;
                }
            }

            ToolStripItem menuStripItem = e.ClickedItem;

            if (menuStripItem.Tag is TagInfo)
            {
                TagInfo tagInfo = (TagInfo)menuStripItem.Tag;

                if ((tagInfo.ItemInfo is MenuItemInfo) && (!((MenuItemInfo)tagInfo.ItemInfo).IsSeparator)
                    && (qcbItemList.ContainsKey(tagInfo.ItemInfo.Id)))
                {
                    UIItemInfo itemInfo = qcbItemList[tagInfo.ItemInfo.Id];
                    
                    if((itemInfo.FunctionKeyInfo != null) && (itemInfo.FunctionKeyInfo.FKey != Keys.None))
                    {
                        if (lastFKey != itemInfo.FunctionKeyInfo.FKey)
                        {
                            if (editButtonMode)
                                ResetButton(false);

                            EditButton(itemInfo.FunctionKeyInfo.FKey);
                        }
                        else
                        {
                            ResetButton(true);
                        }
                    }
                }
            }
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            // Apply whatever's on the edit

            if (editTitleMode)
            {
                ApplyTitle();
            }
            else if (editButtonMode)
            {
                ResetButton(true);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void QCBCreateForm_Resize(object sender, EventArgs e)
        {
        }

        private void CancelThreads()
        {
            if (toolStripItemFlasher != null)
            {
                // The workers are not waited for: their end is posted to this thread. What they still
                // report goes nowhere once the form's handle is gone.
                toolStripItemFlasher.CancelAsync();
                toolStripItemFlasher.Dispose();
            }

            if (menuFlasher != null)
            {
                menuFlasher.CancelAsync();
                menuFlasher.Dispose();
            }
        }

        // On create mode...
        public override void SetWindowPosition()
        {
            if (parentDialog != null)
            {
                HostUIContainer container = AppRebarManager.Instance.ActiveContainer;

                int containerSizeX = container.GetScreenWorkingWidth();
                int containerSizeY = container.GetScreenWorkingHeight(null);

                int left = parentDialog.Left + ((parentDialog.Right - parentDialog.Left - (Right - Left)) / 2);
                int top = parentDialog.Top + ((parentDialog.Bottom - parentDialog.Top - (Bottom - Top)) / 2);

                if (Screen.AllScreens.Length > 1)
                {
                    Screen reScreen = Screen.FromControl(UIContainer);
                    Rectangle screenRect = new Rectangle(reScreen.WorkingArea.Left, reScreen.WorkingArea.Top, reScreen.WorkingArea.Width, reScreen.WorkingArea.Height);

                    if (left < screenRect.Left) left = screenRect.Left; else if ((left + Width) > (screenRect.Left + screenRect.Width)) left = (screenRect.Left + screenRect.Width) - Width;
                    if (top < screenRect.Top) top = screenRect.Top; else if ((top + Height) > (screenRect.Top + screenRect.Height)) top = (screenRect.Top + screenRect.Height) - Height;
                }
                else
                {
                    if (left < 0) left = 0; else if ((left + Width) > containerSizeX) left = containerSizeX - Width;
                    if (top < 0) top = 0; else if ((top + Height) > containerSizeY) top = containerSizeY - Height;
                }

                SetDesktopLocation(left, top);
            }
        }

        bool deleteKeyPressed = false;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DELETE_QCB)
            {
                m.Result = new IntPtr(1);

                try
                {
                    DialogResult dlgRes = MessageBoxForm.ShowMessageBox(this, "Delete this QCB?", string.Empty, ContentAlignment.MiddleCenter, false);

                    if (dlgRes == DialogResult.OK)
                    {
                        dirty = true;
                        deleted = true;
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                finally
                {
                    deleting = false;
                }
            }
            else
                base.WndProc(ref m);
        }

        private void BottomPanel_Click(object sender, EventArgs e)
        {
            if (IsManagerFocused)
                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);
        }

        private void BackPanel_Click(object sender, EventArgs e)
        {
            if (IsManagerFocused)
                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);
        }

        private void InfoLabel_Click(object sender, EventArgs e)
        {
            if (IsManagerFocused)
                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);
        }

        private void qcbPanel_Click(object sender, EventArgs e)
        {
            if (IsManagerFocused)
                uiManager.Close(null, DropDownClosedReason.ForceDropDownClose);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QCBCreateForm));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            titleTextBox = new System.Windows.Forms.TextBox();
            topMenuPanel = new BriraLin.Controls.DialogPanel();
            qcbPanel = new BriraLin.Controls.ShadowBox();
            myStripPanel3 = new BriraLin.Menus.MyStripPanel();
            myMenuStrip3 = new BriraLin.Menus.MyMenuStrip();
            myStripPanel2 = new BriraLin.Menus.MyStripPanel();
            myMenuStrip2 = new BriraLin.Menus.MyMenuStrip();
            myStripPanel1 = new BriraLin.Menus.MyStripPanel();
            myMenuStrip1 = new BriraLin.Menus.MyMenuStrip();
            InfoLabel = new System.Windows.Forms.Label();
            TitlePanel = new BriraLin.Controls.ShadowBox();
            TitleKeyButton = new BriraLin.Controls.WideButton();
            DeletePanel = new BriraLin.Controls.ShadowBox();
            DelKeyButton = new BriraLin.Controls.WideButton();
            shadowBox2 = new BriraLin.Controls.ShadowBox();
            EnterButton = new BriraLin.Controls.SharpButton();
            BottomPanel = new System.Windows.Forms.Panel();
            BackPanel.SuspendLayout();
            qcbPanel.SuspendLayout();
            myStripPanel3.SuspendLayout();
            myStripPanel2.SuspendLayout();
            myStripPanel1.SuspendLayout();
            TitlePanel.SuspendLayout();
            DeletePanel.SuspendLayout();
            shadowBox2.SuspendLayout();
            BottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // BackPanel
            // 
            BackPanel.Controls.Add(BottomPanel);
            BackPanel.Controls.Add(InfoLabel);
            BackPanel.Controls.Add(qcbPanel);
            BackPanel.Controls.Add(topMenuPanel);
            BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            BackPanel.Size = new System.Drawing.Size(756, 341);
            BackPanel.Click += BackPanel_Click;
            // 
            // Caption
            // 
            Caption.Fill.Style = BriraLin.Common.FillStyle.None;
            Caption.Size = new System.Drawing.Size(756, 45);
            // 
            // titleTextBox
            // 
            titleTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            titleTextBox.BackColor = System.Drawing.SystemColors.WindowText;
            titleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            titleTextBox.ForeColor = System.Drawing.SystemColors.Window;
            titleTextBox.Location = new System.Drawing.Point(584, 6);
            titleTextBox.Name = "titleTextBox";
            titleTextBox.Size = new System.Drawing.Size(155, 21);
            titleTextBox.TabIndex = 16;
            titleTextBox.Visible = false;
            // 
            // topMenuPanel
            // 
            topMenuPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            topMenuPanel.BackColorStart = System.Drawing.SystemColors.Control;
            topMenuPanel.Dock = System.Windows.Forms.DockStyle.Top;
            topMenuPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            topMenuPanel.Location = new System.Drawing.Point(0, 0);
            topMenuPanel.Name = "topMenuPanel";
            topMenuPanel.Size = new System.Drawing.Size(756, 25);
            topMenuPanel.TabIndex = 31;
            topMenuPanel.Tag = "";
            // 
            // qcbPanel
            // 
            qcbPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            qcbPanel.Controls.Add(myStripPanel3);
            qcbPanel.Controls.Add(myStripPanel2);
            qcbPanel.Controls.Add(myStripPanel1);
            qcbPanel.Location = new System.Drawing.Point(15, 82);
            qcbPanel.Name = "qcbPanel";
            qcbPanel.Padding = new System.Windows.Forms.Padding(3, 3, 5, 8);
            qcbPanel.ShadowOffset = (System.Drawing.PointF)resources.GetObject("qcbPanel.ShadowOffset");
            qcbPanel.ShadowScale = (System.Drawing.PointF)resources.GetObject("qcbPanel.ShadowScale");
            qcbPanel.Size = new System.Drawing.Size(730, 127);
            qcbPanel.TabIndex = 48;
            qcbPanel.Click += qcbPanel_Click;
            // 
            // myStripPanel3
            // 
            myStripPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            myStripPanel3.Controls.Add(myMenuStrip3);
            myStripPanel3.Location = new System.Drawing.Point(3, 91);
            myStripPanel3.Name = "myStripPanel3";
            myStripPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            myStripPanel3.Size = new System.Drawing.Size(719, 27);
            myStripPanel3.TabIndex = 28;
            myStripPanel3.Tag = "TopMenu";
            myStripPanel3.Text = "MyStripPanel";
            // 
            // myMenuStrip3
            // 
            myMenuStrip3.AutoSize = false;
            myMenuStrip3.BackColorEnd = System.Drawing.SystemColors.Control;
            myMenuStrip3.CanOverflow = true;
            myMenuStrip3.DialogOpened = false;
            myMenuStrip3.Dock = System.Windows.Forms.DockStyle.Fill;
            myMenuStrip3.FillBackground.GradientAngle = 90F;
            myMenuStrip3.FillBackground.GradientCenter = -0.5F;
            myMenuStrip3.FillBackground.Style = BriraLin.Common.FillStyle.LinearGradient;
            myMenuStrip3.FillShadow.GradientAngle = 90F;
            myMenuStrip3.FillShadow.Style = BriraLin.Common.FillStyle.LinearGradient;
            myMenuStrip3.FillShadow.Transparency = 150;
            myMenuStrip3.Location = new System.Drawing.Point(1, 1);
            myMenuStrip3.MenuAutoExpand = false;
            myMenuStrip3.Name = "myMenuStrip3";
            myMenuStrip3.Size = new System.Drawing.Size(717, 25);
            myMenuStrip3.TabIndex = 25;
            myMenuStrip3.Text = "myMenuStrip3";
            myMenuStrip3.ItemClicked += myMenuStrip_ItemClicked;
            // 
            // myStripPanel2
            // 
            myStripPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            myStripPanel2.Controls.Add(myMenuStrip2);
            myStripPanel2.Location = new System.Drawing.Point(3, 47);
            myStripPanel2.Name = "myStripPanel2";
            myStripPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            myStripPanel2.Size = new System.Drawing.Size(719, 27);
            myStripPanel2.TabIndex = 27;
            myStripPanel2.Tag = "TopMenu";
            myStripPanel2.Text = "MyStripPanel";
            // 
            // myMenuStrip2
            // 
            myMenuStrip2.AutoSize = false;
            myMenuStrip2.BackColorEnd = System.Drawing.SystemColors.Control;
            myMenuStrip2.CanOverflow = true;
            myMenuStrip2.DialogOpened = false;
            myMenuStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            myMenuStrip2.FillBackground.GradientAngle = 90F;
            myMenuStrip2.FillBackground.GradientCenter = -0.5F;
            myMenuStrip2.FillBackground.Style = BriraLin.Common.FillStyle.LinearGradient;
            myMenuStrip2.FillShadow.GradientAngle = 90F;
            myMenuStrip2.FillShadow.Style = BriraLin.Common.FillStyle.LinearGradient;
            myMenuStrip2.FillShadow.Transparency = 150;
            myMenuStrip2.Location = new System.Drawing.Point(1, 1);
            myMenuStrip2.MenuAutoExpand = false;
            myMenuStrip2.Name = "myMenuStrip2";
            myMenuStrip2.Size = new System.Drawing.Size(717, 25);
            myMenuStrip2.TabIndex = 25;
            myMenuStrip2.Text = "myMenuStrip2";
            myMenuStrip2.ItemClicked += myMenuStrip_ItemClicked;
            // 
            // myStripPanel1
            // 
            myStripPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            myStripPanel1.Controls.Add(myMenuStrip1);
            myStripPanel1.Location = new System.Drawing.Point(3, 3);
            myStripPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            myStripPanel1.Name = "myStripPanel1";
            myStripPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            myStripPanel1.Size = new System.Drawing.Size(719, 27);
            myStripPanel1.TabIndex = 26;
            myStripPanel1.Tag = "TopMenu";
            myStripPanel1.Text = "MyStripPanel";
            // 
            // myMenuStrip1
            // 
            myMenuStrip1.AutoSize = false;
            myMenuStrip1.BackColorEnd = System.Drawing.SystemColors.Control;
            myMenuStrip1.CanOverflow = true;
            myMenuStrip1.DialogOpened = false;
            myMenuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            myMenuStrip1.FillBackground.GradientAngle = 90F;
            myMenuStrip1.FillBackground.GradientCenter = -0.5F;
            myMenuStrip1.FillBackground.Style = BriraLin.Common.FillStyle.LinearGradient;
            myMenuStrip1.FillShadow.GradientAngle = 90F;
            myMenuStrip1.FillShadow.Style = BriraLin.Common.FillStyle.LinearGradient;
            myMenuStrip1.FillShadow.Transparency = 150;
            myMenuStrip1.Location = new System.Drawing.Point(1, 1);
            myMenuStrip1.MenuAutoExpand = false;
            myMenuStrip1.Name = "myMenuStrip1";
            myMenuStrip1.Size = new System.Drawing.Size(717, 25);
            myMenuStrip1.TabIndex = 25;
            myMenuStrip1.Text = "myMenuStrip1";
            myMenuStrip1.ItemClicked += myMenuStrip_ItemClicked;
            // 
            // InfoLabel
            // 
            InfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            InfoLabel.Location = new System.Drawing.Point(15, 29);
            InfoLabel.Name = "InfoLabel";
            InfoLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            InfoLabel.Size = new System.Drawing.Size(727, 50);
            InfoLabel.TabIndex = 50;
            InfoLabel.Text = "To create your new Quick Command Bar, press the function key of the command you wish to change.";
            InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            InfoLabel.Click += InfoLabel_Click;
            // 
            // TitlePanel
            // 
            TitlePanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            TitlePanel.Controls.Add(TitleKeyButton);
            TitlePanel.Location = new System.Drawing.Point(414, 5);
            TitlePanel.Name = "TitlePanel";
            TitlePanel.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            TitlePanel.ShadowHeight = 10;
            TitlePanel.ShadowOffset = (System.Drawing.PointF)resources.GetObject("TitlePanel.ShadowOffset");
            TitlePanel.ShadowOn = true;
            TitlePanel.ShadowScale = (System.Drawing.PointF)resources.GetObject("TitlePanel.ShadowScale");
            TitlePanel.Size = new System.Drawing.Size(165, 42);
            TitlePanel.TabIndex = 51;
            // 
            // TitleKeyButton
            // 
            TitleKeyButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            TitleKeyButton.BackColorStart = System.Drawing.SystemColors.Control;
            TitleKeyButton.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            TitleKeyButton.BorderSize = BriraLin.Common.BorderSize.Etched;
            TitleKeyButton.Fill.Style = BriraLin.Common.FillStyle.None;
            TitleKeyButton.FKeyText = "F12";
            TitleKeyButton.KeyboardLocked = false;
            TitleKeyButton.LabelText = "Edit QCB title";
            TitleKeyButton.Location = new System.Drawing.Point(0, 0);
            TitleKeyButton.MouseLocked = false;
            TitleKeyButton.Name = "TitleKeyButton";
            TitleKeyButton.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            TitleKeyButton.Size = new System.Drawing.Size(158, 35);
            TitleKeyButton.TabIndex = 53;
            TitleKeyButton.Tag = "";
            TitleKeyButton.OnFKeyClicked += EditTitle_Click;
            // 
            // DeletePanel
            // 
            DeletePanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            DeletePanel.Controls.Add(DelKeyButton);
            DeletePanel.Location = new System.Drawing.Point(414, 52);
            DeletePanel.Name = "DeletePanel";
            DeletePanel.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            DeletePanel.ShadowHeight = 10;
            DeletePanel.ShadowOffset = (System.Drawing.PointF)resources.GetObject("DeletePanel.ShadowOffset");
            DeletePanel.ShadowOn = true;
            DeletePanel.ShadowScale = (System.Drawing.PointF)resources.GetObject("DeletePanel.ShadowScale");
            DeletePanel.Size = new System.Drawing.Size(165, 42);
            DeletePanel.TabIndex = 52;
            // 
            // DelKeyButton
            // 
            DelKeyButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            DelKeyButton.BackColorStart = System.Drawing.SystemColors.Control;
            DelKeyButton.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            DelKeyButton.BorderSize = BriraLin.Common.BorderSize.Etched;
            DelKeyButton.Fill.Style = BriraLin.Common.FillStyle.None;
            DelKeyButton.FKeyText = "Del";
            DelKeyButton.KeyboardLocked = false;
            DelKeyButton.LabelText = "Delete this QCB";
            DelKeyButton.Location = new System.Drawing.Point(0, 0);
            DelKeyButton.MouseLocked = false;
            DelKeyButton.Name = "DelKeyButton";
            DelKeyButton.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            DelKeyButton.Size = new System.Drawing.Size(158, 35);
            DelKeyButton.TabIndex = 54;
            DelKeyButton.Tag = "";
            DelKeyButton.OnFKeyClicked += DeleteQCB_Click;
            // 
            // shadowBox2
            // 
            shadowBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            shadowBox2.Controls.Add(EnterButton);
            shadowBox2.Location = new System.Drawing.Point(635, 60);
            shadowBox2.Name = "shadowBox2";
            shadowBox2.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            shadowBox2.ShadowHeight = 10;
            shadowBox2.ShadowOffset = (System.Drawing.PointF)resources.GetObject("shadowBox2.ShadowOffset");
            shadowBox2.ShadowOn = true;
            shadowBox2.ShadowScale = (System.Drawing.PointF)resources.GetObject("shadowBox2.ShadowScale");
            shadowBox2.Size = new System.Drawing.Size(110, 58);
            shadowBox2.TabIndex = 53;
            // 
            // EnterButton
            // 
            EnterButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems1.iPoint = new float[] { 0F, 1F };
            EnterButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new Color[] { System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight };
            cBlendItems2.iPoint = new float[] { 0F, 1F };
            EnterButton.ColorHoverFillBlend = cBlendItems2;
            EnterButton.DesignerSelected = false;
            EnterButton.FillTypeAngle = 0F;
            EnterButton.ImageIndex = 0;
            EnterButton.Location = new System.Drawing.Point(4, 1);
            EnterButton.Name = "EnterButton";
            EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.SharpButtonRight;
            EnterButton.Size = new System.Drawing.Size(100, 45);
            EnterButton.TabIndex = 29;
            EnterButton.Text = "Enter";
            EnterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            EnterButton.TextMargin = new System.Windows.Forms.Padding(22, 2, 2, 2);
            EnterButton.ClickButtonArea += EnterButton_ClickButtonArea;
            // 
            // BottomPanel
            // 
            BottomPanel.Controls.Add(shadowBox2);
            BottomPanel.Controls.Add(TitlePanel);
            BottomPanel.Controls.Add(titleTextBox);
            BottomPanel.Controls.Add(DeletePanel);
            BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            BottomPanel.Location = new System.Drawing.Point(0, 211);
            BottomPanel.Name = "BottomPanel";
            BottomPanel.Size = new System.Drawing.Size(756, 130);
            BottomPanel.TabIndex = 54;
            BottomPanel.Click += BottomPanel_Click;
            // 
            // QCBCreateForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(760, 390);
            Name = "QCBCreateForm";
            FormClosing += QCBCreateForm_FormClosing;
            FormClosed += QCBCreateForm_FormClosed;
            Load += QCBCreateForm_Load;
            Resize += QCBCreateForm_Resize;
            BackPanel.ResumeLayout(false);
            qcbPanel.ResumeLayout(false);
            myStripPanel3.ResumeLayout(false);
            myStripPanel2.ResumeLayout(false);
            myStripPanel1.ResumeLayout(false);
            TitlePanel.ResumeLayout(false);
            DeletePanel.ResumeLayout(false);
            shadowBox2.ResumeLayout(false);
            BottomPanel.ResumeLayout(false);
            BottomPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
