/*
 * Runs the licence dialog shown when the saved licence is not valid. DisplayLicense loads a
 * License and either reports its validity silently or shows the form modally. The Load handler
 * builds the evaluation page from the licence's trial state, wires both pages' buttons, sizes the
 * form and places it over the parent window. The two pages swap visibility, and the trial or
 * activation paths end the dialog with OK. Exit, or Escape from the evaluation page, ends it with
 * Cancel.
 */
using System;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;
using System.Drawing;
using System.Drawing.Drawing2D;
using BriraLin.Common;
using BriraLin.Properties;

namespace BriraLin.AppContainer
{
    public partial class ActivateForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Default upper bound of the trial progress bar, matching the 90 days promised in the
        /// first-run message.
        /// </summary>
        const int TrialLength = 90;

        // Brand colours used by the custom-painted header.
        internal static readonly Color AccentColor = Color.FromArgb(24, 160, 191);
        internal static readonly Color AccentDarkColor = Color.FromArgb(9, 105, 128);
        internal static readonly Color TrackColor = Color.FromArgb(225, 225, 225);
        static readonly Color FooterLineColor = Color.FromArgb(222, 222, 222);
        static readonly Color TextColor = Color.FromArgb(51, 51, 51);
        static readonly Color ExpiredColor = Color.Firebrick;

        Panel headerPanel;
        Label titleLabel;
        PictureBox logoPicture;
        EvaluationControl evaluationControl;
        LicenseKeyControl licenseKeyControl;

        /// <summary>
        /// Created afresh by each DisplayLicense call; EvaluationText, IsTrialEnabled and the Load
        /// handler all read it, so they rely on DisplayLicense having run first.
        /// </summary>
        License license = null;
        string licenseKey = "";
        
        HostUIContainer uiContainer = null;
        /// <summary>
        /// Only set by the IWin32Window constructor; when it is null, SetWindowPosition does
        /// nothing and the designer's CenterScreen placement applies.
        /// </summary>
        IWin32Window parentWnd = null;

        public ActivateForm()
        {
            InitializeComponent();
        }

        internal ActivateForm(HostUIContainer container)
        {
            InitializeComponent();

            uiContainer = container;
        }

