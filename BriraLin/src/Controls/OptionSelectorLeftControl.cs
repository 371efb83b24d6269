/*
 * Shows a vertical list of option rows next to a button that has a looping arrow drawn around it.
 * A single highlighted selection moves through the list when the button is clicked, when its
 * function key is pressed and released, or when a row is clicked. AddOptions fills the list by
 * reusing the designer's first row and stacking new panel-and-label rows below it, and each
 * label's Tag holds its row index as text. SelectItem is the one method that repaints the
 * highlight and raises OnSelectedItemChanged, so every selection path goes through it. ApplyTheme
 * caches theme colors in fields that InitializeButton then reads, and it restyles whichever rows
 * exist at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriraLin.Controls;
using BriraLin.Common;
using BriraLin.AppContainer;


namespace BriraLin.Controls
{
    /// <summary>
    /// A user control that shows a list of options and a function key button (F1, F2, F3 etc) that cycles through them
    /// </summary>
    public partial class OptionSelectorLeftControl : UserControlBase
    {
        /// <summary>
        /// Kept from the last ApplyTheme call; null until then.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// The control color fields are filled by ApplyTheme and read by InitializeButton, so they
        /// hold default Color values until a theme is applied.
        /// </summary>
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;
        private Color controlBorderInnerColor;
        private Color controlBorderOuterColor;
        /// <summary>
        /// These feed the button's left 3D border; they start as system colors and ApplyTheme
        /// replaces them with the theme's menu active-line colors.
        /// </summary>
        private Color line3DStartColor = SystemColors.ControlDark;
        private Color line3DEndColor = SystemColors.Control;
        public delegate void SelectedItem_Changed(object sender, int index);
        public event SelectedItem_Changed OnSelectedItemChanged;
        public const int DefaultHeigth = 90;
        HostUIContainer uiContainer = null;
        Point startPoint = new Point(0, 0);
        string[] options = null;
        /// <summary>
        /// -1 means no row is highlighted, which is the state before the first selection.
        /// </summary>
        int selectedItemIndex = -1;
        /// <summary>
        /// Compared for equality with incoming keys in ProcessKeyDown and ProcessKeyUp; set through
        /// FunctionKey.
        /// </summary>
        Keys selectorKey = Keys.None;
        /// <summary>
        /// When true, clicking past the last option clears the selection to -1 instead of wrapping
        /// to 0.
        /// </summary>
        bool allowNoOptionSelected = false;

        
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionSelectorLeftControl"/> class.
        /// </summary>
        public OptionSelectorLeftControl()
        {
            InitializeComponent();
        }

		public OptionSelectorLeftControl(HostUIContainer container, bool editable)
        {
            // The host container is stored before the child controls are built.
            uiContainer = container;
            InitializeComponent();
        }


        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="OptionSelectorLeftControl"/>
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The Tag may carry a UIItemInfo; it is disposed together with the control and
                // then cleared.
                if (this.Tag is UIItemInfo)
                {
                    ((UIItemInfo)this.Tag).Dispose();
                    this.Tag = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

		public HostUIContainer UIContainer 
		{ 
			get { return uiContainer; }
        }

        [Browsable(false)]
        public int SelectedItemIndex 
        {
            get { return selectedItemIndex; } 
            set {
                // The field is assigned before SelectItem runs, so SelectItem's own change check
                // sees no difference and OnSelectedItemChanged is not raised for sets made through
                // this property; only the highlight is repainted. Setting the current value does
                // nothing.
                if (selectedItemIndex != value) {
                    selectedItemIndex = value;
                    SelectItem(selectedItemIndex);
                }
            } 
        }

        [Browsable(false)]
        public Keys FunctionKey 
        { 
            get { return selectorKey; } 
            set { selectorKey = value; } 
        }

        [Browsable(false)]
        public string FunctionKeyText 
        {
            // Reads and writes the caption of the button, "F" by default; returns empty when the
            // button does not exist.
            get { 
                if (SelectorButton != null) 
                    return SelectorButton.Text; 
                else
                    return string.Empty; 
            } 
            set { 
                if (SelectorButton != null) 
                    SelectorButton.Text = value; 
            } 
        }

        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            base.Init(ownerForm, ownerControl);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            // Base theming runs first, then the needed colors are read into locals and fields. The
            // fields must be set before the InitializeButton call below, which reads them.
            base.ApplyTheme(theme);
            this.theme = theme;
            Color dialogBackColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color dialogForeColor = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Color dialogCaptionBackgroundStartColor = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundStartColor);
            Color dialogCaptionBackgroundEndColor = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundEndColor);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            Color popupBorderColor = theme.GetColorOf(ThemePartNames.popupBorderColor);
            Color menuBorderColor = theme.GetColorOf(ThemePartNames.menuItemBorder);
            Color menuSeparatorInnerColor = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            Color menuSeparatorOuterColor = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
            Color menuHighlightedItemStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            Color menuHighlightedItemEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            this.BackColor = Color.Transparent;
            this.ForeColor = dialogForeColor;
            OuterBorderColor = controlBorderOuterColor;
            InnerBorderColor = controlBorderInnerColor;
            // The 3D line colors come from the menu's active-line colors and must be assigned
            // before InitializeButton copies them to the button.
            line3DStartColor = menuHighlightedItemStartColor;
            line3DEndColor = menuHighlightedItemEndColor;

            // The button font is the theme font made one size unit larger and bold, the same font
            // the option labels get below.
            InitializeButton(SelectorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold));

            selectorPanel.BackColor = dialogBackColor;
            selectorPanel.OuterBorderColor = controlBorderOuterColor;
            selectorPanel.InnerBorderColor = controlBorderInnerColor;

            // Restyles rows by position: child i of selectorPanel is row i, and its first child is
            // the label. Rows added by a later AddOptions call keep the system-color defaults set
            // there, so AddOptions must run first for all rows to get theme colors.
            if (options != null && options.Length > 0)
            {
                for (int i = 0; i < options.Length; i++)
                {
                    DialogPanel sp = selectorPanel.Controls[i] as DialogPanel;
                    if (sp != null)
                    {
                        SimpleLabel sl = sp.Controls[0] as SimpleLabel;
                        if (sl != null)
                        {
                            sp.BackColor = dialogBackColor;
                            sp.OuterBorderColor = controlBorderOuterColor;
                            sp.InnerBorderColor = controlBorderInnerColor;

                            sl.ForeColor = dialogForeColor;
                            sl.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold);
                            sl.BorderSize = BorderSize.Etched;
                            sl.OuterBorderColor = controlBorderOuterColor;
                            sl.InnerBorderColor = controlBorderInnerColor;
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// Copies the cached theme colors into the button's fill, hover and click blends by writing
        /// the first two entries of each existing color array in place, so each array must already
        /// hold at least two colors; the designer builds two-entry arrays for hover and click.
        /// UpdateDimBlends is then called, and Invalidate(true) repaints the button and its
        /// children.
        /// </summary>
        void InitializeButton(SharpButton button, Font font)
        {
            // A null font leaves the button's current font unchanged.
            if (font != null)
            {
                button.Font = font;
            }

            button.ForeColor = controlForeColor;

            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = ButtonBase.eFocus.None;
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorFillBlend.iColor[0] = controlBackColorStart;
            button.ColorFillBlend.iColor[1] = controlBackColorEnd;
            button.Left3DBorderColor1 = line3DStartColor;
            button.Left3DBorderColor2 = line3DEndColor;
            button.UseDisabledText = false;
            button.Enabled = true;
            button.UpdateDimBlends();
            button.Invalidate(true);
        }

        public void AddOptions(string[] options)
        {
            // The array is kept by reference and read later by SelectItem, ApplyTheme and the
            // button click. Row 0 reuses the designer's selectorLabel1, and only options from
            // index 1 on get new controls.
            this.options = options;
            if (options != null && options.Length > 0)
            {
                selectorLabel1.Text = options[0];
                selectorLabel1.Tag = "0";
                // Each label's Click goes to SelectorItemClick, which reads the index back from
                // the Tag.
                selectorLabel1.Click += SelectorItemClick;

                if (options.Length > 1)
                {
                    this.selectorPanel.SuspendLayout();
                    int panelHeight = selectorPanel1.Height;
                    int panelWidth = selectorPanel1.Width;
                    // Rows are stacked directly under the first one. With selectorPanel1 at Top 1
                    // and 30 high, offsetTop starts at 31, so the second row sits at y 31, the
                    // third at y 61, and so on.
                    int offsetTop = selectorPanel1.Top + panelHeight;                   
                    for (int i = 1; i < options.Length; i++)
                    {
                        DialogPanel sp = new DialogPanel();
                        SimpleLabel sl = new SimpleLabel();
                        sp.SuspendLayout();
                        // Adding rows in loop order keeps each selectorPanel.Controls index equal
                        // to its option index, which SelectItem and ApplyTheme rely on.
                        selectorPanel.Controls.Add(sp);

                        sp.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
                        sp.BackColorEnd = SystemColors.ControlDark;
                        sp.BackColorStart = SystemColors.Control;
                        sp.BorderAppearance = BorderAppearance.Bottom;
                        sp.Controls.Add(sl);
                        sp.Fill.Style = BriraLin.Common.FillStyle.None;
                        sp.Location = new Point(1, offsetTop);
                        sp.Margin = new Padding(6);
                        sp.Name = "selectorPanel" + (i+1).ToString();
                        sp.Padding = new Padding(0, 0, 0, 0);
                        sp.Size = new Size(panelWidth, panelHeight);
                        sp.TabIndex = i;

                        offsetTop = sp.Location.Y + panelHeight;

                        sl.BackColorEnd = SystemColors.ControlDark;
                        sl.BackColorStart = SystemColors.Control;
                        sl.Dock = DockStyle.Fill;
                        sl.Fill.Style = FillStyle.None;
                        sl.ForeColor = SystemColors.WindowText;
                        sl.LayoutLocked = false;
                        sl.Location = new Point(0, 0);
                        sl.Margin = new Padding(6, 0, 6, 0);
                        sl.Name = "selectorLabel" + (i + 1).ToString();
                        sl.Size = new Size(panelWidth, panelHeight - 1);
                        sl.TabIndex = 0;
                        // The index stored as text; SelectorItemClick converts it back with
                        // Convert.ToInt32.
                        sl.Tag = i.ToString();
                        sl.TextAlign = ContentAlignment.MiddleCenter;
                        sl.TransparencyLocked = false;

                        sl.Text = options[i];
                        sl.Click += SelectorItemClick;

                        sp.ResumeLayout(false);
                    }
                    // The panel's height becomes n rows plus one: three options of height 30 give
                    // 91.
                    selectorPanel.Size = new Size(selectorPanel.Width, panelHeight * options.Length + 1);
                    this.selectorPanel.ResumeLayout(false);
                    this.selectorPanel.Invalidate(true);
                }

                // The control's height becomes the panel's bottom plus its top, leaving the same
                // gap below the list as above it. With Top 28 and a 91-high panel, Height is 28 +
                // 91 + 28 = 147; when the height changes, OnResize re-centers the button box.
                this.Size = new Size(this.Width, selectorPanel.Bottom + selectorPanel.Top);
            }
        }

        /// <summary>
        /// Returns true whenever the key matches, so the caller treats the key as handled. The
        /// button is highlighted only on the first press, not while stillPressed is true.
        /// </summary>
        public bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (keyData == selectorKey)
            {
                if (!stillPressed) {
                    SelectorButton.Highlight(true, EventSource.Keyboard);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// On release, the keyboard highlight is removed before PerformClick is called, and the key
        /// is reported as handled.
        /// </summary>
        public bool ProcessKeyUp(Keys keyData)
        {
            if (keyData == selectorKey)
            {
                SelectorButton.Highlight(false, EventSource.Keyboard);
                SelectorButton.PerformClick();
                return true;
            }
            return false;
        }

        /// <summary>
        /// No mouse messages are handled here; it always returns false so the caller keeps
        /// processing them.
        /// </summary>
        public bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return false;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the button box vertically centered whenever the control's size changes.
            UpdateButtonPosition();
        }

        /// <summary>
        /// Before the box paints, draws a black loop around the button's left side: a short bar
        /// down from the bottom middle, a bar back to the left, a tall bar up the left side, a bar
        /// across the top to the middle, a short bar down, and a triangle whose tip touches the
        /// button's top edge. If ScaleToDpi returns 12 for 12, the designer's 50x40 button at
        /// (28,23) puts the left bar at x 16, spanning y 11 to 75.
        /// </summary>
        private void SelectorBox_OnBeforePaint(object sender, System.Drawing.Graphics g, System.Drawing.PointF[] points)
        {
            int buttonWidth = SelectorButton.Width;
            int buttonHeight = SelectorButton.Height;
            int lineLength = HostUIContainer.ScaleToDpi(12);
            int lineWidth = HostUIContainer.ScaleToDpi(4);
            int pointUpperLen = HostUIContainer.ScaleToDpi(4);

            g.FillRectangle(Brushes.Black, SelectorButton.Left + buttonWidth / 2, SelectorButton.Top + buttonHeight, lineWidth, lineLength);
            g.FillRectangle(Brushes.Black, SelectorButton.Left - lineLength, SelectorButton.Top + SelectorButton.Height + (lineLength - lineWidth), buttonWidth / 2 + lineLength, lineWidth);
            g.FillRectangle(Brushes.Black, SelectorButton.Left - lineLength, SelectorButton.Top - lineLength, lineWidth, SelectorButton.Height + lineLength * 2);
            g.FillRectangle(Brushes.Black, SelectorButton.Left - lineLength, SelectorButton.Top - lineLength, buttonWidth / 2 + lineLength, lineWidth);
            g.FillRectangle(Brushes.Black, SelectorButton.Left + buttonWidth / 2, SelectorButton.Top - lineLength, lineWidth, lineLength-HostUIContainer.ScaleToDpi(5));
            PointF[] arrowPoints = new PointF[3];
            // The arrowhead's base lies halfway up the gap above the button and extends
            // pointUpperLen beyond the bar on each side; the tip sits at the bar's middle on the
            // button's top edge.
            arrowPoints[0] = new PointF((SelectorButton.Left + buttonWidth / 2) - pointUpperLen, SelectorButton.Top - lineLength/2);
            arrowPoints[1] = new PointF((SelectorButton.Left + buttonWidth / 2) + lineWidth + pointUpperLen, SelectorButton.Top - lineLength/2);
            arrowPoints[2] = new PointF((SelectorButton.Left + buttonWidth / 2) + lineWidth/2, SelectorButton.Top);

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(arrowPoints);
                g.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// Shows the highlight for itemIndex by position: panel i turns yellow and its label gets a
        /// border, while every other row takes selectorPanel's back color and loses its border. An
        /// index outside the list, such as -1, clears every row. The event fires only when the
        /// index differs from the stored one.
        /// </summary>
        void SelectItem(int itemIndex)
        {
            if (options != null && options.Length > 0)
            {
                for (int i = 0; i < options.Length; i++)
                {
                    DialogPanel sp = selectorPanel.Controls[i] as DialogPanel;
                    if (sp != null)
                    {
                        SimpleLabel sl = sp.Controls[0] as SimpleLabel;
                        if (sl != null)
                        {
                            if (itemIndex == i)
                            {
                                sp.BackColor = Color.Yellow;
                                sl.ShowBorder = true;
                            }
                            else
                            {
                                sp.BackColor = selectorPanel.BackColor;
                                sl.ShowBorder = false;
                            }
                        }
                    }
                }
            }

            if (selectedItemIndex != itemIndex)
            {
                selectedItemIndex = itemIndex;

                if (OnSelectedItemChanged != null)
                    OnSelectedItemChanged(this, itemIndex);
            }
        }

        void SelectorItemClick(object sender, EventArgs e)
        {
            SimpleLabel sl = sender as SimpleLabel;
            // Only labels with a Tag are used; the Tag is the row index written by AddOptions, or
            // "0" from the designer.
            if (sl != null && sl.Tag != null)
            {
                SelectItem(Convert.ToInt32(sl.Tag));
            }
        }

        private void SelectorButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            int index;

            // There is nothing to cycle before AddOptions has supplied an array.
            if (options == null)
                return;

            // Advances by one and wraps after the last option. With three options, index 2 goes to
            // 0 (or to -1 when allowNoOptionSelected is true), and from the initial -1 the first
            // click selects 0. An empty array makes Length - 1 equal -1, so the wrap branch runs
            // from the initial state.
            if (selectedItemIndex == options.Length - 1) {
                if (allowNoOptionSelected)
                    index = -1;
                else
                    index = 0;
            }
            else {
                index = selectedItemIndex + 1;
            }

            SelectItem(index);
        }

        private void UpdateButtonPosition()
        {
            if (SelectorBox != null)
            {

                // Only the vertical position changes. With the control 147 high and the box 87
                // high, the box moves to y 30, and its left position is kept.
                SelectorBox.Location = new Point(SelectorBox.Left, (this.Height - SelectorBox.Height) / 2);
            }
        }
    }
}
