/*
 * Edits the colors of a theme held as a deep copy of its XML element and saves that element as a
 * theme file. LoadTheme clones the element from the theme manager. Each color change writes part
 * values into the clone and calls ThemeChanged, which parses it into editedTheme for the preview
 * and, while Try on is active, for the whole UI. Save writes the element into the custom themes
 * folder, re-reads the themes and selects the saved one. Cancel, Escape and closing reapply the
 * current theme name to undo a try-on. Function keys are lit on key down and clicked on key up,
 * and the theme files menu defers each action with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The Color Theme Editor: the colors of a theme are edited group by group
    /// with a live preview, optionally tried on the whole UI, and saved as a
    /// theme file in the themes folder.
    /// </summary>
    [PresenterBinding(typeof(EmptyPresenter))]
    internal class ColorThemeEditorDialog : MyFormBase<EmptyModel>, IEmptyView
    {
        /// <summary>
        /// Each menu item stores one of these action keys in its Tag. FilesMenu_OnItemClick and
        /// CreateFilesMenuIcon switch on them, so they must stay distinct constants.
        /// </summary>
        private const string FolderAction = "folder";
        private const string ImportAction = "import";
        private const string ExportAction = "export";
        private const string ResetAction = "reset";
        private const string DeleteAction = "delete";

        // Colors of the theme files menu icons.
        private static readonly Color IconLineColor = Color.FromArgb(70, 70, 70);
        private static readonly Color IconAccentColor = Color.FromArgb(24, 160, 191);
        /// <summary>
        /// The folder icon uses two shades: the light one for the front and the dark one for the
        /// back, the tab and the outline.
        /// </summary>
        private static readonly Color IconFolderColor = Color.FromArgb(240, 190, 80);
        private static readonly Color IconFolderDarkColor = Color.FromArgb(196, 146, 46);
        private static readonly Color IconDeleteColor = Color.FromArgb(200, 60, 50);

        private WideButton NameKeyButton;
        private TextBox NameTextBox;
        private Label BasedOnLabel;
        /// <summary>
        /// GroupButtons lists these eight buttons in F2 to F9 order, and their Tags "0" to "7" are
        /// the group indexes, so button i shows ThemeColorGroups.All[i].
        /// </summary>
        private WideButton F2GroupButton;
        private WideButton F3GroupButton;
        private WideButton F4GroupButton;
        private WideButton F5GroupButton;
        private WideButton F6GroupButton;
        private WideButton F7GroupButton;
        private WideButton F8GroupButton;
        private WideButton F9GroupButton;
        private Label GroupHeaderLabel;
        private ThemeColorList ColorList;
        private ThemePreview Preview;
        private WideButton ChangeColorButton;
        private Panel FolderButtonBox;
        private WideButton FolderButton;
        private Label FolderLabel;
        /// <summary>
        /// Checked mirrors triedOn. UpdateTryOnButton pushes triedOn into the checkbox, and the
        /// change handler toggles only when the two differ, so the two updates cannot call each
        /// other in a loop.
        /// </summary>
        private WideCheckBox TryOnButton;
        private ShadowBox EnterButtonBox;
        private SharpButton EnterButton;

        // The theme the dialog itself is drawn with.
        private ThemeInfo theme = null;

        // A working copy of the theme's own XML element — the colors are
        // edited there, and the saved file is this element.
        private XmlElement themeNode = null;
        /// <summary>
        /// This is the manager's name for the loaded theme. Reset reloads it, Delete removes it,
        /// and Save compares the typed name against it.
        /// </summary>
        private string baseThemeName = null;
        /// <summary>
        /// This is true when the loaded theme's file lies in the custom themes folder. Save may
        /// then reuse or rename that file, and the files menu offers Delete.
        /// </summary>
        private bool editingOwnTheme = false;

        // The edited theme, parsed from themeNode after every change.
        private ThemeInfo editedTheme = null;

        /// <summary>
        /// The index into ThemeColorGroups.All. It starts at 1, so the first load shows the group
        /// on the F3 button, and every later load keeps whichever group was last shown.
        /// </summary>
        private int groupIndex = 1;
        private bool triedOn = false;  // the UI wears the edited theme
        /// <summary>
        /// This is set after a successful save. From then on UndoTryOn does nothing, so closing
        /// does not replace the newly selected theme with the old one.
        /// </summary>
        private bool saved = false;
        /// <summary>
        /// Together with loadedName this feeds HasChanges. LoadTheme clears it, and SetColor and
        /// SetColors set it.
        /// </summary>
        private bool colorsChanged = false;
        private string loadedName = null;
        /// <summary>
        /// These three fields track the one function key being held. Key down fills them and lights
        /// the button, key up of the same key clears them and runs the click. No second key is
        /// tracked while one is held.
        /// </summary>
        private Keys pressedKey = Keys.None;
        private Action<bool> pressedHighlight = null;
        private Action pressedClick = null;
        /// <summary>
        /// The menu is created on the first F10, reused afterwards and disposed in OnFormClosed.
        /// </summary>
        private DropDownForm filesMenu = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Selecting an entry in the list highlights its part in the preview. With no selected
        /// entry the ?. yields null and the highlight is cleared.
        /// </summary>
        public ColorThemeEditorDialog()
        {
            InitializeComponent();

            ColorList.SelectedEntryChanged += delegate
            {
                Preview.HighlightPart = ColorList.SelectedEntry?.Part;
            };
        }

        /// <summary>
        /// Builds a new array on each call, in F2 to F9 order, so position i always matches group
        /// index i.
        /// </summary>
        private WideButton[] GroupButtons
        {
            get { return new WideButton[] { F2GroupButton, F3GroupButton, F4GroupButton, F5GroupButton, F6GroupButton, F7GroupButton, F8GroupButton, F9GroupButton }; }
        }

        /// <summary>
        /// Must run before the dialog is shown: it wires each button to this form, then loads the
        /// current theme. LoadTheme uses UIContainer, so it has to follow base.Init.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            base.Init(container);

            NameKeyButton.Init(this, null);
            ChangeColorButton.Init(this, null);
            FolderButton.Init(this, null);
            TryOnButton.Init(this, null);

            WideButton[] groupButtons = GroupButtons;
            for (int i = 0; i < groupButtons.Length; ++i)
            {
                groupButtons[i].Init(this, null);
                // Buttons beyond the number of groups get an empty label. For example, with six
                // groups F8 and F9 are blank, and their indexes 6 and 7 are ignored by ShowGroup.
                groupButtons[i].LabelText = i < ThemeColorGroups.All.Length ? ThemeColorGroups.All[i].Name : string.Empty;
            }

            LoadTheme(UIContainer.CurrentThemeName);
            UpdateFolderLabel();
            UpdateTryOnButton();
        }

        #region The theme being edited

        // Starts over from a theme in the manager: a fresh copy of its element,
        // so Reset the changes comes back to exactly this.
        private void LoadTheme(string name)
        {
            // When the manager has no element for the name, the current state is kept. On the
            // first load themeNode stays null, so OnShown reports the failure and closes.
            XmlNode node = UIContainer.Manager.GetThemeNode(name);
            if (node == null)
            {
                AppLogger.Warn("ColorThemeEditor: the xml of theme '" + name + "' was not found");
                return;
            }

            baseThemeName = name;
            // A deep clone keeps every edit away from the manager's own element, so reloading the
            // same name gives back the original colors.
            themeNode = (XmlElement)node.CloneNode(true);
            editingOwnTheme = IsInThemesFolder(UIContainer.Manager.GetThemeFile(name));

            // Your own theme keeps its name and file; an installed one starts
            // out as the name you can save it under.
            NameTextBox.Text = editingOwnTheme ? name : UniqueThemeName(name + " copy");
            // This is the baseline for HasChanges, so editing only the name also counts as a
            // change.
            loadedName = NameTextBox.Text;
            colorsChanged = false;
            UpdateBasedOnLabel();
            // Parsing must come before ShowGroup, because the list reads its colors through
            // ColorOf from editedTheme.
            ThemeChanged();
            ShowGroup(groupIndex);
        }

        /// <summary>
        /// Compares the full directory of the file with the custom themes folder, ignoring case and
        /// a trailing separator. A null or empty path, or any path exception, yields false, so the
        /// theme is treated as installed.
        /// </summary>
        private bool IsInThemesFolder(string file)
        {
            if (string.IsNullOrEmpty(file)) return false;
            try
            {
                return string.Equals(Path.GetFullPath(Path.GetDirectoryName(file)).TrimEnd(Path.DirectorySeparatorChar),
                                     Path.GetFullPath(UIContainer.CustomThemesDirectory).TrimEnd(Path.DirectorySeparatorChar),
                                     StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Tries the name as it is, then the name followed by " 2", " 3" and so on, until the
        /// manager has no theme by that name.
        /// </summary>
        private string UniqueThemeName(string name)
        {
            string tryName = name;
            for (int i = 2; UIContainer.Manager.ContainsTheme(tryName); ++i) tryName = name + " " + i;
            return tryName;
        }

        /// <summary>
        /// The label tells whether Save overwrites the user's own theme or creates a copy.
        /// </summary>
        private void UpdateBasedOnLabel()
        {
            BasedOnLabel.Text = editingOwnTheme ? "Your theme \"" + baseThemeName + "\", edited in place"
                                                : "A copy of \"" + baseThemeName + "\"";
        }

        #endregion

        #region Editing the theme element

        // The <part> element for a part, in the theme's own element.
        private XmlElement PartElement(ThemePartNames part)
        {
            return PartElement(themeNode, part);
        }

        /// <summary>
        /// Scans only the direct children of owner and returns the first "part" element whose name
        /// attribute equals the enum name. LocalName is compared, so namespace prefixes don't
        /// matter. Returns null when there is no match.
        /// </summary>
        private static XmlElement PartElement(XmlElement owner, ThemePartNames part)
        {
            string name = part.ToString();
            foreach (XmlNode node in owner.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.LocalName == "part" && element.GetAttribute("name") == name) return element;
            }
            return null;
        }

        /// <summary>
        /// Until a theme has been parsed, every entry shows black.
        /// </summary>
        private Color ColorOf(ThemePartNames part)
        {
            return editedTheme != null ? editedTheme.GetColorOf(part) : Color.Black;
        }

        /// <summary>
        /// Writes each generated color either as a direct part of the theme or inside the menuFont
        /// element whose id matches. A color whose menuFont id is not found is skipped. The theme
        /// is parsed once, after all writes.
        /// </summary>
        private void SetColors(List<ThemeGenerator.GeneratedColor> colors)
        {
            if (themeNode == null) return;
            colorsChanged = true;
            foreach (ThemeGenerator.GeneratedColor generated in colors)
            {
                // MenuFont entries go into their menuFont element.
                if (generated.MenuFont == null) WritePart(generated.Part, generated.Color);
                else
                {
                    XmlElement menuFont = MenuFontElement(generated.MenuFont);
                    if (menuFont != null) WritePart(menuFont, generated.Part, generated.Color);
                }
            }
            ThemeChanged();
        }

        /// <summary>
        /// Does nothing without a loaded element; otherwise it writes one part and refreshes once.
        /// </summary>
        private void SetColor(ThemePartNames part, Color color)
        {
            if (themeNode == null) return;
            colorsChanged = true;
            WritePart(part, color);
            ThemeChanged();
        }

        private void WritePart(ThemePartNames part, Color color)
        {
            WritePart(themeNode, part, color);
        }

        /// <summary>
        /// Returns the first direct child "menuFont" element whose id attribute equals id, or null.
        /// </summary>
        private XmlElement MenuFontElement(string id)
        {
            foreach (XmlNode node in themeNode.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.LocalName == "menuFont" && element.GetAttribute("id") == id) return element;
            }
            return null;
        }

        /// <summary>
        /// A missing part is created in the owner's namespace and appended at the end, so any color
        /// can be set even when the theme didn't list it. The value is stored as text from
        /// ThemeColorList.ToHex.
        /// </summary>
        private void WritePart(XmlElement owner, ThemePartNames part, Color color)
        {
            XmlElement element = PartElement(owner, part);
            if (element == null)
            {
                element = owner.OwnerDocument.CreateElement("part", owner.NamespaceURI);
                element.SetAttribute("name", part.ToString());
                owner.AppendChild(element);
            }
            element.SetAttribute("value", ThemeColorList.ToHex(color));
        }

        #endregion

        #region The live theme

        // Parses the theme element into a theme and shows it in the preview;
        // if Try on Word is on, the whole UI wears it too.
        private void ThemeChanged()
        {
            // When the element can't be parsed, editedTheme and the preview keep the last readable
            // state, and the list still redraws from it.
            if (themeNode == null) return;

            ThemeInfo edited = ThemeInfo.CreateTheme(themeNode, UIContainer.Manager);
            if (edited == null)
            {
                AppLogger.Warn("ColorThemeEditor: the edited theme could not be read");
                return;
            }

            editedTheme = edited;
            Preview.ShowTheme(editedTheme);
            ColorList.Invalidate();

            // While trying on, every color change is pushed to the whole UI as well.
            if (triedOn) UIContainer.PreviewTheme(editedTheme);
        }

        /// <summary>
        /// An index outside ThemeColorGroups.All is ignored, so groupIndex and the selected button
        /// always point to an existing group.
        /// </summary>
        private void ShowGroup(int index)
        {
            if (index < 0 || index >= ThemeColorGroups.All.Length) return;
            groupIndex = index;

            WideButton[] groupButtons = GroupButtons;
            for (int i = 0; i < groupButtons.Length; ++i) groupButtons[i].Selected = i == index;

            ThemeColorGroups.Group group = ThemeColorGroups.All[index];
            // The header reads "group name — hint".
            GroupHeaderLabel.Text = group.Name + " — " + group.Hint;
            // The list is given ColorOf so it reads each entry's color from the edited theme, not
            // from the dialog's own theme.
            ColorList.ShowGroup(group, ColorOf);
        }

        /// <summary>
        /// Opens the color picker styled with the dialog's own theme and seeded with the entry's
        /// current color. Cancelling it leaves everything unchanged.
        /// </summary>
        private void ChangeSelectedColor()
        {
            ThemeColorGroups.Entry entry = ColorList.SelectedEntry;
            if (entry == null) return;

            using (MoreColorsDialog dialog = new MoreColorsDialog(this))
            {
                dialog.CaptionText = "More Colors";
                dialog.Init(UIContainer);
                dialog.ApplyTheme(theme);
                dialog.SetActiveColor(ColorOf(entry.Part));
                dialog.SetWindowPosition();

                if (dialog.ShowDialog(UIContainer.Manager) != DialogResult.OK) return;

                // A color with a base other than None regenerates the whole family derived from
                // that base, not just the chosen entry.
                if (entry.Base != ThemeGenerator.BaseColor.None) SetColors(ThemeGenerator.Generate(entry.Base, dialog.SelectedColor));
                else SetColor(entry.Part, dialog.SelectedColor);
            }
        }

        #endregion

        #region Try on Word

        /// <summary>
        /// One switch drives both the F11 key and the checkbox.
        /// </summary>
        private void ToggleTryOn()
        {
            if (triedOn) UndoTryOn();
            else TryOn();
        }

        /// <summary>
        /// Without a parsed theme there is nothing to show, and the flag stays off.
        /// </summary>
        private void TryOn()
        {
            if (editedTheme == null) return;
            triedOn = true;
            UpdateTryOnButton();
            UIContainer.PreviewTheme(editedTheme);
        }

        /// <summary>
        /// Reapplies the current theme name, which still names the theme in use before trying on.
        /// Repeated calls do nothing once triedOn is cleared, and after a save the selected saved
        /// theme is left in place.
        /// </summary>
        private void UndoTryOn()
        {
            if (triedOn && !saved)
            {
                triedOn = false;
                UpdateTryOnButton();
                UIContainer.OnThemeChanged(UIContainer.CurrentThemeName);
            }
        }

        /// <summary>
        /// Assigning only on a difference avoids raising OnCheckedChanged when nothing changed.
        /// </summary>
        private void UpdateTryOnButton()
        {
            if (TryOnButton.Checked != triedOn) TryOnButton.Checked = triedOn;
        }

        #endregion

        #region Theme files

        private void UpdateFolderLabel()
        {
            // An empty ThemesFolder means the default folder is in use; ChooseFolder stores the
            // default that way.
            string text = UIContainer.CustomThemesDirectory + (string.IsNullOrEmpty(HostUIContainer.ThemesFolder) ? "  (default)" : string.Empty);
            FolderLabel.Text = WrapPath(text, FolderLabel.Font, FolderLabel.ClientSize.Width);
        }

        // A long path has no spaces to wrap on, so the label breaks it after
        // the separators that fit.
        private static string WrapPath(string path, Font font, int width)
        {
            // Splits the path after each backslash, keeping the backslash, and starts a new line
            // when the next piece would make the line wider than width. For example, if "C:\Data\"
            // fits but "C:\Data\Themes\" does not, the lines become "C:\Data\" and "Themes\" plus
            // the rest.
            if (width <= 0) return path;

            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
            StringBuilder lines = new StringBuilder();
            string line = string.Empty;
            foreach (string piece in Regex.Split(path, @"(?<=\\)"))
            {
                // A line that is still empty always takes the next piece, even when it is too wide
                // alone, so no empty line is emitted.
                if (line.Length > 0 && TextRenderer.MeasureText(line + piece, font, Size.Empty, flags).Width > width)
                {
                    lines.AppendLine(line);
                    line = string.Empty;
                }
                line += piece;
            }
            lines.Append(line);
            return lines.ToString();
        }

        /// <summary>
        /// Stores the chosen folder, or an empty string when it equals the default, so the label
        /// can mark the default. If the current theme is no longer listed, another one is selected.
        /// If the own theme being edited is gone, the editor switches to copy mode.
        /// </summary>
        private void ChooseFolder()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "The folder with your color themes. The editor saves them there, and BriraLin looks for them there.";
                dialog.ShowNewFolderButton = true;
                if (Directory.Exists(UIContainer.CustomThemesDirectory)) dialog.SelectedPath = UIContainer.CustomThemesDirectory;

                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                string folder = dialog.SelectedPath;
                bool isDefault = string.Equals(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar),
                                               Path.GetFullPath(UIContainer.DefaultCustomThemesDirectory).TrimEnd(Path.DirectorySeparatorChar),
                                               StringComparison.OrdinalIgnoreCase);

                UIContainer.SetThemesFolder(isDefault ? string.Empty : folder);
                UpdateFolderLabel();

                // The current theme may not be in the new folder.
                if (!UIContainer.Manager.ContainsTheme(UIContainer.CurrentThemeName))
                {
                    string name = UIContainer.Manager.ContainsTheme("Default") ? "Default" : null;
                    // The name stays null only when "Default" is missing. The loop then takes the
                    // first key and keeps it. With no themes at all, nothing is selected.
                    foreach (string themeName in UIContainer.Manager.Themes.Keys) if (name == null) name = themeName;
                    if (name != null) UIContainer.SelectTheme(name, true);
                }
                if (editingOwnTheme && !UIContainer.Manager.ContainsTheme(baseThemeName))
                {
                    editingOwnTheme = false;
                    UpdateBasedOnLabel();
                }
            }
        }

        // A theme name made fit for a file name.
        private static string FileNameOf(string themeName)
        {
            string fileName = themeName;
            foreach (char invalid in Path.GetInvalidFileNameChars()) fileName = fileName.Replace(invalid, '_');
            return fileName.Trim().TrimEnd('.');
        }

        // Saves the theme being edited as its own file, named after the theme.
        private bool Save()
        {
            if (themeNode == null) return false;

            string name = NameTextBox.Text.Trim();
            // Rejects a name that becomes empty as a file name, such as "...".
            if (name.Length == 0 || FileNameOf(name).Length == 0)
            {
                MessageBoxForm.ShowMessageBox(this, "Enter a name for the theme.", "Color Theme Editor", ContentAlignment.MiddleCenter, false);
                NameTextBox.Focus();
                return false;
            }

            // An own theme keeps its name; any other name must be free.
            bool sameOwnTheme = editingOwnTheme && name == baseThemeName;
            // Plain == is used, so only the exact stored name counts as the same own theme. Any
            // other name must be unknown to the manager.
            if (!sameOwnTheme && UIContainer.Manager.ContainsTheme(name))
            {
                MessageBoxForm.ShowMessageBox(this, "There is already a theme named \"" + name + "\". Choose another name.", "Color Theme Editor", ContentAlignment.MiddleCenter, false);
                NameTextBox.Focus();
                NameTextBox.SelectAll();
                return false;
            }

            try
            {
                string folder = UIContainer.CustomThemesDirectory;
                string currentFile = editingOwnTheme ? UIContainer.Manager.GetThemeFile(baseThemeName) : null;
                // The file name comes from the theme name. If the theme is not keeping its own
                // file and "Dark.xml" exists, the loop in the else branch tries "Dark 2.xml", then
                // "Dark 3.xml", and so on.
                string file = Path.Combine(folder, FileNameOf(name) + ".xml");

                // The file the theme is already in keeps its name, as long as
                // its own name doesn't change.
                if (currentFile != null && string.Equals(Path.GetFullPath(currentFile), Path.GetFullPath(file), StringComparison.OrdinalIgnoreCase)) file = currentFile;
                else for (int i = 2; File.Exists(file); ++i) file = Path.Combine(folder, FileNameOf(name) + " " + i + ".xml");

                // The working element itself is renamed and loses its id, so later exports and
                // saves start from these values.
                themeNode.SetAttribute("name", name);
                if (themeNode.HasAttribute("id")) themeNode.RemoveAttribute("id");

                XmlUIManager.WriteThemeFile(themeNode, file);
                AppLogger.Info("ColorThemeEditor: saved theme '" + name + "' to '" + file + "'");

                // A renamed theme leaves its old file behind; that file goes,
                // and the themes are read again.
                if (currentFile != null && !string.Equals(currentFile, file, StringComparison.OrdinalIgnoreCase) && File.Exists(currentFile)) File.Delete(currentFile);
                // The themes are re-read before SelectTheme so the manager knows the new name.
                UIContainer.SyncCustomThemes(false);

                // saved must be set before closing, so UndoTryOn won't overwrite the theme
                // selected on the next line.
                saved = true;
                triedOn = false;
                UIContainer.SelectTheme(name, true);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception in writing, deleting or reloading lands here; the user sees the
                // message and the dialog stays open.
                AppLogger.Error("ColorThemeEditor: could not save the theme", ex);
                MessageBoxForm.ShowMessageBox(this, "The theme could not be saved: " + ex.Message, "Color Theme Editor", ContentAlignment.MiddleCenter, false);
                return false;
            }
        }

        /// <summary>
        /// Compares the trimmed name with the loaded one. For example, "Dark copy " against "Dark
        /// copy" is not a change.
        /// </summary>
        private bool HasChanges
        {
            get { return colorsChanged || NameTextBox.Text.Trim() != loadedName; }
        }

        /// <summary>
        /// With nothing changed it acts as Cancel, so no file is written for an untouched theme.
        /// </summary>
        private void SaveAndClose()
        {
            if (!HasChanges) { CancelAndClose(); return; }
            if (Save())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Try-on must be undone before closing so the UI goes back to the current theme.
        /// </summary>
        private void CancelAndClose()
        {
            UndoTryOn();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        /// <summary>
        /// Styles the dialog with its own theme, kept in the theme field for the color picker and
        /// the files menu; the edited theme is never used here. Labels and the name box use the
        /// theme font 2 points larger, the group header is bold, and the buttons are bold at 1
        /// point larger.
        /// </summary>
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;

            Color labelColor = theme.GetColorOf(ThemePartNames.TitleBarFont);
            // A single Font object is shared by all three labels.
            Font labelFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            foreach (Label label in new Label[] { BasedOnLabel, GroupHeaderLabel, FolderLabel })
            {
                label.ForeColor = labelColor;
                label.Font = labelFont;
            }

            NameTextBox.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Regular);
            // The folder label is rewrapped because wrapping depends on the font just set. The
            // guard covers the case where UIContainer is not yet set.
            if (UIContainer != null) UpdateFolderLabel();
            NameTextBox.BackColor = theme.GetColorOf(ThemePartNames.BackgroundArea);
            NameTextBox.ForeColor = theme.GetColorOf(ThemePartNames.BackgroundFont);

            GroupHeaderLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);

            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            TryOnButton.ApplyTheme(theme);
            TryOnButton.Font = buttonFont;
            foreach (WideButton button in new WideButton[] { NameKeyButton, ChangeColorButton, FolderButton })
            {
                button.ApplyTheme(theme);
                button.FKeyButton.Font = buttonFont;
                button.LabelButton.Font = buttonFont;
            }
            foreach (WideButton button in GroupButtons)
            {
                button.ApplyTheme(theme);
                button.FKeyButton.Font = buttonFont;
                button.LabelButton.Font = buttonFont;
            }

            ColorList.ApplyTheme(theme);
            Preview.BackColor = theme.GetColorOf(ThemePartNames.ButtonNoFocus);

            InitializeEnterButton(theme);
        }

        /// <summary>
        /// Writes the two gradient stops of each blend in place, into arrays created with two
        /// entries in InitializeComponent. UpdateDimBlends then runs after all colors are set.
        /// </summary>
        private void InitializeEnterButton(ThemeInfo theme)
        {
            EnterButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2);
            EnterButton.ForeColor = theme.GetColorOf(ThemePartNames.SwitchingButtonFont);
            EnterButton.BorderColor = theme.GetColorOf(ThemePartNames.SwitchingButton);
            EnterButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Rectangle;
            EnterButton.ColorHoverFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.SwitchingButtonHover1);
            EnterButton.ColorHoverFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.SwitchingButtonHover2);
            EnterButton.ColorClickFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.SwitchingButtonHover1);
            EnterButton.ColorClickFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.SwitchingButtonHover2);
            EnterButton.ColorFillBlend.iColor[0] = theme.GetColorOf(ThemePartNames.SwitchingButtonBack1);
            EnterButton.ColorFillBlend.iColor[1] = theme.GetColorOf(ThemePartNames.SwitchingButtonBack2);
            EnterButton.Left3DBorderColor1 = theme.GetColorOf(ThemePartNames.BackPanel1);
            EnterButton.Left3DBorderColor2 = theme.GetColorOf(ThemePartNames.BackPanel2);
            EnterButton.UseDisabledText = false;
            EnterButton.UpdateDimBlends();
        }

        #region Keyboard

        /// <summary>
        /// While the name box has focus, arrow keys, Enter and Escape act on it instead of on the
        /// dialog.
        /// </summary>
        private bool NameBeingEdited
        {
            get { return NameTextBox.Focused; }
        }

        /// <summary>
        /// Clearing ActiveControl takes focus off the box, so keys go back to the dialog's
        /// shortcuts.
        /// </summary>
        private void EndNameEdit()
        {
            if (NameBeingEdited) ActiveControl = null;
        }

        /// <summary>
        /// Maps each function key to its button; F11 is absent here because it belongs to the
        /// WideCheckBox. Unmapped keys give null.
        /// </summary>
        private WideButton ButtonOfKey(Keys key)
        {
            switch (key)
            {
                case Keys.F1: return NameKeyButton;
                case Keys.F2: return F2GroupButton;
                case Keys.F3: return F3GroupButton;
                case Keys.F4: return F4GroupButton;
                case Keys.F5: return F5GroupButton;
                case Keys.F6: return F6GroupButton;
                case Keys.F7: return F7GroupButton;
                case Keys.F8: return F8GroupButton;
                case Keys.F9: return F9GroupButton;
                case Keys.F10: return FolderButton;
                case Keys.F12: return ChangeColorButton;
                default: return null;
            }
        }

        /// <summary>
        /// Returns true with a highlight action and a click action for any mapped key, F11
        /// included. Both out values are null when it returns false.
        /// </summary>
        private bool ButtonOfKey(Keys key, out Action<bool> highlight, out Action click)
        {
            highlight = null;
            click = null;

            // F11 is the Try on checkbox.
            if (key == Keys.F11)
            {
                highlight = (bool state) => TryOnButton.HighlightFKeyButton(state, UserActivityType.FKey);
                click = TryOnButton.PerformClick;
                return true;
            }

            WideButton button = ButtonOfKey(key);
            if (button == null) return false;
            highlight = (bool state) => button.HighlightFKeyButton(state, UserActivityType.FKey);
            click = button.PerformClick;
            return true;
        }

        /// <summary>
        /// Turns off the highlight of a held key and forgets it, so a later key up runs no click.
        /// </summary>
        private void ReleasePressedKey()
        {
            if (pressedHighlight != null) pressedHighlight(false);
            pressedHighlight = null;
            pressedClick = null;
            pressedKey = Keys.None;
        }

        /// <summary>
        /// ESC is the dialog's own (ProcessKeyDown): it ends a name edit before it closes.
        /// </summary>
        public override DialogCaption EscapeCaption
        {
            get { return null; }
        }

        /// <summary>
        /// The base handler goes first. A mapped function key lights its button only on its first
        /// press while no other key is held; auto-repeat and extra keys are swallowed. Up and Down
        /// move the list selection unless the name is being edited, and then false lets the box
        /// handle them.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed)) return true;

            Action<bool> highlight;
            Action click;
            if (ButtonOfKey(keyData, out highlight, out click))
            {
                // For example, with F2 held, pressing F5 still returns true but neither lights nor
                // clicks F5.
                if (!stillPressed && pressedHighlight == null)
                {
                    EndNameEdit();
                    pressedKey = keyData;
                    pressedHighlight = highlight;
                    pressedClick = click;
                    highlight(true);
                }
                return true;
            }

            switch (keyData)
            {
                case Keys.Up: case Keys.Down:
                    if (NameBeingEdited) return false;
                    ColorList.MoveSelection(keyData == Keys.Up ? -1 : 1);
                    return true;
                case Keys.Enter:
                    if (stillPressed) return true;
                    if (NameBeingEdited) { EndNameEdit(); return true; }
                    // The save is posted with BeginInvoke, so it runs after the Enter press has
                    // been shown and this key handler has returned.
                    PressEnterButton(EnterButton, delegate { BeginInvoke(new Action(SaveAndClose)); });
                    return true;
                case Keys.Escape:
                    if (stillPressed) return true;
                    if (NameBeingEdited) { EndNameEdit(); return true; }
                    CancelAndClose();
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Releasing the held key clears the state first and then posts its click, so the click
        /// runs after the key event with no key marked as held. Releasing any other mapped key is
        /// swallowed.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            if (base.ProcessKeyUp(keyData)) return true;

            Action<bool> highlight;
            Action click;
            if (pressedHighlight != null && keyData == pressedKey)
            {
                Action pressed = pressedClick;
                ReleasePressedKey();
                BeginInvoke(pressed);
                return true;
            }
            return ButtonOfKey(keyData, out highlight, out click);
        }

        /// <summary>
        /// Always returns false, so the base mouse handling goes on. Only a button press inside the
        /// dialog's bounds and outside the name box ends the name edit; presses outside the dialog
        /// leave it as it is.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            base.ProcessMouseMessage(message, wParam, lParam);

            // A click that starts somewhere else ends the name editing —
            // unless it starts in the name box itself.
            if (NameBeingEdited && (message == Win32.WM_LBUTTONDOWN || message == Win32.WM_LBUTTONDBLCLK || message == Win32.WM_RBUTTONDOWN))
            {
                Point location = Control.MousePosition;
                if (Bounds.Contains(location) && !NameTextBox.RectangleToScreen(NameTextBox.ClientRectangle).Contains(location)) EndNameEdit();
            }
            return false;
        }

        #endregion

        #region Form events

        /// <summary>
        /// A key released while another window is active never reaches ProcessKeyUp, so the held
        /// key is dropped here to keep its highlight from sticking.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            ReleasePressedKey();
            base.OnDeactivate(e);
        }

        /// <summary>
        /// Try-on is undone before the base class handles the Escape click.
        /// </summary>
        protected override void OnEscapeClick(ref bool handled)
        {
            UndoTryOn();
            base.OnEscapeClick(ref handled);
        }

        /// <summary>
        /// Clearing focus lets the function keys work at once. If no theme element could be loaded
        /// in Init, the dialog reports it and closes.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ActiveControl = null;

            if (themeNode == null)
            {
                MessageBoxForm.ShowMessageBox(this, "The colors of the current theme could not be read.", "Color Theme Editor", ContentAlignment.MiddleCenter, false);
                CancelAndClose();
            }
        }

        /// <summary>
        /// Covers every way of closing: any try-on is undone and the lazily made menu is disposed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            UndoTryOn();
            if (filesMenu != null) { filesMenu.Dispose(); filesMenu = null; }
            base.OnFormClosed(e);
        }

        private void NameKeyButton_OnFKeyClicked(object sender, EventArgs e)
        {
            NameTextBox.Focus();
            NameTextBox.SelectAll();
        }

        /// <summary>
        /// The Tag string is the group index. Buttons beyond the number of groups parse to indexes
        /// that ShowGroup ignores.
        /// </summary>
        private void GroupButton_OnFKeyClicked(object sender, EventArgs e)
        {
            int index;
            if (sender is WideButton && int.TryParse(((WideButton)sender).Tag as string, out index)) ShowGroup(index);
        }

        private void ChangeColorButton_OnFKeyClicked(object sender, EventArgs e)
        {
            ChangeSelectedColor();
        }

        private void ColorList_ColorActivated(object sender, EventArgs e)
        {
            ChangeSelectedColor();
        }

        private void FolderButton_OnFKeyClicked(object sender, EventArgs e)
        {
            ShowThemeFilesMenu();
        }

        /// <summary>
        /// The click has already flipped Checked, so toggling is needed only when it no longer
        /// matches triedOn.
        /// </summary>
        private void TryOnButton_OnCheckedChanged(object sender, EventArgs e)
        {
            if (TryOnButton.Checked != triedOn) ToggleTryOn();
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            SaveAndClose();
        }

        #endregion

        #region Theme files menu

        /// <summary>
        /// The items are rebuilt on each opening, so the folder path is current and Delete appears
        /// only for an own theme. EndLayout runs in finally, positioning the menu at FolderButton
        /// even if adding an item throws.
        /// </summary>
        private void ShowThemeFilesMenu()
        {
            if (filesMenu == null)
            {
                filesMenu = new DropDownForm();
                filesMenu.EnableSelectionHover = true;
                filesMenu.Init(UIContainer);
                filesMenu.ApplyTheme(theme);
                filesMenu.OnItemClick += FilesMenu_OnItemClick;
            }

            filesMenu.BeginLayout();
            try
            {
                filesMenu.RemoveAll(true);
                AddFilesMenuItem("Themes folder...", UIContainer.CustomThemesDirectory, FolderAction);
                AddFilesMenuItem("Import theme...", "Add a theme file to your themes folder", ImportAction);
                AddFilesMenuItem("Export theme...", "Save this theme to a file of your choice", ExportAction);
                AddFilesMenuItem("Reset changes", "Back to the colors the editor opened with", ResetAction);
                if (editingOwnTheme)
                {
                    AddFilesMenuItem("Delete theme", "Delete \"" + baseThemeName + "\" and its file", DeleteAction);
                }
            }
            finally { filesMenu.EndLayout(FolderButton, 0, -1); }
            filesMenu.ShowPopup(this);
        }

        /// <summary>
        /// The action key in Tag is what FilesMenu_OnItemClick reads. Each item gets its own new
        /// icon bitmap.
        /// </summary>
        private void AddFilesMenuItem(string text, string status, string action)
        {
            PopupFunctionButton item = new PopupFunctionButton();
            item.ItemText.Text = text;
            item.StatusText.Text = status;
            item.StatusText.Visible = true;
            item.ImagePictureBox.Image = CreateFilesMenuIcon(action);
            item.ImagePictureBox.BorderStyle = BorderStyle.None;
            item.Tag = action;
            item.Init(filesMenu, null);
            item.ApplyTheme(theme);
            filesMenu.AddItem(item);
        }

        // Drawn on a 32 px grid, scaled to the screen's DPI.
        private static Bitmap CreateFilesMenuIcon(string action)
        {
            float scale = HostUIContainer.DPI / 96.0f;
            int size = (int)Math.Round(32 * scale, MidpointRounding.AwayFromZero);

            Bitmap image = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(image))
            using (Pen line = new Pen(IconLineColor, 2.2f))
            using (Pen accent = new Pen(IconAccentColor, 3.0f))
            using (SolidBrush accentFill = new SolidBrush(IconAccentColor))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.ScaleTransform(scale, scale);

                line.LineJoin = LineJoin.Round;
                line.StartCap = line.EndCap = LineCap.Round;
                accent.StartCap = accent.EndCap = LineCap.Round;

                switch (action)
                {
                    case FolderAction:
                        // A folder: the back with its tab, the front, and its outline.
                        using (SolidBrush folderDark = new SolidBrush(IconFolderDarkColor))
                        using (SolidBrush folder = new SolidBrush(IconFolderColor))
                        using (Pen outline = new Pen(IconFolderDarkColor, 1.2f))
                        {
                            g.FillPolygon(folderDark, new PointF[] { new PointF(3, 7), new PointF(12, 7), new PointF(15, 10), new PointF(29, 10), new PointF(29, 26), new PointF(3, 26) });
                            g.FillPolygon(folder, new PointF[] { new PointF(3, 13), new PointF(29, 13), new PointF(29, 26), new PointF(3, 26) });
                            g.DrawPolygon(outline, new PointF[] { new PointF(3, 13), new PointF(29, 13), new PointF(29, 26), new PointF(3, 26) });
                        }
                        break;

                    case ImportAction:
                        // Down into the tray.
                        DrawTray(g, line);
                        g.DrawLine(accent, 16, 4, 16, 16);
                        g.FillPolygon(accentFill, new PointF[] { new PointF(9.5f, 13), new PointF(22.5f, 13), new PointF(16, 21) });
                        break;

                    case ExportAction:
                        // Up out of the tray.
                        DrawTray(g, line);
                        g.DrawLine(accent, 16, 20, 16, 9);
                        g.FillPolygon(accentFill, new PointF[] { new PointF(9.5f, 11), new PointF(22.5f, 11), new PointF(16, 3) });
                        break;

                    case ResetAction:
                        // A circular arrow, drawn mirrored.
                        g.TranslateTransform(32, 0);
                        g.ScaleTransform(-1, 1);
                        // After the translate and flip, x is drawn at 32 − x, so the arc and the
                        // arrowhead come out mirrored within the same 32-unit square.
                        g.DrawArc(accent, 7, 7, 18, 18, -60, -270);
                        g.FillPolygon(accentFill, new PointF[] { new PointF(17.5f, 3.5f), new PointF(26, 8), new PointF(18.5f, 13.5f) });
                        break;

                    case DeleteAction:
                        using (Pen trash = new Pen(IconDeleteColor, 2.2f))
                        {
                            trash.LineJoin = LineJoin.Round;
                            trash.StartCap = trash.EndCap = LineCap.Round;

                            // Lid, handle, and the can with its lines.
                            g.DrawLine(trash, 6, 8, 26, 8);
                            g.DrawLines(trash, new PointF[] { new PointF(12.5f, 8), new PointF(13.5f, 4.5f), new PointF(18.5f, 4.5f), new PointF(19.5f, 8) });
                            g.DrawLines(trash, new PointF[] { new PointF(8.5f, 11), new PointF(10.5f, 28), new PointF(21.5f, 28), new PointF(23.5f, 11) });
                            g.DrawLine(trash, 13, 13, 13.6f, 24.5f);
                            g.DrawLine(trash, 16, 13, 16, 24.5f);
                            g.DrawLine(trash, 19, 13, 18.4f, 24.5f);
                        }
                        break;
                }
            }
            return image;
        }

        /// <summary>
        /// An open-topped tray from y 18 down to 27, shared by the import and export icons.
        /// </summary>
        private static void DrawTray(Graphics g, Pen line)
        {
            g.DrawLines(line, new PointF[] { new PointF(5, 18), new PointF(5, 27), new PointF(27, 27), new PointF(27, 18) });
        }

        private void FilesMenu_OnItemClick(object sender, bool keyboardPressed)
        {
            // The action runs after the menu's click has finished.
            string action = (sender as PopupItemBase)?.Tag as string;
            // A null sender or a Tag that isn't a string gives null, which matches no case, so the
            // click is ignored.
            switch (action)
            {
                case FolderAction:
                    BeginInvoke(new Action(ChooseFolder));
                    break;
                case ImportAction:
                    BeginInvoke(new Action(ImportTheme));
                    break;
                case ExportAction:
                    BeginInvoke(new Action(ExportTheme));
                    break;
                case ResetAction:
                    BeginInvoke(new Action(ResetChanges));
                    break;
                case DeleteAction:
                    BeginInvoke(new Action(DeleteTheme));
                    break;
            }
        }

        /// <summary>
        /// Reads any XML file and takes the first theme element in the theme namespace found
        /// anywhere in it. The element needs a name and must parse as a theme. It is then renamed
        /// to a free name, written into the themes folder and loaded, which discards any unsaved
        /// edits.
        /// </summary>
        private void ImportTheme()
        {
            string file;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Import a color theme";
                dialog.Filter = "Theme files (*.xml)|*.xml|All files (*.*)|*.*";
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                file = dialog.FileName;
            }

            try
            {
                XmlDocument library = new XmlDocument();
                // With no resolver, the loader fetches no external DTDs or entities named in the
                // file.
                library.XmlResolver = null;
                library.Load(file);

                XmlNamespaceManager ns = new XmlNamespaceManager(library.NameTable);
                ns.AddNamespace("bondns", "http://themes.example/customui");
                XmlElement themeElement = library.SelectSingleNode("//bondns:theme", ns) as XmlElement;

                string name = themeElement != null ? themeElement.GetAttribute("name") : null;
                if (string.IsNullOrEmpty(name) || ThemeInfo.CreateTheme(themeElement, UIContainer.Manager) == null)
                {
                    MessageBoxForm.ShowMessageBox(this, "This file holds no BriraLin color theme.", "Color Theme Editor", ContentAlignment.MiddleCenter, false);
                    return;
                }

                // A name already taken gets a number, for example "Ocean" becomes "Ocean 2".
                name = UniqueThemeName(name);
                themeElement.SetAttribute("name", name);

                string folder = UIContainer.CustomThemesDirectory;
                string target = Path.Combine(folder, FileNameOf(name) + ".xml");
                // File names are checked on their own, because two theme names can give the same
                // file name after FileNameOf.
                for (int i = 2; File.Exists(target); ++i) target = Path.Combine(folder, FileNameOf(name) + " " + i + ".xml");

                XmlUIManager.WriteThemeFile(themeElement, target);
                AppLogger.Info("ColorThemeEditor: imported theme '" + name + "' from '" + file + "' to '" + target + "'");

                UIContainer.SyncCustomThemes(false);
                // The imported file lies in the themes folder, so it loads as an own theme under
                // its new name.
                LoadTheme(name);
            }
            catch (Exception ex)
            {
                AppLogger.Error("ColorThemeEditor: could not import '" + file + "'", ex);
                MessageBoxForm.ShowMessageBox(this, "The theme could not be imported: " + ex.Message, "Color Theme Editor", ContentAlignment.MiddleCenter, false);
            }
        }

        /// <summary>
        /// Writes a clone, so the working element keeps its name and id. An empty name box falls
        /// back to the base theme's name, and the save dialog asks before overwriting.
        /// </summary>
        private void ExportTheme()
        {
            if (themeNode == null) return;

            string name = NameTextBox.Text.Trim();
            if (name.Length == 0) name = baseThemeName;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Export the color theme";
                dialog.Filter = "Theme files (*.xml)|*.xml";
                dialog.FileName = FileNameOf(name) + ".xml";
                dialog.OverwritePrompt = true;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                try
                {
                    XmlElement copy = (XmlElement)themeNode.CloneNode(true);
                    copy.SetAttribute("name", name);
                    if (copy.HasAttribute("id")) copy.RemoveAttribute("id");
                    XmlUIManager.WriteThemeFile(copy, dialog.FileName);
                    AppLogger.Info("ColorThemeEditor: exported theme '" + name + "' to '" + dialog.FileName + "'");
                }
                catch (Exception ex)
                {
                    AppLogger.Error("ColorThemeEditor: could not export to '" + dialog.FileName + "'", ex);
                    MessageBoxForm.ShowMessageBox(this, "The theme could not be exported: " + ex.Message, "Color Theme Editor", ContentAlignment.MiddleCenter, false);
                }
            }
        }

        /// <summary>
        /// Reloads the base theme from the manager. If that theme is no longer listed, for example
        /// after a folder change, nothing happens.
        /// </summary>
        private void ResetChanges()
        {
            if (baseThemeName != null && UIContainer.Manager.ContainsTheme(baseThemeName)) LoadTheme(baseThemeName);
        }

        /// <summary>
        /// Only an own theme can be deleted, and only after the user confirms. After the file is
        /// removed and the themes re-read, the UI moves to "Default" or the first theme if the
        /// current one is gone; otherwise the current theme is reapplied over any try-on. The
        /// dialog then closes as cancelled.
        /// </summary>
        private void DeleteTheme()
        {
            if (!editingOwnTheme) return;
            string name = baseThemeName;
            string file = UIContainer.Manager.GetThemeFile(name);

            if (MessageBoxForm.ShowMessageBox(this, "Delete the theme \"" + name + "\"? Its file is deleted too.\r\nEnter deletes it, Esc keeps it.",
                                              "Color Theme Editor", ContentAlignment.MiddleCenter, false) != DialogResult.OK) return;

            try
            {
                if (!string.IsNullOrEmpty(file) && File.Exists(file)) File.Delete(file);
                AppLogger.Info("ColorThemeEditor: deleted theme '" + name + "' ('" + file + "')");

                UIContainer.SyncCustomThemes(false);

                if (triedOn)
                {
                    triedOn = false;
                    UpdateTryOnButton();
                }
                if (!UIContainer.Manager.ContainsTheme(UIContainer.CurrentThemeName))
                {
                    UIContainer.SelectTheme(UIContainer.Manager.ContainsTheme("Default") ? "Default" : FirstThemeName(), true);
                }
                else UIContainer.OnThemeChanged(UIContainer.CurrentThemeName);

                CancelAndClose();
            }
            catch (Exception ex)
            {
                AppLogger.Error("ColorThemeEditor: could not delete theme '" + name + "'", ex);
                MessageBoxForm.ShowMessageBox(this, "The theme could not be deleted: " + ex.Message, "Color Theme Editor", ContentAlignment.MiddleCenter, false);
            }
        }

        /// <summary>
        /// Returns the first key in the order Themes.Keys enumerates them, or null when there are
        /// no themes.
        /// </summary>
        private string FirstThemeName()
        {
            foreach (string name in UIContainer.Manager.Themes.Keys) return name;
            return null;
        }

        #endregion

        /// <summary>
        /// components is never assigned here and stays null, so only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls on BackPanel and wires their events. FolderButton sits
        /// inside FolderButtonBox, and the group button Tags "0" to "7" are the indexes read by
        /// GroupButton_OnFKeyClicked.
        /// </summary>
        private void InitializeComponent()
        {
            NameKeyButton = new WideButton();
            NameTextBox = new TextBox();
            BasedOnLabel = new Label();
            F2GroupButton = new WideButton();
            F3GroupButton = new WideButton();
            F4GroupButton = new WideButton();
            F5GroupButton = new WideButton();
            F6GroupButton = new WideButton();
            F7GroupButton = new WideButton();
            F8GroupButton = new WideButton();
            F9GroupButton = new WideButton();
            GroupHeaderLabel = new Label();
            ColorList = new ThemeColorList();
            Preview = new ThemePreview();
            ChangeColorButton = new WideButton();
            FolderButtonBox = new Panel();
            FolderButton = new WideButton();
            FolderLabel = new Label();
            TryOnButton = new WideCheckBox();
            EnterButtonBox = new ShadowBox();
            EnterButton = new SharpButton();
            BackPanel.SuspendLayout();
            FolderButtonBox.SuspendLayout();
            EnterButtonBox.SuspendLayout();
            SuspendLayout();
            // 
            // BackPanel
            // 
            BackPanel.Controls.Add(NameKeyButton);
            BackPanel.Controls.Add(NameTextBox);
            BackPanel.Controls.Add(BasedOnLabel);
            BackPanel.Controls.Add(F2GroupButton);
            BackPanel.Controls.Add(F3GroupButton);
            BackPanel.Controls.Add(F4GroupButton);
            BackPanel.Controls.Add(F5GroupButton);
            BackPanel.Controls.Add(F6GroupButton);
            BackPanel.Controls.Add(F7GroupButton);
            BackPanel.Controls.Add(F8GroupButton);
            BackPanel.Controls.Add(F9GroupButton);
            BackPanel.Controls.Add(GroupHeaderLabel);
            BackPanel.Controls.Add(ColorList);
            BackPanel.Controls.Add(Preview);
            BackPanel.Controls.Add(ChangeColorButton);
            BackPanel.Controls.Add(FolderButtonBox);
            BackPanel.Controls.Add(FolderLabel);
            BackPanel.Controls.Add(TryOnButton);
            BackPanel.Controls.Add(EnterButtonBox);
            BackPanel.Location = new Point(0, 45);
            BackPanel.Size = new Size(1220, 760);
            // 
            // NameKeyButton
            // 
            NameKeyButton.BackColorEnd = SystemColors.ControlDark;
            NameKeyButton.BackColorStart = SystemColors.Control;
            NameKeyButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            NameKeyButton.BorderSize = BriraLin.Common.BorderSize.None;
            NameKeyButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            NameKeyButton.KeyboardLocked = false;
            NameKeyButton.MouseLocked = false;
            NameKeyButton.Padding = new Padding(0, 0, 0, 0);
            NameKeyButton.FKeyText = "F1";
            NameKeyButton.LabelText = "Theme name";
            NameKeyButton.Location = new Point(16, 16);
            NameKeyButton.Name = "NameKeyButton";
            NameKeyButton.Size = new Size(240, 44);
            NameKeyButton.TabIndex = 1;
            NameKeyButton.OnFKeyClicked += NameKeyButton_OnFKeyClicked;
            // 
            // NameTextBox
            // 
            NameTextBox.BorderStyle = BorderStyle.FixedSingle;
            NameTextBox.Location = new Point(272, 23);
            NameTextBox.MaxLength = 60;
            NameTextBox.Name = "NameTextBox";
            NameTextBox.Size = new Size(420, 30);
            NameTextBox.TabIndex = 2;
            // 
            // BasedOnLabel
            // 
            BasedOnLabel.AutoEllipsis = true;
            BasedOnLabel.Location = new Point(708, 16);
            BasedOnLabel.Name = "BasedOnLabel";
            BasedOnLabel.Size = new Size(496, 44);
            BasedOnLabel.TabIndex = 3;
            BasedOnLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // F2GroupButton
            // 
            F2GroupButton.BackColorEnd = SystemColors.ControlDark;
            F2GroupButton.BackColorStart = SystemColors.Control;
            F2GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F2GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F2GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F2GroupButton.KeyboardLocked = false;
            F2GroupButton.MouseLocked = false;
            F2GroupButton.Padding = new Padding(0, 0, 0, 0);
            F2GroupButton.FKeyText = "F2";
            F2GroupButton.Location = new Point(16, 80);
            F2GroupButton.Name = "F2GroupButton";
            F2GroupButton.Size = new Size(240, 44);
            F2GroupButton.TabIndex = 10;
            F2GroupButton.Tag = "0";
            F2GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // F3GroupButton
            // 
            F3GroupButton.BackColorEnd = SystemColors.ControlDark;
            F3GroupButton.BackColorStart = SystemColors.Control;
            F3GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F3GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F3GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F3GroupButton.KeyboardLocked = false;
            F3GroupButton.MouseLocked = false;
            F3GroupButton.Padding = new Padding(0, 0, 0, 0);
            F3GroupButton.FKeyText = "F3";
            F3GroupButton.Location = new Point(16, 134);
            F3GroupButton.Name = "F3GroupButton";
            F3GroupButton.Size = new Size(240, 44);
            F3GroupButton.TabIndex = 11;
            F3GroupButton.Tag = "1";
            F3GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // F4GroupButton
            // 
            F4GroupButton.BackColorEnd = SystemColors.ControlDark;
            F4GroupButton.BackColorStart = SystemColors.Control;
            F4GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F4GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F4GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F4GroupButton.KeyboardLocked = false;
            F4GroupButton.MouseLocked = false;
            F4GroupButton.Padding = new Padding(0, 0, 0, 0);
            F4GroupButton.FKeyText = "F4";
            F4GroupButton.Location = new Point(16, 188);
            F4GroupButton.Name = "F4GroupButton";
            F4GroupButton.Size = new Size(240, 44);
            F4GroupButton.TabIndex = 12;
            F4GroupButton.Tag = "2";
            F4GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // F5GroupButton
            // 
            F5GroupButton.BackColorEnd = SystemColors.ControlDark;
            F5GroupButton.BackColorStart = SystemColors.Control;
            F5GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F5GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F5GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F5GroupButton.KeyboardLocked = false;
            F5GroupButton.MouseLocked = false;
            F5GroupButton.Padding = new Padding(0, 0, 0, 0);
            F5GroupButton.FKeyText = "F5";
            F5GroupButton.Location = new Point(16, 242);
            F5GroupButton.Name = "F5GroupButton";
            F5GroupButton.Size = new Size(240, 44);
            F5GroupButton.TabIndex = 13;
            F5GroupButton.Tag = "3";
            F5GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // F6GroupButton
            // 
            F6GroupButton.BackColorEnd = SystemColors.ControlDark;
            F6GroupButton.BackColorStart = SystemColors.Control;
            F6GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F6GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F6GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F6GroupButton.KeyboardLocked = false;
            F6GroupButton.MouseLocked = false;
            F6GroupButton.Padding = new Padding(0, 0, 0, 0);
            F6GroupButton.FKeyText = "F6";
            F6GroupButton.Location = new Point(16, 296);
            F6GroupButton.Name = "F6GroupButton";
            F6GroupButton.Size = new Size(240, 44);
            F6GroupButton.TabIndex = 14;
            F6GroupButton.Tag = "4";
            F6GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // F7GroupButton
            // 
            F7GroupButton.BackColorEnd = SystemColors.ControlDark;
            F7GroupButton.BackColorStart = SystemColors.Control;
            F7GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F7GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F7GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F7GroupButton.KeyboardLocked = false;
            F7GroupButton.MouseLocked = false;
            F7GroupButton.Padding = new Padding(0, 0, 0, 0);
            F7GroupButton.FKeyText = "F7";
            F7GroupButton.Location = new Point(16, 350);
            F7GroupButton.Name = "F7GroupButton";
            F7GroupButton.Size = new Size(240, 44);
            F7GroupButton.TabIndex = 15;
            F7GroupButton.Tag = "5";
            F7GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // F8GroupButton
            // 
            F8GroupButton.BackColorEnd = SystemColors.ControlDark;
            F8GroupButton.BackColorStart = SystemColors.Control;
            F8GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F8GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F8GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F8GroupButton.KeyboardLocked = false;
            F8GroupButton.MouseLocked = false;
            F8GroupButton.Padding = new Padding(0, 0, 0, 0);
            F8GroupButton.FKeyText = "F8";
            F8GroupButton.Location = new Point(16, 404);
            F8GroupButton.Name = "F8GroupButton";
            F8GroupButton.Size = new Size(240, 44);
            F8GroupButton.TabIndex = 16;
            F8GroupButton.Tag = "6";
            F8GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // F9GroupButton
            // 
            F9GroupButton.BackColorEnd = SystemColors.ControlDark;
            F9GroupButton.BackColorStart = SystemColors.Control;
            F9GroupButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            F9GroupButton.BorderSize = BriraLin.Common.BorderSize.None;
            F9GroupButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            F9GroupButton.KeyboardLocked = false;
            F9GroupButton.MouseLocked = false;
            F9GroupButton.Padding = new Padding(0, 0, 0, 0);
            F9GroupButton.FKeyText = "F9";
            F9GroupButton.Location = new Point(16, 458);
            F9GroupButton.Name = "F9GroupButton";
            F9GroupButton.Size = new Size(240, 44);
            F9GroupButton.TabIndex = 17;
            F9GroupButton.Tag = "7";
            F9GroupButton.OnFKeyClicked += GroupButton_OnFKeyClicked;
            // 
            // GroupHeaderLabel
            // 
            GroupHeaderLabel.Location = new Point(272, 62);
            GroupHeaderLabel.Name = "GroupHeaderLabel";
            GroupHeaderLabel.Size = new Size(520, 50);
            GroupHeaderLabel.TabIndex = 20;
            GroupHeaderLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ColorList
            // 
            ColorList.Location = new Point(272, 114);
            ColorList.Name = "ColorList";
            ColorList.Size = new Size(520, 432);
            ColorList.TabIndex = 21;
            ColorList.ColorActivated += ColorList_ColorActivated;
            // 
            // Preview
            // 
            Preview.Location = new Point(808, 80);
            Preview.Name = "Preview";
            Preview.Size = new Size(396, 600);
            Preview.TabIndex = 30;
            // 
            // ChangeColorButton
            // 
            ChangeColorButton.BackColorEnd = SystemColors.ControlDark;
            ChangeColorButton.BackColorStart = SystemColors.Control;
            ChangeColorButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            ChangeColorButton.BorderSize = BriraLin.Common.BorderSize.None;
            ChangeColorButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            ChangeColorButton.KeyboardLocked = false;
            ChangeColorButton.MouseLocked = false;
            ChangeColorButton.Padding = new Padding(0, 0, 0, 0);
            ChangeColorButton.FKeyText = "F12";
            ChangeColorButton.LabelText = "Change color";
            ChangeColorButton.Location = new Point(272, 560);
            ChangeColorButton.Name = "ChangeColorButton";
            ChangeColorButton.Size = new Size(240, 44);
            ChangeColorButton.TabIndex = 22;
            ChangeColorButton.OnFKeyClicked += ChangeColorButton_OnFKeyClicked;
            // 
            // FolderButtonBox
            // 
            FolderButtonBox.Controls.Add(FolderButton);
            FolderButtonBox.Location = new Point(16, 640);
            FolderButtonBox.Name = "FolderButtonBox";
            FolderButtonBox.Size = new Size(240, 44);
            FolderButtonBox.TabIndex = 40;
            // 
            // FolderButton
            // 
            FolderButton.BackColorEnd = SystemColors.ControlDark;
            FolderButton.BackColorStart = SystemColors.Control;
            FolderButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            FolderButton.BorderSize = BriraLin.Common.BorderSize.None;
            FolderButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            FolderButton.KeyboardLocked = false;
            FolderButton.MouseLocked = false;
            FolderButton.Padding = new Padding(0, 0, 0, 0);
            FolderButton.FKeyText = "F10";
            FolderButton.LabelText = "Theme files...";
            FolderButton.Location = new Point(0, 0);
            FolderButton.Name = "FolderButton";
            FolderButton.Size = new Size(240, 44);
            FolderButton.TabIndex = 40;
            FolderButton.OnFKeyClicked += FolderButton_OnFKeyClicked;
            // 
            // FolderLabel
            // 
            FolderLabel.Location = new Point(272, 640);
            FolderLabel.Name = "FolderLabel";
            FolderLabel.Size = new Size(524, 104);
            FolderLabel.TabIndex = 41;
            FolderLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // TryOnButton
            // 
            TryOnButton.BackColorEnd = SystemColors.ControlDark;
            TryOnButton.BackColorStart = SystemColors.Control;
            TryOnButton.BorderAppearance = BriraLin.Common.BorderAppearance.Default;
            TryOnButton.BorderSize = BriraLin.Common.BorderSize.None;
            TryOnButton.Fill.Style = BriraLin.Common.FillStyle.Color;
            TryOnButton.KeyboardLocked = false;
            TryOnButton.MouseLocked = false;
            TryOnButton.Padding = new Padding(0, 0, 0, 0);
            TryOnButton.FKeyText = "F11";
            TryOnButton.LabelText = "Try on Word";
            TryOnButton.Location = new Point(16, 700);
            TryOnButton.Name = "TryOnButton";
            TryOnButton.Size = new Size(240, 44);
            TryOnButton.TabIndex = 42;
            TryOnButton.OnCheckedChanged += TryOnButton_OnCheckedChanged;
            // 
            // EnterButtonBox
            // 
            EnterButtonBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            EnterButtonBox.Controls.Add(EnterButton);
            EnterButtonBox.Location = new Point(1095, 696);
            EnterButtonBox.Name = "EnterButtonBox";
            EnterButtonBox.ShadowColor = Color.FromArgb(32, 32, 32);
            EnterButtonBox.ShadowHeight = 10;
            EnterButtonBox.ShadowOffset = new PointF(0.5F, 4F);
            EnterButtonBox.ShadowOn = true;
            EnterButtonBox.ShadowScale = new PointF(-7F, -7F);
            EnterButtonBox.Size = new Size(109, 54);
            EnterButtonBox.TabIndex = 50;
            // 
            // EnterButton
            // 
            EnterButton.BorderDoubleSize = true;
            EnterButton.ColorClickFillBlend = new BriraLin.Controls.cBlendItems
                {
                    iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight },
                    iPoint = new float[] { 0f, 1f }
                };
            EnterButton.ColorHoverFillBlend = new BriraLin.Controls.cBlendItems
                {
                    iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight },
                    iPoint = new float[] { 0f, 1f }
                };
            EnterButton.DesignerSelected = false;
            EnterButton.FillTypeAngle = 0f;
            EnterButton.ImageIndex = 0;
            EnterButton.Location = new Point(4, 1);
            EnterButton.Name = "EnterButton";
            EnterButton.Shape = BriraLin.Controls.ButtonBase.eShape.Tag;
            EnterButton.Size = new Size(100, 45);
            EnterButton.TabIndex = 29;
            EnterButton.Text = "Enter";
            EnterButton.TextAlign = ContentAlignment.MiddleLeft;
            EnterButton.TextMargin = new Padding(22, 2, 2, 2);
            EnterButton.ClickButtonArea += EnterButton_ClickButtonArea;
            // 
            // ColorThemeEditorDialog
            // 
            AutoScaleDimensions = new SizeF(96.0F, 96.0F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1220, 805);
            Name = "ColorThemeEditorDialog";
            this.Text = "Color Theme Editor";
            BackPanel.ResumeLayout(false);
            BackPanel.PerformLayout();
            FolderButtonBox.ResumeLayout(false);
            EnterButtonBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
