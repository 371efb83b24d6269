using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Paste Special dialog: F1 paste, F2 paste link (when the clipboard offers a link), the
    /// clipboard's formats in a list (F3 previous, F4 next, or the arrow keys) with the chosen
    /// format's help text below, F5 display as icon. OK (Enter or F12) pastes through the
    /// presenter.
    /// </summary>
    [PresenterBinding(typeof(PasteSpecialPresenter))]
    internal partial class PasteSpecialDialog : MyFormBase<PasteSpecialModel>, IPasteSpecialView
    {
        #region Fields

        public event EventHandler OnLoaded;
        public event EventHandler OnPaste;

        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private bool lockControlsUpdate = false;

        private Color controlBackColorStart, controlBackColorEnd, controlForeColor;
        private Color controlHighlightedBackColorStart, controlHighlightedBackColorEnd;
        private Color controlBorderInnerColor;
        private Color line3DStartColor, line3DEndColor;

        private DialogPanel mainPanel;
        private SharpButton EnterButton;
        private System.ComponentModel.IContainer components = null;
        private bool pasteAsLink = false;
        private bool displayAsIcon = false;

        private SimpleLabel asHeader;
        private SharpButton F1PasteButton;
        private RadioButtonEx F1PasteCheck;
        private SharpButton F2PasteLinkButton;
        private RadioButtonEx F2PasteLinkCheck;
        private SharpButton F3PreviousButton;
        private SharpButton F4NextButton;
        private BriraLin.Controls.ListBox formatsListBox;
        private SimpleLabel resultText;
        private SharpButton F5IconButton;
        private CheckBoxEx F5IconCheck;

        #endregion

        #region Constructor

        public PasteSpecialDialog()
        {
            InitializeComponent();
        }

        public PasteSpecialDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        #endregion

        #region View

        public bool PasteAsLink
        {
            get { return pasteAsLink; }
        }

        /// <summary>
        /// Position in Model.Formats, which Paste reads by position.
        /// </summary>
        public int SelectedFormatIndex
        {
            get { return Math.Max(0, formatsListBox.SelectedItemIndex); }
        }

        public bool DisplayAsIcon
        {
            get { return displayAsIcon; }
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
            formatsListBox.Init(container);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            if (theme == null)
                return;
            this.theme = theme;
            ApplyThemeToControls(theme);
            formatsListBox.ApplyTheme(theme);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded?.Invoke(this, EventArgs.Empty);
            UpdateControls();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = Handle;
        }

        /// <summary>
        /// Raised once the clipboard's formats are known: one row per format, the first selected.
        /// </summary>
        private void Model_OnInitialize(object sender, EventArgs e)
        {
            pasteAsLink = Model.PasteAsLink && Model.PasteAsLinkEnabled;
            formatsListBox.BeginLayout();
            try
            {
                int tag = 1;
                foreach (string format in Model.Formats.Values)
                {
                    PopupTextButton item = new PopupTextButton();
                    item.BorderedSelection = true;
                    if (theme != null)
                        item.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
                    item.ItemText.Text = format;
                    item.Tag = tag++;
                    item.Height = HostUIContainer.ScaleToDpi(30);
                    item.Init(this, formatsListBox);
                    if (theme != null)
                        item.ApplyTheme(theme);
                    formatsListBox.AddItem(item);
                }
            }
            finally
            {
                formatsListBox.EndLayout(false);
            }
            if (Model.Formats.Count > 0)
                formatsListBox.SelectedItemIndex = 0;
            UpdateControls();
        }

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                F1PasteCheck.Checked = !pasteAsLink;
                F2PasteLinkCheck.Checked = pasteAsLink;
                F2PasteLinkButton.Enabled = Model.PasteAsLinkEnabled;
                F2PasteLinkCheck.Enabled = Model.PasteAsLinkEnabled;
                F5IconCheck.Checked = displayAsIcon;
                EnterButton.Enabled = Model.Formats.Count > 0;

                int index = formatsListBox.SelectedItemIndex;
                if (index >= 0 && index < Model.Formats.Count)
                {
                    var type = Model.Formats.Keys.ElementAt(index);
                    string help;
                    resultText.Text = Model.HelpTexts.TryGetValue(type, out help) ? help : string.Empty;
                }
                else
                    resultText.Text = Model.Formats.Count == 0 ? "The clipboard holds nothing to paste." : string.Empty;
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        #endregion

        #region Actions

        private void SetPasteAsLink(bool link)
        {
            if (link && !Model.PasteAsLinkEnabled)
                return;
            pasteAsLink = link;
            UpdateControls();
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            if (Model.Formats.Count == 0)
                return;
            OnPaste?.Invoke(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FormatsListBox_OnSelectedItemChanged(object sender, int index)
        {
            UpdateControls();
        }

        private void FormatsListBox_OnItemClick(object sender, bool keyboardPressed)
        {
            UpdateControls();
        }

        #endregion

        #region Keys and buttons

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;

            switch (keyData)
            {
                case Keys.F1:
                    if (!stillPressed) SetPasteAsLink(false);
                    return true;
                case Keys.F2:
                    if (!stillPressed) SetPasteAsLink(true);
                    return true;
                case Keys.F3:
                case Keys.Up:
                    formatsListBox.SelectPreviousItem();
                    return true;
                case Keys.F4:
                case Keys.Down:
                    formatsListBox.SelectNextItem();
                    return true;
                case Keys.F5:
                    if (!stillPressed)
                    {
                        displayAsIcon = !displayAsIcon;
                        UpdateControls();
                    }
                    return true;
                case Keys.F12:
                case Keys.Return:
                    if (!stillPressed) EnterButton_ClickButtonArea(EnterButton, null);
                    return true;
            }
            return false;
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        private void CommonButtonClick(object sender, MouseEventArgs e)
        {
            if (sender == F1PasteButton)
                SetPasteAsLink(false);
            else if (sender == F2PasteLinkButton)
                SetPasteAsLink(true);
            else if (sender == F3PreviousButton)
                formatsListBox.SelectPreviousItem();
            else if (sender == F4NextButton)
                formatsListBox.SelectNextItem();
            else if (sender == F5IconButton)
            {
                displayAsIcon = !displayAsIcon;
                UpdateControls();
            }
        }

        private void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == F1PasteCheck)
                SetPasteAsLink(false);
            else if (sender == F2PasteLinkCheck)
                SetPasteAsLink(true);
            else if (sender == F5IconCheck)
            {
                displayAsIcon = !displayAsIcon;
                UpdateControls();
            }
        }

        #endregion

        #region Theme and layout helpers

        private void ReadThemeColors(ThemeInfo theme)
        {
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
        }

        /// <summary>
        /// Gives the panel and every control on it the theme's colours and fonts: headers bold and
        /// two points larger, buttons bold and one point larger, the rest one point larger.
        /// </summary>
        private void ApplyThemeToControls(ThemeInfo theme)
        {
            ReadThemeColors(theme);
            mainPanel.BackColor = theme.GetColorOf(ThemePartNames.dialogPanelActiveBackgroundColor);
            Color fore = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Font headerFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            Font textFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            foreach (Control control in mainPanel.Controls)
            {
                if (control is SharpButton)
                    InitializeButton((SharpButton)control, buttonFont);
                else if (control is SimpleLabel)
                {
                    control.Font = "value".Equals(control.Tag) ? textFont : headerFont;
                    control.ForeColor = fore;
                }
                else if (control is TextBoxEx)
                {
                    TextBoxEx text = (TextBoxEx)control;
                    text.Font = textFont;
                    text.TextFont = textFont;
                    text.ForeColor = fore;
                }
                else
                {
                    control.Font = textFont;
                    control.ForeColor = fore;
                }
            }
            Invalidate(true);
        }

        private void InitializeButton(SharpButton button, Font font)
        {
            button.Font = font;
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Always;
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorFillBlend.iColor[0] = controlBackColorStart;
            button.ColorFillBlend.iColor[1] = controlBackColorEnd;
            button.Left3DBorderColor1 = line3DStartColor;
            button.Left3DBorderColor2 = line3DEndColor;
            button.UseDisabledText = false;
            button.UpdateDimBlends();
        }

        private void FocusText(TextBoxEx text)
        {
            if (!text.Enabled)
                return;
            text.SetFocus();
            text.SelectAll();
        }

        private SharpButton NewKeyButton(string text, int left, int top, int width = 44)
        {
            SharpButton button = new SharpButton();
            button.Text = text;
            button.Location = new Point(left, top);
            button.Size = new Size(width, 26);
            button.ClickButtonArea += new ClickButtonArea_EventHandler(CommonButtonClick);
            mainPanel.Controls.Add(button);
            return button;
        }

        private TextBoxEx NewText(string label, int left, int top, int width)
        {
            TextBoxEx text = new TextBoxEx();
            text.LabelText = label;
            text.Location = new Point(left, top);
            text.Size = new Size(width, 26);
            mainPanel.Controls.Add(text);
            return text;
        }

        /// <summary>
        /// The radio button draws only its ring, so its text is a label beside it that clicks it.
        /// </summary>
        private RadioButtonEx NewRadio(string text, int left, int top, int width)
        {
            RadioButtonEx radio = new RadioButtonEx();
            radio.Location = new Point(left, top);
            radio.Size = new Size(22, 26);
            // Each dialog keeps its own groups, so a click only reports itself.
            radio.AutoCheck = false;
            radio.Click += new EventHandler(CommonControlClick);
            mainPanel.Controls.Add(radio);
            if (!string.IsNullOrEmpty(text))
            {
                Label label = new Label();
                label.Text = text;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.BackColor = Color.Transparent;
                label.Location = new Point(left + 24, top);
                label.Size = new Size(Math.Max(0, width - 24), 26);
                label.Click += delegate { CommonControlClick(radio, EventArgs.Empty); };
                mainPanel.Controls.Add(label);
            }
            return radio;
        }

        private CheckBoxEx NewCheck(string text, int left, int top, int width)
        {
            CheckBoxEx check = new CheckBoxEx();
            check.Text = text;
            check.Location = new Point(left, top);
            check.Size = new Size(width, 26);
            check.AutoCheck = false;
            check.Click += new EventHandler(CommonControlClick);
            mainPanel.Controls.Add(check);
            return check;
        }

        /// <summary>
        /// A label that shows a value chosen with its function key.
        /// </summary>
        private SimpleLabel NewValue(string text, int left, int top, int width)
        {
            SimpleLabel label = NewHeader(text, left, top + 2, width);
            label.Tag = "value";
            return label;
        }

        private SimpleLabel NewHeader(string text, int left, int top, int width)
        {
            SimpleLabel label = new SimpleLabel();
            label.Text = text;
            label.Location = new Point(left, top);
            label.Size = new Size(width, 24);
            mainPanel.Controls.Add(label);
            return label;
        }

        private void NewMainPanel()
        {
            mainPanel = new DialogPanel();
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Name = "mainPanel";
            BackPanel.Controls.Add(mainPanel);
        }

        private SharpButton NewEnterButton(string text, int left, int top)
        {
            SharpButton button = new SharpButton();
            button.Text = text;
            button.Location = new Point(left, top);
            button.Size = new Size(100, 28);
            button.ClickButtonArea += new ClickButtonArea_EventHandler(EnterButton_ClickButtonArea);
            mainPanel.Controls.Add(button);
            return button;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            NewMainPanel();

            this.F1PasteButton = NewKeyButton("F1", 10, 8);
            this.F1PasteCheck = NewRadio("Paste", 62, 8, 90);
            this.F2PasteLinkButton = NewKeyButton("F2", 156, 8);
            this.F2PasteLinkCheck = NewRadio("Paste link", 208, 8, 124);

            this.asHeader = NewHeader("As:", 10, 44, 180);
            this.F3PreviousButton = NewKeyButton("F3", 236, 44);
            this.F4NextButton = NewKeyButton("F4", 288, 44);
            this.formatsListBox = new BriraLin.Controls.ListBox();
            this.formatsListBox.Location = new Point(10, 76);
            this.formatsListBox.Size = new Size(322, 180);
            this.formatsListBox.OnSelectedItemChanged += new BriraLin.Controls.ListBox.SelectedItem_Changed(FormatsListBox_OnSelectedItemChanged);
            this.formatsListBox.OnItemClick += new ItemClick_EventHandler(FormatsListBox_OnItemClick);
            this.mainPanel.Controls.Add(this.formatsListBox);

            this.resultText = NewValue(string.Empty, 10, 262, 322);
            this.resultText.Height = 44;
            this.F5IconButton = NewKeyButton("F5", 10, 312);
            this.F5IconCheck = NewCheck("Display as icon", 62, 312, 270);

            this.EnterButton = NewEnterButton("Enter  OK", 232, 352);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(346, 436);
            this.Name = "PasteSpecialDialog";
            this.Text = "Paste Special";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