        public ActivateForm(IWin32Window parentWnd)
        {
            InitializeComponent();

            this.parentWnd = parentWnd;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (license != null)
                    license.Dispose();

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks run in priority order: a valid licence gives an empty string, then another
        /// product's key, then the trial state. A missing TrialDays also gives an empty string,
        /// which the Load handler replaces with a generic prompt. For example, TrialDays 5 gives
        /// "You have 5 days remaining", and 1 gives the singular wording.
        /// </summary>
        public string EvaluationText
        {
            get
            {
                if (license.IsValid)
                {
                    return "";
                }
                else if (license.IsOtherProductLicense)
                    return "Your saved licence key is for a different product. Please activate your Word (or Complete Bundle) licence key.";
                else
                {
                    short? days = license.TrialDays;

                    if (days.HasValue)
                    {
                        if (license.FirstTime)
                            return "You can try the fully featured version free for 90 days, or activate your license key to unlock BriraLin.";
                        else if (days.Value == 0)
                            return "Your free trial has expired.";
                        else if (days.Value == 1)
                            return "You have 1 day remaining of your free trial.";
                        else
                            return string.Format("You have {0} days remaining of your free trial.", days.Value);
                    }
                    else
                        return "";
                }
            }
        }

        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                if (licenseKey != value)
                {
                    licenseKey = value;
                }
            }
        }

        public bool IsTrialEnabled
        {
            get
            {
                // A first run counts as trial-enabled even before any trial exists, so the trial
                // button offers "Start trial".
                return license.IsValidEvaluation || license.FirstTime;
            }
        }

        /// <summary>
        /// Silent mode never shows UI and maps validity straight to OK or Cancel. Otherwise a valid
        /// licence returns OK at once. An invalid one first closes any active dialog, then shows
        /// this form modally under a DPI-awareness context.
        /// </summary>
        public DialogResult DisplayLicense(bool silent, IDialogBase activeDialog = null)
        {
            license = new License();

            if (silent)
            {
                return license.IsValid ? DialogResult.OK : DialogResult.Cancel;
            }
            else
            {
                if (!license.IsValid)
                {
                    if (activeDialog != null)
                        activeDialog.PostClose(true);

                    using (DpiAwarenessContext.Activate())
                    {
                        return ShowDialog(parentWnd);
                    }
                }
                else
                {
                    return DialogResult.OK;
                }
            }
        }

        private void ActivateForm_Load(object sender, EventArgs e)
        {
            logoPicture.Image = CreateLogo();

            short? days = license.TrialDays;
            bool first = license.FirstTime;
            // Both flags are false on a first run, so a fresh user sees neither the trial bar nor
            // the expired colour. A non-null TrialDays of 0 means expired, and a positive value
            // means a trial is running.
            bool onTrial = !first && days.HasValue && days.Value > 0;
            bool expired = !first && days.HasValue && days.Value == 0;

            string text = EvaluationText;
            EvaluationControl page = evaluationControl;
            page.MessageLabel.Text = string.IsNullOrEmpty(text)
                ? "Activate your license key to use BriraLin."
                : text;
            page.MessageLabel.ForeColor = expired ? ExpiredColor : TextColor;

            // The trial bar is only shown while a free trial is actually running.
            page.TrialBar.Visible = onTrial;
            if (onTrial)
            {
                // Taking the larger value keeps Value within range. With 30 days left the bar is
                // 30 of 90; if TrialDays were 120, Maximum becomes 120 rather than Value exceeding
                // it.
                page.TrialBar.Maximum = Math.Max(TrialLength, (int)days.Value);
                page.TrialBar.Value = days.Value;
            }

            if (onTrial)
                page.HintLabel.Text = "Activate your license key to keep using BriraLin after the trial.";
            else if (!first)
                page.HintLabel.Text = "Activate your license key to continue using BriraLin.";
            // On a first run the hint stays hidden, and its text is never assigned.
            page.HintLabel.Visible = !first;

            page.TrialButton.Text = first ? "Start trial" : "Continue trial";
            page.TrialButton.Visible = IsTrialEnabled;
            page.ExitButton.Click += new EventHandler(exitButton_Click);
            page.ActivateButton.Click += new EventHandler(activateButton_Click);
            page.TrialButton.Click += new EventHandler(trialButton_Click);

            licenseKeyControl.BackButton.Click += new EventHandler(BackButton_Click);
            licenseKeyControl.ActivateButton.Click += new EventHandler(ActivateButton_Click);

            // Sizing comes before placement because SetWindowPosition centres using the form's
            // final width and height.
            FitHeightToPages();
            ShowEvaluationPage();
            SetWindowPosition();
        }

        // Give the dialog a height that fits the taller of the two pages, so the
        // body never has to be anchored around hard-coded heights.
        private void FitHeightToPages()
        {
            int width = ClientSize.Width;
            int pageHeight = Math.Max(evaluationControl.PreferredHeight(width),
                                      licenseKeyControl.PreferredHeight(width));
            ClientSize = new Size(width, headerPanel.Height + pageHeight);
        }

        private void ShowEvaluationPage()
        {
            EvaluationControl page = evaluationControl;
            titleLabel.Text = "Free trial";
            page.Visible = true;
            licenseKeyControl.Visible = false;
            // Enter starts the trial when that is allowed, otherwise it opens the licence-key
            // page.
            AcceptButton = (IButtonControl)(page.TrialButton.Visible ? page.TrialButton : page.ActivateButton);
            ((Button)AcceptButton).Select();
        }

        /// <summary>
        /// Escape is routed through PerformClick so the same handlers as the visible page's buttons
        /// run. Returning true consumes the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape backs out of the license page, otherwise closes the dialog.
                if (licenseKeyControl.Visible)
                    licenseKeyControl.BackButton.PerformClick();
                else
                    evaluationControl.ExitButton.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowLicensePage()
        {
            LicenseKeyControl page = licenseKeyControl;
            titleLabel.Text = "License key";
            page.Visible = true;
            evaluationControl.Visible = false;
            AcceptButton = (IButtonControl)page.ActivateButton;
            // Focusing and selecting the key text lets a retry after a failed activation overwrite
            // the previous entry directly.
            page.licenseKeyText.Select();
            page.licenseKeyText.SelectAll();
        }

        // The logo is a raster resource authored for 96 dpi, so scale it to the
        // monitor the dialog is actually on.
        private Bitmap CreateLogo()
        {
            Bitmap source = Resources.Bond_full_logo_white_100;

            int dpi = DeviceDpi;
            // At 96 dpi the resource is returned as is.
            if (dpi == 96)
                return source;

            // Adding 48, half of 96, rounds to the nearest pixel. For example, a 33-pixel width at
            // 144 dpi gives (4752 + 48) / 96 = 50 rather than truncating 49.5 to 49.
            var scaled = new Bitmap((source.Width * dpi + 48) / 96,
                                    (source.Height * dpi + 48) / 96);
            using (Graphics graphics = Graphics.FromImage(scaled))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(source, new Rectangle(Point.Empty, scaled.Size));
            }
            // The unscaled source is disposed once it has been drawn into the scaled copy; only
            // the returned bitmap lives on.
            source.Dispose();
            return scaled;
        }

        private void headerPanel_Paint(object sender, PaintEventArgs e)
        {
            Rectangle area = headerPanel.ClientRectangle;
            // Building a LinearGradientBrush over an empty rectangle throws, so painting is
            // skipped while the panel has no area.
            if (area.Width <= 0 || area.Height <= 0)
                return;

            using (var brush = new LinearGradientBrush(area, AccentColor, AccentDarkColor,
                                                       LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, area);
            }
        }

        /// <summary>
        /// Draws a one-pixel line along the top edge of the given footer rectangle.
        /// </summary>
        internal static void PaintFooterLine(Graphics graphics, Rectangle footer)
        {
            using (var pen = new Pen(FooterLineColor))
            {
                graphics.DrawLine(pen, footer.Left, footer.Top, footer.Right, footer.Top);
            }
        }

        private void Purchase()
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void Trial()
        {
            // Start a fresh trial, or resume one that hasn't expired yet.
            if (license.FirstTime || license.IsValidEvaluation)
            {
                license.StartTrial();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// A null or empty key returns with no message. Otherwise the trimmed key goes to
        /// License.Activate. Success closes with OK; failure shows Activate's message, or a generic
        /// one if it gave none, then returns to the key page. The finally block restores the cursor
        /// on every path, including exceptions.
        /// </summary>
        public void ActivateLicense()
        {
            if (string.IsNullOrEmpty(licenseKey))
                return;

            licenseKey = licenseKey.Trim();
            this.Cursor = Cursors.WaitCursor;

            try
            {
                string message;
                if (license.Activate(licenseKey, out message))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(message))
                        MessageBox.Show(this, "The license key was not valid. Please check your key and try again.",
                                        "License Key Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        MessageBox.Show(this, message, "License Key Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    ShowLicensePage();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public int GetScreenWorkingWidth()
        {
            Screen screen = Screen.FromControl(this);

            return screen.WorkingArea.Width;
        }

        public int GetScreenWorkingHeight(System.Windows.Forms.Control control = null)
        {
            Screen screen = Screen.FromControl(control == null ? this : control);

            return screen.WorkingArea.Height;
        }

        public virtual void SetWindowPosition()
        {
            if (parentWnd == null)
                return;

            int screenWidth = GetScreenWorkingWidth();
            int screenHeight = GetScreenWorkingHeight();

            Win32.RECT r;
            Win32.GetWindowRect(parentWnd.Handle, out r);
            // Centres the form on the parent's window rectangle. For example, a parent at left 100
            // and 1000 wide with a 480-wide form gives 100 + (1000 - 480) / 2 = 360.
            int left = r.Left + (r.Right - r.Left - (Right - Left)) / 2;
            int top = r.Top + (r.Bottom - r.Top - (Bottom - Top)) / 2;

            // With several monitors, the result is clamped to the working area of the screen the
            // form is on. With one monitor, it is clamped to a working area assumed to start at
            // 0,0.
            if (Screen.AllScreens.Length > 1)
            {
                Screen screen = Screen.FromControl(this);

                Rectangle workingArea = new Rectangle(screen.WorkingArea.Left, screen.WorkingArea.Top,
                    screen.WorkingArea.Width, screen.WorkingArea.Height);

                if (left < workingArea.Left)
                    left = workingArea.Left;
                else if (left + Width > workingArea.Left + workingArea.Width)
                    left = workingArea.Left + workingArea.Width - Width;

                if (top < workingArea.Top)
                    top = workingArea.Top;
                else if (top + Height > workingArea.Top + workingArea.Height)
                    top = workingArea.Top + workingArea.Height - Height;
            }
            else
            {
                if (left < 0)
                    left = 0;
                else if (left + Width > screenWidth)
                    left = screenWidth - Width;

                if (top < 0)
                    top = 0;
                else if (top + Height > screenHeight)
                    top = screenHeight - Height;
            }

            SetDesktopLocation(left, top);
        }

        #region Event Handlers

        private void exitButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            // The key box is cleared each time the licence page is opened from the evaluation
            // page.
            licenseKeyControl.licenseKeyText.Text = string.Empty;
            ShowLicensePage();
        }

        private void trialButton_Click(object sender, EventArgs e)
        {
            Trial();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            ShowEvaluationPage();
        }

        private void ActivateButton_Click(object sender, EventArgs e)
        {
            licenseKey = licenseKeyControl.licenseKeyText.Text;
            ActivateLicense();
        }
        #endregion
    }
}
