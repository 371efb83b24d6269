/*
 * Shows a popup of special Word search characters, one button per entry in itemsText, positioned
 * over a parent form. ApplyTheme stores the theme that LoadMenu later hands to every button it
 * builds, so ApplyTheme has to run before LoadMenu or the buttons get a null theme. LoadMenu
 * builds all the buttons inside one layout batch, tagging each with its list index.
 * SetWindowPosition centers the dialog on the parent and clamps it to the visible working area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    internal class SpecialDialog : FunctionKeysPageDialog
    {
        /// <summary>
        /// Stays null until ApplyTheme runs; LoadMenu passes it to every button it creates.
        /// </summary>
        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        /// <summary>
        /// Only the second constructor sets this; when it is null, SetWindowPosition leaves the
        /// location unchanged.
        /// </summary>
        private Form parentDialog = null;

        /// <summary>
        /// LoadMenu turns each entry into a button in this order and stores the entry's index in
        /// the button's Tag, so reordering or inserting entries shifts the index every later entry
        /// reports.
        /// </summary>
        private string[] itemsText = new string[]
        {
            "Paragraph Mark",
            "Tab Character",
            "Any Character",
            "Any Digit",
            "Any Letter",
            "Caret Character",
            "Section Character",
            "Paragraph Character",
            "Column Break",
            "Em Dash",
            "En Dash",
            "Endnote Mark",
            "Field",
            "Footnote Mark",
            "Graphic",
            "Manual Line Break",
            "Manual Page Break",
            "Nonbreaking Hyphen",
            "Nonbreaking Space",
            "Optional Hyphen",
            "Section Break",
            "White Space"
        };

        private System.ComponentModel.IContainer components = null;

        public SpecialDialog() : base()
        {
            InitializeComponent();
        }

        public SpecialDialog(Form parentDialog)
            : base()
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            // Hover highlighting is switched on after base initialization so the base setup cannot
            // reset it.
            this.EnableSelectionHover = true;
        }

        /// <summary>
        /// Apply themes
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);

            this.theme = theme;
        }

        /// <summary>
        /// Initialize the menu with the function key label
        /// </summary>
        public void LoadMenu()
        {
            // The hourglass and BeginLayout bracket the whole loop, and the finally block restores
            // both even if building a button throws partway through.
            HourGlass.Enabled = true;
            this.BeginLayout();
            try
            {
                for (int ix = 0; ix < this.itemsText.Length; ix++)
                {
                    PopupFunctionButton button = new PopupFunctionButton();
                    button.ItemText.Text = this.itemsText[ix];
                    button.ItemText.BorderStyle = BorderStyle.FixedSingle;
                    button.ItemText.Visible = true;
                    button.ItemText.Padding = new Padding(8, 2, 2, 2);
                    button.StatusText.Text = string.Empty;
                    button.StatusText.Visible = false;
                    button.ImagePictureBox.Visible = false;
                    // The Tag records the position in itemsText, not the text itself.
                    button.Tag = ix;
                    button.Init(this as IDialogBase, null);
                    button.ApplyTheme(theme);
                    // These colors are set after ApplyTheme so they override whatever the theme
                    // assigned to the button and its panel.
                    button.BackColor = MainPanel.BackColor;
                    button.ItemPanel.BackColor = Color.White;
                    this.AddItem(button);
                }
            }
            finally
            {
                this.EndLayout();
                HourGlass.Enabled = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            dialogHandle = this.Handle;
        }

        /// <summary>
        /// Set the window location
        /// </summary>
        public override void SetWindowPosition()
        {
            if (parentDialog != null)
            {
                int screenWidth = UIContainer.GetScreenWorkingWidth();
                int screenHeight = UIContainer.GetScreenWorkingHeight();

                // center over the parent form
                int x = parentDialog.Left + (parentDialog.Right - parentDialog.Left - (Right - Left)) / 2;
                int y = parentDialog.Top + (parentDialog.Bottom - parentDialog.Top - (Bottom - Top)) / 2;
                // With several monitors the bounds come from the working area of the screen
                // holding UIContainer; with one monitor they come from the working width and
                // height starting at zero.
                if (Screen.AllScreens.Length > 1)
                {
                    // Find the display this window would live in
                    Screen desktop = Screen.FromControl(UIContainer);
                    Rectangle workingArea = new Rectangle(desktop.WorkingArea.Left, desktop.WorkingArea.Top, desktop.WorkingArea.Width, desktop.WorkingArea.Height);

                    // Because the right-edge check is an else branch, a dialog wider than the area
                    // keeps its left edge pinned to the area's left.
                    if (x < workingArea.Left)
                        x = workingArea.Left;
                    else if (x + this.Width > workingArea.Left + workingArea.Width)
                        x = workingArea.Left + workingArea.Width - this.Width;
                    if (y < workingArea.Top)
                        y = workingArea.Top;
                    else if (y + this.Height > workingArea.Top + workingArea.Height)
                        y = workingArea.Top + workingArea.Height - this.Height;
                }
                else
                {
                    // For example, with a working width of 1920 and this dialog 263 wide, x = 1800
                    // overflows (2063 > 1920) and is moved to 1657.
                    if (x < 0)
                        x = 0;
                    else if (x + this.Width > screenWidth)
                        x = screenWidth - Width;
                    if (y < 0)
                        y = 0;
                    else if (y + this.Height > screenHeight)
                        y = screenHeight - Height;
                }                

                this.SetDesktopLocation(x, y);
            }
        }

        /// <summary>
        /// This override and the three after it defer entirely to the base class.
        /// </summary>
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

        /// <summary>
        /// The dialog keeps a fixed 263 by 260 client size, scaled by DPI against a 96 DPI design
        /// base.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackPanel
            //
            this.BackPanel.Fill.Style = FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(259, 211);
            // 
            // BulletsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(263, 260);
            this.Name = "BulletsDialog";
            this.Text = "Bullets";
            this.ResumeLayout(false);
        }
    }
}
