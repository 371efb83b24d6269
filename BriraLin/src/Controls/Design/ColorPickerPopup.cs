/*
 * Shows a popup color picker with three tabs: a custom palette grid, a web color list and a system
 * color list, plus a "More Colors..." button that opens a standard color dialog. Every way of
 * picking a color ends in the Color property setter. The setter stores the value, selects the tab
 * that matches the kind of color, raises ColorChanged and calls Pop when the form is visible.
 * Switching tabs pushes the stored color back into that tab's control so its selection matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using BriraLin.Presentation.WinForms;

namespace BriraLin.Controls.Design {
    public class ColorPickerPopup : PopupForm {
        /// <summary>
        /// Backing field for Color; it starts as White to match the property's DefaultValue
        /// attribute.
        /// </summary>
        private Color currentColor = Color.White;
        private IContainer components = null;
        private Panel buttonPanel;
        private ColorDialog colorDialog1;
        private ColorList systemColorList;
        private ColorList webColorList;
        private Panel panel1;
        private ColorPanel customColorPanel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Button button1;

        /// <summary>
        /// 48 colors laid out row by row. The custom panel has 8 columns, so they show as 6 rows of
        /// 8.
        /// </summary>
        public static readonly Color[] VSColorPalette = new Color[] {
                    Color.White,
                    Color.FromArgb(255, 192, 192),
                    Color.FromArgb(255, 224, 192),
                    Color.FromArgb(255, 255, 192),
                    Color.FromArgb(192, 255, 192),
                    Color.FromArgb(192, 255, 255),
                    Color.FromArgb(192, 192, 255),
                    Color.FromArgb(255, 192, 255),
                    Color.FromArgb(224, 224, 224),
                    Color.FromArgb(255, 128, 128),
                    Color.FromArgb(255, 192, 128),
                    Color.FromArgb(255, 255, 128),
                    Color.FromArgb(128, 255, 128),
                    Color.FromArgb(128, 255, 255),
                    Color.FromArgb(128, 128, 255),
                    Color.FromArgb(255, 128, 255),
                    Color.Silver,
                    Color.Red,
                    Color.FromArgb(255, 128, 0),
                    Color.Yellow,
                    Color.Lime,
                    Color.Aqua,
                    Color.Blue,
                    Color.Magenta,
                    Color.Gray,
                    Color.FromArgb(192, 0, 0),
                    Color.FromArgb(192, 64, 0),
                    Color.FromArgb(192, 192, 0),
                    Color.FromArgb(0, 192, 0),
                    Color.FromArgb(0, 192, 192),
                    Color.FromArgb(0, 0, 192),
                    Color.FromArgb(192, 0, 192),
                    Color.FromArgb(64, 64, 64),
                    Color.Maroon,
                    Color.FromArgb(128, 64, 0),
                    Color.Olive,
                    Color.Green,
                    Color.Teal,
                    Color.Navy,
                    Color.Purple,
                    Color.Black,
                    Color.FromArgb(64, 0, 0),
                    Color.FromArgb(128, 64, 64),
                    Color.FromArgb(64, 64, 0),
                    Color.FromArgb(0, 64, 0),
                    Color.FromArgb(0, 64, 64),
                    Color.FromArgb(0, 0, 64),
                    Color.FromArgb(64, 0, 64)
                };

        /// <summary>
        /// Builds the control tree: panel1 fills the form and holds the tab control. The tab order
        /// Custom=0, Web=1, System=2 is the numbering that the Color setter and
        /// tabControl1_SelectedIndexChanged depend on.
        /// </summary>
        private void InitializeComponent() {
            panel1 = new Panel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            customColorPanel = new ColorPanel();
            tabPage2 = new TabPage();
            webColorList = new ColorList();
            tabPage3 = new TabPage();
            systemColorList = new ColorList();
            buttonPanel = new Panel();
            button1 = new Button();
            colorDialog1 = new ColorDialog();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)customColorPanel).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.AddRange(new Control[] { tabControl1 });
            panel1.Dock = DockStyle.Fill;
            panel1.Name = "panel1";
            panel1.Size = new Size(220, 224);
            panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Controls.AddRange(new Control[] { tabPage1, tabPage2, tabPage3 });
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(218, 222);
            tabControl1.TabIndex = 1;
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.Controls.AddRange(new Control[] { buttonPanel, customColorPanel });
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(210, 196);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Custom";
            // 
            // customColorPanel
            // 
            customColorPanel.BorderStyle = BorderStyle.None;
            customColorPanel.ColorSet = ColorSet.Custom;
            customColorPanel.ColorSortOrder = ColorSortOrder.Unsorted;
            customColorPanel.ColorWellPadding = new Size(2, 2);
            customColorPanel.ColorWellSize = new Size(26, 26);
            customColorPanel.Columns = 8;
            customColorPanel.Dock = DockStyle.Top;
            customColorPanel.Name = "customColorPanel";
            customColorPanel.ShowFocus = false;
            customColorPanel.Size = new Size(210, 106);
            customColorPanel.Style = ColorPanelStyle.VisualStudio;
            customColorPanel.TabIndex = 0;
            customColorPanel.TabStop = false;
            customColorPanel.ColorChanged += new ColorChangedEventHandler(customColorPanel_ColorChanged);
            // 
            // tabPage2
            // 
            tabPage2.Controls.AddRange(new Control[] { webColorList });
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(210, 164);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Web";
            tabPage2.Visible = false;
            // 
            // webColorList
            // 
            webColorList.BorderStyle = BorderStyle.FixedSingle;
            webColorList.ColorSet = ColorSet.Web;
            webColorList.Dock = DockStyle.Fill;
            webColorList.IntegralHeight = false;
            webColorList.Name = "webColorList";
            webColorList.Size = new Size(210, 164);
            webColorList.TabIndex = 0;
            webColorList.TabStop = false;
            webColorList.SelectedIndexChanged += new EventHandler(webColorList_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            tabPage3.Controls.AddRange(new Control[] { systemColorList });
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(210, 164);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "System";
            tabPage3.Visible = false;
            // 
            // systemColorList
            // 
            systemColorList.BorderStyle = BorderStyle.FixedSingle;
            systemColorList.ColorSet = ColorSet.System;
            systemColorList.Dock = DockStyle.Fill;
            systemColorList.ForeColor = Color.White;
            systemColorList.IntegralHeight = false;
            systemColorList.Name = "systemColorList";
            systemColorList.Size = new Size(210, 164);
            systemColorList.TabIndex = 0;
            systemColorList.TabStop = false;
            systemColorList.SelectedIndexChanged += new EventHandler(sytemColorList_SelectedIndexChanged);
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.AddRange(new Control[] { button1 });
            buttonPanel.Dock = DockStyle.Top;
            buttonPanel.DockPadding.Bottom = 2;
            buttonPanel.DockPadding.Left = 2;
            buttonPanel.DockPadding.Right = 2;
            buttonPanel.DockPadding.Top = 7;
            buttonPanel.Location = new Point(0, 106);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(210, 35);
            buttonPanel.TabIndex = 1;
            // 
            // button1
            // 
            button1.Dock = DockStyle.Fill;
            button1.Location = new Point(2, 7);
            button1.Name = "button1";
            button1.Size = new Size(206, 26);
            button1.TabIndex = 2;
            button1.Text = "More Colors...";
            button1.Click += new EventHandler(button1_Click);
            // 
            // ColorPickerPopup
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(220, 224);
            Controls.AddRange(new Control[] { panel1 });
            Name = "ColorPickerPopup";
            panel1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)customColorPanel).EndInit();
            ResumeLayout(false);

        }

        [DefaultValue(typeof(Color), "White")]
        public Color Color {
            get {
                return currentColor;
            }
            set {
                // The field must be set before the tab index changes. A tab change fires
                // tabControl1_SelectedIndexChanged, which reads currentColor.
                currentColor = value;
                // The system check comes first. For example, Color.Red is known but not system, so
                // it goes to tab 1. Color.FromArgb(255, 128, 0) is not a known color, so it goes
                // to tab 0.
                if (value.IsSystemColor) {
                    tabControl1.SelectedIndex = 2;
                } else if (value.IsKnownColor) {
                    tabControl1.SelectedIndex = 1;
                } else {
                    tabControl1.SelectedIndex = 0;
                }
                // Raised on every set, even when the value is unchanged.
                OnColorChanged(new ColorChangedEventArgs(value));
            }
        }

        [DefaultValue(true), Category("Appearance")]
        public bool ShowCustomButton {
            get {
                // The button's visibility is stored in buttonPanel itself, which is visible by
                // default; this matches DefaultValue(true).
                return buttonPanel.Visible;
            }
            set {
                buttonPanel.Visible = value;
            }
        }

        public ColorPickerPopup() {
            InitializeComponent();
            // This must come after InitializeComponent, because customColorPanel is created there.
            customColorPanel.CustomColors = VSColorPalette;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Events
        protected virtual void OnColorChanged(ColorChangedEventArgs e) {
            if (ColorChanged != null)
                ColorChanged(this, e);
            // Pop is skipped when the form is not shown, for example when Color is set in code
            // before the popup opens.
            if (this.Visible)
                Pop();
        }
        #endregion

        public event ColorChangedEventHandler ColorChanged;

        private void button1_Click(object sender, EventArgs e) {
            // Pop runs before the modal dialog opens, and the dialog is owned by OwnerControl. If
            // the user cancels, Color is left unchanged.
            Pop();
            if (colorDialog1.ShowDialog(OwnerControl) == DialogResult.OK) {
                this.Color = colorDialog1.Color;
            }


        }

        private void customColorPanel_ColorChanged(object sender, ColorChangedEventArgs e) {
            this.Color = e.Color;
        }

        private void sytemColorList_SelectedIndexChanged(object sender, EventArgs e) {
            // A list item may be a Color or a color name string, and both are handled. Any other
            // item, including no selection, is ignored.
            if (systemColorList.SelectedItem is Color)
                this.Color = (Color)systemColorList.SelectedItem;
            else if (systemColorList.SelectedItem is string)
                this.Color = Color.FromName((string)systemColorList.SelectedItem);
        }

        private void webColorList_SelectedIndexChanged(object sender, EventArgs e) {
            if (webColorList.SelectedItem is Color)
                this.Color = (Color)webColorList.SelectedItem;
            else if (webColorList.SelectedItem is string)
                this.Color = Color.FromName((string)webColorList.SelectedItem);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            // The default case covers index 2 (System).
            switch (tabControl1.SelectedIndex) {
                case 0:
                    // Custom
                    customColorPanel.Color = currentColor;
                    break;
                case 1:
                    // Web
                    webColorList.SelectedIndex = webColorList.Items.IndexOf(currentColor);
                    break;
                default:
                    // System
                    systemColorList.SelectedIndex = systemColorList.Items.IndexOf(currentColor);
                    break;
            }
        }
    }
}
