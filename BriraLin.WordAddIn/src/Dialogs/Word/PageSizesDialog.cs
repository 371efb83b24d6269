using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Page size picker: lists the active printer's paper sizes (name, size and picture) with the
    /// document's current size selected. Choosing one (its function key, a click, or Enter)
    /// closes the dialog with OK and sets that size on the selection's section through
    /// PageSizesModel.Apply.
    /// </summary>
    internal partial class PageSizesDialog : FunctionKeysPageDialog
    {
        private Color popupItemSelectedBackgroundColor;
        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private PageSizesModel model = null;
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public PageSizesDialog()
        {
            InitializeComponent();
            this.defaultSize = ScaleToDpi(new Size(300, 420));
        }

        public PageSizesDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
            this.defaultSize = ScaleToDpi(new Size(300, 420));
        }

        #endregion

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            this.EnableSelectionHover = true;
            this.model = new PageSizesModel();
            this.model.OnInitialize += new EventHandler(Model_OnInitialize);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            this.popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupItemSelectedBackgroundColor);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The printer's sizes are read when the dialog is shown, so the list follows the
            // printer and the section the selection is in now.
            model.InitializeInternalData();
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            int selectedIndex;
            List<PageSizesModel.PaperSizesItemData> items = model.GetPaperSizesItems(true, out selectedIndex);
            SetPaperSizes(selectedIndex, items);
        }

        /// <summary>
        /// One item per paper size; tags are 1-based like the other pickers.
        /// </summary>
        private void SetPaperSizes(int index, List<PageSizesModel.PaperSizesItemData> items)
        {
            HourGlass.Enabled = true;
            BeginLayout();
            try
            {
                for (int i = 0; i < items.Count; i++)
                {
                    PopupFunctionButton item = new PopupFunctionButton();
                    item.ItemText.Text = items[i].Text;
                    item.ItemText.Visible = true;
                    item.StatusText.Text = items[i].Status;
                    item.StatusText.Visible = items[i].StatusVisible;
                    item.ItemPanel.BorderAppearance = BorderAppearance.Surrounded;
                    item.ImagePictureBox.BorderStyle = BorderStyle.None;
                    item.ImagePictureBox.Image = items[i].Image;
                    item.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    item.Tag = i + 1;
                    item.Init(this, null);
                    item.ApplyTheme(theme);
                    item.BackColor = MainPanel.BackColor;
                    AddItem(item);
                }

                if (index >= 0)
                    this.SelectedItemIndex = index;
            }
            finally
            {
                EndLayout();
                HourGlass.Enabled = false;
            }
        }

        /// <summary>
        /// An OK close applies the chosen size; the model then frees its printer data on its own
        /// worker, otherwise Unload frees it.
        /// </summary>
        protected override void OnDialogClosed()
        {
            if (model == null)
                return;
            if (DialogResult == DialogResult.OK && SelectedItemIndex >= 0)
                model.Apply(SelectedItemIndex);
            model.Unload();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.dialogHandle = this.Handle;
        }

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            return base.ProcessKeyDown(keyData, stillPressed);
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.BackPanel.Size = new Size(296, 371);
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.Caption.Size = new Size(296, 45);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(300, 420);
            this.Name = "PageSizesDialog";
            this.Text = "Page Sizes";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
