/*
 * Shows an update note owned by the Word window, in one of three kinds (new version as the
 * default, up to date, or check failed), either as a non-activating panel kept at Word's lower
 * right corner or as a centred modal dialog. The constructor builds a gradient header with logo
 * and close button above a one-column table holding title, text and a button row, and picks the
 * texts and visible buttons from the kind. ShowOver and ShowModal set the modal flag before the
 * window handle exists, so CreateParams and ShowWithoutActivation see it when the window is
 * created. OnLoad then fits the height to the body and places the window. In the non-modal case a
 * WinEvent hook re-runs that placement each time Word's window moves, and OnFormClosed removes the
 * hook.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.WordAddIn.Properties;

namespace BriraLin.WordAddIn
{
    // A small non-modal panel in the Word window's lower right corner, the
    // traditional place for a version notification.  The panel and its close
    // button are drawn with client code.
    //
    // WS_EX_NOACTIVATE keeps focus with Word, and an out of context hook on
    // EVENT_OBJECT_LOCATIONCHANGE keeps the panel level with the window if Word
    // is moved or resized.
    public class UpdateNotificationForm : Form
    {
        /// <summary>
        /// Handed to Process.Start by downloadButton_Click.
        /// </summary>
        public const string DownloadUrl = "https://www.product-site.example/download.php?product=word";

        /// <summary>
        /// WS_EX_TOOLWINDOW keeps the window out of the taskbar and the Alt+Tab list.
        /// </summary>
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const uint EVENT_OBJECT_LOCATIONCHANGE = 0x800B;
        /// <summary>
        /// With an out of context hook, Windows calls WordWindowMoved on the thread that installed
        /// the hook, through its message loop, so the callback may set this.Location directly.
        /// </summary>
        private const uint WINEVENT_OUTOFCONTEXT = 0;
        /// <summary>
        /// Lets WordWindowMoved ignore location events from child objects such as the caret, and
        /// react only to the window itself.
        /// </summary>
        private const int OBJID_WINDOW = 0;

        // Dragging the custom header moves this dialog as though its title bar
        // had been grabbed.
        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Passed as wParam with WM_NCLBUTTONDOWN, so the system treats the click as a press on a
        /// caption and starts its own move loop.
        /// </summary>
        private const int HTCAPTION = 2;

        /// <summary>
        /// Matches the native WinEvent callback signature that SetWinEventHook calls.
        /// </summary>
        private delegate void WinEventDelegate(IntPtr hook, uint eventType, IntPtr hwnd,
            int idObject, int idChild, uint eventThread, uint eventTime);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWinEventHook(uint eventMin, uint eventMax, IntPtr module,
            WinEventDelegate proc, uint processId, uint threadId, uint flags);

        [DllImport("user32.dll")]
        private static extern bool UnhookWinEvent(IntPtr hook);

        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hwnd, out uint processId);

        private static readonly Color BorderColor = Color.FromArgb(190, 190, 190);

        /// <summary>
        /// Owner of the note, the reference for both placements, and the only window whose moves
        /// WordWindowMoved acts on.
        /// </summary>
        private readonly IntPtr wordWindow;
        private readonly UpdateNoteKind kind;

        // True when shown as a dialog for a manual check: centred on Word,
        // active, and it can be dragged from its header.  The automatic check's
        // window stays non-activating so it cannot take focus from Word's editor.
        private bool modal = false;

        private readonly Panel headerPanel = new Panel();
        private readonly PictureBox logoPicture = new PictureBox();
        private readonly Button closeButton = new Button();
        private readonly TableLayoutPanel bodyTable = new TableLayoutPanel();
        private readonly Label titleLabel = new Label();
        private readonly Label textLabel = new Label();
        private readonly FlowLayoutPanel buttonsFlow = new FlowLayoutPanel();
        private readonly Button downloadButton = new Button();
        private readonly Button laterButton = new Button();

        /// <summary>
        /// IntPtr.Zero whenever no hook is installed, which UnhookWordWindowMoves relies on.
        /// </summary>
        private IntPtr locationHook = IntPtr.Zero;
        private WinEventDelegate locationHookProc = null;

        /// <summary>
        /// Builds the new-version note, as kind NewVersion falls to the default branch of the
        /// constructor's switch.
        /// </summary>
        public UpdateNotificationForm(IntPtr wordWindow, Version latest, Version current)
            : this(wordWindow, UpdateNoteKind.NewVersion, latest, current)
        {
        }

        public UpdateNotificationForm(IntPtr wordWindow, UpdateNoteKind kind, Version latest, Version current)
        {
            this.wordWindow = wordWindow;
            this.kind = kind;

            // Layout is held on every container while children are added and docked, and resumed
            // in inner-to-outer order at the end.
            this.headerPanel.SuspendLayout();
            this.bodyTable.SuspendLayout();
            this.buttonsFlow.SuspendLayout();
            this.SuspendLayout();

            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Height = 34;
            this.headerPanel.Padding = new Padding(12, 0, 4, 0);
            this.headerPanel.Paint += new PaintEventHandler(this.headerPanel_Paint);
            // The picture box covers part of the header and would take the click itself, so it
            // routes MouseDown to the same handler.
            this.headerPanel.MouseDown += new MouseEventHandler(this.header_MouseDown);

            this.logoPicture.Dock = DockStyle.Left;
            this.logoPicture.Width = 100;
            this.logoPicture.BackColor = Color.Transparent;
            this.logoPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            this.logoPicture.MouseDown += new MouseEventHandler(this.header_MouseDown);

            this.closeButton.Dock = DockStyle.Right;
            this.closeButton.Width = 30;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.FlatAppearance.BorderSize = 0;
            // Semi-transparent white, so hover and press show as a lighter tint over the header
            // gradient.
            this.closeButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(40, 255, 255, 255);
            this.closeButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(70, 255, 255, 255);
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.ForeColor = Color.White;
            this.closeButton.Font = new Font("Segoe UI", 10F);
            this.closeButton.Text = "\u2715";
            // Keeps the close mark out of the Tab order, so keyboard focus moves only between the
            // body buttons.
            this.closeButton.TabStop = false;
            this.closeButton.Cursor = Cursors.Hand;
            this.closeButton.Click += delegate { this.Close(); };

            this.headerPanel.Controls.Add(this.closeButton);
            this.headerPanel.Controls.Add(this.logoPicture);

            this.bodyTable.Dock = DockStyle.Fill;
            this.bodyTable.Padding = new Padding(16, 12, 16, 12);
            this.bodyTable.ColumnCount = 1;
            this.bodyTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Only rows 0 to 2 receive controls; the last, percent-sized row takes up any spare
            // height so the first three stay packed at the top.
            this.bodyTable.RowCount = 4;
            this.bodyTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.bodyTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.bodyTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.bodyTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            this.titleLabel.AutoSize = true;
            // An auto-sized label anchored to both sides takes the column's width and wraps its
            // text there, which makes the measurement in OnLoad depend on the width.
            this.titleLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.titleLabel.Margin = new Padding(0, 0, 0, 4);
            this.titleLabel.Font = new Font("Segoe UI Semibold", 10.5F);
            this.titleLabel.ForeColor = Color.FromArgb(31, 31, 31);

            this.textLabel.AutoSize = true;
            this.textLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textLabel.Margin = new Padding(0, 0, 0, 12);
            this.textLabel.ForeColor = Color.FromArgb(107, 107, 107);

            this.buttonsFlow.AutoSize = true;
            this.buttonsFlow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Anchored right only, so the button row sits against the cell's right edge.
            this.buttonsFlow.Anchor = AnchorStyles.Right;
            this.buttonsFlow.FlowDirection = FlowDirection.RightToLeft;
            this.buttonsFlow.WrapContents = false;
            this.buttonsFlow.Margin = new Padding(0);
            this.buttonsFlow.Padding = new Padding(0);

            this.laterButton.Size = new Size(84, 26);
            this.laterButton.Margin = new Padding(8, 0, 0, 0);
            this.laterButton.UseVisualStyleBackColor = true;
            this.laterButton.Click += delegate { this.Close(); };

            this.downloadButton.Size = new Size(84, 26);
            this.downloadButton.Margin = new Padding(8, 0, 0, 0);
            this.downloadButton.Text = "Download";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new EventHandler(this.downloadButton_Click);

            // The order added sets the lay-out, which RightToLeft turns into the
            // familiar OK/Cancel row (Download before Later, reading left to
            // right).
            this.buttonsFlow.Controls.Add(this.laterButton);
            this.buttonsFlow.Controls.Add(this.downloadButton);

            // UpToDate and CheckFailed hide Download and turn Later into OK, so those notes have a
            // single button, and it closes the form.
            switch (kind)
            {
                case UpdateNoteKind.UpToDate:
                    this.titleLabel.Text = "BriraLin is up to date";
                    this.textLabel.Text = String.Format("You have the newest version, {0}.",
                        ToText(current));
                    this.laterButton.Text = "OK";
                    this.downloadButton.Visible = false;
                    break;

                case UpdateNoteKind.CheckFailed:
                    this.titleLabel.Text = "Could not check for updates";
                    this.textLabel.Text = "The Bond website could not be reached. Please check your"
                        + " internet connection and try again later.";
                    this.laterButton.Text = "OK";
                    this.downloadButton.Visible = false;
                    break;

                default:
                    this.titleLabel.Text = "A new version of BriraLin is available";
                    this.textLabel.Text = String.Format(
                        "Version {0} can be downloaded from the Bond website. You have version {1}.",
                        ToText(latest), ToText(current));
                    this.laterButton.Text = "Later";
                    break;
            }

            this.bodyTable.Controls.Add(this.titleLabel, 0, 0);
            this.bodyTable.Controls.Add(this.textLabel, 0, 1);
            this.bodyTable.Controls.Add(this.buttonsFlow, 0, 2);

            // With 96 dpi as the design value, Dpi scaling enlarges the pixel sizes set here to
            // the monitor's DPI, e.g. the 34 pixel header to 51 at 144 dpi.
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.White;
            this.Font = new Font("Segoe UI", 9F);
            // Only the width is final; OnLoad replaces the height with the measured one.
            this.ClientSize = new Size(340, 150);
            // The one pixel padding keeps docked children off the border that OnPaint draws.
            this.Padding = new Padding(1);
            this.Text = "BriraLin update";
            this.Controls.Add(this.bodyTable);
            // Controls added later are docked first, so the header gets its top strip before
            // bodyTable fills what remains.
            this.Controls.Add(this.headerPanel);

            this.buttonsFlow.ResumeLayout(false);
            this.buttonsFlow.PerformLayout();
            this.bodyTable.ResumeLayout(false);
            this.bodyTable.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // ShowWithoutActivation tells WinForms not to activate this window when
        // it is shown, which would steal activation from Word.
        protected override bool ShowWithoutActivation
        {
            // Checked when the window is shown, so a dialog is activated and the background note
            // is not.
            get { return !this.modal; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WinForms reads CreateParams when it creates the handle, which is why ShowOver
                // and ShowModal set modal before calling Show or ShowDialog.
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= WS_EX_TOOLWINDOW;

                // A dialog needs activation to receive keyboard input, so only the background note
                // gets WS_EX_NOACTIVATE.
                if (!this.modal)
                    createParams.ExStyle |= WS_EX_NOACTIVATE;

                return createParams;
            }
        }

        public void ShowOver()
        {
            this.modal = false;

            // Show returns at once; as an owned window, the note stays above Word.
            this.Show(new OwnerWindow(this.wordWindow));
        }

        /// <summary>
        /// Shows the window as a modal dialog of its <see cref="UpdateNoteKind"/>,
        /// for a check the user started rather than one done in the background.
        /// </summary>
        public void ShowModal()
        {
            // Must precede ShowDialog, which creates the handle and so reads CreateParams.
            this.modal = true;

            // Enter and Escape dismiss it.
            this.AcceptButton = this.downloadButton.Visible ? (IButtonControl) this.downloadButton
                : (IButtonControl) this.laterButton;
            this.CancelButton = this.laterButton;

            // ShowDialog blocks until the form closes.
            this.ShowDialog(new OwnerWindow(this.wordWindow));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The logo is built here rather than in the constructor, since the DPI is read from
            // the form once its handle exists.
            this.logoPicture.Image = CreateLogo(FormDpi.Of(this));

            int width = this.ClientSize.Width;
            // A height of 0 leaves the height open, so the labels wrap at the given width; with
            // 340 wide and one pixel padding each side, the table is measured at 338.
            int bodyHeight = this.bodyTable.GetPreferredSize(
                new Size(width - this.Padding.Horizontal, 0)).Height;

            // E.g. at 96 dpi, a body measuring 100 gives a client height of 2 + 34 + 100 = 136.
            this.ClientSize = new Size(width, this.Padding.Vertical + this.headerPanel.Height + bodyHeight);

            if (this.modal)
            {
                // A dialog opens in the middle of Word; it can then be dragged
                // by its header.
                this.CentreOverWordWindow();
                return;
            }

            // Reached only by the non-modal note, so only it installs the hook; for a dialog,
            // locationHook stays zero and the unhook call does nothing.
            this.PlaceOverWordWindow();
            this.HookWordWindowMoves();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Removed before base processing, so no further move events reach a closed form.
            this.UnhookWordWindowMoves();
            base.OnFormClosed(e);
        }

        // A one pixel border around the client area, left clear by the form's
        // padding.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen borderPen = new Pen(BorderColor))
            {
                // DrawRectangle with a one pixel pen covers width + 1 pixels, hence the minus one
                // to keep the right and bottom edges visible.
                e.Graphics.DrawRectangle(borderPen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }

        // Hugs the Word window's lower right corner (48 and 72 pixels from it
        // at 96dpi).
        private void PlaceOverWordWindow()
        {
            Win32.RECT wordWindowLocation;

            // On failure, reported by 0, the form keeps its current location.
            if (Win32.GetWindowRect(this.wordWindow, out wordWindowLocation) == 0)
                return;

            int dpi = FormDpi.Of(this);
            // The + 48 rounds to the nearest pixel: at 144 dpi, right = (6912 + 48) / 96 = 72 and
            // bottom = (10368 + 48) / 96 = 108.
            int right = (48 * dpi + 48) / 96;
            int bottom = (72 * dpi + 48) / 96;

            // E.g. Word's rect right edge 1920 and a 340 wide form at 96 dpi give x = 1920 - 340 -
            // 48 = 1532.
            Point location = new Point(wordWindowLocation.Right - this.Width - right,
                wordWindowLocation.Bottom - this.Height - bottom);

            // Location events arrive often while Word is dragged; setting Location only on change
            // avoids needless moves.
            if (this.Location != location)
                this.Location = location;
        }

        // Over the middle of the Word window, for a dialog.
        private void CentreOverWordWindow()
        {
            Win32.RECT wordWindowLocation;

            if (Win32.GetWindowRect(this.wordWindow, out wordWindowLocation) == 0)
                return;

            // Integer halving, so an odd leftover width puts the extra pixel on the right.
            this.Location = new Point(
                wordWindowLocation.Left + (wordWindowLocation.Right - wordWindowLocation.Left - this.Width) / 2,
                wordWindowLocation.Top + (wordWindowLocation.Bottom - wordWindowLocation.Top - this.Height) / 2);
        }

        // The return value of SetWinEventHook is stored in locationHook so that
        // UnhookWordWindowMoves can remove it when the form closes; the
        // delegate is kept in locationHookProc so it stays alive meanwhile.
        private void HookWordWindowMoves()
        {
            try
            {
                uint processId;
                // Passing Word's process and thread ids limits the hook to events from the thread
                // that owns Word's window.
                uint threadId = GetWindowThreadProcessId(this.wordWindow, out processId);
                this.locationHookProc = new WinEventDelegate(this.WordWindowMoved);

                this.locationHook = SetWinEventHook(EVENT_OBJECT_LOCATIONCHANGE, EVENT_OBJECT_LOCATIONCHANGE,
                    IntPtr.Zero, this.locationHookProc, processId, threadId, WINEVENT_OUTOFCONTEXT);
            }
            catch (Exception exception)
            {
                // On failure the note keeps its first position; the failure is only logged.
                AppLogger.Warn("Version check: the update note cannot follow the Word window", exception);
            }
        }

        private void UnhookWordWindowMoves()
        {
            if (this.locationHook != IntPtr.Zero)
            {
                UnhookWinEvent(this.locationHook);
                this.locationHook = IntPtr.Zero;
            }

            // Dropped only after unhooking, so the delegate stays reachable for as long as the
            // hook can call it.
            this.locationHookProc = null;
        }

        private void WordWindowMoved(IntPtr hook, uint eventType, IntPtr hwnd, int idObject,
            int idChild, uint eventThread, uint eventTime)
        {
            // The hook reports every location change on Word's thread; only the main window object
            // counts, and the IsDisposed check guards against an event that is already queued.
            if (hwnd == this.wordWindow && idObject == OBJID_WINDOW && !this.IsDisposed)
                this.PlaceOverWordWindow();
        }

        // Dragging the custom header moves a dialog as though its title bar had
        // been grabbed.  The notification is left where PlaceOverWordWindow put it.
        private void header_MouseDown(object sender, MouseEventArgs e)
        {
            // The background note ignores drags, so it stays at the corner that
            // PlaceOverWordWindow chooses.
            if (!this.modal || e.Button != MouseButtons.Left)
                return;

            // Ends the mouse capture the control took on MouseDown, so the system's move loop can
            // take over the press.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, (IntPtr) HTCAPTION, IntPtr.Zero);
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the page is only logged; the form closes either way.
                Process.Start(DownloadUrl);
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Version check: could not open the download page", exception);
            }

            this.Close();
        }

        private void headerPanel_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = this.headerPanel.ClientRectangle;

            // A LinearGradientBrush cannot be built from an empty rectangle, which the header can
            // have during layout.
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            // Uses the same accent colours as ActivateForm, so both windows share one header look.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect,
                ActivateForm.AccentColor, ActivateForm.AccentDarkColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }

        private static string ToText(Version version)
        {
            // Build is -1 when a version has no build part, so Version(2, 1) gives "2.1.0"; a null
            // version gives an empty string, which leaves a gap in the sentence.
            return version == null ? String.Empty
                : String.Format("{0}.{1}.{2}", version.Major, version.Minor, Math.Max(0, version.Build));
        }

        // The embedded 96dpi logo scaled to the form's DeviceDpi.
        private static Bitmap CreateLogo(int dpi)
        {
            Bitmap logo = Resources.Bond_full_logo_white_100;

            // At 96 dpi the resource bitmap is used as is.
            if (dpi == 96)
                return logo;

            // E.g. a 100 pixel wide logo at 144 dpi becomes (14400 + 48) / 96 = 150 pixels.
            Bitmap resized = new Bitmap((logo.Width * dpi + 48) / 96, (logo.Height * dpi + 48) / 96);

            using (Graphics graphics = Graphics.FromImage(resized))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(logo, new Rectangle(Point.Empty, resized.Size));
            }

            // Only the resource bitmap is disposed; the scaled copy goes to the picture box.
            logo.Dispose();

            return resized;
        }

        // Wraps the Word window handle as the owner for Show and ShowDialog.
        private sealed class OwnerWindow : IWin32Window
        {
            private readonly IntPtr handle;

            public OwnerWindow(IntPtr handle)
            {
                this.handle = handle;
            }

            public IntPtr Handle
            {
                get { return this.handle; }
            }
        }
    }
}
