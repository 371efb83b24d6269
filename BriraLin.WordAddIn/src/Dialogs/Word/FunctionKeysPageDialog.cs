using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Base of the small picker dialogs (bullets, numbering, border styles and widths, shading
    /// styles, line spacing, special indents, bookmarks). The items added between BeginLayout and
    /// EndLayout are listed in MainPanel, a page at a time; the items of the page carry the keys F1
    /// to F11. A key or a click picks an item: SelectedItemIndex is set and the dialog closes with
    /// OK. Up and Down move the selection, Page Up and Page Down turn the page, Enter takes the
    /// selected item and Escape cancels.
    /// </summary>
    internal class FunctionKeysPageDialog : MyFormBase<EmptyModel>, IEmptyView
    {
        private const int MaxItemsOnPage = 11;

        /// <summary>
        /// The client size the dialog returns to when it is laid out; set by the dialogs from their
        /// designer size scaled to the screen.
        /// </summary>
        protected Size defaultSize = Size.Empty;

        private readonly DialogPanel mainPanel;
        private int selectedItemIndex = -1;
        private int pageStart = 0;
        private int itemsOnPage = MaxItemsOnPage;
        private bool layoutStarted = false;
        private bool enableSelectionHover = false;

        public FunctionKeysPageDialog()
        {
            mainPanel = new DialogPanel();
            mainPanel.Name = "MainPanel";
            mainPanel.Dock = DockStyle.Fill;
            BackPanel.Controls.Add(mainPanel);
        }

        /// <summary>
        /// Scales a size given for 96 DPI to the screen.
        /// </summary>
        public static Size ScaleToDpi(Size size)
        {
            return new Size(HostUIContainer.ScaleToDpi(size.Width), HostUIContainer.ScaleToDpi(size.Height));
        }

        /// <summary>
        /// The panel that lists the items.
        /// </summary>
        public DialogPanel MainPanel
        {
            get { return mainPanel; }
        }

        /// <summary>
        /// Whether the item under the mouse is highlighted as the mouse moves.
        /// </summary>
        public bool EnableSelectionHover
        {
            get { return enableSelectionHover; }
            set { enableSelectionHover = value; }
        }

        /// <summary>
        /// The item picked or selected; -1 when none is.
        /// </summary>
        public int SelectedItemIndex
        {
            get { return selectedItemIndex; }
            set
            {
                if (value < -1 || value >= ItemList.Count)
                    value = -1;
                if (selectedItemIndex == value)
                    return;
                selectedItemIndex = value;
                if (!layoutStarted)
                {
                    ShowPageOf(selectedItemIndex);
                    UpdateSelection();
                }
                DoSelectedItemChanged(selectedItemIndex);
            }
        }

        /// <summary>
        /// The selection moved to another item.
        /// </summary>
        protected virtual void DoSelectedItemChanged(int index)
        {
        }

        public override bool CanSelectionHover()
        {
            return enableSelectionHover;
        }

        #region Items
        /// <summary>
        /// Starts a new list of items; the items added until EndLayout replace the old ones.
        /// </summary>
        public void BeginLayout()
        {
            layoutStarted = true;
            SuspendLayout();
            mainPanel.SuspendLayout();
            foreach (object item in ItemList)
            {
                Control control = item as Control;
                if (control != null)
                {
                    mainPanel.Controls.Remove(control);
                    control.Dispose();
                }
            }
            ItemList.Clear();
            selectedItemIndex = -1;
            pageStart = 0;
        }

        public void AddItem(IPopupItemBase item)
        {
            if (item == null)
                return;
            ItemList.Add(item);
            Control control = item as Control;
            if (control != null)
            {
                control.Visible = false;
                mainPanel.Controls.Add(control);
            }
        }

        /// <summary>
        /// Sizes the dialog and shows the page that holds the selected item.
        /// </summary>
        public void EndLayout()
        {
            if (!layoutStarted)
                return;
            layoutStarted = false;

            if (defaultSize != Size.Empty)
                ClientSize = defaultSize;

            // Laid out first, so that the rows are sized to the panel's width and height.
            mainPanel.ResumeLayout(false);
            ResumeLayout(true);

            int itemHeight = 0;
            foreach (object item in ItemList)
            {
                Control control = item as Control;
                if (control != null)
                    itemHeight = Math.Max(itemHeight, control.Height);
            }
            itemsOnPage = itemHeight > 0 ? Math.Max(1, Math.Min(MaxItemsOnPage, mainPanel.ClientSize.Height / itemHeight)) : MaxItemsOnPage;

            ShowPageOf(selectedItemIndex);
            UpdateSelection();
        }

        private void ShowPageOf(int index)
        {
            int start = index >= 0 ? index / itemsOnPage * itemsOnPage : pageStart;
            ShowPage(start);
        }

        private void ShowPage(int start)
        {
            if (start >= ItemList.Count)
                start = Math.Max(0, (ItemList.Count - 1) / itemsOnPage * itemsOnPage);
            if (start < 0)
                start = 0;
            pageStart = start;

            int top = 0;
            Keys fKey = Keys.F1;
            for (int i = 0; i < ItemList.Count; i++)
            {
                IPopupItemBase item = ItemList[i] as IPopupItemBase;
                Control control = ItemList[i] as Control;
                if (item == null || control == null)
                    continue;
                bool onPage = i >= pageStart && i < pageStart + itemsOnPage;
                if (onPage)
                {
                    control.SetBounds(0, top, mainPanel.ClientSize.Width, control.Height);
                    top += control.Height;
                    if (item.FKeyControl != null)
                    {
                        item.FKeyControl.Text = fKey.ToString();
                        item.FKeyControl.Tag = fKey;
                    }
                    item.ShowFButton = true;
                    fKey++;
                }
                control.Visible = onPage;
            }
        }

        private void UpdateSelection()
        {
            for (int i = 0; i < ItemList.Count; i++)
            {
                IPopupItemBase item = ItemList[i] as IPopupItemBase;
                if (item != null)
                    item.Selected = (i == selectedItemIndex);
            }
        }

        /// <summary>
        /// An item was picked: it becomes the selected one and the dialog closes with OK.
        /// </summary>
        protected virtual void DoItemClick(int index)
        {
            if (index < 0 || index >= ItemList.Count)
                return;
            SelectedItemIndex = index;
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Keys and messages
        /// <summary>
        /// F1-F11 pick the row of that key on the page shown, on release (ProcessKeyUp), so that
        /// the release does not go on to the dialog under the list once it has closed.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (keyData >= Keys.F1 && keyData <= Keys.F11)
                return true;
            switch (keyData)
            {
                case Keys.Next:
                case Keys.F12:
                    if (pageStart + itemsOnPage < ItemList.Count)
                        ShowPage(pageStart + itemsOnPage);
                    return true;
                case Keys.Prior:
                    ShowPage(pageStart - itemsOnPage);
                    return true;
                case Keys.Down:
                    if (selectedItemIndex < ItemList.Count - 1)
                        SelectedItemIndex = selectedItemIndex + 1;
                    return true;
                case Keys.Up:
                    if (selectedItemIndex > 0)
                        SelectedItemIndex = selectedItemIndex - 1;
                    return true;
                case Keys.Return:
                    if (!stillPressed && selectedItemIndex >= 0)
                        DialogResult = DialogResult.OK;
                    return true;
            }
            return base.ProcessKeyDown(keyData, stillPressed);
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            if (keyData >= Keys.F1 && keyData <= Keys.F11)
            {
                if (keyData - Keys.F1 < itemsOnPage)
                    DoItemClick(pageStart + (keyData - Keys.F1));
                return true;
            }
            return base.ProcessKeyUp(keyData);
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        protected override void WndProc(ref Message m)
        {
            // The items post this message with their index when they are clicked.
            if (m.Msg == PopupWindowBase.WM_ITEMCLICK)
            {
                DoItemClick(m.WParam.ToInt32());
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }
        #endregion
    }
}
