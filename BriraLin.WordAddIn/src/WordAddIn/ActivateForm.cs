/*
 * Shows a modal licensing dialog when the stored license is not valid, offering to start or
 * continue a trial, enter a license key, or exit. DisplayLicense loads a License and opens the
 * form only when that license is invalid. The Load handler then fills the evaluation page from the
 * trial state, wires the page buttons, sizes the form and centres it over the owner window. Two
 * docked pages share the area under a painted header and are swapped by toggling visibility; the
 * title, Enter button and Escape key follow the visible page. Starting a trial or activating
 * successfully closes with OK, and Exit closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.WordAddIn
{
    public class ActivateForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lower bound for the trial bar's maximum, so a full-length trial shows a full bar and
        /// longer remaining counts still fit.
        /// </summary>
        private const Int32 TrialLength = 90;
        private Panel headerPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.PictureBox logoPicture;

        /// <summary>
        /// The accent pair forms the header's vertical gradient; TextColor and ExpiredColor colour
        /// the evaluation message, and FooterLineColor is used by PaintFooterLine.
        /// </summary>
        internal static readonly Color AccentColor = Color.FromArgb(24, 160, 191);
        internal static readonly Color AccentDarkColor = Color.FromArgb(9, 105, 128);
        internal static readonly Color TrackColor = Color.FromArgb(225, 225, 225);
        private static readonly Color FooterLineColor = Color.FromArgb(222, 222, 222);
        private static readonly Color TextColor = Color.FromArgb(51, 51, 51);
        private static readonly Color ExpiredColor = Color.Firebrick;

        private EvaluationControl evaluationControl;
        private LicenseKeyControl licenseKeyControl;
        /// <summary>
        /// Stays null until DisplayLicense assigns it. EvaluationText, IsTrialEnabled and the Load
        /// handler all read it, so none of them may run before that call.
        /// </summary>
        private License license = null;
        /// <summary>
        /// Holds the raw text copied from the key box by ActivateButton_Click; ActivateLicense
        /// trims it before use.
        /// </summary>
        private String licenseKey = "";
        /// <summary>
        /// Owner passed to ShowDialog and the window SetWindowPosition centres on; when null the
        /// form keeps its CenterScreen start position.
        /// </summary>
        private IWin32Window parentWnd = null;
        private System.ComponentModel.IContainer components = null;

        public ActivateForm()
        {
            InitializeComponent();
        }

        public ActivateForm(System.Windows.Forms.IWin32Window parentWnd)
        {
            InitializeComponent();

            this.parentWnd = parentWnd;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                if (license != null) license.Dispose();
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public String EvaluationText
        {
            get
            {
                // Checks run in order: a valid license gives no text, then a saved key for another
                // product, then the trial day count. A null TrialDays yields empty text, and the
                // Load handler replaces that with its generic prompt. Example: 5 days on a later
                // run gives the plural message with 5, while 1 day uses the singular wording.
                if (license.IsValid)
                {
                    return "";
                }
                /*
                 * Don't display evaluation text if there is a non-evaluation
                 * license.
                 */
                else if (license.IsOtherProductLicense)
                    return "Your saved licence key is for a different product. Please activate your Word (or Complete Bundle) licence key.";
                else
                {
                    var trialDays = license.TrialDays;

                    if (trialDays.HasValue)
                    {
                        if (license.FirstTime)
                            return "You can try the fully featured version free for 90 days, or activate your license key to unlock BriraLin.";
                        else if (trialDays.Value == 0)
                            return "Your free trial has expired.";
                        else if (trialDays.Value == 1)
                            return "You have 1 day remaining of your free trial.";
                        else
                            return String.Format("You have {0} days remaining of your free trial.", trialDays.Value);
                    }
                    else return "";
                }
            }
        }

        public String LicenseKey
        {
            get { return licenseKey; }
            set
            {
                if (licenseKey != value)
                {
                    licenseKey = value;
                }
            }
        }

        public Boolean IsTrialEnabled
        {
            get
            {
                // Same condition Trial checks, so the trial button is shown exactly when a click
                // on it would start a trial.
                return license.IsValidEvaluation || license.FirstTime;
            }
        }

        public DialogResult DisplayLicense()
        {
            // A fresh License is created on every call, replacing any earlier one.
            license = new License();

            // A valid license returns OK at once and the window is never shown.
            if (!license.IsValid)
            {
                // The DPI awareness context lasts only while the modal dialog runs; its result
                // goes straight back to the caller.
                using (DpiAwarenessContext.Activate())
                {
                    return ShowDialog(parentWnd);
                }
            }
            else
                return DialogResult.OK;
        }

        private void ActivateForm_Load(object sender, EventArgs e)
        {
            AppLogger.Info("ActivateForm: form loaded");

            logoPicture.Image = CreateLogo();

            var trialDays = license.TrialDays;
            var firstTime = license.FirstTime;
            // First run counts as neither active nor over, even if TrialDays has a value. Active
            // means days remain, and over means exactly zero.
            var trialActive = !firstTime && trialDays.HasValue && trialDays.Value > 0;
            var trialOver = !firstTime && trialDays.HasValue && trialDays.Value == 0;
            var evaluationText = EvaluationText;

            var evaluation = evaluationControl;
            // Empty text, such as from a null day count, falls back to a generic activation
            // prompt.
            evaluation.MessageLabel.Text = string.IsNullOrEmpty(evaluationText)
                ? "Activate your license key to use BriraLin." : evaluationText;
            evaluation.MessageLabel.ForeColor = trialOver ? ExpiredColor : TextColor;

            evaluation.TrialBar.Visible = trialActive;
            if (trialActive)
            {
                // The maximum is never below TrialLength or below Value, so setting Value cannot
                // fall outside the range. For example, 30 days gives a maximum of 90 and a
                // one-third bar, and 120 days gives a maximum of 120 and a full bar.
                evaluation.TrialBar.Maximum = Math.Max(TrialLength, trialDays.Value);
                evaluation.TrialBar.Value = trialDays.Value;
            }

            // On first run the hint text is left as it is, and the next line hides it.
            if (trialActive)
                evaluation.HintLabel.Text = "Activate your license key to keep using BriraLin after the trial.";
            else if (!firstTime)
                evaluation.HintLabel.Text = "Activate your license key to continue using BriraLin.";
            evaluation.HintLabel.Visible = !firstTime;

            // Says Start on first run and Continue afterwards; visibility follows IsTrialEnabled.
            evaluation.TrialButton.Text = firstTime ? "Start trial" : "Continue trial";
            evaluation.TrialButton.Visible = IsTrialEnabled;

            // Each page exposes its own buttons. The key page's Back and Activate go to different
            // handlers from the evaluation page's Activate, despite the similar names.
            evaluation.ExitButton.Click += new EventHandler(exitButton_Click);
            evaluation.ActivateButton.Click += new EventHandler(activateButton_Click);
            evaluation.TrialButton.Click += new EventHandler(trialButton_Click);
            licenseKeyControl.BackButton.Click += new EventHandler(BackButton_Click);
            licenseKeyControl.ActivateButton.Click += new EventHandler(ActivateButton_Click);

            AppLogger.Debug(string.Format("ActivateForm: trialEnabled={0}, evaluationText='{1}'",
                IsTrialEnabled, EvaluationText));

            // Height is fixed before a page is shown, and positioning runs last so the centring
            // uses the final size.
            FitHeightToPages();
            ShowEvaluationPage();
            SetWindowPosition();
        }

        /// <summary>
        /// The form is sized to the taller of its two pages, so switching pages
        /// never resizes the form and the header and button row stay put.
        /// </summary>
        private void FitHeightToPages()
        {
            // Example: a 60-pixel header with pages preferring 200 and 230 pixels at this width
            // gives a client height of 290.
            int width = ClientSize.Width;
            int pageHeight = Math.Max(evaluationControl.PreferredHeight(width),
                licenseKeyControl.PreferredHeight(width));
            ClientSize = new Size(width, headerPanel.Height + pageHeight);
        }

        private void ShowEvaluationPage()
        {
            var page = evaluationControl;
            titleLabel.Text = "Free trial";
            page.Visible = true;
            licenseKeyControl.Visible = false;
            // Enter triggers Trial when it is offered and otherwise opens the key page. Selecting
            // the button also gives it focus.
            AcceptButton = page.TrialButton.Visible ? page.TrialButton : page.ActivateButton;
            ((System.Windows.Forms.Button)AcceptButton).Select();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled. With the control box hidden, Escape and Exit
            // are the ways to close from the evaluation page.
            if (keyData == Keys.Escape)
            {
                /* On the key page Escape just returns to the evaluation page. */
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
            var page = licenseKeyControl;
            titleLabel.Text = "License key";
            page.Visible = true;
            evaluationControl.Visible = false;
            AcceptButton = page.ActivateButton;
            // Focusing the box and selecting all its text lets the user type over it. After a
            // rejected key, the old text is still there to correct.
            page.licenseKeyText.Select();
            page.licenseKeyText.SelectAll();
        }

        /// <summary>
        /// The logo shown in the header.
        /// </summary>
        private Bitmap CreateLogo()
        {
            var source = global::BriraLin.WordAddIn.Properties.Resources.Bond_full_logo_white_100;
            int dpi = FormDpi.Of(this);

            // At 96 dpi the resource bitmap itself is returned. Otherwise a scaled copy is drawn
            // and the source is disposed. Sizes round to the nearest pixel: at 144 dpi, a
            // 100-pixel-wide source gives (14400 + 48) / 96 = 150.
            if (dpi == 96)
            {
                /* Standard DPI needs no scaling. */
                return source;
            }
            else
            {
                /* Crisp uniform scaling when the form runs High DPI. */
                var logo = new Bitmap((source.Width * dpi + 48) / 96, (source.Height * dpi + 48) / 96);
                using (Graphics g = Graphics.FromImage(logo))
                {
                    // Bicubic interpolation with a half-pixel offset keeps edges smooth when the
                    // logo is enlarged.
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(source, new Rectangle(Point.Empty, logo.Size));
                }
                source.Dispose();
                return logo;
            }
        }

        /// <summary>
        /// The top banner, with a subtle vertical fade.
        /// </summary>
        private void headerPanel_Paint(object sender, PaintEventArgs e)
        {
            var rect = headerPanel.ClientRectangle;
            // LinearGradientBrush throws for an empty rectangle, so a zero-sized panel paints
            // nothing.
            if (rect.Width <= 0 || rect.Height <= 0) return;

            using (var brush = new LinearGradientBrush(rect, AccentColor, AccentDarkColor,
                LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// One-pixel divider along the top of a content panel's docked
        /// footer.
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
            System.Diagnostics.Process.Start("http://www.product-vendor.example");
        }

        private void Trial()
        {
            AppLogger.Info("ActivateForm: user chose to start trial");

            // Mirrors IsTrialEnabled, which hides the trial button otherwise, so a click normally
            // reaches the first branch.
            if (license.FirstTime || license.IsValidEvaluation)
            {
                license.StartTrial();
                AppLogger.Info("ActivateForm: trial started — closing form");
                // OK is handed back through ShowDialog to DisplayLicense's caller.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                AppLogger.Warn("ActivateForm: Trial() called but conditions not met (FirstTime=false, IsValidEvaluation=false)");
            }
        }

        public void ActivateLicense()
        {
            // A null or empty key returns with no message and the page unchanged. A
            // whitespace-only key passes this check and is trimmed to empty before Activate.
            if (string.IsNullOrEmpty(licenseKey))
            {
                AppLogger.Warn("ActivateLicense: called with empty license key — ignored");
                return;
            }

            licenseKey = licenseKey.Trim();

            AppLogger.Info("ActivateForm: user attempting license activation");
            // The finally clears the wait cursor on every path, including closing and exceptions.
            // The reset inside the failure branch clears it before the message box appears.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    // Activate reports rejection by returning false. LastActivationError then
                    // chooses between the wrong-product text and the generic invalid-key text.
                    if (license.Activate(licenseKey))
                    {
                        AppLogger.Info("ActivateForm: activation succeeded — closing form");
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        AppLogger.Warn(string.Format("ActivateForm: activation failed — key was rejected ({0})",
                            license.LastActivationError));
                        this.Cursor = Cursors.Default;
                        string message = license.LastActivationError == License.ActivationError.WrongProduct
                            ? "This licence key is for a different product and cannot activate the Bond Add-in for Microsoft Word. Please check that you are using your Word (or Complete Bundle) licence key."
                            : "The licence key was not valid.  Please check your key and try again.";
                        MessageBox.Show(this, message,
                            "Licence Key Invalid", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Shows the key page again so focus returns to the box with the rejected
                        // key selected.
                        ShowLicensePage();
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged, and the form stays open on its current page without
                    // a message.
                    AppLogger.Error("ActivateForm: exception during license activation", ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public int GetScreenWorkingWidth()
        {
            // Screen.FromControl picks the screen holding the largest part of the form.
            Screen scr = Screen.FromControl(this);

            return scr.WorkingArea.Width;
        }

        public int GetScreenWorkingHeight(System.Windows.Forms.Control control = null)
        {
            // A null control means the form itself.
            if (control == null) control = this;
            Screen scr = Screen.FromControl(control);

            return scr.WorkingArea.Height;
        }

        public virtual void SetWindowPosition()
        {
            // Without an owner, the designer's CenterScreen placement stands.
            if (parentWnd == null)
                return;

            // The working size is read before the move; only the single-monitor branch uses it,
            // and that branch treats the area as starting at 0,0.
            int screenWidth = GetScreenWorkingWidth();
            int screenHeight = GetScreenWorkingHeight();
            int top = 0;
            int left = 0;

            Win32.RECT rc;

            // GetWindowRect gives the owner's outer bounds in screen coordinates.
            Win32.GetWindowRect(parentWnd.Handle, out rc);

            // Centres on the owner. For example, an owner spanning x=100 to 1100 with a 480-wide
            // form gives left = 100 + (1000 - 480) / 2 = 360.
            left = rc.Left + (rc.Right - rc.Left - (this.Right - this.Left)) / 2;
            top = rc.Top + (rc.Bottom - rc.Top - (this.Bottom - this.Top)) / 2;

            if (Screen.AllScreens.Length > 1)
            {
                // We are in multi-monitor environment
                // Now we make sure, that the window is fully inside a visible screen

                // This window can be placed on one of the screens

                // Check, which screen it is on and get its working rectangle
                Screen scr = Screen.FromControl(this);

                // Clamps against the screen the form occupies now, chosen from its current bounds
                // rather than from the computed position.
                Rectangle workingRect = new Rectangle(scr.WorkingArea.Left, scr.WorkingArea.Top, scr.WorkingArea.Width, scr.WorkingArea.Height);

                // Check, if the desired position is inside this screen
                // if it isn't, change the position to fit
                if (left < workingRect.Left)
                {
                    left = workingRect.Left;
                }
                else
                {
                    // Example: with a working area starting at x=0 and 1920 wide, left 1600 and
                    // width 480 overflow (2080 > 1920), so left becomes 1440.
                    if (left + this.Width > workingRect.Left + workingRect.Width)
                    {
                        left = workingRect.Left + workingRect.Width - this.Width;
                    }
                }

                if (top < workingRect.Top)
                {
                    top = workingRect.Top;
                }
                else
                {
                    if (top + this.Height > workingRect.Top + workingRect.Height)
                    {
                        top = workingRect.Top + workingRect.Height - this.Height;
                    }
                }
            }
            else
            {
                // We are in single monitor environment

                // Make sure, it is on the visible screen area
                if (left < 0)
                {
                    left = 0;
                }
                else
                {
                    if (left + this.Width > screenWidth)
                    {
                        left = screenWidth - this.Width;
                    }
                }

                if (top < 0)
                {
                    top = 0;
                }
                else
                {
                    if (top + this.Height > screenHeight)
                    {
                        top = screenHeight - this.Height;
                    }
                }
            }

            // Change this window's position
            this.SetDesktopLocation(left, top);
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            AppLogger.Info("ActivateForm: user clicked Exit");
            // Cancel tells DisplayLicense's caller that neither a trial nor a key was accepted.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            AppLogger.Debug("ActivateForm: user clicked Activate — showing license key input");
            // Clears the box so each visit from the evaluation page starts empty, unlike the
            // re-show after a rejected key.
            licenseKeyControl.licenseKeyText.Text = string.Empty;
            ShowLicensePage();
        }

        private void trialButton_Click(object sender, EventArgs e)
        {
            AppLogger.Debug("ActivateForm: user clicked Trial");
            Trial();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            AppLogger.Debug("ActivateForm: user clicked Back");
            ShowEvaluationPage();
        }

        private void ActivateButton_Click(object sender, EventArgs e)
        {
            AppLogger.Debug("ActivateForm: user clicked Activate (license key submitted)");
            // Stores the raw text; ActivateLicense does the empty check and the trimming.
            licenseKey = licenseKeyControl.licenseKeyText.Text;
            ActivateLicense();
        }

        /// <summary>
        /// Lays out the form at 96 dpi and scales it with AutoScaleMode.Dpi. Both pages start
        /// hidden and share the Fill area below the header. The header is added last, which puts it
        /// at the back of the z-order, so it docks first and the pages fill what remains. The
        /// 266-pixel client height is replaced by FitHeightToPages on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.logoPicture = new System.Windows.Forms.PictureBox();
            this.licenseKeyControl = new BriraLin.AppContainer.LicenseKeyControl();
            this.evaluationControl = new BriraLin.WordAddIn.EvaluationControl();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
            this.SuspendLayout();

            // headerPanel
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.logoPicture);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.headerPanel.Size = new System.Drawing.Size(480, 60);
            this.headerPanel.TabIndex = 0;
            this.headerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.headerPanel_Paint);

            // titleLabel
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(120, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(340, 60);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "Free trial";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // logoPicture
            this.logoPicture.BackColor = System.Drawing.Color.Transparent;
            this.logoPicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.logoPicture.Location = new System.Drawing.Point(20, 0);
            this.logoPicture.Name = "logoPicture";
            this.logoPicture.Size = new System.Drawing.Size(100, 60);
            this.logoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoPicture.TabIndex = 0;
            this.logoPicture.TabStop = false;

            // licenseKeyControl
            this.licenseKeyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseKeyControl.Location = new System.Drawing.Point(0, 60);
            this.licenseKeyControl.Name = "licenseKeyControl";
            this.licenseKeyControl.Size = new System.Drawing.Size(480, 230);
            this.licenseKeyControl.TabIndex = 2;
            this.licenseKeyControl.Visible = false;

            // evaluationControl
            this.evaluationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evaluationControl.Location = new System.Drawing.Point(0, 60);
            this.evaluationControl.Name = "evaluationControl";
            this.evaluationControl.Size = new System.Drawing.Size(480, 230);
            this.evaluationControl.TabIndex = 1;
            this.evaluationControl.Visible = false;

            // ActivateForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 266);
            this.ControlBox = false;
            this.Controls.Add(this.licenseKeyControl);
            this.Controls.Add(this.evaluationControl);
            this.Controls.Add(this.headerPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BriraLin for Microsoft Word";
            this.Load += new System.EventHandler(this.ActivateForm_Load);
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
