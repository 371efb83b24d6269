using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// A keyboard-driven list of popup rows (PopupItemBase and kin) inside a pane or dialog: the
    /// rows stack in MainPanel and scroll through ScrollableList with a ScrollBarEx beside them.
    /// Up/Down (and SelectPreviousItem/SelectNextItem) move the selection, Page Up/Page Down
    /// move it by a page, Home/End to the ends, Enter clicks the selected row. A row reports a
    /// mouse click by posting <see cref="PopupWindowBase.WM_ITEMCLICK"/> to the list; the list
    /// selects it and raises OnItemClick with the row as sender. Every change of the selection
    /// raises OnSelectedItemChanged.
    /// </summary>
    public class ListBox : UserControlBase, ITargetControl
    {
        public delegate void SelectedItem_Changed(object sender, int index);

        [Category("BriraLin")]
        public event ItemClick_EventHandler OnItemClick;
        [Category("BriraLin")]
        public event SelectedItem_Changed OnSelectedItemChanged;

        private const int WM_MOUSEWHEEL = 0x020A;

        private readonly List<object> itemList = new List<object>();
        private readonly DialogPanel mainPanel;
        private readonly ScrollBarEx vScrollBar;
        private readonly ScrollListManager scrollableList;
        private HostUIContainer uiContainer = null;

        private int selectedItemIndex = -1;
        private int startItemIndex = 0;
        private int lastItemIndex = -1;
        private int itemOnPageCount = 0;
        private bool allowSmooze = true;
        private bool enableSelectionHover = false;
        private bool showRightLeftPadding = false;
        private bool layoutStarted = false;
        private bool scrollEnabled = false;
        private Keys keyDownHandled = Keys.None;

        public ListBox()
        {
            mainPanel = new DialogPanel();
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Name = "MainPanel";
            mainPanel.Resize += mainPanel_Resize;

            vScrollBar = new ScrollBarEx();
            vScrollBar.Dock = DockStyle.Right;
            vScrollBar.Width = 17;
            vScrollBar.Visible = false;
            vScrollBar.Scroll += vScrollBar_Scroll;

            Controls.Add(mainPanel);
            Controls.Add(vScrollBar);

            scrollableList = new ScrollListManager(this, mainPanel, mainPanel, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                scrollableList.ClearItems();
                scrollableList.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties

        /// <summary>
        /// The panel the rows are shown in.
        /// </summary>
        [Browsable(false)]
        public DialogPanel MainPanel
        {
            get { return mainPanel; }
        }

        /// <summary>
        /// The scrolling engine of the rows.
        /// </summary>
        [Browsable(false)]
        public ScrollListManager ScrollableList
        {
            get { return scrollableList; }
        }

        [Browsable(false)]
        public List<object> ItemList
        {
            get { return itemList; }
        }

        /// <summary>
        /// Whether scrolling is animated.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(true)]
        public bool AllowSmooze
        {
            get { return allowSmooze; }
            set { allowSmooze = value; }
        }

        /// <summary>
        /// Whether hovering a row selects it.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool EnableSelectionHover
        {
            get { return enableSelectionHover; }
            set { enableSelectionHover = value; }
        }

        /// <summary>
        /// Whether the rows keep a margin on the left and right.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool ShowRightLeftPadding
        {
            get { return showRightLeftPadding; }
            set { showRightLeftPadding = value; }
        }

        /// <summary>
        /// Rows per page; 0 computes it from the height of the list and of its rows.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(0)]
        public int ItemOnPageCount
        {
            get { return itemOnPageCount; }
            set { itemOnPageCount = Math.Max(0, value); }
        }

        /// <summary>
        /// Index of the first visible row.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(0)]
        public int StartItemIndex
        {
            get { return startItemIndex; }
            set { startItemIndex = Math.Max(0, value); }
        }

        /// <summary>
        /// Index of the last visible row, -1 when the list is empty.
        /// </summary>
        [Category("BriraLin")]
        [DefaultValue(-1)]
        public int LastItemIndex
        {
            get { return lastItemIndex; }
            set { lastItemIndex = value; }
        }

        [Category("BriraLin")]
        [DefaultValue(-1)]
        public int SelectedItemIndex
        {
            get { return selectedItemIndex; }
            set { Select(value, true); }
        }

        [Browsable(false)]
        public bool IsScrollInProgress
        {
            get { return scrollableList.IsScrollInProgress; }
        }

        [Browsable(false)]
        public bool IsControlAvailable
        {
            get { return !IsDisposed && Visible; }
        }

        #endregion

        #region Setup and layout

        public void Init(HostUIContainer container)
        {
            uiContainer = container;
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            mainPanel.BackColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            vScrollBar.BorderColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
        }

        /// <summary>
        /// Starts a new set of rows (AddItem, then EndLayout): the rows of the last layout go,
        /// the scroll position and selection stay for EndLayout(true).
        /// </summary>
        public void BeginLayout()
        {
            layoutStarted = true;
            scrollableList.SuspendViewUpdates();
            int selected = selectedItemIndex, start = startItemIndex;
            RemoveAll(true);
            selectedItemIndex = selected;
            startItemIndex = start;
        }

        public void AddItem(Control item)
        {
            if (item == null)
                return;
            itemList.Add(item);
        }

        /// <summary>
        /// Lays the rows out after BeginLayout/AddItem. keepPosition keeps the current scroll
        /// position (and selection); otherwise the list shows its first rows.
        /// </summary>
        public void EndLayout(bool keepPosition)
        {
            if (!layoutStarted)
                return;
            layoutStarted = false;

            try
            {
                scrollableList.DeAttachList();
                scrollableList.ClearItems();
                scrollableList.SuspendItemLayout();

                int margin = showRightLeftPadding ? 2 : 0;
                int rowHeight = 0;
                int y = 0;
                int width = Math.Max(1, mainPanel.ClientSize.Width - 2 * margin);
                foreach (object item in itemList)
                {
                    Control row = item as Control;
                    if (row == null)
                        continue;
                    scrollableList.AddItem(row);
                    IUIElement element = row as IUIElement;
                    if (element != null)
                        element.AdjustControlSize(true);
                    row.Location = new Point(margin, y);
                    row.Width = width;
                    y += row.Height;
                    rowHeight = Math.Max(rowHeight, row.Height);
                }

                int perPage = itemOnPageCount > 0
                    ? itemOnPageCount
                    : (rowHeight > 0 ? Math.Max(1, mainPanel.ClientSize.Height / rowHeight) : 1);
                scrollableList.SetPerPageCount(perPage);

                scrollEnabled = itemList.Count > perPage;
                int range = Math.Max(1, itemList.Count - perPage + 1);
                vScrollBar.SetValueRange(range == 1 ? 0 : 1, range, null, 1, perPage);
                vScrollBar.Visible = scrollEnabled;
                if (scrollEnabled && allowSmooze)
                    scrollableList.Enable();

                scrollableList.AttachList();

                if (!keepPosition)
                {
                    startItemIndex = 0;
                    if (selectedItemIndex >= itemList.Count)
                        selectedItemIndex = -1;
                }
                if (selectedItemIndex >= itemList.Count)
                    selectedItemIndex = itemList.Count - 1;
                ScrollTo(Math.Min(startItemIndex, Math.Max(0, itemList.Count - perPage)), false);
                MarkSelected(selectedItemIndex, true);
            }
            finally
            {
                scrollableList.ResumeItemLayout();
                scrollableList.ResumeViewUpdates();
            }
        }

        /// <summary>
        /// Removes every row; release also disposes them.
        /// </summary>
        public void RemoveAll(bool release)
        {
            scrollableList.DeAttachList();
            scrollableList.ClearItems();
            foreach (object item in itemList)
            {
                Control row = item as Control;
                if (row == null)
                    continue;
                if (row.Parent != null)
                    row.Parent.Controls.Remove(row);
                if (release)
                    row.Dispose();
            }
            itemList.Clear();
            selectedItemIndex = -1;
            startItemIndex = 0;
            lastItemIndex = -1;
            vScrollBar.Visible = false;
            scrollEnabled = false;
        }

        private int PerPage
        {
            get
            {
                if (itemOnPageCount > 0)
                    return itemOnPageCount;
                int rowHeight = 0;
                foreach (object item in itemList)
                {
                    Control row = item as Control;
                    if (row != null)
                        rowHeight = Math.Max(rowHeight, row.Height);
                }
                return rowHeight > 0 ? Math.Max(1, mainPanel.ClientSize.Height / rowHeight) : 1;
            }
        }

        private void ScrollTo(int firstIndex, bool smooth)
        {
            int perPage = PerPage;
            firstIndex = Math.Max(0, Math.Min(firstIndex, Math.Max(0, itemList.Count - perPage)));
            startItemIndex = firstIndex;
            lastItemIndex = itemList.Count == 0 ? -1 : Math.Min(itemList.Count - 1, firstIndex + perPage - 1);
            if (itemList.Count == 0)
                return;
            scrollableList.SetScrollPosition(firstIndex + 1, smooth && allowSmooze && scrollEnabled);
            if (scrollEnabled && vScrollBar.Value != firstIndex + 1)
                vScrollBar.Value = firstIndex + 1;
        }

        #endregion

        #region Selection

        private void MarkSelected(int index, bool state)
        {
            if (index < 0 || index >= itemList.Count)
                return;
            IPopupItemBase row = itemList[index] as IPopupItemBase;
            if (row == null)
                return;
            row.Selected = state;
            row.HighlightItem(state, EventSource.Keyboard);
        }

        private void Select(int index, bool raise)
        {
            if (index < -1 || index >= itemList.Count)
                index = -1;
            if (index == selectedItemIndex)
                return;

            MarkSelected(selectedItemIndex, false);
            selectedItemIndex = index;
            MarkSelected(selectedItemIndex, true);

            if (index >= 0)
            {
                int perPage = PerPage;
                if (index < startItemIndex)
                    ScrollTo(index, true);
                else if (index > startItemIndex + perPage - 1)
                    ScrollTo(index - perPage + 1, true);
            }

            if (raise)
            {
                SelectedItem_Changed handler = OnSelectedItemChanged;
                if (handler != null)
                    handler(this, selectedItemIndex);
            }
        }

        public void SelectNextItem()
        {
            if (itemList.Count == 0)
                return;
            Select(Math.Min(itemList.Count - 1, selectedItemIndex + 1), true);
        }

        public void SelectPreviousItem()
        {
            if (itemList.Count == 0)
                return;
            Select(selectedItemIndex <= 0 ? 0 : selectedItemIndex - 1, true);
        }

        /// <summary>
        /// Selects the given row (ITargetControl; rows call it while the mouse is held).
        /// </summary>
        public void SelectedItem(UserControl item)
        {
            int index = itemList.IndexOf(item);
            if (index >= 0)
                Select(index, true);
        }

        private void DoItemClick(int index, bool keyboardPressed)
        {
            if (index < 0 || index >= itemList.Count)
                return;
            Control row = itemList[index] as Control;
            if (row != null && !row.Enabled)
                return;
            Select(index, true);
            ItemClick_EventHandler handler = OnItemClick;
            if (handler != null)
                handler(itemList[index], keyboardPressed);
        }

        #endregion

        #region Input

        /// <summary>
        /// Handles the list's navigation keys; returns false for any other key.
        /// </summary>
        public bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (KeyboardLocked || !Visible || itemList.Count == 0)
                return false;

            int perPage = PerPage;
            switch (keyData)
            {
                case Keys.Up:
                    SelectPreviousItem();
                    break;
                case Keys.Down:
                    if (selectedItemIndex < 0)
                        Select(0, true);
                    else
                        SelectNextItem();
                    break;
                case Keys.Prior:
                    Select(Math.Max(0, (selectedItemIndex < 0 ? 0 : selectedItemIndex) - perPage), true);
                    break;
                case Keys.Next:
                    Select(Math.Min(itemList.Count - 1, (selectedItemIndex < 0 ? 0 : selectedItemIndex) + perPage), true);
                    break;
                case Keys.Home:
                    Select(0, true);
                    break;
                case Keys.End:
                    Select(itemList.Count - 1, true);
                    break;
                case Keys.Return:
                    if (selectedItemIndex < 0)
                        return false;
                    if (!stillPressed)
                        DoItemClick(selectedItemIndex, true);
                    break;
                default:
                    return false;
            }
            keyDownHandled = keyData;
            return true;
        }

        /// <summary>
        /// Completes a key this list handled on key-down; returns false for any other key.
        /// </summary>
        public bool ProcessKeyUp(Keys keyData)
        {
            if (keyDownHandled == Keys.None || keyData != keyDownHandled)
                return false;
            keyDownHandled = Keys.None;
            return true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!scrollEnabled || MouseLocked)
                return;
            int lines = -e.Delta / 120;
            if (lines != 0)
                ScrollTo(startItemIndex + lines, true);
        }

        /// <summary>
        /// The rows take the list's width whenever it changes: a list laid out while hidden gets
        /// its width only when it is shown.
        /// </summary>
        private void mainPanel_Resize(object sender, EventArgs e)
        {
            int margin = showRightLeftPadding ? 2 : 0;
            foreach (object item in itemList)
            {
                Control row = item as Control;
                if (row != null)
                    row.Width = Math.Max(1, mainPanel.ClientSize.Width - 2 * margin);
            }
        }

        private void vScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll || !scrollEnabled)
                return;
            int first = Math.Max(0, vScrollBar.Value - 1);
            if (first != startItemIndex)
                ScrollTo(first, e.Type != ScrollEventType.ThumbTrack);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == PopupWindowBase.WM_ITEMCLICK)
            {
                MouseStillPressed = false;
                DoItemClick(m.WParam.ToInt32(), m.LParam != IntPtr.Zero);
                m.Result = IntPtr.Zero;
                return;
            }
            if (m.Msg == WM_MOUSEWHEEL && m.HWnd == Handle)
            {
                int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
                OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        #endregion
    }
}
