using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Common.GraphicLib.Controls;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Page Color dialog: the colour selector (F1 automatic, F2 to F7 a theme row, F8 the
    /// standard row, then F1 to F8 a colour of that row) and F9 More Colors. A picked colour goes
    /// to the presenter, which sets the page colour, and closes the dialog with OK.
    /// </summary>
    [PresenterBinding(typeof(PageColorPresenter))]
    internal partial class PageColorDialog : MyFormBase<PageColorModel>, IPageColorView
    {
        #region Fields

        public event EventHandler OnLoaded;
        public event PageColorChanged_EventHandler OnPageColorChanged;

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
        private ColorSelector colorSelector;
        private SharpButton F9MoreColorsButton;
        /// <summary>
        /// The selector row chosen by the first function key (1 to 7), or -1 before one is.
        /// </summary>
        private int activeColorRow = -1;

        #endregion

        #region Constructor

        public PageColorDialog()
        {
            InitializeComponent();
        }

        public PageColorDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        #endregion

        #region MVP

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
            colorSelector.Init();
            colorSelector.OnWordColorSelected += new ColorSelector.WordColorSelected_EventHandler(ColorSelector_OnWordColorSelected);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            if (theme == null)
                return;
            this.theme = theme;
            ApplyThemeToControls(theme);
            colorSelector.ApplyTheme(theme);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = Handle;
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            // Shows the document's page colour when it is one of the selector's colours.
            if (Model.CurrentPageColor != Color.Empty && Model.ColorType == ColorFormatColorType.Standard)
                colorSelector.SelectColor(Model.CurrentPageColor, 2);
        }

        #endregion

        #region Colour picking

        /// <summary>
        /// The selector reports the Word code of a clicked colour; its paired RGB colour is the
        /// page colour.
        /// </summary>
        private void ColorSelector_OnWordColorSelected(int wordColor)
        {
            Color color = ColorSelector.ConvertColor(wordColor);
            if (color != Color.Empty)
                ApplyColor(wordColor, color);
        }

        private void ApplyColor(int wordColor, Color color)
        {
            Model.CurrentPageColor = color;
            OnPageColorChanged?.Invoke(color);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ShowMoreColors()
        {
            using (MoreColorsDialog dlg = new MoreColorsDialog(this))
            {
                dlg.CaptionText = "More Colors";
                dlg.Init(UIContainer);
                dlg.ApplyTheme(theme);
                if (Model.CurrentPageColor != Color.Empty)
                    dlg.SetActiveColor(Model.CurrentPageColor);
                dlg.SetWindowPosition();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ApplyColor(dlg.SelectedWordColor, dlg.SelectedColor);
            }
        }

        #endregion

        #region Colour keys

        /// <summary>
        /// F1 picks the automatic colour. F2 to F8 choose a theme row or the standard row; the
        /// next F1 to F8 picks that row's colour.
        /// </summary>
        private bool ProcessColorKey(Keys keyData)
        {
            if (keyData < Keys.F1 || keyData > Keys.F8)
                return false;
            int key = keyData - Keys.F1;

            if (activeColorRow < 0)
            {
                if (key == 0)
                    PickColor(0, 0);
                else
                {
                    activeColorRow = key;
                    colorSelector.SelectSection(key, -1);
                }
            }
            else
                PickColor(activeColorRow, key);
            return true;
        }

        private void PickColor(int row, int index)
        {
            List<int>[] wordColors = new List<int>[] { ColorSelector.WordAutomaticColors, ColorSelector.WordThemeColors1, ColorSelector.WordThemeColors2,
                ColorSelector.WordThemeColors3, ColorSelector.WordThemeColors4, ColorSelector.WordThemeColors5, ColorSelector.WordThemeColors6, ColorSelector.WordStandardColors };
            List<Color>[] colors = new List<Color>[] { ColorSelector.AutomaticColorsBlack, ColorSelector.ThemeColors1, ColorSelector.ThemeColors2,
                ColorSelector.ThemeColors3, ColorSelector.ThemeColors4, ColorSelector.ThemeColors5, ColorSelector.ThemeColors6, ColorSelector.StandardColors };

            activeColorRow = -1;
            if (row < 0 || row >= wordColors.Length || index < 0 || index >= wordColors[row].Count || wordColors[row][index] == 0)
                return;
            colorSelector.SelectSection(row, index);
            ApplyColor(wordColors[row][index], colors[row][index]);
        }

        private void NewColorSelector()
        {
            colorSelector = new ColorSelector();
            colorSelector.Location = new Point(0, 0);
            mainPanel.Controls.Add(colorSelector);
        }

        #endregion

        #region Keys and buttons

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;
            if (stillPressed)
                return false;
            if (ProcessColorKey(keyData))
                return true;
            if (keyData == Keys.F9)
            {
                ShowMoreColors();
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
            if (sender == F9MoreColorsButton)
                ShowMoreColors();
        }

        private void CommonControlClick(object sender, EventArgs e)
        {
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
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
            NewColorSelector();
            this.F9MoreColorsButton = NewKeyButton("F9  More Colors...", 10, colorSelector.Bottom + 8, colorSelector.Width - 20);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(colorSelector.Width + 2, F9MoreColorsButton.Bottom + 12 + 46);
            this.Name = "PageColorDialog";
            this.Text = "Page Color";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
