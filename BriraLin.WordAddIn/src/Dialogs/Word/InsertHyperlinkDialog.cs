using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Insert Hyperlink dialog. F1 text to display, F2 ScreenTip, F3 the next "Link to" page, F9
    /// target frame, Enter or F12 OK. The pages use F4 to F8: existing file or web page (F4
    /// address, F6/F7 the files of the folder), place in this document (F6/F7 the top, headings
    /// and bookmarks), create new document (F4 name, F5 edit now or later) and e-mail address
    /// (the EmailAddrLink page). F8 removes the link the selection is in. OK applies the page
    /// through the presenter.
    /// </summary>
    [PresenterBinding(typeof(InsertHyperlinkPresenter))]
    internal partial class InsertHyperlinkDialog : KeyButtonsDialog<InsertHyperlinkModel>, IInsertHyperlinkView
    {
        #region Fields

        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event HyperlinkApply_EventHandler OnApply;
        public event InitModel_EventHandler OnInitModel;

        private const int ExistingFileTab = 0;
        private const int PlaceInDocumentTab = 1;
        private const int NewDocumentTab = 2;
        private const int EmailAddressTab = 3;
        private static readonly string[] TabNames = new string[] { "Existing File or Web Page", "Place in This Document", "Create New Document", "E-mail Address" };

        /// <summary>
        /// The recently used e-mail addresses, kept for the next dialog while the add-in runs.
        /// </summary>
        private static string[] recentEmails = new string[0];

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
        private int activeTab = ExistingFileTab;
        private bool textToDisplayEdited = false;
        private bool placesLoaded = false;
        private bool filesLoaded = false;

        private SharpButton F1TextButton;
        private TextBoxEx F1TextText;
        private SharpButton F2ScreenTipButton;
        private TextBoxEx F2ScreenTipText;
        private SharpButton F3LinkToButton;
        private SimpleLabel linkToText;
        private SharpButton F9TargetFrameButton;
        private TextBoxEx F9TargetFrameText;

        private DialogPanel pagePanel;
        // existing file or web page
        private DialogPanel filePage;
        private SharpButton F4AddressButton;
        private TextBoxEx F4AddressText;
        private SharpButton F6FilePreviousButton;
        private SharpButton F7FileNextButton;
        private BriraLin.Controls.ListBox filesListBox;
        // place in this document
        private DialogPanel placePage;
        private SharpButton F6PlacePreviousButton;
        private SharpButton F7PlaceNextButton;
        private BriraLin.Controls.ListBox placesListBox;
        // new document
        private DialogPanel newDocumentPage;
        private SharpButton F4NewNameButton;
        private TextBoxEx F4NewNameText;
        private SimpleLabel newDocumentFolder;
        private SharpButton F5EditNowButton;
        private RadioButtonEx F5EditNowCheck;
        private RadioButtonEx F5EditLaterCheck;
        // e-mail address
        private EmailAddrLink emailPage;
        private SharpButton F8RemoveLinkButton;

        #endregion

        #region Constructor

        public InsertHyperlinkDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region MVP

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
            filesListBox.Init(container);
            placesListBox.Init(container);
            emailPage.Init(this);
            emailPage.RecentEmails = recentEmails;
            emailPage.OnFilePathChanged += new FilePathChanged_EventHandler(EmailPage_OnFilePathChanged);
            emailPage.OnTargetFrameChanged += new TargetFrameChanged_EventHandler(EmailPage_OnTargetFrameChanged);
            emailPage.OnRemoveLink += new EventHandler(EmailPage_OnRemoveLink);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            foreach (DialogPanel page in new DialogPanel[] { filePage, placePage, newDocumentPage })
                ApplyThemeToPage(page);
            pagePanel.BackColor = mainPanel.BackColor;
            filesListBox.ApplyTheme(theme);
            placesListBox.ApplyTheme(theme);
            emailPage.ApplyTheme(theme);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDialogClosed()
        {
            OnUnloaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the selection's text and, for a selection in a hyperlink, its settings, opening
        /// the page that fits the link.
        /// </summary>
        private void Model_OnInitialize(object sender, EventArgs e)
        {
            lockControlsUpdate = true;
            try
            {
                F1TextText.Text = Model.TextToDisplay;
                F1TextText.Enabled = Model.TextToDisplayEnabled;
                F2ScreenTipText.Text = Model.ScreenTip;
                F9TargetFrameText.Text = Model.TargetFrame;
                F4AddressText.Text = Model.Address;
                newDocumentFolder.Text = "Folder: " + Model.CurrentFolder;
            }
            finally
            {
                lockControlsUpdate = false;
            }
            textToDisplayEdited = Model.TextToDisplay.Length > 0;
            F8RemoveLinkButton.Visible = !string.IsNullOrEmpty(Model.HyperlinkName);

            if (Model.Address.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                SetActiveTab(EmailAddressTab);
            else if (Model.Address.Length == 0 && Model.SubAddress.Length > 0)
                SetActiveTab(PlaceInDocumentTab);
            else
                SetActiveTab(ExistingFileTab);
        }

        #endregion

        #region Pages

        private void SetActiveTab(int tab)
        {
            activeTab = tab;
            linkToText.Text = "Link to: " + TabNames[tab];
            filePage.Visible = tab == ExistingFileTab;
            placePage.Visible = tab == PlaceInDocumentTab;
            newDocumentPage.Visible = tab == NewDocumentTab;
            emailPage.Visible = tab == EmailAddressTab;

            switch (tab)
            {
                case ExistingFileTab:
                    if (!filesLoaded)
                    {
                        filesLoaded = true;
                        bool result = false;
                        OnInitModel?.Invoke(0, ref result);
                        FillList(filesListBox, Model.Files.ConvertAll(f => Path.GetFileName(f)));
                    }
                    break;
                case PlaceInDocumentTab:
                    if (!placesLoaded)
                    {
                        placesLoaded = true;
                        bool result = false;
                        OnInitModel?.Invoke(1, ref result);
                        OnInitModel?.Invoke(2, ref result);
                        FillList(placesListBox, Model.Places);
                        int index = Model.Places.IndexOf(Model.SubAddress);
                        placesListBox.SelectedItemIndex = index >= 0 ? index : 0;
                    }
                    break;
                case NewDocumentTab:
                    UpdateNewDocumentPage();
                    break;
                case EmailAddressTab:
                    emailPage.UpdateEmailItems();
                    break;
            }
        }

        private void FillList(BriraLin.Controls.ListBox list, List<string> items)
        {
            list.BeginLayout();
            try
            {
                for (int i = 0; i < items.Count; i++)
                {
                    PopupTextButton item = new PopupTextButton();
                    item.BorderedSelection = true;
                    if (theme != null)
                        item.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
                    item.ItemText.Text = items[i];
                    item.Tag = i + 1;
                    item.Height = HostUIContainer.ScaleToDpi(30);
                    item.Init(this, list);
                    if (theme != null)
                        item.ApplyTheme(theme);
                    list.AddItem(item);
                }
            }
            finally
            {
                list.EndLayout(false);
            }
        }

        private void UpdateNewDocumentPage()
        {
            lockControlsUpdate = true;
            try
            {
                F4NewNameText.Text = Model.NewDocumentName;
                F5EditNowCheck.Checked = Model.EditNewDocumentNow;
                F5EditLaterCheck.Checked = !Model.EditNewDocumentNow;
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        /// <summary>
        /// The link text follows the address until the user types one.
        /// </summary>
        private void SetAddressText(string text)
        {
            if (textToDisplayEdited || !Model.TextToDisplayEnabled)
                return;
            lockControlsUpdate = true;
            F1TextText.Text = text;
            lockControlsUpdate = false;
        }

        private void FilesListBox_OnSelectedItemChanged(object sender, int index)
        {
            List<string> files = Model.Files;
            if (index >= 0 && index < files.Count)
            {
                F4AddressText.Text = files[index];
                SetAddressText(files[index]);
            }
        }

        private void EmailPage_OnFilePathChanged(string path, bool isFile)
        {
            if (!isFile)
                SetAddressText(path.Length > 0 ? "mailto:" + path : string.Empty);
        }

        private void EmailPage_OnTargetFrameChanged(string targetFrame)
        {
            F9TargetFrameText.Text = targetFrame;
        }

        private void EmailPage_OnRemoveLink(object sender, EventArgs e)
        {
            RemoveLink();
        }

        #endregion

        #region Actions

        private void ReadControls()
        {
            if (Model.TextToDisplayEnabled)
                Model.TextToDisplay = F1TextText.Text;
            Model.ScreenTip = F2ScreenTipText.Text;
            Model.TargetFrame = F9TargetFrameText.Text;
            // "file#place" gives the place in that file.
            string address = F4AddressText.Text.Trim();
            int hash = address.IndexOf('#');
            Model.Address = hash >= 0 ? address.Substring(0, hash) : address;
            Model.SubAddress = hash >= 0 ? address.Substring(hash + 1) : string.Empty;
            Model.NewDocumentName = F4NewNameText.Text.Trim();
        }

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ReadControls();
            if (activeTab == EmailAddressTab)
            {
                emailPage.SaveRecentEmail();
                recentEmails = emailPage.RecentEmails;
            }
            OnApply?.Invoke(activeTab, activeTab == PlaceInDocumentTab ? placesListBox.SelectedItemIndex : -1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void RemoveLink()
        {
            if (string.IsNullOrEmpty(Model.HyperlinkName))
                return;
            try
            {
                Model.RemoveHyperlink();
            }
            catch (Exception error)
            {
                AppLogger.Error("InsertHyperlinkDialog.RemoveLink: failed", error);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void SetEditNow(bool now)
        {
            Model.EditNewDocumentNow = now;
            UpdateNewDocumentPage();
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
                    if (!stillPressed) FocusText(F1TextText);
                    return true;
                case Keys.F2:
                    if (!stillPressed) FocusText(F2ScreenTipText);
                    return true;
                case Keys.F3:
                    if (!stillPressed) SetActiveTab((activeTab + 1) % TabNames.Length);
                    return true;
                case Keys.F9:
                    if (!stillPressed) FocusText(F9TargetFrameText);
                    return true;
                case Keys.F12:
                case Keys.Return:
                    if (!stillPressed) EnterButton_ClickButtonArea(EnterButton, null);
                    return true;
            }

            if (activeTab == EmailAddressTab)
                return emailPage.ProcessKeyDown(keyData, stillPressed);

            if (stillPressed)
                return false;
            switch (keyData)
            {
                case Keys.F4:
                    if (activeTab == ExistingFileTab)
                        FocusText(F4AddressText);
                    else if (activeTab == NewDocumentTab)
                        FocusText(F4NewNameText);
                    return true;
                case Keys.F5:
                    if (activeTab == NewDocumentTab)
                        SetEditNow(!Model.EditNewDocumentNow);
                    return true;
                case Keys.F6:
                    if (activeTab == ExistingFileTab)
                        filesListBox.SelectPreviousItem();
                    else if (activeTab == PlaceInDocumentTab)
                        placesListBox.SelectPreviousItem();
                    return true;
                case Keys.F7:
                    if (activeTab == ExistingFileTab)
                        filesListBox.SelectNextItem();
                    else if (activeTab == PlaceInDocumentTab)
                        placesListBox.SelectNextItem();
                    return true;
                case Keys.F8:
                    RemoveLink();
                    return true;
            }
            return false;
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            if (base.ProcessKeyUp(keyData))
                return true;
            if (activeTab == EmailAddressTab)
                return emailPage.ProcessKeyUp(keyData);
            return false;
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            if (activeTab == EmailAddressTab)
                emailPage.ProcessMouseMessage(message, wParam, lParam);
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
        {
            if (sender == F1TextButton)
                FocusText(F1TextText);
            else if (sender == F2ScreenTipButton)
                FocusText(F2ScreenTipText);
            else if (sender == F3LinkToButton)
                SetActiveTab((activeTab + 1) % TabNames.Length);
            else if (sender == F9TargetFrameButton)
                FocusText(F9TargetFrameText);
            else if (sender == F4AddressButton)
                FocusText(F4AddressText);
            else if (sender == F6FilePreviousButton)
                filesListBox.SelectPreviousItem();
            else if (sender == F7FileNextButton)
                filesListBox.SelectNextItem();
            else if (sender == F6PlacePreviousButton)
                placesListBox.SelectPreviousItem();
            else if (sender == F7PlaceNextButton)
                placesListBox.SelectNextItem();
            else if (sender == F4NewNameButton)
                FocusText(F4NewNameText);
            else if (sender == F5EditNowButton)
                SetEditNow(!Model.EditNewDocumentNow);
            else if (sender == F8RemoveLinkButton)
                RemoveLink();
        }

        protected override void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == F5EditNowCheck)
                SetEditNow(true);
            else if (sender == F5EditLaterCheck)
                SetEditNow(false);
        }

        #endregion

        #region Designer

        /// <summary>
        /// The pages sit on their own panels, so their controls get the theme here.
        /// </summary>
        private void ApplyThemeToPage(DialogPanel page)
        {
            page.BackColor = mainPanel.BackColor;
            Color fore = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            Font textFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            foreach (Control control in page.Controls)
            {
                if (control is SharpButton)
                    InitializeKeyButton((SharpButton)control, buttonFont);
                else if (control is TextBoxEx)
                {
                    TextBoxEx text = (TextBoxEx)control;
                    text.Font = textFont;
                    text.TextFont = textFont;
                }
                else if (!(control is BriraLin.Controls.ListBox))
                {
                    control.Font = textFont;
                    control.ForeColor = fore;
                }
            }
        }

        /// <summary>
        /// Builds a page's controls with the main panel's helpers, then moves them onto the page.
        /// </summary>
        private DialogPanel NewPage(Action addControls)
        {
            int before = mainPanel.Controls.Count;
            addControls();
            DialogPanel page = new DialogPanel();
            page.Dock = DockStyle.Fill;
            while (mainPanel.Controls.Count > before)
            {
                Control control = mainPanel.Controls[before];
                mainPanel.Controls.Remove(control);
                page.Controls.Add(control);
            }
            page.Visible = false;
            pagePanel.Controls.Add(page);
            return page;
        }

        private BriraLin.Controls.ListBox NewList(int left, int top, int width, int height)
        {
            BriraLin.Controls.ListBox list = new BriraLin.Controls.ListBox();
            list.Location = new Point(left, top);
            list.Size = new Size(width, height);
            mainPanel.Controls.Add(list);
            return list;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.F1TextButton = NewKeyButton("F1", 10, 8);
            this.F1TextText = NewText("Text to display:", 62, 8, 480);
            this.F1TextText.TextChanged += delegate { if (!lockControlsUpdate) textToDisplayEdited = true; };
            this.F2ScreenTipButton = NewKeyButton("F2", 552, 8);
            this.F2ScreenTipText = NewText("ScreenTip:", 604, 8, 256);
            this.F3LinkToButton = NewKeyButton("F3", 10, 42);
            this.linkToText = NewHeader(string.Empty, 62, 42, 480);
            this.F9TargetFrameButton = NewKeyButton("F9", 552, 42);
            this.F9TargetFrameText = NewText("Target frame:", 604, 42, 256);

            this.pagePanel = new DialogPanel();
            this.pagePanel.Location = new Point(10, 76);
            this.pagePanel.Size = new Size(850, 420);
            this.mainPanel.Controls.Add(this.pagePanel);

            this.filePage = NewPage(delegate
            {
                this.F4AddressButton = NewKeyButton("F4", 0, 0);
                this.F4AddressText = NewText("Address:", 52, 0, 798);
                this.F6FilePreviousButton = NewKeyButton("F6", 0, 36);
                this.F7FileNextButton = NewKeyButton("F7", 0, 68);
                this.filesListBox = NewList(52, 36, 798, 340);
            });
            this.filesListBox.OnSelectedItemChanged += new BriraLin.Controls.ListBox.SelectedItem_Changed(FilesListBox_OnSelectedItemChanged);

            this.placePage = NewPage(delegate
            {
                NewHeader("Select a place in this document:", 52, 0, 798);
                this.F6PlacePreviousButton = NewKeyButton("F6", 0, 36);
                this.F7PlaceNextButton = NewKeyButton("F7", 0, 68);
                this.placesListBox = NewList(52, 36, 798, 340);
            });

            this.newDocumentPage = NewPage(delegate
            {
                this.F4NewNameButton = NewKeyButton("F4", 0, 0);
                this.F4NewNameText = NewText("Name of new document:", 52, 0, 798);
                this.newDocumentFolder = NewValue(string.Empty, 52, 34, 798);
                this.F5EditNowButton = NewKeyButton("F5", 0, 68);
                this.F5EditLaterCheck = NewRadio("Edit the new document later", 52, 100, 300);
                this.F5EditNowCheck = NewRadio("Edit the new document now", 52, 68, 300);
            });

            this.emailPage = new EmailAddrLink();
            this.emailPage.Dock = DockStyle.Fill;
            this.emailPage.Visible = false;
            this.pagePanel.Controls.Add(this.emailPage);

            this.F8RemoveLinkButton = NewKeyButton("F8  Remove Link", 10, 508, 150);
            this.F8RemoveLinkButton.Visible = false;
            this.EnterButton = NewEnterButton("Enter  OK", 760, 508);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(872, 592);
            this.Name = "InsertHyperlinkDialog";
            this.Text = "Insert Hyperlink";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
