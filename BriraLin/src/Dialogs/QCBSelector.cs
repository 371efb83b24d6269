/*
 * Implements a selectable quick command bar row made of a function-key button, a check button and
 * a themed menu strip whose items carry TagInfo tags wrapping menu or command infos. Callers fill
 * the strip through AddTitle and AddButton. ApplyTheme then pushes colors into the strip and into
 * the commands behind its items, and ScaleQCBWidth trims item texts until the strip fits a
 * required width. Clicks flow through DisplayButton_Click and ActivateSelector, which keep the
 * checked and selected flags in step with the shadows and raise events. SetEditMode and
 * SetCreateMode open a modal QCBCreateForm and, after a dirty OK, copy its infos into
 * qcbNewItemList and the strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.Controls;
using BriraLin.AppContainer.Commands;
using BriraLin.Menus;

namespace BriraLin.Dialogs
{

    /// <summary>
    /// A user control that acts as one quick command bar entry; Clone gives a fresh instance that
    /// carries only the flags and shared references listed there.
    /// </summary>
    public class QCBSelector : UserControlBase, ICloneable
    {
        /// <summary>
        /// Raised with the new check state whenever the check is set from code or toggled by a
        /// click.
        /// </summary>
        public event QCBSelector_CheckedChanged OnCheckedChanged;
        /// <summary>
        /// Raised by ActivateSelector with the toggled selected flag.
        /// </summary>
        public event QCBSelector_SelectionChanged OnSelectionChanged;
        /// <summary>
        /// Raised from the hold-down label with the key parsed from the key button's text.
        /// </summary>
        public event QCBSelector_EditButtonClicked OnEditButtonClicked;
        /// <summary>
        /// Raised with the pixel delta when the strip panel's height changes and the control grows
        /// or shrinks to match.
        /// </summary>
        public event QCBSelector_OnHeightLayoutChanged OnHeightLayoutChanged;

        /// <summary>
        /// Colors read in ApplyTheme; the control background pair is also copied into the menu and
        /// item commands.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color menuBackColorStart;
        private Color menuBackColorEnd;
        private Color menuForeColor;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;

        /// <summary>
        /// Initial height that InitializeComponent gives the control; flowPanel_SizeChanged later
        /// shifts it by the panel's height changes.
        /// </summary>
        public const int DefaultHeigth = 90;

        RadioButtonEx DisplayButton;
        MyMenuStrip myMenuStrip;
        ShadowBox DisplayKeyPanel;
        WideButton DisplayKeyButton;
        Point startPoint = new Point(0, 0);
        Color line3DStartColor = SystemColors.ControlDark;
        Color line3DEndColor = SystemColors.Control;
        /// <summary>
        /// Theme from the last ApplyTheme call, reused when themeing the edit and create dialogs.
        /// </summary>
        ThemeInfo theme = null;
        /// <summary>
        /// Host that supplies the Manager and the "qcb" command; it stays null with the
        /// parameterless constructor.
        /// </summary>
        HostUIContainer uiContainer = null;
        /// <summary>
        /// True only while an edit or create dialog is open, since the finally blocks reset it on
        /// every exit path.
        /// </summary>
        bool editMode = false;
        QCBCreateForm createQCBForm = null;
        bool editable = false;
        bool deleted = false;
        /// <summary>
        /// Infos produced by the edit or create dialogs, keyed by Id; ClearNewItemsCollection
        /// disposes and empties it.
        /// </summary>
        Dictionary<string, UIItemInfo> qcbNewItemList = new Dictionary<string, UIItemInfo>();
        internal ShadowBox MenuStripBox;
        public Label HoldDownLabel;
        /// <summary>
        /// Title item created by AddTitle; ApplyTheme restyles it when it is present.
        /// </summary>
        MyToolStripTitle titleItem = null;
        /// <summary>
        /// Fixed background pair used in place of theme colors when the selector is editable.
        /// </summary>
        Color customMenuBackColorStart = Color.FromArgb(77, 71, 198);
        Color customMenuBackColorEnd = Color.FromArgb(43, 39, 127);
        /// <summary>
        /// Selected state, toggled only through ActivateSelector and set directly through
        /// SetSelection.
        /// </summary>
        bool selectorActive = false;
        internal DialogPanel MenuStripPanel;
        /// <summary>
        /// Baseline strip panel height; zero until ScaleQCBWidth records it, and while it is zero
        /// the size handler does nothing.
        /// </summary>
        int flowPanelHeight = 0;
        /// <summary>
        /// Must be true for flowPanel_SizeChanged to resize the control.
        /// </summary>
        bool autoLayoutEnabled = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless form leaves uiContainer null and editable false.
        /// </summary>
        public QCBSelector()
        {
            InitializeComponent();
            // The designer sets AutoSize to false, so it is switched on only after
            // InitializeComponent has run.
            myMenuStrip.AutoSize = true;
        }

        /// <summary>
        /// Stores the host and editable flag before building the controls, so QCBSelector_Load and
        /// ApplyTheme can see them.
        /// </summary>
        public QCBSelector(HostUIContainer container, bool editable)
        {
            this.uiContainer = container;
            this.editable = editable;
            InitializeComponent();
            myMenuStrip.AutoSize = true;
        }

        /// <summary>
        /// Disposes the info objects the strip and the control hold in their tags, then the
        /// designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The title tag that AddTitle sets is a TagInfo, so this branch runs only when a
                // MenuInfo was put on the strip tag directly.
                if (myMenuStrip.Tag is MenuInfo)
                    ((MenuInfo)myMenuStrip.Tag).Dispose();

                // Each item's wrapped info is disposed and its tag cleared, so nothing reaches it
                // through the item afterwards.
                TagInfo tag;
                foreach (ToolStripItem item in myMenuStrip.Items)
                {
                    if (item.Tag is TagInfo)
                    {
                        tag = (TagInfo)item.Tag;

                        if (tag.ItemInfo != null) tag.ItemInfo.Dispose();
                    }
                    item.Tag = null;
                }

                // Holds the MenuInfo that SetCreateMode creates or that the caller assigned.
                if (this.Tag is UIItemInfo)
                {
                    ((UIItemInfo)Tag).Dispose();
                    this.Tag = null;
                }

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new selector with fresh child controls and copies state flags; strip items,
        /// tags and check state are not copied.
        /// </summary>
        public object Clone()
        {
            QCBSelector selector = new QCBSelector(uiContainer, editable);
            selector.editMode = editMode;
            selector.createQCBForm = null;
            selector.deleted = deleted;
            // Assigns the reference, so the clone and this selector share one dictionary;
            // disposing entries through either affects both.
            selector.qcbNewItemList = qcbNewItemList;
            // The title item is also shared by reference and is not inserted into the clone's
            // strip.
            selector.titleItem = titleItem;
            selector.selectorActive = selectorActive;
            selector.flowPanelHeight = flowPanelHeight;
            selector.autoLayoutEnabled = autoLayoutEnabled;
            return selector;
        }

        public HostUIContainer UIContainer
        {
            get { return uiContainer; }
        }
        
        public ToolStrip MenuStrip
        {
            get { return myMenuStrip; }
        }

        public bool IsChecked 
        {
            get { return DisplayButton.Checked; }
        }

        public bool IsSelected
        {
            get { return selectorActive; }
        }

        public bool IsEditMode
        {
            get { return editMode; }
        }

        public bool Editable
        {
            get { return editable; }
        }

        public bool IsDeleted
        {
            get { return deleted; }
        }

        /// <summary>
        /// Live dictionary, not a copy; it is emptied and refilled by later edits.
        /// </summary>
        public Dictionary<string, UIItemInfo> QCBItems
        {
            get { return qcbNewItemList; }
        }

        /// <summary>
        /// Returns an empty string, and ignores sets, when the key button does not exist.
        /// </summary>
        public string FunctionKey 
        { 
            get { return (DisplayKeyButton != null) ? DisplayKeyButton.FKeyText : string.Empty; }
            set { if (DisplayKeyButton != null) DisplayKeyButton.FKeyText = value; }
        }

        public string FunctionText 
        { 
            get { return (DisplayKeyButton != null) ? DisplayKeyButton.LabelText : string.Empty; }
            set { if (DisplayKeyButton != null) DisplayKeyButton.LabelText = value; }
        }

        /// <summary>
        /// Property tells if the selector MenuStrip is visible to the user.
        /// </summary>
        public bool VisibleInUI
        {
            // Falls back to true when the strip tag does not wrap a MenuInfo, for example before
            // AddTitle has been called.
            get
            {
                if ((MenuStrip != null) && (MenuStrip.Tag is TagInfo))
                {
                    if (((TagInfo)MenuStrip.Tag).ItemInfo is MenuInfo)
                    {
                        MenuInfo info = (MenuInfo)((TagInfo)MenuStrip.Tag).ItemInfo;
                        return info.VisibleInUI;
                    }
                }
                return true;
            }

            // Silently ignores the value when there is no MenuInfo behind the strip tag.
            set
            {
                if ((MenuStrip != null) && (MenuStrip.Tag is TagInfo))
                {
                    if (((TagInfo)MenuStrip.Tag).ItemInfo is MenuInfo)
                    {
                        MenuInfo info = (MenuInfo)((TagInfo)MenuStrip.Tag).ItemInfo;
                        info.VisibleInUI = value;
                    }
                }
            }
        }

        /// <summary>
        /// The key button receives the owner form but no target control.
        /// </summary>
        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);

            this.DisplayKeyButton.Init(ownerForm, null);
        }

        /// <summary>
        /// Reads theme colors, styles the control and its children, then pushes background colors
        /// into the menu command and into each item's command.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this.theme = theme;
            Color BackColorWindow = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color ForegroundColorWindow = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Color BackColorWindowCaptionStart = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundStartColor);
            Color BackColorWindowCaptionEnd = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundEndColor);
            Color BackColorControlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            Color BackColorControlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);

            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);
            menuBackColorStart = theme.GetColorOf(ThemePartNames.menuBackgroundStartColorActive);
            menuBackColorEnd = theme.GetColorOf(ThemePartNames.menuBackgroundEndColorActive);
            menuForeColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);

            // Editable bars use the fixed purple-blue pair instead of theme backgrounds; both
            // branches take the foreground from the theme.
            if (editable)
            {
                controlBackColorStart = customMenuBackColorStart;
                controlBackColorEnd = customMenuBackColorEnd;
                controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            }
            else
            {
                controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
                controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
                controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            }

            Color popupBorderColor = theme.GetColorOf(ThemePartNames.popupBorderColor);
            Color menuItemBorderColor = theme.GetColorOf(ThemePartNames.menuItemBorder);
            Color menuSeparatorInner = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            Color menuSeparatorOuter = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
            Color menuActiveLineStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            Color menuActiveLineEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            // Transparent back color lets the parent show through between the child boxes.
            this.BackColor = Color.Transparent;
            this.ForeColor = ForegroundColorWindow;
            this.OuterBorderColor = BackColorControlBorderOuterColor;
            this.InnerBorderColor = BackColorControlBorderInnerColor;
            this.line3DStartColor = menuActiveLineStartColor;
            this.line3DEndColor = menuActiveLineEndColor;

            MenuStripPanel.ForeColor = this.menuForeColor;
            MenuStripPanel.Font = this.theme.Font;
            MenuStripPanel.InnerBorderColor = BackColorControlBorderInnerColor;
            MenuStripPanel.OuterBorderColor = BackColorControlBorderOuterColor;

            DisplayKeyButton.ApplyTheme(this.theme);
            
            // The check button is drawn in black whatever the theme.
            DisplayButton.SetColor(Color.Black, Color.Black);

            myMenuStrip.Font = theme.Font;
            myMenuStrip.BackColorEnd = menuBackColorEnd;
            myMenuStrip.ForeColor = menuForeColor;
            myMenuStrip.ColorTable.SetBackground(popupBorderColor);
            myMenuStrip.ColorTable.SetForeground(menuForeColor);
            myMenuStrip.ColorTable.SetMenuBorderColor(popupBorderColor);
            myMenuStrip.ColorTable.SetMenuItemBorderColor(menuItemBorderColor);

            // Styling of the commands runs only after AddTitle has stored the title tag on the
            // strip.
            TagInfo tag = myMenuStrip.Tag as TagInfo;
            if ((tag != null) && (tag.ItemInfo != null))
            {
                // Direct cast: the tag's info must be a MenuInfo, as AddTitle requires, or this
                // throws.
                MenuInfo info = (MenuInfo)tag.ItemInfo;
                info.UpdateColorTheme();

                MainMenuImpl destImpl = info.UICommand as MainMenuImpl;
                if (destImpl != null)
                {
                    // Lets the menu command ask whether it is active; the handler answers with the
                    // check state.
                    destImpl.OnCheckMenuActive += new CheckMenuActive_EventHandled(menuImpl_OnCheckMenuActive);
                    destImpl.BackgroundStartColor = controlBackColorStart;
                    destImpl.BackgroundEndColor = controlBackColorEnd;
                    // For editable bars the active colors equal the normal ones, so being active
                    // does not change the background.
                    if (editable)
                    {
                        destImpl.BackgroundStartColorActive = controlBackColorStart;
                        destImpl.BackgroundEndColorActive = controlBackColorEnd;
                    }
                }
                MenuItemInfo itemInfo;
                // Only items whose tag wraps a MenuItemInfo are restyled; titles and other items
                // are skipped.
                foreach(ToolStripItem item in myMenuStrip.Items)
                {
                    if (item.Tag is TagInfo)
                    {
                        itemInfo = ((TagInfo)item.Tag).ItemInfo as MenuItemInfo;
                        if (itemInfo != null)
                        {
                            itemInfo.UpdateColorTheme();
                            MainMenuItemCommandBase destImpl2 = itemInfo.UICommand as MainMenuItemCommandBase;
                            if (destImpl2 != null)
                            {
                                destImpl2.BackgroundStartColor = controlBackColorStart;
                                destImpl2.BackgroundEndColor = controlBackColorEnd;
                                if (editable)
                                {
                                    destImpl2.BackgroundStartColorActive = controlBackColorStart;
                                    destImpl2.BackgroundEndColorActive = controlBackColorEnd;
                                }
                            }
                        }
                    }
                }
            }

            HoldDownLabel.ForeColor = ForegroundColorWindow;
            // A new bold font is derived from the theme font on every call.
            HoldDownLabel.Font = new System.Drawing.Font(this.theme.Font, FontStyle.Bold);

            if (titleItem != null)
            {
                titleItem.Font = theme.Font;
                titleItem.ForeColor = menuForeColor;
                titleItem.BackColor = menuBackColorStart;
                titleItem.InnerSeparatorColor = menuSeparatorInner;
                titleItem.OuterSeparatorColor = menuSeparatorOuter;
            }
        }

        /// <summary>
        /// Appends to the end of the strip and returns the collection index.
        /// </summary>
        public int AddButton(ToolStripItem item)
        {
            return myMenuStrip.Items.Add(item);
        }

        /// <summary>
        /// Creates a title item from the MenuInfo title and inserts it at index 0, ahead of every
        /// item added before or after; always returns 0.
        /// </summary>
        public int AddTitle(TagInfo tag)
        {
            titleItem = new MyToolStripTitle(myMenuStrip);
            titleItem.Title = ((MenuInfo)tag.ItemInfo).Title;
            titleItem.Alignment = ToolStripItemAlignment.Left;
            titleItem.Overflow = ToolStripItemOverflow.Never;
            titleItem.Tag = tag;
            // The same tag becomes the strip tag, which VisibleInUI and ApplyTheme read later.
            myMenuStrip.Tag = tag;

            int idx = 0;
            myMenuStrip.Items.Insert(idx, titleItem);

            return idx;
        }

        /// <summary>
        /// Sets item texts to "key label" and shortens the longest ones step by step until the
        /// strip's preferred width fits requiredQCBWidth. Returns whether any shortening happened
        /// and raises maxWidth to the final width, so callers can collect the widest bar across
        /// several selectors.
        /// </summary>
        public bool ScaleQCBWidth(int requiredQCBWidth, ref int maxWidth)
        {
            // Records the current panel height as the baseline that flowPanel_SizeChanged compares
            // against.
            flowPanelHeight = this.MenuStripPanel.Height;
            bool scaled = false;
            MenuItemInfo itemInfo;
            int maxTextLength = 0;
            List<ToolStripItem> qcbItems = new List<ToolStripItem>();

            // Parallel lists: index k of qcbLabels and qcbMoreMarks belongs to qcbItems[k] and
            // holds its current short label and trailing mark.
            List<string> qcbLabels = new List<string>();
            List<string> qcbMoreMarks = new List<string>();

            foreach (ToolStripItem item in myMenuStrip.Items)
            {
                if ((item is MyToolStripMenuItem) && (item.Tag is TagInfo))
                {
                    itemInfo = ((TagInfo)item.Tag).ItemInfo as MenuItemInfo;
                    if (itemInfo != null)
                    {
                        // Find and ESC items keep their text and are never shortened.
                        if (!itemInfo.IsFind && !itemInfo.IsESC)
                        {
                            // A missing function-key info gives an empty key name, so the text
                            // starts with a space.
                            item.Text = ((itemInfo.FunctionKeyInfo != null) ? itemInfo.FunctionKeyInfo.FKeyName : string.Empty) + " " + itemInfo.Label;
                            qcbItems.Add(item);
                            qcbMoreMarks.Add("");
                            qcbLabels.Add(itemInfo.Label);

                            if (item.Text.Length > maxTextLength)
                                maxTextLength = item.Text.Length;
                        }
                    }
                }
            }

            // No eligible items: nothing is resized and maxWidth stays unchanged.
            if (maxTextLength == 0)
                return false;

            // Width is the strip's preferred width plus the horizontal padding of this control,
            // the box and the panel, plus the overflow button when it is shown.
            int buttonWidth = myMenuStrip.PreferredSize.Width + Padding.Left + Padding.Right + MenuStripBox.Padding.Left + MenuStripBox.Padding.Right + MenuStripPanel.Padding.Left + MenuStripPanel.Padding.Right + ((myMenuStrip.OverflowButton.Visible)? myMenuStrip.OverflowButton.Width : 0);

            // Each pass lowers the length limit by one and trims every item at or above it; passes
            // continue until the width fits or the limit reaches 3.
            while (buttonWidth > requiredQCBWidth)
            {
                maxTextLength--;
                scaled = true;
                int newLength;
                TagInfo tagInfo;
                string funcStatement;
                string label;
                string moreMarks;
                int count;

                int k = 0;
                ToolStripItem item;

                for (; k < qcbItems.Count; k++)
                {
                    item = qcbItems[k];
                    tagInfo = (TagInfo)item.Tag;
                    itemInfo = (MenuItemInfo)tagInfo.ItemInfo;
                    label = qcbLabels[k];
                    moreMarks = qcbMoreMarks[k];

                    newLength = item.Text.Length;

                    // Example: "F2 Properties" (13 chars) with no mark gets newLength 13 - 4 = 9,
                    // giving "F2 Proper" plus "...", which is 12 chars. The next pass gives 12 - 4
                    // = 8, "F2 Prope...", so each trim removes one visible char.
                    if (newLength >= maxTextLength)
                    {
                        if (string.IsNullOrEmpty(moreMarks))
                            moreMarks = "...";

                        // shorten the text to fit
                        newLength -= moreMarks.Length + 1;
                        // Keeps at least three chars of the key-and-label text.
                        if (newLength < 3)
                            newLength = 3;

                        // Items without function-key info use an empty key name, as in the first loop.
                        string fKeyName = (itemInfo.FunctionKeyInfo != null) ? itemInfo.FunctionKeyInfo.FKeyName : string.Empty;
                        funcStatement = fKeyName + " " + itemInfo.Label;
                        // Caps the cut at the untrimmed text's length so Substring stays within
                        // range.
                        if (newLength > funcStatement.Length)
                            newLength = funcStatement.Length;

                        string testStatement = funcStatement.Substring(0, newLength);
                        // The short label is what remains after the key name, trimmed of the
                        // separating space.
                        label = testStatement.Substring(fKeyName.Length).Trim();

                        // Counts earlier items whose short label is the same, so identical
                        // truncations can be told apart.
                        count = 0;
                        for (int i = 0; i < k; i++)
                        {
                            if (qcbLabels[i] == label)
                                count++;
                        }
                        // Example: the second item cut to "Proper" sees one earlier match and ends
                        // in "1..."; with ten or more matches the previous mark is kept.
                        if ((count > 0) && (count < 10))
                            moreMarks = (count.ToString()) + "...";

                        item.Text = testStatement + moreMarks;
                    }
                    qcbLabels[k] = label;
                    qcbMoreMarks[k] = moreMarks;

                    // Width is recomputed after each item, but the loop condition checks it only
                    // once per pass.
                    buttonWidth = myMenuStrip.PreferredSize.Width + Padding.Left + Padding.Right + MenuStripBox.Padding.Left + MenuStripBox.Padding.Right + MenuStripPanel.Padding.Left + MenuStripPanel.Padding.Right + ((myMenuStrip.OverflowButton.Visible) ? myMenuStrip.OverflowButton.Width : 0);
                    if (maxTextLength <= 3)
                    {
                        break;
                    }
                }

                if (maxTextLength <= 3)
                    break;
            }

            // maxWidth is only ever raised, never lowered.
            if (maxWidth < buttonWidth)
                maxWidth = buttonWidth;

            return scaled;
        }

        /// <summary>
        /// Same value as IsChecked.
        /// </summary>
        public bool GetCheckState()
        {
            return DisplayButton.Checked;
        }

        /// <summary>
        /// Unlike a click, this never toggles the selected state; it refreshes shadows, raises
        /// OnCheckedChanged and updates the key button display.
        /// </summary>
        public void SetCheckState(bool check)
        {
            DisplayButton.Checked = check;
            UpdateShadow();

            if (OnCheckedChanged != null)
                OnCheckedChanged(DisplayButton, DisplayButton.Checked);
            UpdateSelectorButtonColor(DisplayButton.Checked);
        }

        /// <summary>
        /// Sets the selected flag without raising OnSelectionChanged.
        /// </summary>
        public void SetSelection(bool selected)
        {
            selectorActive = selected;
            UpdateShadow();
        }

        /// <summary>
        /// Opens a modal editor filled with copies of the strip items; after OK with changes, the
        /// returned infos replace the item tags and texts in place. Returns true only for a dirty
        /// OK.
        /// </summary>
        public bool SetEditMode(Form parentForm)
        {
            editMode = true;
            // The outer finally resets editMode and the form reference; the inner one disposes the
            // form, even when an exception escapes.
            try
            {
                createQCBForm = new QCBCreateForm(parentForm, false);
                try
                {
                    createQCBForm.CaptionText = "Edit Custom Quick Command Bar";
                    createQCBForm.Init(uiContainer);
                    // Dialog is 30 pixels narrower than the parent and keeps its own height.
                    createQCBForm.Size = new Size(parentForm.Width - 30, createQCBForm.Height);

                    UIItemInfo parentMenuInfo = null;
                    // The dialog's strip tag is a clone of the selector's tag with the "qcb"
                    // command attached, so the editor never works on the live tag.
                    if (this.Tag is MenuInfo)
                    {
                        TagInfo parentTagInfo = ((MenuInfo)(this.Tag)).Tag.Clone(false);
                        parentTagInfo.ItemInfo.AttachCommand(this.UIContainer.Manager, null, this.UIContainer.Commands["qcb"], createQCBForm.MenuStrip);
                        parentMenuInfo = parentTagInfo.ItemInfo;
                        createQCBForm.SetMenuStripTag(parentTagInfo);
                    }

                    foreach (ToolStripItem item in myMenuStrip.Items)
                    {
                        // Every strip item must carry a TagInfo. Menu-type items are passed
                        // without a command; others keep theirs.
                        if (((TagInfo)item.Tag).ItemInfo.InfoType == UIItemInfoTypes.Menu)
                        {
                            createQCBForm.AddToolStripItem(((TagInfo)item.Tag).Clone(false), parentMenuInfo, null);
                        }
                        else
                        {
                            createQCBForm.AddToolStripItem(((TagInfo)item.Tag).Clone(false), parentMenuInfo, ((TagInfo)item.Tag).ItemInfo.UICommand);
                        }
                    }
                    createQCBForm.ScaleQCB();
                    createQCBForm.ApplyTheme(this.theme);

                    if (createQCBForm.ShowDialog((IWin32Window)OwnerForm) == DialogResult.OK)
                    {
                        if (createQCBForm.IsDirty)
                        {
                            // Earlier new infos are disposed first; otherwise Dictionary.Add would
                            // throw on the same Ids.
                            ClearNewItemsCollection();

                            // When the dialog reports deletion, the strip is left as is and the
                            // method still returns true.
                            deleted = createQCBForm.IsDeleted;
                            if (!deleted)
                            {
                                int i = 0;
                                ToolStripItem item;

                                // Pairs the i-th info from the form with the i-th strip item, so
                                // both collections must match in count and order.
                                foreach (UIItemInfo itemInfo in createQCBForm.Items.Values)
                                {
                                    if (itemInfo is MenuItemInfo)
                                    {
                                        if (((MenuItemInfo)itemInfo).IsSeparator)
                                        {
                                            itemInfo.Manager = UIContainer.Manager;
                                            item = myMenuStrip.Items[i];
                                            item.Tag = itemInfo.Tag;
                                        }
                                        else
                                        {
                                            itemInfo.Manager = UIContainer.Manager;
                                            qcbNewItemList.Add(((MenuItemInfo)itemInfo).Id, itemInfo);

                                            item = myMenuStrip.Items[i];
                                            item.Tag = itemInfo.Tag;
                                            // Command items need non-null function-key info here,
                                            // unlike in ScaleQCBWidth.
                                            item.Text = itemInfo.FunctionKeyInfo.FKeyName + " " + ((MenuItemInfo)itemInfo).Label;
                                        }
                                    }
                                    else if (itemInfo is MenuInfo)
                                    {
                                        itemInfo.Manager = UIContainer.Manager;
                                        qcbNewItemList.Add(((MenuInfo)itemInfo).Id, itemInfo);

                                        item = myMenuStrip.Items[i];
                                        item.Tag = itemInfo.Tag;
                                        item.Text = ((MenuInfo)itemInfo).Title;
                                    }
                                    i++;
                                }

                                // A changed bar is checked automatically; ActivateSelector
                                // toggles, so it is called only when inactive, which makes the
                                // selector active.
                                if (!DisplayButton.Checked)
                                {
                                    DisplayButton.Checked = true;
                                    if (OnCheckedChanged != null)
                                        OnCheckedChanged(DisplayButton, DisplayButton.Checked);
                                    if (!selectorActive)
                                        ActivateSelector();
                                    else
                                        UpdateShadow();
                                }
                            }

                            return true;
                        }
                    }

                }
                finally
                {
                    if (createQCBForm != null) createQCBForm.Dispose();
                }
            }
            finally
            {
                editMode = false;
                createQCBForm = null;
            }
            return false;
        }

        /// <summary>
        /// Builds a placeholder bar and lets the user fill it in a modal dialog; after a dirty OK,
        /// the resulting infos are stored in qcbNewItemList, but the strip items are not changed
        /// here.
        /// </summary>
        public bool SetCreateMode(Form parentForm)
        {
            editMode = true;
            try
            {
              // Only the form's construction runs inside the DPI awareness context; the context
              // ends before the rest of the setup.
              using (var context = DpiAwarenessContext.Activate()) { 
                createQCBForm = new QCBCreateForm(parentForm, true);
                }try
                {
                    createQCBForm.CaptionText = "Create Custom Quick Command Bar";
                    createQCBForm.Init(uiContainer);

                    createQCBForm.Size = new Size(parentForm.Width - 30, createQCBForm.Height);

                    Keys fKey = Keys.F1;
                    int totalItems = 0;
                    int totalSections = 0;
                    List<TagInfo> qcbEmptyItems = new List<TagInfo>();

                    // New bar info with a unique id and a placeholder title; storing it as Tag
                    // makes the MenuInfo check below succeed whenever the template is non-null.
                    MenuInfo info = uiContainer.Manager.GetQCBInfoTemplateXml(uiContainer.Manager.GetUniqueQCBID(), "==Empty==");
                    this.Tag = info;

                    // The title separator comes first, followed by items and section separators;
                    // the bar info itself is appended last.
                    MenuItemInfo itemInfo = uiContainer.Manager.GetSeparatorInfoTemplateXml(info.Id + "_title_sep", true);
                    qcbEmptyItems.Add(itemInfo.Tag);

                    // Creates eleven items bound to F1 through F11, since Keys.F1 to Keys.F11 are
                    // consecutive values. When ItemsInSection is 4, separators "_sep1" and "_sep2"
                    // come before F5 and F9.
                    for (int i = 0; i < 11; i++)
                    {
                        // With ItemsInSection at 0, a single separator lands before the first item
                        // and none after.
                        if (totalItems == info.ItemsInSection)
                        {
                            totalSections++;
                            totalItems = 0;
                            itemInfo = uiContainer.Manager.GetSeparatorInfoTemplateXml(info.Id + "_sep" + (totalSections).ToString(), false);
                            qcbEmptyItems.Add(itemInfo.Tag);
                        }

                        itemInfo = uiContainer.Manager.GetMenuItemInfoTemplateXml(info.Id + "_item" + (i + 1).ToString(), fKey, UIItemInfoTypes.Command);
                        qcbEmptyItems.Add(itemInfo.Tag);
                        totalItems++;
                        fKey++;
                    }
                    qcbEmptyItems.Add(info.Tag);

                    UIItemInfo parentMenuInfo = null;
                    if (this.Tag is MenuInfo)
                    {
                        TagInfo parentTagInfo = ((MenuInfo)(this.Tag)).Tag.Clone(false);
                        parentTagInfo.ItemInfo.AttachCommand(this.UIContainer.Manager, null, this.UIContainer.Commands["qcb"], createQCBForm.MenuStrip);
                        parentMenuInfo = parentTagInfo.ItemInfo;
                        createQCBForm.SetMenuStripTag(parentTagInfo);
                    }

                    foreach (TagInfo tagInfo in qcbEmptyItems)
                    {
                        createQCBForm.AddToolStripItem(tagInfo, parentMenuInfo, tagInfo.ItemInfo.UICommand);
                    }
                    createQCBForm.ScaleQCB();
                    createQCBForm.ApplyTheme(this.theme);

                    if (createQCBForm.ShowDialog((IWin32Window)OwnerForm) == DialogResult.OK)
                    {
                        if (createQCBForm.IsDirty)
                        {
                            foreach (UIItemInfo itemInfo2 in createQCBForm.Items.Values)
                            {
                                if (itemInfo2 is MenuItemInfo)
                                {
                                    itemInfo2.Manager = UIContainer.Manager;
                                    // Dictionary.Add throws if an Id is already present in the
                                    // collection.
                                    qcbNewItemList.Add(((MenuItemInfo)itemInfo2).Id, itemInfo2);
                                }
                                else if (itemInfo2 is MenuInfo)
                                {
                                    itemInfo2.Manager = UIContainer.Manager;
                                    qcbNewItemList.Add(((MenuInfo)itemInfo2).Id, itemInfo2);
                                }
                            }

                            // Same auto-check and activation as after an edit.
                            if (!DisplayButton.Checked)
                            {
                                DisplayButton.Checked = true;
                                if (OnCheckedChanged != null)
                                    OnCheckedChanged(DisplayButton, DisplayButton.Checked);
                                if (!selectorActive)
                                    ActivateSelector();
                                else
                                    UpdateShadow();
                            }

                            return true;
                        }
                    }
                }
                finally
                {
                    if (createQCBForm != null) createQCBForm.Dispose();
                }
            }
            finally
            {
                editMode = false;
                createQCBForm = null;
            }
            return false;
        }

        internal bool HighlightFKeyButton(bool highlight, bool keyboard)
        {
            return DisplayKeyButton.HighlightFKeyButton(highlight, UserActivityType.Keyboard);
        }

        /// <summary>
        /// Tells the menu command it is active exactly when the bar is checked, and marks the query
        /// handled.
        /// </summary>
        private void menuImpl_OnCheckMenuActive(ref bool active, ref bool handled)
        {
            handled = true;
            active = DisplayButton.Checked;
        }

        /// <summary>
        /// Disposes every stored info before clearing, since the collection owns them.
        /// </summary>
        private void ClearNewItemsCollection()
        {
            if (qcbNewItemList.Count > 0)
            {
                foreach (UIItemInfo info in qcbNewItemList.Values)
                    info.Dispose();
                qcbNewItemList.Clear();
            }
        }

        #region Events &  Event Handlers

        /// <summary>
        /// Closes the owner form with a Cancel result; it does nothing when there is no owner.
        /// </summary>
        private void EscButton_OnEscClick(object sender, EventArgs e)
        {
            if (OwnerForm != null)
            {
                ((Form)OwnerForm).DialogResult = DialogResult.Cancel;
                ((Form)OwnerForm).Close();
            }
        }

        /// <summary>
        /// AutoCheck is off in the designer, so the check is toggled here; the key button's F-key
        /// click is wired to this handler as well.
        /// </summary>
        private void DisplayButton_Click(object sender, EventArgs e)
        {
            DisplayButton.Checked = !DisplayButton.Checked;
            if (OnCheckedChanged != null)
                OnCheckedChanged(sender, DisplayButton.Checked);

            // A click on an inactive bar also activates it; on an active bar, only the shadows are
            // refreshed.
            if (!selectorActive)
                ActivateSelector();
            else
                UpdateShadow();
            UpdateSelectorButtonColor(DisplayButton.Checked);
        }

        /// <summary>
        /// Toggles the selected state, so a click on an already selected bar deselects it; the
        /// event carries the new state.
        /// </summary>
        private void ActivateSelector()
        {
            selectorActive = !selectorActive;
            UpdateShadow();
            if (OnSelectionChanged != null)
                OnSelectionChanged(this, selectorActive);
        }

        private void UpdateSelectorButtonColor(bool enabled)
        {
            // The key button is shown as enabled exactly when the bar is checked.
            DisplayKeyButton.DisplayEnabled(enabled);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// The edit hint appears only on editable bars.
        /// </summary>
        private void QCBSelector_Load(object sender, EventArgs e)
        {
            if (editable)
                HoldDownLabel.Visible = true;
        }

        private void QCBSelector_MouseClick(object sender, MouseEventArgs e)
        {
            ActivateSelector();
        }

        /// <summary>
        /// FKeyText must be a key name that the Keys converter accepts; for example "F3" becomes
        /// Keys.F3.
        /// </summary>
        private void HoldDownLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (OnEditButtonClicked != null)
                OnEditButtonClicked(this, (Keys)TypeDescriptor.GetConverter(typeof(Keys)).ConvertFromString(DisplayKeyButton.FKeyText));
        }

        /// <summary>
        /// Grows or shrinks the control and the strip box by the change in panel height. Example:
        /// baseline 27, new height 52, delta 25, so a 90-high control becomes 115 and the 37-high
        /// box becomes 62.
        /// </summary>
        private void flowPanel_SizeChanged(object sender, EventArgs e)
        {
            if ((MenuStripPanel.Height != 0) && (flowPanelHeight != 0) && (flowPanelHeight != MenuStripPanel.Height) && autoLayoutEnabled)
            {
                int delta = MenuStripPanel.Height - flowPanelHeight;
                flowPanelHeight = MenuStripPanel.Height;
                this.Size = new Size(this.Width, this.Height + delta);
                MenuStripBox.Size = new Size(MenuStripBox.Width, MenuStripBox.Height + delta);
                if (OnHeightLayoutChanged != null)
                    OnHeightLayoutChanged(this, delta);
            }
        }

        /// <summary>
        /// An active bar drops both shadows; an inactive one shadows the key panel, and the strip
        /// box too when it is checked.
        /// </summary>
        private void UpdateShadow()
        {
            if (this.selectorActive)
            {
                MenuStripBox.ShadowOn = false;
                DisplayKeyPanel.ShadowOn = false;
            }
            else
            {
                MenuStripBox.ShadowOn = DisplayButton.Checked;
                DisplayKeyPanel.ShadowOn = true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the control tree: the strip fills the panel, the panel is docked to the top of
        /// the box, and the box is docked to the bottom of this control, next to the key panel,
        /// check button and hint label. Mouse clicks on the containers all route to
        /// QCBSelector_MouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QCBSelector));
            this.DisplayButton = new RadioButtonEx();
            this.myMenuStrip = new MyMenuStrip();
            this.DisplayKeyPanel = new ShadowBox();
            this.DisplayKeyButton = new WideButton();
            this.MenuStripBox = new ShadowBox();
            this.MenuStripPanel = new DialogPanel();
            this.HoldDownLabel = new Label();
            this.DisplayKeyPanel.SuspendLayout();
            this.MenuStripBox.SuspendLayout();
            this.MenuStripPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DisplayButton
            // 
            this.DisplayButton.AutoCheck = false;
            this.DisplayButton.Location = new Point(212, 14);
            this.DisplayButton.Name = "DisplayButton";
            this.DisplayButton.Size = new Size(25, 25);
            this.DisplayButton.TabIndex = 20;
            this.DisplayButton.UseVisualStyleBackColor = false;
            this.DisplayButton.Click += new EventHandler(this.DisplayButton_Click);
            // 
            // myMenuStrip
            // 
            this.myMenuStrip.AutoSize = false;
            this.myMenuStrip.BackColorEnd = SystemColors.Control;
            this.myMenuStrip.CanOverflow = true;
            this.myMenuStrip.Dock = DockStyle.Fill;
            this.myMenuStrip.Enabled = false;
            this.myMenuStrip.FillBackground.GradientAngle = 90F;
            this.myMenuStrip.FillBackground.GradientCenter = -0.5F;
            this.myMenuStrip.FillBackground.Style = BriraLin.Common.FillStyle.LinearGradient;
            this.myMenuStrip.FillShadow.BlendStyle = BriraLin.Controls.BlendStyles.SolidStart;
            this.myMenuStrip.FillShadow.GradientAngle = 90F;
            this.myMenuStrip.FillShadow.Style = BriraLin.Common.FillStyle.LinearGradient;
            this.myMenuStrip.FillShadow.Transparency = 150;
            this.myMenuStrip.Location = new Point(1, 1);
            this.myMenuStrip.MenuAutoExpand = false;
            this.myMenuStrip.Name = "myMenuStrip";
            this.myMenuStrip.Size = new Size(603, 25);
            this.myMenuStrip.TabIndex = 25;
            this.myMenuStrip.Text = "myMenuStrip1";
            this.myMenuStrip.MouseClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            this.myMenuStrip.MouseDoubleClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            // 
            // DisplayKeyPanel
            // 
            this.DisplayKeyPanel.Controls.Add(this.DisplayKeyButton);
            this.DisplayKeyPanel.Location = new Point(7, 9);
            this.DisplayKeyPanel.Name = "DisplayKeyPanel";
            this.DisplayKeyPanel.ShadowColor = Color.FromArgb(32, 32, 32);
            this.DisplayKeyPanel.ShadowHeight = 10;
            this.DisplayKeyPanel.ShadowOffset = (PointF)resources.GetObject("DisplayKeyPanel.ShadowOffset");
            this.DisplayKeyPanel.ShadowOn = true;
            this.DisplayKeyPanel.ShadowScale = (PointF)resources.GetObject("DisplayKeyPanel.ShadowScale");
            this.DisplayKeyPanel.Size = new Size(201, 41);
            this.DisplayKeyPanel.TabIndex = 45;
            this.DisplayKeyPanel.MouseClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            this.DisplayKeyPanel.MouseDoubleClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            // 
            // DisplayKeyButton
            // 
            this.DisplayKeyButton.BackColor = SystemColors.Control;
            this.DisplayKeyButton.BackColorEnd = SystemColors.ControlDark;
            this.DisplayKeyButton.BackColorStart = SystemColors.Control;
            this.DisplayKeyButton.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.DisplayKeyButton.BorderSize = BriraLin.Common.BorderSize.Etched;
            this.DisplayKeyButton.Fill.Style = BriraLin.Common.FillStyle.None;
            this.DisplayKeyButton.FKeyText = "F";
            this.DisplayKeyButton.KeyboardLocked = false;
            this.DisplayKeyButton.LabelText = "Quick Command Bar x";
            this.DisplayKeyButton.Location = new Point(0, 0);
            this.DisplayKeyButton.MouseLocked = false;
            this.DisplayKeyButton.Name = "DisplayKeyButton";
            this.DisplayKeyButton.Padding = new Padding(0, 0, 0, 0);
            this.DisplayKeyButton.Size = new Size(191, 35);
            this.DisplayKeyButton.TabIndex = 50;
            this.DisplayKeyButton.Tag = "";
            this.DisplayKeyButton.OnFKeyClicked += new EventHandler(this.DisplayButton_Click);
            // 
            // MenuStripBox
            // 
            this.MenuStripBox.Controls.Add(this.MenuStripPanel);
            this.MenuStripBox.Dock = DockStyle.Bottom;
            this.MenuStripBox.Location = new Point(4, 53);
            this.MenuStripBox.Name = "MenuStripBox";
            this.MenuStripBox.Padding = new Padding(3, 3, 8, 3);
            this.MenuStripBox.ShadowColor = Color.FromArgb(32, 32, 32);
            this.MenuStripBox.ShadowHeight = 10;
            this.MenuStripBox.ShadowOffset = (PointF)resources.GetObject("MenuStripBox.ShadowOffset");
            this.MenuStripBox.ShadowScale = (PointF)resources.GetObject("MenuStripBox.ShadowScale");
            this.MenuStripBox.Size = new Size(616, 37);
            this.MenuStripBox.TabIndex = 47;
            this.MenuStripBox.MouseClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            this.MenuStripBox.MouseDoubleClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            // 
            // MenuStripPanel
            // 
            this.MenuStripPanel.BackColor = SystemColors.Control;
            this.MenuStripPanel.BackColorEnd = SystemColors.ControlDark;
            this.MenuStripPanel.BackColorStart = SystemColors.Control;
            this.MenuStripPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right | BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom;
            this.MenuStripPanel.Controls.Add(this.myMenuStrip);
            this.MenuStripPanel.Dock = DockStyle.Top;
            this.MenuStripPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.MenuStripPanel.Location = new Point(3, 3);
            this.MenuStripPanel.Name = "MenuStripPanel";
            this.MenuStripPanel.Padding = new Padding(0, 0, 0, 0);
            this.MenuStripPanel.Size = new Size(605, 27);
            this.MenuStripPanel.TabIndex = 0;
            this.MenuStripPanel.Tag = "";
            this.MenuStripPanel.SizeChanged += new EventHandler(this.flowPanel_SizeChanged);
            this.MenuStripPanel.MouseClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            this.MenuStripPanel.MouseDoubleClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            // 
            // HoldDownLabel
            // 
            this.HoldDownLabel.AutoSize = true;
            this.HoldDownLabel.Location = new Point(272, 19);
            this.HoldDownLabel.Name = "HoldDownLabel";
            this.HoldDownLabel.Size = new Size(168, 15);
            this.HoldDownLabel.TabIndex = 49;
            this.HoldDownLabel.Text = "Hold down Fx to edit or delete";
            this.HoldDownLabel.MouseClick += new MouseEventHandler(this.HoldDownLabel_MouseClick);
            this.HoldDownLabel.MouseDoubleClick += new MouseEventHandler(this.HoldDownLabel_MouseClick);
            // 
            // QCBSelector
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.HoldDownLabel);
            this.Controls.Add(this.DisplayButton);
            this.Controls.Add(this.MenuStripBox);
            this.Controls.Add(this.DisplayKeyPanel);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "QCBSelector";
            this.Padding = new Padding(4, 0, 4, 0);
            this.Size = new Size(624, DefaultHeigth);
            this.Load += new EventHandler(this.QCBSelector_Load);
            this.MouseClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            this.MouseDoubleClick += new MouseEventHandler(this.QCBSelector_MouseClick);
            this.DisplayKeyPanel.ResumeLayout(false);
            this.MenuStripBox.ResumeLayout(false);
            this.MenuStripPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
