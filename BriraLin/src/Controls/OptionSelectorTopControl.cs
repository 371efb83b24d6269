namespace BriraLin.Controls
{
    using BriraLin.AppContainer;
    using BriraLin.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a selector control for POS screens that cycles through a list of options
    /// with a function key button, and applies theme-based styling.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Theme parts used:
    /// <list type="bullet">
    /// <item><description>dialogBackgroundColor - panel background color.</description></item>
    /// <item><description>dialogForegroundColor - text color.</description></item>
    /// <item><description>dialogCaptionBackgroundStartColor / dialogCaptionBackgroundEndColor - gradient colors.</description></item>
    /// <item><description>dialogControlBorderOuterColor / dialogControlBorderInnerColor - edge colors.</description></item>
    /// <item><description>Font.FontFamily and Font.Size - typeface defaults.</description></item>
    /// </list>
    /// </para>
    /// </remarks>
    /// <example>
    /// <code>
    /// OptionSelectorTopControl selector = new OptionSelectorTopControl();
    /// selector.AddOptions(new[] { "Option 1", "Option 2", "Option 3" });
    /// selector.OnSelectedItemChanged += (sender, index) => Console.WriteLine($"Selected: {index}");
    /// this.Controls.Add(selector);
    /// </code>
    /// </example>
    public class OptionSelectorTopControl : UserControlBase
    {
        /// <summary>
        /// Represents the method that handles a change of the selected option.
        /// </summary>
        public delegate void SelectedItem_Changed(Object sender, int index);
        /// <summary>
        /// Occurs when the selected option changes.
        /// </summary>
        public event SelectedItem_Changed OnSelectedItemChanged;

        /// <summary>
        /// Default height for the selector control layout.
        /// </summary>
        /// <value>Default control height in logical pixels.</value>
        public const int DefaultHeigth = 90;

        private ThemeInfo theme = null;         // for theme
        private HostUIContainer uiContainer = null;
        private Point startPoint = new Point(0, 0); // lines' start points
        private Color line3DStartColor = SystemColors.ControlDark;
        private Color line3DEndColor = SystemColors.Control;
        private string[] options = null;    // choice options
        private int selectedItemIndex = -1; // index of the selected item
        private Keys selectorKey = Keys.None;
        private Boolean allowNoOptionSelected = false;
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;
        private Color controlBorderInnerColor;
        private Color controlBorderOuterColor;
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;
        private int boxRightGap = -1;    // Gap between SelectorBox outer right and the control's
                                         // client right, snapshotted from the designer geometry.
                                         // -1 = not yet snapshotted (DPI not yet scaled).
        private int buttonRightGap = -1; // Gap between SelectorButton outer right and SelectorBox's
                                         // client right, snapshotted at the same time.
        private System.ComponentModel.IContainer components = null;
        private DialogPanel selectorPanel;
        private DialogPanel selectorPanel1;
        private SimpleLabel selectorLabel1;
        private ShadowBox SelectorBox;
        private SharpButton SelectorButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionSelectorTopControl"/> class.
        /// </summary>
        public OptionSelectorTopControl()
        {
            // InitializeComponent must run first, because the gaps are measured from the child
            // controls it creates.
            InitializeComponent();
            RememberStretchGaps();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionSelectorTopControl"/> class with editing context.
        /// </summary>
        /// <param name="container">Host UI container.</param>
        /// <param name="editable">True if the control is editable in the designer.</param>
        public OptionSelectorTopControl(HostUIContainer container, bool editable)
        {
            // The container is stored before InitializeComponent runs, so it is already set when
            // the designer code executes.
            uiContainer = container;

            InitializeComponent();
            RememberStretchGaps();
        }

        // Record how the design-time geometry maps onto this control's client area:
        // the gap between SelectorBox's outer right edge and the control's client right
        // edge, plus the gap between SelectorButton's outer right edge and SelectorBox's
        // client right edge. Runs in the constructor while DPI is still unscaled, so the
        // gaps stay comparable to the layout's, unscaled geometry.
        // StretchParts uses them to fill the user control's width at a later, scaled pass.
        private void RememberStretchGaps()
        {
            // Example with the designer geometry: client width 182 minus SelectorBox's right edge
            // (4 + 174 = 178) gives a gap of 4.
            boxRightGap = this.ClientSize.Width - this.SelectorBox.Right;
            // Measured against SelectorBox's client area because SelectorButton is its child. If
            // that client width is 174, the gap is 174 - (28 + 116) = 30.
            buttonRightGap = this.SelectorBox.ClientSize.Width - this.SelectorButton.Right;
        }

        // Resize SelectorBox, the option panel and SelectorButton so the height and width
        // of the user control are both used. Runs whenever the control is resized.
        private void StretchParts()
        {
            // The gaps are -1 only until RememberStretchGaps has run. A resize raised during
            // InitializeComponent lands here before the snapshot exists.
            if (boxRightGap < 0)
            {
                return; // gaps not snapshotted yet (designer constructor, DPI not scaled).
            }

            // Keeps the snapshotted right gap. Example: a 300-pixel-wide client with SelectorBox
            // at left 4 and a gap of 4 gives a box width of 292.
            int boxWidth = this.ClientSize.Width - this.SelectorBox.Left - boxRightGap;
            // Very narrow widths leave the parts at their last size instead of setting a zero or
            // negative width.
            if (boxWidth > 0)
            {
                this.SelectorBox.Width = boxWidth;
                // The option panel is kept as wide as SelectorBox, so the button area and the
                // option list line up.
                this.selectorPanel.Width = boxWidth;

                int buttonWidth = SelectorBox.ClientSize.Width - SelectorButton.Left - buttonRightGap;
                if (buttonWidth > 0)
                {
                    this.SelectorButton.Width = buttonWidth;
                }

                // Fit any option rows that have already been added.
                this.FitOptionRows();
            }
        }

        // Keep the undocked option rows the same width as the option panel,
        // so a resized option panel never exposes the BackColor gap beside the rows.
        private void FitOptionRows()
        {
            // DisplayRectangle excludes the panel's padding, so rows fill only the inner area.
            int rowWidth = this.selectorPanel.DisplayRectangle.Width;
            if (rowWidth <= 0)
            {
                return;
            }

            foreach (Control row in this.selectorPanel.Controls)
            {
                // Docked rows (selectorPanel1 is docked to the top) are sized by docking and are
                // skipped here. Only the rows added by AddOptions are widened.
                if (row.Dock == DockStyle.None && row.Width != rowWidth)
                {
                    row.Width = rowWidth;
                }
            }
        }

        /// <summary>
        /// Releases resources and clears handlers for embedded item info.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Tag may hold a UIItemInfo that this control disposes; it is cleared so it is not
            // used after disposal.
            if (disposing)
            {
                // Release any ItemInfo object
                if (this.Tag is UIItemInfo)
                {
                    ((UIItemInfo)this.Tag).Dispose();
                    this.Tag = null;
                }


                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the host UI container that owns this control.
        /// </summary>
        /// <value>Host container reference.</value>
        public HostUIContainer UIContainer
        {
            get { return this.uiContainer; }
        }

        /// <summary>
        /// Gets or sets the index of the currently selected item.
        /// </summary>
        /// <value>Zero-based index of the selected option.</value>
        [Browsable(false)]
        public int SelectedItemIndex
        {
            get { return this.selectedItemIndex; }
            set 
            {
                // The field is set before SelectItem runs, so SelectItem finds no change and
                // raises no OnSelectedItemChanged; only button cycling and row taps raise it.
                if (this.selectedItemIndex != value)
                {
                    this.selectedItemIndex = value;
                    this.SelectItem(this.selectedItemIndex);
                }
            }
        }

        /// <summary>
        /// Selects an item by its display text.
        /// </summary>
        /// <param name="text">Display text to select.</param>
        [Browsable(false)]
        public void SelectedItemByText(string text)
        {
            // Returns -1 when no row has this text, which clears the highlight from every row.
            int itemIndex = this.GetItemIndexByText(text);

            if (this.selectedItemIndex != itemIndex)
            {
                this.selectedItemIndex = itemIndex;
                this.SelectItem(this.selectedItemIndex);
            }
        }

        /// <summary>
        /// Gets or sets the keyboard key that toggles the control.
        /// </summary>
        /// <value>Key code for the toggle action.</value>
        [Browsable(false)]
        public Keys FunctionKey
        {
            get { return this.selectorKey; }
            set 
            {
                this.selectorKey = value; 
            }
        }

        /// <summary>
        /// Gets or sets the function label displayed in the control.
        /// </summary>
        /// <value>Function name text.</value>
        [Browsable(false)]
        public string FunctionKeyText
        {
            get { if (this.SelectorButton != null) return this.SelectorButton.Text; else return string.Empty; }
            set { if (this.SelectorButton != null) this.SelectorButton.Text = value; }
        }


        // Set enable state of corresponding option
        /// <summary>
        /// Sets the enabled state for a specific option item.
        /// </summary>
        /// <param name="index">Item index.</param>
        /// <param name="state">True to enable; otherwise, false.</param>
        public void SetItemState(int index, bool state)
        {
            // Out-of-range indexes and an empty option list are silently ignored.
            if (this.options == null || this.options.Length == 0)
            {
                return;
            }

            if (index < 0 || index >= this.options.Length)
            {
                return;
            }

            DialogPanel panel = this.selectorPanel.Controls[index] as DialogPanel;
            if (panel != null)
            {
                SimpleLabel label = panel.Controls[0] as SimpleLabel;
                if (label != null)
                {
                    // Only the label is disabled. GetItemState reads this flag, so button cycling
                    // skips the option; selection through SelectedItemIndex does not check it.
                    label.Enabled = state;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the control is enabled.
        /// Updates button visuals when changed.
        /// </summary>
        /// <value>True if enabled; otherwise, false.</value>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set 
            { 
                // The button visuals are rebuilt from the stored theme colours. This works only
                // after ApplyTheme has set them. Because of new, this setter runs only through a
                // reference typed as this class.
                base.Enabled = value;
                this.InitializeButton(this.SelectorButton, null, value);
            }
        }

        // Set init info
        /// <summary>
        /// Initializes the control with its owner form and optional target control.
        /// </summary>
        /// <param name="ownerForm">The owner form for this control.</param>
        /// <param name="ownerControl">Optional target control reference.</param>
        public override void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            // Set base info
            base.Init(ownerForm, ownerControl);
        }

        // Apply theme
        /// <summary>
        /// Applies theme colors and styling to the control and its child controls.
        /// </summary>
        /// <param name="theme">Theme information. Required hooks include: dialogBackgroundColor,
        /// dialogForegroundColor, dialogCaptionBackgroundStartColor, dialogCaptionBackgroundEndColor,
        /// dialogControlBorderOuterColor, dialogControlBorderInnerColor, and Font.</param>
        public override void ApplyTheme(ThemeInfo theme)
        {
            // Set base info
            base.ApplyTheme(theme);

            // All the colour fields below must be set before InitializeButton runs, because it
            // reads them instead of reading the theme.
            this.theme = theme;

            // General theme for the control
            Color backgroundColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            Color foregroundColor = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Color captionStartColor = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundStartColor);
            Color captionEndColor = theme.GetColorOf(ThemePartNames.dialogCaptionBackgroundEndColor);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

            Color hoverBorderColor = theme.GetColorOf(ThemePartNames.popupBorderColor);    // border color while buttons are in hover mode
            Color normalBorderColor = theme.GetColorOf(ThemePartNames.menuItemBorder);     // normal state border color
            Color separatorInnerColor = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
            Color separatorOuterColor = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);

            // Alert item's color
            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            // UI
            this.BackColor = Color.Transparent;
            this.ForeColor = foregroundColor;
            this.OuterBorderColor = controlBorderOuterColor;
            this.InnerBorderColor = controlBorderInnerColor;

            // menu
            this.line3DStartColor = line3DStartColor;
            this.line3DEndColor = line3DEndColor;


            // filter button
            this.InitializeButton(this.SelectorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), true);

            // Panel
            selectorPanel.BackColor = backgroundColor;
            selectorPanel.OuterBorderColor = controlBorderOuterColor;
            selectorPanel.InnerBorderColor = controlBorderInnerColor;


            // option panels
            if (this.options != null && this.options.Length != 0)
            {
                for (int i = 0; i < this.options.Length; i++)
                {
                    // Only rows that already exist are themed. Rows added later by AddOptions keep
                    // their system-colour defaults until ApplyTheme runs again.
                    if (selectorPanel.Controls.Count > 0 && i < selectorPanel.Controls.Count)
                    {
                        DialogPanel panel = selectorPanel.Controls[i] as DialogPanel;
                        if (panel != null)
                        {
                            SimpleLabel label = panel.Controls[0] as SimpleLabel;
                            if (label != null)
                            {
                                panel.BackColor = backgroundColor;
                                panel.OuterBorderColor = controlBorderOuterColor;
                                panel.InnerBorderColor = controlBorderInnerColor;

                                label.ForeColor = foregroundColor;
                                // Creates a new Font for every row; the earlier font object is
                                // replaced, not disposed here.
                                label.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold);
                                label.BorderSize = BorderSize.Etched;
                                label.OuterBorderColor = controlBorderOuterColor;
                                label.InnerBorderColor = controlBorderInnerColor;
                            }
                        }
                    }
                }
            }
        }

        // Helper function to initialize button
        private void InitializeButton(SharpButton button, Font font)
        {
            button.Font = font;
            
            button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
            button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;
            button.ForeColor = this.controlForeColor;
            button.BorderColor = this.controlBorderInnerColor;
            button.ShowFocus = SharpButton.eFocus.None;
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.Left3DBorderColor1 = this.line3DStartColor;
            button.Left3DBorderColor2 = this.line3DEndColor;
            button.UseDisabledText = false;
        }

        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
            {
                button.Font = font;
            }
            
            button.ForeColor = this.controlForeColor;
            button.BorderColor = this.controlBorderInnerColor;
            button.ShowFocus = SharpButton.eFocus.None;
            button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

            // Only the fill and the left 3D border change between states. The hover and click
            // colours stay the same in both states.
            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;
                button.Left3DBorderColor1 = this.line3DStartColor;
                button.Left3DBorderColor2 = this.line3DEndColor;
                button.UseDisabledText = false;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = this.line3DInactiveStartColor;
                button.Left3DBorderColor2 = this.line3DInactiveEndColor;
                button.UseDisabledText = false;
            }

            button.Enabled = enabled;
            // UpdateDimBlends runs after Enabled is set, so the dimmed blends come from the fill
            // colours just assigned.
            button.UpdateDimBlends();

            // Invalidate(true) also repaints the child controls, so the whole control shows the
            // new state.
            this.Invalidate(true);
        }


        // Add specific options
        /// <summary>
        /// Adds selectable options and creates corresponding option panels.
        /// </summary>
        /// <param name="options">Array of option display texts.</param>
        public void AddOptions(string[] options)
        {
            this.options = options;
            if (this.options != null && this.options.Length != 0)
            {
                this.selectorLabel1.Text = options[0];
                this.selectorLabel1.Tag = "0";
                // The designer row shares the same click handler. Calling AddOptions more than
                // once subscribes the handler again.
                this.selectorLabel1.Click += SelectorItemClick;

                if (options.Length > 1)
                {
                    this.selectorPanel.SuspendLayout();

                    // New rows copy the size of the designer row selectorPanel1 and stack directly
                    // below it. Each row is one row height lower than the previous one.
                    int width = this.selectorPanel1.Width;
                    int height = this.selectorPanel1.Height;
                    int top = this.selectorPanel1.Top + height;

                    // Create the next panels.
                    for (int i = 1; i < options.Length; i++)
                    {
                        DialogPanel panel = new DialogPanel();
                        SimpleLabel label = new SimpleLabel();

                        panel.SuspendLayout();
                        // The panel is added to selectorPanel before it is configured, so its
                        // position in Controls matches its option index.
                        this.selectorPanel.Controls.Add(panel);

                        panel.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                        panel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
                        panel.BackColorStart = System.Drawing.SystemColors.Control;
                        panel.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
                        panel.Controls.Add(label);
                        panel.Fill.Style = BriraLin.Common.FillStyle.None;
                        panel.Location = new System.Drawing.Point(1, top);
                        panel.Margin = new System.Windows.Forms.Padding(6);
                        panel.Name = "selectorPanel" + (i + 1).ToString();
                        panel.Padding = new System.Windows.Forms.Padding(0);
                        panel.Size = new System.Drawing.Size(width, height);
                        panel.TabIndex = i;

                        top = panel.Location.Y + height;

                        label.BackColorEnd = System.Drawing.SystemColors.ControlDark;
                        label.BackColorStart = System.Drawing.SystemColors.Control;
                        label.Dock = System.Windows.Forms.DockStyle.Fill;
                        label.Fill.Style = BriraLin.Common.FillStyle.None;
                        label.ForeColor = System.Drawing.SystemColors.WindowText;
                        label.LayoutLocked = false;
                        label.Location = new System.Drawing.Point(0, 0);
                        label.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
                        label.Name = "selectorLabel" + (i+1).ToString();
                        label.Size = new System.Drawing.Size(width, height - 1);
                        label.TabIndex = 0;
                        // The tag holds the option index as text; SelectorItemClick converts it
                        // back with Convert.ToInt32.
                        label.Tag = i.ToString();
                        label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        label.TransparencyLocked = false;
                        label.Text = options[i];
                        label.Click += SelectorItemClick;
                        panel.ResumeLayout(false);
                    }

                    // The panel's height is rows times row height plus 1 for its border line.
                    // Example: 3 options with 30-pixel rows give 91.
                    this.selectorPanel.Size = new System.Drawing.Size(this.selectorPanel.Width, height * this.options.Length + 1);
                    this.selectorPanel.ResumeLayout(false);

                    // Fit the option rows' width to the option panel.
                    this.FitOptionRows();

                    // Redraw selectorPanel and its controls
                    this.selectorPanel.Invalidate(true);
                }

                // The control grows to end 1 pixel below the option panel, so every row stays
                // visible. With a single option the designer layout stays as it is and only this
                // resize runs.
                this.Size = new System.Drawing.Size(this.Width, selectorPanel.Bottom + 1);
            }
        }

        /// <summary>
        /// Clears the options of the control.
        /// </summary>
        public void ClearOptions()
        {
            this.selectorPanel.SuspendLayout();

            // Removes every row except the designer row selectorPanel1, which keeps the last text
            // it was given. The options array and the control's height are left as they are.
            while (selectorPanel.Controls.Count > 1)
                this.selectorPanel.Controls.RemoveAt(this.selectorPanel.Controls.Count - 1);

            this.selectorPanel.ResumeLayout(false);

            // Redraw selectorPanel and its controls
            this.selectorPanel.Invalidate(true);

            // The field is reset directly, so no OnSelectedItemChanged is raised.
            this.selectedItemIndex = -1;
        }

        // Process key down events
        /// <summary>
        /// Processes key down events for the control and highlights the button.
        /// </summary>
        /// <param name="keyData">Key pressed.</param>
        /// <param name="stillPressed">True if the key is still pressed, false otherwise.</param>
        public bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (keyData == this.selectorKey)
            {
                // Keyboard auto-repeat sends more key-down events while the key is held. The
                // highlight is set only on the first one, but every repeat is still consumed.
                if (!stillPressed)
                {
                    // Show button in hower mode
                    this.SelectorButton.Highlight(true, EventSource.Keyboard);
                }

                // Returning true tells the caller that this control consumed the key.
                return true;
            }
            else
                return false;
        }

        // Process key up envets
        /// <summary>
        /// Processes key up events and moves to the next option.
        /// </summary>
        /// <param name="keyData">Key released.</param>
        public bool ProcessKeyUp(Keys keyData)
        {
            if (keyData == this.selectorKey)
            {
                // Show button in normal mode
                this.SelectorButton.Highlight(false, EventSource.Keyboard);
                
                // Execute changing options
                this.SelectorButton.PerformClick();

                return true;
            }
            else
                return false;
        }


        // Process mouse event
        /// <summary>
        /// Does not handle native mouse messages.
        /// </summary>
        /// <param name="message">Mouse message identifier.</param>
        /// <param name="wParam">WParam value.</param>
        /// <param name="lParam">LParam value.</param>
        /// <returns>Always false.</returns>
        public bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            // The control handles no raw mouse messages itself; taps reach it through the label
            // Click events and the button's ClickButtonArea event.
            return false;
        }

        // Adjust the inner selector controls whenever the user control is resized, so
        // that both the control's height and width are used.
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            StretchParts();
        }

        private void SelectorBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            // Draws a black frame on SelectorBox around the button before SelectorBox paints: a
            // line from the middle of the button's bottom, out to the left, up the left side,
            // across the top, and down into a triangle whose tip touches the top edge of the
            // button.
            int width = this.SelectorButton.Width;
            int height = this.SelectorButton.Height;

            // All sizes are scaled to the current DPI so the frame keeps its proportions on
            // high-DPI screens.
            int space = HostUIContainer.ScaleToDpi(12);
            int lineSize = HostUIContainer.ScaleToDpi(4);

            int gap = HostUIContainer.ScaleToDpi(5);
            int triangleOffset = HostUIContainer.ScaleToDpi(4);

            // Verticle line 1
            g.FillRectangle(Brushes.Black, this.SelectorButton.Left + width / 2, this.SelectorButton.Top + height, lineSize, space);

            // Horizontal line
            g.FillRectangle(Brushes.Black, this.SelectorButton.Left - space, this.SelectorButton.Top + this.SelectorButton.Height + (space - lineSize), width / 2 + space, lineSize);

            // Vertical line 2
            g.FillRectangle(Brushes.Black, this.SelectorButton.Left - space, this.SelectorButton.Top - space, lineSize, this.SelectorButton.Height + space * 2);

            // Horizontal line 2
            g.FillRectangle(Brushes.Black, this.SelectorButton.Left - space, this.SelectorButton.Top - space, width / 2 + space, lineSize);

            // Vertical line 3
            g.FillRectangle(Brushes.Black, this.SelectorButton.Left + width / 2, this.SelectorButton.Top - space, lineSize, space - gap);

            // Triangle
            PointF[] polyPoints = new PointF[3];
            // Base corners extend triangleOffset beyond both sides of the line, halfway up the
            // space above the button.
            polyPoints[0] = new PointF(this.SelectorButton.Left + width / 2 - triangleOffset, this.SelectorButton.Top - space / 2);
            polyPoints[1] = new PointF(this.SelectorButton.Left + width / 2 + lineSize + triangleOffset, this.SelectorButton.Top - space / 2);
            // Tip of the arrow, centred on the line and touching the top edge of the button.
            polyPoints[2] = new PointF(this.SelectorButton.Left + width / 2 + lineSize / 2, this.SelectorButton.Top);

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(polyPoints);

                g.FillPath(Brushes.Black, path);
            }
        }

        // Hepler function to toggle options
        private void SelectItem(int itemIndex)
        {
            // Repaint every row first, so the old highlight is cleared even when the index stays
            // the same. Row i in selectorPanel.Controls is option i, because AddOptions adds the
            // rows in option order after selectorPanel1.
            if (this.options != null && this.options.Length != 0)
            {
                for (int i = 0; i < this.options.Length; i++)
                {
                    if (i >= selectorPanel.Controls.Count)
                        break;

                    DialogPanel panel = selectorPanel.Controls[i] as DialogPanel;
                    if (panel != null)
                    {
                        SimpleLabel label = panel.Controls[0] as SimpleLabel;
                        if (label != null)
                        {
                            if (itemIndex == i)
                            {
                                // The selected row gets a yellow background and a label border;
                                // the other rows take the option panel's background.
                                panel.BackColor = Color.Yellow;
                                label.ShowBorder = true;
                            }
                            else
                            {
                                panel.BackColor = selectorPanel.BackColor;
                                label.ShowBorder = false;
                            }
                        }
                    }
                }
            }

            // The event fires only on a real change. SelectedItemIndex and SelectedItemByText
            // store the new index before calling here, so a selection made through them repaints
            // the rows without raising OnSelectedItemChanged.
            if (this.selectedItemIndex != itemIndex)
            {
                this.selectedItemIndex = itemIndex;
                if (this.OnSelectedItemChanged != null)
                {
                    this.OnSelectedItemChanged(this, itemIndex);
                }
            }
        }

        /// <summary>
        /// Gets the enabled state of a specific option item.
        /// </summary>
        /// <param name="itemIndex">Item index.</param>
        /// <returns>True if enabled; otherwise, false.</returns>
        private bool GetItemState(int itemIndex)
        {
            if (this.options != null && this.options.Length != 0)
            {
                // There is no lower-bound check, so a negative index must never reach this method.
                // Button cycling only ever passes selectedItemIndex + 1 (at least 0) or a loop
                // counter.
                if (itemIndex < this.options.Length)
                {
                    DialogPanel panel = selectorPanel.Controls[itemIndex] as DialogPanel;
                    if (panel != null)
                    {
                        SimpleLabel label = panel.Controls[0] as SimpleLabel;
                        if (label != null)
                            return label.Enabled;
                    }
                }
            }

            // Indexes past the option list count as disabled, which makes the cycle wrap.
            return false;
        }

        /// <summary>
        /// Gets the index of an option item by its display text.
        /// </summary>
        /// <param name="text">Item text.</param>
        /// <returns>Zero-based index of the item, or -1 if not found.</returns>
        private int GetItemIndexByText(string text)
        {
            if (this.options != null && this.options.Length != 0)
            {
                for (int i = 0; i < selectorPanel.Controls.Count; i++)
                {
                    DialogPanel panel = selectorPanel.Controls[i] as DialogPanel;
                    if (panel != null)
                    {
                        SimpleLabel label = panel.Controls[0] as SimpleLabel;
                        // Returns the first row whose label text matches exactly, so duplicate
                        // texts always resolve to the lowest index.
                        if (label != null && label.Text == text)
                            return i;
                    }
                }
            }

            return -1;
        }

        private void SelectorItemClick(object sender, EventArgs e)
        {
            SimpleLabel label = sender as SimpleLabel;
            if (label != null && label.Tag != null)
            {
                this.SelectItem(Convert.ToInt32(label.Tag));
            }
        }

        // Change options
        private void SelectorButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            int nextIndex;
            
            // Cycling rule: move to the next option unless the current one is the last or the next
            // one is disabled; then wrap to the first enabled option. With no selection (-1) the
            // check looks at option 0. Example: three options, option 1 selected and option 2
            // disabled, so the selection wraps to option 0, or to the next enabled one if option 0
            // is disabled.
            if (this.selectedItemIndex == this.options.Length - 1 || !GetItemState(this.selectedItemIndex + 1))
            {
                if (this.allowNoOptionSelected)
                {
                    // With allowNoOptionSelected the wrap ends on no selection instead, so the
                    // next press starts again from option 0.
                    nextIndex = -1;  // no option selected.
                }
                else
                {
                    nextIndex = 0;
                    // Skips disabled options from the top. If every option is disabled, the loop
                    // runs past the end and the selection falls back to -1.
                    while (nextIndex < this.options.Length && !GetItemState(nextIndex))
                        nextIndex++;

                    if (nextIndex >= this.options.Length)
                        nextIndex = -1;
                }
            }
            else
            {
                nextIndex = this.selectedItemIndex + 1;
            }

            this.SelectItem(nextIndex);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionSelectorTopControl));
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            this.selectorPanel = new BriraLin.Controls.DialogPanel();
            this.selectorPanel1 = new BriraLin.Controls.DialogPanel();
            this.selectorLabel1 = new BriraLin.Controls.SimpleLabel();
            this.SelectorBox = new BriraLin.Controls.ShadowBox();
            this.SelectorButton = new BriraLin.Controls.SharpButton();
            this.selectorPanel.SuspendLayout();
            this.selectorPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectorLabel1)).BeginInit();
            this.SelectorBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectorPanel
            // 
            this.selectorPanel.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.selectorPanel.BackColor = System.Drawing.SystemColors.Control;
            this.selectorPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.selectorPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.selectorPanel.BorderAppearance = ((BriraLin.Common.BorderAppearance)(((BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right) 
                        | (BriraLin.Common.BorderAppearance.Top | BriraLin.Common.BorderAppearance.Bottom))));
            this.selectorPanel.Controls.Add(this.selectorPanel1);
            this.selectorPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.selectorPanel.Location = new System.Drawing.Point(4, 91);
            this.selectorPanel.Margin = new System.Windows.Forms.Padding(6);
            this.selectorPanel.Name = "selectorPanel";
            this.selectorPanel.Padding = new System.Windows.Forms.Padding(0);
            this.selectorPanel.Size = new System.Drawing.Size(174, 31);
            this.selectorPanel.TabIndex = 204;
            // 
            // selectorPanel1
            // 
            this.selectorPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.selectorPanel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.selectorPanel1.BorderAppearance = BriraLin.Common.BorderAppearance.Bottom;
            this.selectorPanel1.Controls.Add(this.selectorLabel1);
            this.selectorPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectorPanel1.Fill.Style = BriraLin.Common.FillStyle.None;
            this.selectorPanel1.Location = new System.Drawing.Point(1, 1);
            this.selectorPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.selectorPanel1.Name = "selectorPanel1";
            this.selectorPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.selectorPanel1.Size = new System.Drawing.Size(172, 30);
            this.selectorPanel1.TabIndex = 0;
            // 
            // selectorLabel1
            // 
            this.selectorLabel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.selectorLabel1.BackColorStart = System.Drawing.SystemColors.Control;
            this.selectorLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectorLabel1.Fill.Style = BriraLin.Common.FillStyle.None;
            this.selectorLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.selectorLabel1.LayoutLocked = false;
            this.selectorLabel1.Location = new System.Drawing.Point(0, 0);
            this.selectorLabel1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.selectorLabel1.Name = "selectorLabel1";
            this.selectorLabel1.Size = new System.Drawing.Size(172, 29);
            this.selectorLabel1.TabIndex = 0;
            this.selectorLabel1.Tag = "0";
            this.selectorLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectorLabel1.TransparencyLocked = false;
            // 
            // SelectorBox
            // 
            this.SelectorBox.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectorBox.Controls.Add(this.SelectorButton);
            this.SelectorBox.Location = new System.Drawing.Point(4, 0);
            this.SelectorBox.Margin = new System.Windows.Forms.Padding(6);
            this.SelectorBox.Name = "SelectorBox";
            this.SelectorBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.SelectorBox.ShadowHeight = 10;
            this.SelectorBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("SelectorBox.ShadowOffset")));
            this.SelectorBox.ShadowOn = true;
            this.SelectorBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("SelectorBox.ShadowScale")));
            this.SelectorBox.Size = new System.Drawing.Size(174, 86);
            this.SelectorBox.TabIndex = 203;
            this.SelectorBox.OnBeforePaint += new BeforePaint_EventHandler(this.SelectorBox_OnBeforePaint);
            // 
            // SelectorButton
            // 
            this.SelectorButton.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectorButton.BackColor = System.Drawing.Color.Transparent;
            this.SelectorButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] {
        0F,
        1F};
            this.SelectorButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] {
        0F,
        1F};
            this.SelectorButton.ColorHoverFillBlend = cBlendItems2;
            this.SelectorButton.DesignerSelected = false;
            this.SelectorButton.FillTypeAngle = 0F;
            this.SelectorButton.ImageIndex = 0;
            this.SelectorButton.Location = new System.Drawing.Point(28, 23);
            this.SelectorButton.Margin = new System.Windows.Forms.Padding(6);
            this.SelectorButton.Name = "SelectorButton";
            this.SelectorButton.Size = new System.Drawing.Size(116, 40);
            this.SelectorButton.TabIndex = 0;
            this.SelectorButton.Tag = "";
            this.SelectorButton.Text = "F";
            this.SelectorButton.TextMargin = new System.Windows.Forms.Padding(3);
            this.SelectorButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SelectorButton_ClickButtonArea);
            // 
            // OptionSelectorTopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.selectorPanel);
            this.Controls.Add(this.SelectorBox);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "OptionSelectorTopControl";
            this.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Size = new System.Drawing.Size(182, 127);
            this.selectorPanel.ResumeLayout(false);
            this.selectorPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectorLabel1)).EndInit();
            this.SelectorBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
