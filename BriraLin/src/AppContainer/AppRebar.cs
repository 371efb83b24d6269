using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// Colours of the rebar in the host's Office colour scheme. A host's rebar sets them in
    /// InitializeOfficeColorTheme.
    /// </summary>
    public class OfficeColorTheme
    {
        public Color RebarBackground = SystemColors.Control;
        public Color RebarForeground = SystemColors.ControlText;
        public Color RebarUIBackground = Color.IndianRed;
        public Color RebarUIForeground = Color.White;
        public Color RebarClientBackground = SystemColors.Window;
        public Color RebarClientForeground = SystemColors.WindowText;
        public Color TopCaptionBorderActive = SystemColors.ActiveBorder;
        public Color TopCaptionBorderInactive = SystemColors.InactiveBorder;
        public Color BottomCaptionBorder = SystemColors.ControlDark;
        public Color BottomClientBorder = SystemColors.ControlDark;
        public Color HighlightedBox = SystemColors.Highlight;
        public Color HighlightedBoxPressed = SystemColors.Highlight;
        public bool HighlightedBoxOverlaid = false;
    }

    /// <summary>
    /// The custom UI of one host main window: a RebarWindow placed on the host's pane form,
    /// showing the host's icon and the HostUIContainer (the pane) that AppRebarManager asks the
    /// add-in for.
    /// </summary>
    public class AppRebar : IDisposable
    {
        /// <summary>
        /// The window of the rebar. It paints the rebar background and the application icon at
        /// its left and holds the pane.
        /// </summary>
        public class RebarWindow : Panel
        {
            private readonly AppRebar rebar;

            public RebarWindow(AppRebar rebar)
            {
                this.rebar = rebar;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            }

            public AppRebar Rebar
            {
                get { return rebar; }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Image icon = rebar.appIcon;
                if (icon != null && Padding.Left > 0)
                {
                    int y = Math.Max(0, (Math.Min(Height, HostUIContainer.ScaleToDpi(26)) - icon.Height) / 2);
                    e.Graphics.DrawImage(icon, (Padding.Left - icon.Width) / 2, y, icon.Width, icon.Height);
                }
                using (Pen pen = new Pen(rebar.officeColorTheme.BottomClientBorder))
                    e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }

        private readonly AppRebarManager manager;
        private readonly IntPtr hwndMainWindow;
        private RebarWindow rebarWindow = null;
        private HostUIContainer pane = null;
        private Image appIcon = null;
        private int paneHeight = 0;
        private bool uiInstalled = false;
        private bool disposed = false;

        protected OfficeColorTheme officeColorTheme = new OfficeColorTheme();

        public AppRebar(AppRebarManager manager, IntPtr hwndMainWnd)
        {
            this.manager = manager;
            this.hwndMainWindow = hwndMainWnd;
        }

        public virtual void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                Disconnect();
            }
        }

        #region Properties
        public AppRebarManager Manager
        {
            get { return manager; }
        }

        /// <summary>
        /// The host main window the rebar belongs to.
        /// </summary>
        public IntPtr HWndMainWindow
        {
            get { return hwndMainWindow; }
        }

        public IntPtr Handle
        {
            get { return hwndMainWindow; }
        }

        public HostUIContainer Pane
        {
            get { return pane; }
        }

        public bool IsUIInstalled
        {
            get { return uiInstalled; }
        }

        /// <summary>
        /// The add-in module that made the rebar.
        /// </summary>
        public virtual object Module
        {
            get { return null; }
        }
        #endregion

        #region Connection
        /// <summary>
        /// Puts the rebar window on the host's pane form and asks for the pane. Returns false when
        /// no pane was made.
        /// </summary>
        public virtual bool Connect(Form parentForm, IntPtr hwndMainWnd)
        {
            if (uiInstalled || parentForm == null)
                return uiInstalled;

            rebarWindow = new RebarWindow(this);
            rebarWindow.Dock = DockStyle.Fill;

            appIcon = GetAppIcon();
            if (appIcon != null)
                rebarWindow.Padding = new Padding(appIcon.Width + HostUIContainer.ScaleToDpi(8), 0, 0, 1);

            HostUIContainer newPane = null;
            manager.DoCreateClientPane(this, ref newPane);
            if (newPane == null)
            {
                rebarWindow.Dispose();
                rebarWindow = null;
                return false;
            }

            pane = newPane;
            rebarWindow.Controls.Add(pane);
            parentForm.Controls.Add(rebarWindow);
            FitPane(paneHeight);

            InitializeOfficeColorTheme();
            uiInstalled = true;
            return true;
        }

        /// <summary>
        /// Takes the rebar window off the host form and disposes the pane.
        /// </summary>
        public virtual void Disconnect()
        {
            uiInstalled = false;
            if (rebarWindow != null)
            {
                if (rebarWindow.Parent != null)
                    rebarWindow.Parent.Controls.Remove(rebarWindow);
                rebarWindow.Dispose();
                rebarWindow = null;
            }
            pane = null;
        }

        /// <summary>
        /// The pane's rows take this height in all: the form the rebar window fills is sized to
        /// hold them and the rebar's border (again on Connect, when the pane was made first).
        /// </summary>
        internal void FitPane(int height)
        {
            paneHeight = height;
            Form form = rebarWindow != null ? rebarWindow.Parent as Form : null;
            if (form != null && height > 0)
                form.ClientSize = new Size(form.ClientSize.Width, height + rebarWindow.Padding.Vertical);
        }

        internal void Show()
        {
            if (rebarWindow != null)
            {
                rebarWindow.Visible = true;
                if (rebarWindow.Parent != null)
                    rebarWindow.Parent.Visible = true;
            }
        }

        internal void Hide()
        {
            if (rebarWindow != null)
                rebarWindow.Visible = false;
        }
        #endregion

        #region Colours
        /// <summary>
        /// Applies officeColorTheme to the rebar window. A host's rebar sets the colours of its
        /// scheme first and then calls the base.
        /// </summary>
        protected virtual void InitializeOfficeColorTheme()
        {
            if (rebarWindow != null)
            {
                rebarWindow.BackColor = officeColorTheme.RebarBackground;
                rebarWindow.ForeColor = officeColorTheme.RebarForeground;
                rebarWindow.Invalidate();
            }
        }

        /// <summary>
        /// The colour scheme of the host changed: the colours are read again.
        /// </summary>
        internal void UpdateOfficeColorTheme()
        {
            InitializeOfficeColorTheme();
        }

        /// <summary>
        /// The icon drawn at the left of the rebar; none by default.
        /// </summary>
        protected virtual Bitmap GetAppIcon()
        {
            return null;
        }
        #endregion
    }
}
