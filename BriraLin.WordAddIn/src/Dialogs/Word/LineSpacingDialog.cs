/*
 * A popup dialog that lists line-spacing choices as PopupImageButton items: six fixed multiples,
 * an options entry, and space-before and space-after toggles. ApplyTheme has to run before
 * SetLineSpacing, because each new item is themed with the stored theme. If the dialog was built
 * with a parent form, SetWindowPosition centres it over that form and keeps it inside the working
 * area.
 */
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
	internal class LineSpacingDialog : FunctionKeysPageDialog
	{
		private System.ComponentModel.IContainer components = null;
		private ThemeInfo theme = null;

		private Color popupItemSelectedBackgroundColor;

		/// <summary>
		/// Set in OnHandleCreated, and stays IntPtr.Zero until the window handle exists.
		/// </summary>
		private volatile IntPtr dialogHandle = IntPtr.Zero;

		private Form parentDialog = null;
		private Font defaultFont = null;

		public LineSpacingDialog()
		{
			InitializeComponent();
			// Base size of 270 by 209 at 96 DPI, passed through ScaleToDpi for the current
			// display.
			defaultSize = ScaleToDpi(new Size(270, 209));
		}

		public LineSpacingDialog(Form parentDialog)
		{
			InitializeComponent();
			this.parentDialog = parentDialog;
			defaultSize = ScaleToDpi(new Size(270, 209));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BackPanel
			// 
			this.BackPanel.Fill.Style = FillStyle.Solid;
			this.BackPanel.Size = new Size(176, 160);
			// 
			// Caption
			// 
			this.Caption.Fill.Style = FillStyle.Solid;
			this.Caption.Size = new Size(176, 45);
			// 
			// LineSpacingDialog
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(180, 209);
			this.Name = "LineSpacingDialog";
			this.Text = "Bullets";
			this.ResumeLayout(false);
		}

		public override void Init(HostUIContainer container)
		{
			base.Init(container);
		}

		public override void ApplyTheme(ThemeInfo theme)
		{
			base.ApplyTheme(theme);
			this.theme = theme;

			popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupItemSelectedBackgroundColor);

			// Item font is one point larger than the theme font.
			defaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
		}

		public void SetLineSpacing(int index, bool spacingBefore, bool spacingAfter)
		{
			HourGlass.Enabled = true;
			BeginLayout();
			try
			{
				// Item order fixes each item's Tag and image. A true flag shows the "Add" wording
				// and a false flag shows "Remove".
				string[] itemTexts = new string[] { "1.0", "1.15", "1.5", "2", "2.5", "3",
					"Line spacing options",
					spacingBefore ? "Add space before" : "Remove space before",
					spacingAfter ? "Add space after" : "Remove space after" };

				for (int i = 0; i < itemTexts.Length; i++)
				{
					PopupImageButton item = new PopupImageButton();
					item.ItemText.Text = itemTexts[i];
					item.ItemBackColor = Color.White;
					item.StatusText.Text = String.Empty;
					item.StatusText.Visible = false;
					item.SelectImageOnly = false;
					item.ShowSingleBorder = true;

					// Tags start at 1, so "1.0" gets Tag 1 and the space-after toggle gets Tag 9.
					item.Tag = i + 1;

					// Only the two toggles at positions 7 and 8 show an image. Every other item
					// hides its image panel and pads its text instead.
					if (i == 7)
					{
						item.ImagePictureBox.Image = BriraLin.WordAddIn.Properties.Resources.rem_space_before;
					}
					else if (i == 8)
					{
						item.ImagePictureBox.Image = BriraLin.WordAddIn.Properties.Resources.rem_space_after;
					}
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

				// A negative index leaves the selection unset.
				if (index >= 0)
				{
					SelectedItemIndex = index;
				}
			}
			finally
			{
				// Runs even if building an item throws, so layout is always ended and the
				// hourglass cleared.
				EndLayout();
				HourGlass.Enabled = false;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			dialogHandle = this.Handle;
		}

		/// <summary>
		/// Does nothing when the parameterless constructor was used, because parentDialog is then
		/// null.
		/// </summary>
		public override void SetWindowPosition()
		{
			if (parentDialog != null)
			{
				HostUIContainer container = AppRebarManager.Instance.ActiveContainer;
				int screenWorkingWidth = container.GetScreenWorkingWidth();
				int screenWorkingHeight = container.GetScreenWorkingHeight(null);

				// Centres the dialog on the parent. For example, a parent at left 100 and 500
				// wide, with this dialog 270 wide, gives 100 + (500 - 270) / 2 = 215.
				int left = parentDialog.Left + (parentDialog.Right - parentDialog.Left - (this.Right - this.Left)) / 2;
				int top = parentDialog.Top + (parentDialog.Bottom - parentDialog.Top - (this.Bottom - this.Top)) / 2;

				// With more than one screen, it clamps to the working area of the screen holding
				// UIContainer. Otherwise it clamps to 0 and to the container's working width and
				// height.
				if (Screen.AllScreens.Length > 1)
				{
					Screen ownerScreen = Screen.FromControl(this.UIContainer as Control);
					Rectangle workingArea = new Rectangle(ownerScreen.WorkingArea.Left, ownerScreen.WorkingArea.Top,
							ownerScreen.WorkingArea.Width, ownerScreen.WorkingArea.Height);
					if (left < workingArea.Left)
						left = workingArea.Left;
					else if (left + this.Width > workingArea.Left + workingArea.Width)
						left = workingArea.Left + workingArea.Width - this.Width;
					if (top < workingArea.Top)
						top = workingArea.Top;
					else if (top + this.Height > workingArea.Top + workingArea.Height)
						top = workingArea.Top + workingArea.Height - this.Height;
				}
				else
				{
					if (left < 0)
						left = 0;
					else if (left + this.Width > screenWorkingWidth)
						left = screenWorkingWidth - this.Width;

					if (top < 0)
						top = 0;
					else if (top + this.Height > screenWorkingHeight)
						top = screenWorkingHeight - this.Height;
				}

				SetDesktopLocation(left, top);
			}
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
	}
}
