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
    internal partial class PasteSpecialDialog : KeyButtonsDialog<PasteSpecialModel>, IPasteSpecialView
    {
        #region Fields

        public event EventHandler OnLoaded;
        public event EventHandler OnPaste;

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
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
            formatsListBox.ApplyTheme(theme);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded?.Invoke(this, EventArgs.Empty);
            UpdateControls();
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

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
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

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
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

        protected override void CommonControlClick(object sender, EventArgs e)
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

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();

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
