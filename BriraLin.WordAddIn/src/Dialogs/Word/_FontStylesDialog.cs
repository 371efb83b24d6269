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
    /// Styles gallery: lists the document's quick styles (all styles when it has none) with the
    /// style at the cursor selected, and Clear Formatting last. Choosing one (its function key, a
    /// click, or Enter) closes the dialog with OK and applies it to the selection through
    /// FontStylesModel.Apply.
    /// </summary>
    internal partial class _FontStylesDialog : FunctionKeysPageDialog
    {
        private Color popupItemSelectedBackgroundColor;
        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private FontStylesModel model = null;
        private string[] styleNames = new string[0];
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public _FontStylesDialog()
        {
            InitializeComponent();
            this.defaultSize = ScaleToDpi(new Size(300, 420));
        }

        public _FontStylesDialog(Form parentDialog)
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
            this.model = new FontStylesModel();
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
            // The styles are read when the dialog is shown, so the list follows the document
            // and the style at the cursor now.
            model.InitializeInternalData();
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            styleNames = model.QuickStyles;
            if (styleNames.Length == 0)
                styleNames = model.AllStyles;
            SetStyles(Array.IndexOf(styleNames, model.CurrentStyleName));
        }

        /// <summary>
        /// One item per style name, then Clear Formatting; tags are 1-based like the other
        /// pickers.
        /// </summary>
        private void SetStyles(int index)
        {
            HourGlass.Enabled = true;
            BeginLayout();
            try
            {
                for (int i = 0; i <= styleNames.Length; i++)
                {
                    PopupTextButton item = new PopupTextButton();
                    item.ItemText.Text = i < styleNames.Length ? styleNames[i] : "Clear Formatting";
                    item.Tag = i + 1;
                    item.Init(this, null);
                    item.ApplyTheme(theme);
                    item.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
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
        /// An OK close applies the chosen style, or clears the formatting for the last item.
        /// </summary>
        protected override void OnDialogClosed()
        {
            if (model == null)
                return;
            int index = SelectedItemIndex;
            if (DialogResult == DialogResult.OK && index >= 0)
            {
                if (index < styleNames.Length)
                    model.CurrentStyleName = styleNames[index];
                else
                    model.ClearFormating = true;
                model.Apply();
            }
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
            this.Name = "_FontStylesDialog";
            this.Text = "Styles";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
