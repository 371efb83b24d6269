using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Base of the twelve KDDM drop-down popups (KDDMDropDownPopup1Impl to 12Impl, which only give
    /// the Id). A KDDM toolbar item sends its popup "menu-item:" followed by its own item id; the
    /// popup then lists the commands read for that item from the dropdowns section of the UI file
    /// (XmlUIManager.KDDMDescriptors) below the toolbar item, and runs the one that is clicked or
    /// chosen by key (PreviewKeyDown).
    /// </summary>
    internal abstract class KDDMDropDownPopupImpl : HostUICommand
    {
        private const string MenuItemArgument = "menu-item:";

        /// <summary>
        /// Created lazily by Control and reused for every opening; the items are rebuilt each time.
        /// </summary>
        private ToolStripDropDownMenu dropDown = null;

        /// <summary>
        /// Set while an open drop-down is closed to be opened again for another toolbar item, so
        /// the closing keeps the item that is active now.
        /// </summary>
        private bool reopening = false;

        private bool dispose = false;

        #region Dispose
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;

                if (dropDown != null)
                {
                    dropDown.Closed -= new ToolStripDropDownClosedEventHandler(dropDown_Closed);
                    dropDown.ItemClicked -= new ToolStripItemClickedEventHandler(dropDown_ItemClicked);
                    dropDown.Dispose();
                    dropDown = null;
                }
            }
            base.Dispose();
        }
        #endregion

        #region Properties
        public override object Control
        {
            get
            {
                if (dropDown == null)
                    CreateDropDown();
                return dropDown;
            }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.DropDown; }
        }

        public override bool Visible
        {
            get
            {
                if (dropDown != null)
                    return dropDown.Visible;
                return false;
            }
        }

        public override bool Focused
        {
            get
            {
                if (dropDown != null && dropDown.Visible)
                    return dropDown.ContainsFocus;
                return false;
            }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }
        #endregion

        #region Color theme
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            ThemeInfo theme = this.Theme;
            if (dropDown != null && theme != null)
            {
                Color backColor = theme.GetColorOf(ThemePartNames.popupBackgroundStartColor);
                Color foreColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);

                this.BackgroundStartColor = backColor;
                this.BackgroundEndColor = theme.GetColorOf(ThemePartNames.popupBackgroundEndColor);
                this.BackgroundStartColorSelected = theme.GetColorOf(ThemePartNames.menuItemSelectedStartColor);
                this.BackgroundEndColorSelected = theme.GetColorOf(ThemePartNames.menuItemSelectedEndColor);

                dropDown.Font = theme.Font;
                dropDown.BackColor = backColor;
                dropDown.ForeColor = foreColor;
                foreach (ToolStripItem item in dropDown.Items)
                {
                    item.BackColor = backColor;
                    item.ForeColor = foreColor;
                }
            }
        }
        #endregion

        #region Creating the drop-down
        public virtual void CreateDropDown()
        {
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDownMenu();
                dropDown.ShowImageMargin = false;
                dropDown.ShowCheckMargin = false;
                dropDown.DropShadowEnabled = false;
                dropDown.Tag = this.Id;
                dropDown.ItemClicked += new ToolStripItemClickedEventHandler(dropDown_ItemClicked);
                dropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);

                this.UpdateColorTheme();
            }
        }

        /// <summary>
        /// One item per command descriptor of the toolbar item, in file order; the descriptor is
        /// kept in the item's Tag. Returns false when the toolbar item has no commands.
        /// </summary>
        private bool FillDropDown(string itemId)
        {
            dropDown.SuspendLayout();
            try
            {
                foreach (ToolStripItem old in dropDown.Items)
                    old.Tag = null;
                dropDown.Items.Clear();

                List<CommandDescriptor> descriptors;
                if (Manager == null || itemId == null || !Manager.KDDMDescriptors.TryGetValue(itemId, out descriptors))
                    return false;

                foreach (CommandDescriptor descriptor in descriptors)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(descriptor.Name);
                    item.Name = descriptor.Id;
                    item.Tag = descriptor;
                    if (!string.IsNullOrEmpty(descriptor.ShortName))
                        item.ToolTipText = descriptor.ShortName;
                    if (descriptor.UICommand != null && descriptor.UICommand.ItemInfo != null)
                        item.Enabled = descriptor.UICommand.ItemInfo.Enabled;
                    dropDown.Items.Add(item);
                }
            }
            finally
            {
                dropDown.ResumeLayout();
            }

            this.UpdateColorTheme();
            return dropDown.Items.Count > 0;
        }
        #endregion

        #region Executing command
        public override void BeforeExecute(ref bool cancel)
        {
        }

        /// <summary>
        /// args is "menu-item:" followed by the id of the KDDM toolbar item. Without it, or when the
        /// item has no commands, nothing opens and the toolbar item is no longer marked active.
        /// </summary>
        public override void Execute(string args)
        {
            if (Container == null || Container.IsMenuEditMode)
                return;

            string itemId = null;
            if (args != null && args.StartsWith(MenuItemArgument, StringComparison.Ordinal))
                itemId = args.Substring(MenuItemArgument.Length);

            if (this.Control == null)
                return;

            if (dropDown.Visible)
            {
                reopening = true;
                try
                {
                    dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
                }
                finally
                {
                    reopening = false;
                }
            }

            if (!FillDropDown(itemId))
            {
                ClearActiveDropDown();
                return;
            }

            ShowBelowToolbarItem(itemId);
            if (Manager.KDDMInfo != null)
                Manager.KDDMInfo.DropDownCommand = this;

            if (dropDown.Items.Count > 0)
                dropDown.Items[0].Select();
        }

        /// <summary>
        /// Opens the drop-down under the toolbar item; when its control is not on screen, at the
        /// mouse position.
        /// </summary>
        private void ShowBelowToolbarItem(string itemId)
        {
            ToolStripItem toolbarItem = null;
            if (Manager.KDDMInfo != null)
            {
                UIItemInfo info = Manager.KDDMInfo.GetInfoById(itemId);
                if (info != null && info.UICommand != null)
                    toolbarItem = info.UICommand.Control as ToolStripItem;
            }

            if (toolbarItem != null && toolbarItem.Owner != null && toolbarItem.Owner.IsHandleCreated && toolbarItem.Owner.Visible)
            {
                Rectangle itemBounds = toolbarItem.Bounds;
                dropDown.Show(toolbarItem.Owner, new Point(itemBounds.Left, itemBounds.Bottom));
            }
            else
            {
                dropDown.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Runs the command of the clicked entry after the drop-down has closed. A command that is
        /// attached to an item of the UI tree runs through that item, any other by its id.
        /// </summary>
        private void dropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RunItem(e.ClickedItem);
        }

        private void RunItem(ToolStripItem clickedItem)
        {
            CommandDescriptor descriptor = clickedItem.Tag as CommandDescriptor;
            if (descriptor == null || descriptor.UICommand == null || !clickedItem.Enabled)
                return;

            dropDown.Close(ToolStripDropDownCloseReason.ItemClicked);

            HostUICommand command = descriptor.UICommand;
            if (command.ItemInfo != null && command.ItemInfo.ThroughInstanceId > 0)
                Manager.ExecuteCommandAsync(command.ItemInfo.ThroughInstanceId);
            else
                Manager.ExecuteCommandAsync(command.Id);
        }

        private void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (!reopening)
                ClearActiveDropDown();
        }

        /// <summary>
        /// The KDDM toolbar paints the item of the active drop-down as selected; once the drop-down
        /// is gone the mark is removed and the toolbar repainted.
        /// </summary>
        private void ClearActiveDropDown()
        {
            if (Manager != null && Manager.KDDMInfo != null)
            {
                Manager.KDDMInfo.ActiveDropDown = null;
                Manager.KDDMInfo.DropDownCommand = null;

                if (Manager.KDDMInfo.UICommand != null)
                {
                    Control toolbar = Manager.KDDMInfo.UICommand.Control as Control;
                    if (toolbar != null)
                        toolbar.Invalidate();
                }
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            if (dropDown != null && dropDown.Visible)
                dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        public override void Select(bool focus, object options = null)
        {
            if (dropDown != null && dropDown.Visible && focus)
                dropDown.Focus();
        }

        /// <summary>
        /// The open drop-down takes the keys (XmlUIManager.OnKeyDown): Up and Down move the selection
        /// over the enabled entries, Return runs the selected one, Esc closes it. A function key closes
        /// it and is left to the KDDM toolbar, which opens the drop-down of its item.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            if (dropDown == null || !dropDown.Visible)
                return false;
            switch (keyData)
            {
                case Keys.Escape:
                    dropDown.Close(ToolStripDropDownCloseReason.Keyboard);
                    return true;
                case Keys.Up:
                case Keys.Down:
                    SelectNextItem(keyData == Keys.Down);
                    return true;
                case Keys.Return:
                    foreach (ToolStripItem item in dropDown.Items)
                    {
                        if (item.Selected && !stillPressed)
                        {
                            RunItem(item);
                            break;
                        }
                    }
                    return true;
            }
            if (keyData >= Keys.F1 && keyData <= Keys.F12)
            {
                if (stillPressed)
                    return true;
                dropDown.Close(ToolStripDropDownCloseReason.Keyboard);
            }
            return false;
        }

        private void SelectNextItem(bool forward)
        {
            int count = dropDown.Items.Count;
            int index = forward ? -1 : count;
            for (int i = 0; i < count; i++)
            {
                if (dropDown.Items[i].Selected)
                    index = i;
            }
            for (int step = 1; step <= count; step++)
            {
                ToolStripItem item = dropDown.Items[((index + (forward ? step : -step)) % count + count) % count];
                if (item.Enabled)
                {
                    item.Select();
                    return;
                }
            }
        }
        #endregion
    }
}
