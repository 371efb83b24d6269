using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Base of the lists that the Font and Paragraph dialogs open over themselves: one item per
    /// text (SetItems), each picked with its function key. The list is centred over the dialog that
    /// opened it.
    /// </summary>
    internal class FunctionKeysListDialog : FunctionKeysPageDialog
    {
        private readonly Form parentDialog;

        /// <summary>
        /// text is the caption, width the list's width at 96 DPI.
        /// </summary>
        protected FunctionKeysListDialog(Form parentDialog, string text, int width)
        {
            this.parentDialog = parentDialog;
            this.SuspendLayout();
            this.BackPanel.Fill.Style = FillStyle.Solid;
            this.BackPanel.Size = new Size(176, 160);
            this.Caption.Fill.Style = FillStyle.Solid;
            this.Caption.Size = new Size(176, 45);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(180, 209);
            this.Name = GetType().Name;
            this.Text = text;
            this.ResumeLayout(false);
            defaultSize = ScaleToDpi(new Size(width, 209));
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            this.EnableSelectionHover = true;
        }

        /// <summary>
        /// Centres the list over the dialog that opened it, kept on the screen.
        /// </summary>
        public override void SetWindowPosition()
        {
            if (parentDialog == null)
                base.SetWindowPosition();
            else
                CentreOver(parentDialog);
        }

        /// <summary>
        /// Adds one item per text, with its picture when images is given; the theme must have been
        /// applied first. A negative index leaves nothing selected.
        /// </summary>
        protected void SetItems(int index, string[] itemTexts, Image[] images)
        {
            HourGlass.Enabled = true;
            BeginLayout();
            try
            {
                for (int i = 0; i < itemTexts.Length; i++)
                {
                    PopupImageButton item = new PopupImageButton();
                    item.ItemText.Text = itemTexts[i];
                    item.ItemBackColor = Color.White;
                    item.StatusText.Text = String.Empty;
                    item.StatusText.Visible = false;
                    item.SelectImageOnly = false;
                    item.ShowSingleBorder = true;
                    // Tags are one-based, so each tag equals the item's index + 1.
                    item.Tag = i + 1;
                    if (images != null && images[i] != null)
                        item.ImagePictureBox.Image = images[i];
                    else
                    {
                        item.ItemText.Padding = new Padding(10, 2, 10, 2);
                        item.ImagePanel.Visible = false;
                    }
                    item.Init(this, null);
                    item.ApplyTheme(theme);
                    item.BackColor = MainPanel.BackColor;
                    AddItem(item);
                }

                if (index >= 0 && index < itemTexts.Length)
                    SelectedItemIndex = index;
            }
            finally
            {
                EndLayout();
                HourGlass.Enabled = false;
            }
        }
    }
}
