/*
 * Builds a composite button from a square function-key label, a thin vertical separator and a wide
 * text label, all docked inside a bordered panel, and keeps their colours and pressed look in
 * step. ApplyTheme loads the palettes, and Selected, SetEnabled and HighlightFKeyButton switch the
 * children between the rest, selected, highlighted and inactive colours. Mouse input arrives two
 * ways. Init subscribes to the owner dialog's mouse-message hook, which drives hover and the
 * pressed look, while the child labels' own mouse events raise OnFKeyClicked. Init and ApplyTheme
 * must run before the control is used, and Dispose removes the hook subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.Controls
{
	public class WideButton : DialogPanel, IUIElement
	{
    /// <summary>
    /// Hover palette, applied (through HoverColors.Lighten for the backgrounds) while
    /// HighlightFKeyButton holds the highlight; also handed to the children as their own
    /// highlighted colours.
    /// </summary>
    private Color controlHighlightedBackColorStart;
    private Color controlHighlightedBackColorEnd;
    private Color controlHighlightedForeColor;
    /// <summary>
    /// Normal palette; RestBackColorStart, RestBackColorEnd and RestForeColor return these unless
    /// Selected is true.
    /// </summary>
    private Color controlBackColorStart;
    private Color controlBackColorEnd;
    private Color controlForeColor;
    /// <summary>
    /// Inactive palette, used by SetEnabled(false) and by HighlightFKeyButton when it releases a
    /// highlight while displayEnabled is false.
    /// </summary>
    private Color controlInactiveBackColorStart;
    private Color controlInactiveBackColorEnd;
    private Color controlInactiveForeColor;
    private Color separatorOuterColor;
    private Color separatorInnerColor;
    private Color separatorInactiveOuterColor;
    private Color separatorInactiveInnerColor;
    private Color borderOuterColor;
    private Color borderInnerColor;
    private Color borderInactiveOuterColor;
    private Color borderInactiveInnerColor;
    private Color line3DStartColor;
    private Color line3DEndColor;
    private Color line3DInactiveStartColor;
    private Color line3DInactiveEndColor;
    /// <summary>
    /// Selected palette that replaces the normal palette in the Rest* properties while selected is
    /// true.
    /// </summary>
    private Color selectedBackColorStart;
    private Color selectedBackColorEnd;
    private Color selectedForeColor;

    /// <summary>
    /// Child controls created in InitializeComponent; the public setters can swap them, and every
    /// colour method writes straight to whatever instances are held here.
    /// </summary>
    private VSeparator separator;
    private SimpleLabel fkeyButton;
    private SimpleLabel labelButton;

    private IDialogBase ownerForm = null;		// Not a normal controlwe keep track of it
    /// <summary>
    /// The highlight has an owner. Only the input source recorded in fkeyButtonHighlightedWith can
    /// clear it, so a mouse leaving does not undo a keyboard highlight.
    /// </summary>
    private bool fkeyButtonHighlighted = false;
    private UserActivityType fkeyButtonHighlightedWith = UserActivityType.Unknown;
    /// <summary>
    /// Set when a button goes down inside the control and cleared on button-up, so the pressed look
    /// follows the pointer as it moves in and out while the button is held.
    /// </summary>
    private bool mouseDownMode = false;
    /// <summary>
    /// Visual enabled state changed by DisplayEnabled; it is separate from base.Enabled, which the
    /// Enabled property sets.
    /// </summary>
    private bool displayEnabled = true;

    private bool selected = false;

    // The component control
    private IContainer components = null;

    /// <summary>
    /// Rest colours resolve to the selected palette or the normal one, so every restore path
    /// respects the current Selected value without checking it again.
    /// </summary>
    private Color RestBackColorStart
    {
      get
      {
        return selected ? selectedBackColorStart : controlBackColorStart;
      }
    }

    private Color RestBackColorEnd
    {
      get
      {
        return selected ? selectedBackColorEnd : controlBackColorEnd;
      }
    }

    private Color RestForeColor
    {
      get
      {
        return selected ? selectedForeColor : controlForeColor;
      }
    }

    /// <summary>
    /// Hidden from the property grid; changing it recolours the three children at once unless they
    /// are highlighted or shown disabled.
    /// </summary>
    [Browsable(false)]
    public bool Selected
    {
      get { return selected; }
      set
      {
        // Setting the same value again does nothing, which avoids needless invalidation.
        if (selected == value) return;

        selected = value;

        // If F or Label buttons are in hover mode we should not change their appearance at this time; the method to restore does will take care of which colors to use
        if (fkeyButtonHighlighted || !displayEnabled) return;

        // Only colours are touched here; borders and the pressed offset stay as they are.
        FKeyButton.BackColorStart = RestBackColorStart;
        FKeyButton.BackColorEnd = RestBackColorEnd;
        FKeyButton.ForeColor = RestForeColor;

        Separator.BackColorStart = RestBackColorStart;
        Separator.BackColorEnd = RestBackColorEnd;

        LabelButton.BackColorStart = RestBackColorStart;
        LabelButton.BackColorEnd = RestBackColorEnd;
        LabelButton.ForeColor = RestForeColor;

        FKeyButton.Invalidate();
        Separator.Invalidate();
        LabelButton.Invalidate();
      }
    }

    /// <summary>
    /// Raised by PerformClick, by the child labels' click and double-click handlers, and by the
    /// custom window message handled in WndProc.
    /// </summary>
    public event EventHandler OnFKeyClicked;

		/// <summary>
		/// The children exist only after InitializeComponent, so nothing that touches FKeyButton,
		/// LabelButton or Separator may run before it.
		/// </summary>
		public WideButton()
		{
			InitializeComponent();	// Required for Windows.Forms Class Composition Designer support

      // Default options for simple labels, no need to keep it in Properties
      this.Font = new Font("Arial", 9, FontStyle.Regular);
    }

    /// <summary>
    /// Dispose(bool disposing) executes in two distinct scenarios.
    /// If disposing equals true, the method has been called directly
    /// or indirectly by a user's code. Managed and unmanaged resources
    /// can be disposed.
    /// If disposing equals false, the method has been called by the
    /// runtime from inside the finalizer and you should not reference
    /// other objects. Only unmanaged resources can be disposed.
    /// </summary>
    /// <param name="disposing">A flag whether you call it manually or not</param>
    protected override void Dispose(bool disposing)
    {
      // The hook subscription is removed only on explicit disposal, because the owner dialog is a
      // managed object and the finalizer path must not touch it.
      if (disposing)
      {
        // Release the managed resources you added in this derived class here.
        if (components != null) components.Dispose();

        if (ownerForm != null)
        {
          // A newly built delegate removes the earlier one because delegates compare equal by
          // target and method.
          ownerForm.OnProcessMouseMessage -= new ProcessMouseMessage_EventHandler(ownerForm_OnProcessMouseMessage);
          ownerForm = null;
        }
      }

      // Call Dispose in the base class.
      base.Dispose(disposing);
      // Note that this is not thread safe.
      // Another thread could start disposing the object
      // after the managed resources are disposed,
      // but before the base class resources are disposed.
      // If that happens, the object will be in an inconsistent state.
    }

    /// <summary>
    /// Exposes the function-key child; most members of this class dereference it, so assigning null
    /// breaks them.
    /// </summary>
    public SimpleLabel FKeyButton
    {
      set { fkeyButton = value; }
      get { return fkeyButton; }
    }

    public SimpleLabel LabelButton
    {
      set { labelButton = value; }
      get { return labelButton; }
    }

    public VSeparator Separator
    {
      set { separator = value; }
      get { return separator; }
    }

    /// <summary>
    /// Matches the font set in the constructor, so the designer does not serialize the default.
    /// </summary>
    [DefaultValue(typeof(Font), "Arial, 9pt, style=Regular")]
    public override Font Font
    {
      get { return base.Font; }
      set { base.Font = value; }
    }

    /// <summary>
    /// Reads and writes the text label's Text and invalidates the panel after each change.
    /// </summary>
    [Category("Advanced Appearance")]
    public string LabelText
    {
      get { return this.LabelButton.Text; }
      set
      {
        this.LabelButton.Text = value;
        this.Invalidate();
      }
    }

    [Category("Advanced Appearance")]
    public string FKeyText
    {
      get { return this.FKeyButton.Text; }
      set
      {
        this.FKeyButton.Text = value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Hides Control.Enabled. The setter recolours the children first, then changes the real
    /// enabled state, then drops any highlight and pressed look so that nothing stays stuck when
    /// the state flips. It does not change displayEnabled.
    /// </summary>
    public new bool Enabled
    {
      set
      {
        SetEnabled(value);
        base.Enabled = value;
        this.fkeyButtonHighlighted = false; // Required for a weird case to occur
        this.fkeyButtonHighlightedWith = UserActivityType.Unknown;
        FKeyButton.TextVertOffset = 0;
        FKeyButton.ShowLeft3DBorder = true;
        LabelButton.TextVertOffset = 0;
        LabelButton.ShowLeft3DBorder = true;
        DoControlStateChanged(null);
      }
      get { return base.Enabled; }
    }

    /// <summary>
    /// Always reports false, and the setter ignores its value.
    /// </summary>
    [Browsable(false)]
    public bool MouseLocked
    {
      set { }
      get { return false; }
    }

    [Browsable(false)]
    public bool KeyboardLocked
    {
      set { }
      get { return false; }
    }

    /// <summary>
    /// The pressed look is a one-pixel text offset, so any offset above zero, whether from the
    /// mouse or the keyboard, counts as pressed.
    /// </summary>
    [Browsable(false)]
    public bool IsButtonPressed
    {
      get { return this.FKeyButton.TextVertOffset > 0; }
    }

    /// <summary>
    /// The owner dialog is held in ownerForm, and the mouse handlers require it to be non-null
    /// before they react.
    /// </summary>
    public void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
    {
      this.ownerForm = ownerForm;

      if (this.ownerForm != null)
        this.ownerForm.OnProcessMouseMessage += new ProcessMouseMessage_EventHandler(ownerForm_OnProcessMouseMessage);
    }

    /// <summary>
    /// Returns the current size unchanged; the resize flag plays no part.
    /// </summary>
    public Size AdjustControlSize(bool resize)
    {
      return this.Size;
    }

    /// <summary>
    /// Only these assignments fill the colour fields; until this runs they hold default Color
    /// values. The active palette is written even when displayEnabled is false, and the inactive
    /// one is applied only by SetEnabled.
    /// </summary>
    public void ApplyTheme(ThemeInfo theme)
    {
      // This is not needed
      Color pageColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);

      // Assign/calculate all colors at once
      controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
      // The start and end colour pairs act as gradient endpoints, since InitializeComponent gives
      // the two labels linear-gradient fills.
      controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
      controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
      controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
      controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);
      controlInactiveForeColor = theme.GetColorOf(ThemePartNames.dialogControlInactiveForegroundColor);
      borderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
      borderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
      borderInactiveOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveOuterColor);
      borderInactiveInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveInnerColor);
      separatorOuterColor = theme.GetColorOf(ThemePartNames.menuSeparatorOuterColor);
      separatorInnerColor = theme.GetColorOf(ThemePartNames.menuSeparatorInnerColor);
      separatorInactiveOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveOuterColor);
      separatorInactiveInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInactiveInnerColor);
      controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
      controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
      controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);
      selectedBackColorStart = theme.GetColorOf(ThemePartNames.menuItemSelectedStartColor);
      selectedBackColorEnd = theme.GetColorOf(ThemePartNames.menuItemSelectedEndColor);
      selectedForeColor = theme.GetColorOf(ThemePartNames.menuForegroundColor);
      line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
      line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
      line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
      line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);

      // These values are always static, no need to store
      this.ForeColor = controlForeColor;                                // We don't use the ForeColor, but to change theme, then it is critical

      this.OuterBorderColor = borderOuterColor;
      this.InnerBorderColor = borderInnerColor;

      // FKey Button			: Solid BackColor, 3D border using MenuActiveBorderColor1 - MenuActiveBorderColor2, Bold 9pt
      FKeyButton.BackColorStart = RestBackColorStart;
      FKeyButton.BackColorEnd = RestBackColorEnd;
      FKeyButton.ForeColor = RestForeColor;
      FKeyButton.InnerBorderColor = separatorInnerColor;
      FKeyButton.OuterBorderColor = separatorOuterColor;

      FKeyButton.HighlightedBackgroundStartColor = controlHighlightedBackColorStart;
      FKeyButton.HighlightedBackgroundEndColor = controlHighlightedBackColorEnd;
      FKeyButton.HighlightedForeColor = controlHighlightedForeColor;

      FKeyButton.Left3DBorderColor1 = line3DStartColor;
      FKeyButton.Left3DBorderColor2 = line3DEndColor;
      // The function-key label uses a bold copy of the theme font, while the text label and
      // separator take the theme font as is.
      FKeyButton.Font = new Font(theme.Font, FontStyle.Bold);

      // Separator
      Separator.BackColorStart = RestBackColorStart;
      Separator.BackColorEnd = RestBackColorEnd;
      Separator.FirstLineColor = separatorInnerColor;
      Separator.SecondLineColor = separatorOuterColor;
      Separator.Font = theme.Font;

      // LabelButton Button	: Solid BackColor, 3D border using MenuActiveBorderColor1 - MenuActiveBorderColor2, Regular 9pt
      LabelButton.BackColorStart = RestBackColorStart;
      LabelButton.BackColorEnd = RestBackColorEnd;
      LabelButton.ForeColor = RestForeColor;
      LabelButton.InnerBorderColor = separatorInnerColor;
      LabelButton.OuterBorderColor = separatorOuterColor;

      LabelButton.HighlightedBackgroundStartColor = controlHighlightedBackColorStart;
      LabelButton.HighlightedBackgroundEndColor = controlHighlightedBackColorEnd;
      LabelButton.HighlightedForeColor = controlHighlightedForeColor;

      LabelButton.Left3DBorderColor1 = line3DStartColor;
      LabelButton.Left3DBorderColor2 = line3DEndColor;
      LabelButton.Font = theme.Font;
    }

    /// <summary>
    /// Returns true when the look changed. The mouse hook stores this as its handled flag. The
    /// first branch covers a keyboard press that arrives while the mouse already holds the
    /// highlight. It transfers ownership to the keyboard and shows the pressed look. For example,
    /// hover gives (true, Mouse), then a key gives (true, Keyboard), and this branch runs. A later
    /// (false, Mouse) is then ignored until (false, Keyboard) clears it.
    /// </summary>
    public bool HighlightFKeyButton(bool state, UserActivityType source)
    {
      if (state && fkeyButtonHighlighted && source == UserActivityType.Keyboard && fkeyButtonHighlightedWith != UserActivityType.Keyboard)
      {
        fkeyButtonHighlightedWith = source;

        FKeyButton.TextVertOffset = 1;
        FKeyButton.ShowLeft3DBorder = false;
        LabelButton.TextVertOffset = 1;
        LabelButton.ShowLeft3DBorder = false;
        DoControlStateChanged(null);

        FKeyButton.Refresh();
        LabelButton.Refresh();
        return true;
      }
      else if (fkeyButtonHighlighted != state)
      {
        // Turning the highlight on always succeeds and records its source. Turning it off succeeds
        // only for that same source; otherwise the method returns false and nothing changes.
        if (state)
        {
          fkeyButtonHighlighted = state;
          fkeyButtonHighlightedWith = source;

          FKeyButton.BackColorStart = HoverColors.Lighten(controlHighlightedBackColorStart);
          FKeyButton.BackColorEnd = HoverColors.Lighten(controlHighlightedBackColorEnd);
          FKeyButton.ForeColor = controlHighlightedForeColor;

          // A keyboard highlight always looks pressed. A mouse highlight looks pressed only while
          // a mouse button is already held down from inside the control.
          if (mouseDownMode || source == UserActivityType.Keyboard)
          {
            FKeyButton.TextVertOffset = 1;
            FKeyButton.ShowLeft3DBorder = false;
            LabelButton.TextVertOffset = 1;
            LabelButton.ShowLeft3DBorder = false;
            DoControlStateChanged(null);
          }

          LabelButton.BackColorStart = HoverColors.Lighten(controlHighlightedBackColorStart);
          LabelButton.BackColorEnd = HoverColors.Lighten(controlHighlightedBackColorEnd);
          LabelButton.ForeColor = controlHighlightedForeColor;

          FKeyButton.Refresh();
          LabelButton.Refresh();
        }
        else if (fkeyButtonHighlightedWith == source)
        {
          fkeyButtonHighlighted = state;

          // When the highlight is released, the colours go back to whichever palette matches the
          // current display state. Colours set by Selected or DisplayEnabled during the highlight
          // take effect here.
          if (displayEnabled)
          {
            // If we are not disabled, return to normal

            FKeyButton.BackColorStart = RestBackColorStart;
            FKeyButton.BackColorEnd = RestBackColorEnd;
            FKeyButton.ForeColor = RestForeColor;
            LabelButton.BackColorStart = RestBackColorStart;
            LabelButton.BackColorEnd = RestBackColorEnd;
            LabelButton.ForeColor = RestForeColor;
          }
          else
          {
            FKeyButton.BackColorStart = controlInactiveBackColorStart;
            FKeyButton.BackColorEnd = controlInactiveBackColorEnd;
            FKeyButton.ForeColor = controlInactiveForeColor;
            LabelButton.BackColorStart = controlInactiveBackColorStart;
            LabelButton.BackColorEnd = controlInactiveBackColorEnd;
            LabelButton.ForeColor = controlInactiveForeColor;
          }

          // Releasing the highlight also clears any pressed look, whatever caused it.
          FKeyButton.TextVertOffset = 0;
          FKeyButton.ShowLeft3DBorder = true;
          LabelButton.TextVertOffset = 0;
          LabelButton.ShowLeft3DBorder = true;
          DoControlStateChanged(null);

          FKeyButton.Refresh();
          LabelButton.Refresh();
        }
        else
          return false;

        return true;
      }
      return false;
    }

    /// <summary>
    /// Raises the event directly, with no highlight or pressed visuals.
    /// </summary>
    public void PerformClick()
    {
      if (OnFKeyClicked != null) OnFKeyClicked(this, EventArgs.Empty);
    }

    /// <summary>
    /// Changes only the look. The control still receives input, because base.Enabled is left alone.
    /// </summary>
    public void DisplayEnabled(bool value)
    {
      displayEnabled = value;
      SetEnabled(displayEnabled);
    }

    /// <summary>
    /// Recolours the backgrounds, text and borders of all three children. The enabled branch leaves
    /// the text label's left 3D border colours as they are, while the disabled branch sets them.
    /// </summary>
    private void SetEnabled(bool value)
    {
      if (value)
      {
        FKeyButton.BackColorStart = RestBackColorStart;
        FKeyButton.BackColorEnd = RestBackColorEnd;
        FKeyButton.ForeColor = RestForeColor;
        FKeyButton.InnerBorderColor = separatorInnerColor;
        FKeyButton.OuterBorderColor = separatorOuterColor;
        FKeyButton.Left3DBorderColor1 = line3DStartColor;
        FKeyButton.Left3DBorderColor2 = line3DEndColor;

        Separator.BackColorStart = RestBackColorStart;
        Separator.BackColorEnd = RestBackColorEnd;
        Separator.FirstLineColor = separatorInnerColor;
        Separator.SecondLineColor = separatorOuterColor;

        LabelButton.BackColorStart = RestBackColorStart;
        LabelButton.BackColorEnd = RestBackColorEnd;
        LabelButton.ForeColor = RestForeColor;
        LabelButton.InnerBorderColor = separatorInnerColor;
        LabelButton.OuterBorderColor = separatorOuterColor;
      }
      else
      {
        FKeyButton.BackColorStart = controlInactiveBackColorStart;
        FKeyButton.BackColorEnd = controlInactiveBackColorEnd;
        FKeyButton.ForeColor = controlInactiveForeColor;
        FKeyButton.InnerBorderColor = separatorInactiveInnerColor;
        FKeyButton.OuterBorderColor = separatorInactiveOuterColor;
        FKeyButton.Left3DBorderColor1 = line3DInactiveStartColor;
        FKeyButton.Left3DBorderColor2 = line3DInactiveEndColor;

        Separator.BackColorStart = controlInactiveBackColorStart;
        Separator.BackColorEnd = controlInactiveBackColorEnd;
        Separator.FirstLineColor = separatorInactiveInnerColor;
        Separator.SecondLineColor = separatorInactiveOuterColor;

        LabelButton.BackColorStart = controlInactiveBackColorStart;
        LabelButton.BackColorEnd = controlInactiveBackColorEnd;
        LabelButton.ForeColor = controlInactiveForeColor;
        LabelButton.InnerBorderColor = separatorInactiveInnerColor;
        LabelButton.OuterBorderColor = separatorInactiveOuterColor;
        LabelButton.Left3DBorderColor1 = line3DInactiveStartColor;
        LabelButton.Left3DBorderColor2 = line3DInactiveEndColor;
      }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      base.OnPaintBackground(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // The underlying panel paints its own fill and border here; the children paint themselves.
      base.OnPaint(e);                    // Underlying panel paints involved; member labels not affected though
    }

    /// <summary>
    /// Called when the control is resized
    /// </summary>
    /// <param name="eventargs"></param>
    protected override void OnResize(EventArgs eventargs)
    {
      base.OnResize(eventargs);

      // Keeps the function-key label square. With a height of 28 it becomes 28 x 28, which
      // overrides the designer width of 35.
      FKeyButton.Size = new Size(FKeyButton.Height, FKeyButton.Height);
    }

    private void DoOnFKeyClicked()
    {
      if (OnFKeyClicked != null) OnFKeyClicked(this, EventArgs.Empty);
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
    }

    /// <summary>
    /// Receives mouse messages that the owner dialog intercepts, before they reach their target
    /// control. A message another handler has already claimed is skipped. Setting handled to true
    /// claims it.
    /// </summary>
    private void ownerForm_OnProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
      if (handled) return;

      switch (message)
      {
        case (int)Win32.uMsg.WM_LBUTTONUP:
        case (int)Win32.uMsg.WM_RBUTTONUP:
          // Button-up is claimed only if the press started inside this control. The raised look
          // returns wherever the pointer is, and mouseDownMode is cleared in every enabled case.
          handled = false;                            // Don't do any more process

          if (this.ownerForm != null && Enabled)
          {
            Point pt = Control.MousePosition;
            Point p3 = this.PointToScreen(Point.Empty);
            Point p4 = this.PointToScreen(new Point(this.Width, this.Height));

            if (this.mouseDownMode)
            {
              // We have been clicked on this button at some point

              handled = true;
              FKeyButton.TextVertOffset = 0;
              FKeyButton.ShowLeft3DBorder = true;
              LabelButton.TextVertOffset = 0;
              LabelButton.ShowLeft3DBorder = true;
              DoControlStateChanged(null);
            }

            mouseDownMode = false;
          }
          break;
        case (int)Win32.uMsg.WM_LBUTTONDOWN:
        case (int)Win32.uMsg.WM_RBUTTONDOWN:
          handled = false;                            // Don't do any more process

          if (this.ownerForm != null && Enabled)
          {
            Point pt = Control.MousePosition;
            Point p3 = this.PointToScreen(Point.Empty);
            Point p4 = this.PointToScreen(new Point(this.Width, this.Height));

            // Inclusive screen-space hit test. p4 is the point just past the bottom-right corner,
            // so a 362 x 32 control at screen 100,100 accepts x 100 through 462 and y 100 through
            // 132.
            if (pt.X >= p3.X && pt.X <= p4.X && pt.Y >= p3.Y && pt.Y <= p4.Y)
            {
              handled = true;
              this.mouseDownMode = true;
              FKeyButton.TextVertOffset = 1;
              FKeyButton.ShowLeft3DBorder = false;
              LabelButton.TextVertOffset = 1;
              LabelButton.ShowLeft3DBorder = false;
              DoControlStateChanged(null);
            }
          }
          break;

        case (int)Win32.uMsg.WM_MOUSEMOVE:

          if (this.ownerForm != null && Enabled)
          {
            // For a move, the pointer position is read from the hook structure that lParam points
            // to, not from Control.MousePosition.
            Win32.MOUSEHOOKSTRUCT hookMessage = (Win32.MOUSEHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32.MOUSEHOOKSTRUCT));

            Point p3 = this.PointToScreen(Point.Empty);
            Point p4 = this.PointToScreen(new Point(this.Width, this.Height));

            if (hookMessage.pt.x >= p3.X && hookMessage.pt.x <= p4.X && hookMessage.pt.y >= p3.Y && hookMessage.pt.y <= p4.Y)
            {
              handled = HighlightFKeyButton(true, UserActivityType.Mouse);

              // While the button is held, moving back inside restores the pressed look, and moving
              // out below shows it raised without ending the press.
              if (mouseDownMode)
              {
                FKeyButton.TextVertOffset = 1;
                FKeyButton.ShowLeft3DBorder = false;
                LabelButton.TextVertOffset = 1;
                LabelButton.ShowLeft3DBorder = false;
                DoControlStateChanged(null);
              }
            }
            else
            {
              handled = HighlightFKeyButton(false, UserActivityType.Mouse);

              if (mouseDownMode)
              {
                FKeyButton.TextVertOffset = 0;
                FKeyButton.ShowLeft3DBorder = true;
                LabelButton.TextVertOffset = 0;
                LabelButton.ShowLeft3DBorder = true;
                DoControlStateChanged(null);
              }
            }
          }
          break;
      }
    }

    protected override void WndProc(ref Message m)
    {
      // A window message with this id raises OnFKeyClicked and reports 1 as its result; all other
      // messages go to the base procedure.
      if (m.Msg == 21125)
      {
        DoOnFKeyClicked();
        m.Result = (IntPtr)1;
      }
      else
        base.WndProc(ref m);
    }

    /// <summary>
    /// Releases a mouse-owned highlight before raising the click. A keyboard-owned highlight is
    /// left in place.
    /// </summary>
    private void MouseClickHandler(object sender, MouseEventArgs e)
    {
      HighlightFKeyButton(false, UserActivityType.Mouse);       // So that it doesn't remain highlighted, due to our hooking into mouse up it doesn't receive a leave
      DoOnFKeyClicked();
    }

    private void MouseDoubleClickHandler(object sender, MouseEventArgs e)
    {
      HighlightFKeyButton(false, UserActivityType.Mouse);       // So that it doesn't remain highlighted, due to our hooking into mouse up it doesn't receive a leave
      DoOnFKeyClicked();
    }

    /// <summary>
    /// Fires on a child label. Only the function-key text is offset here; the hook handler sets the
    /// full pressed look.
    /// </summary>
    private void MouseDownHandler(object sender, MouseEventArgs e)
    {
      if (this.ownerForm != null && Enabled)
      {
        mouseDownMode = true;
        FKeyButton.TextVertOffset = 1;
      }
    }

    /// <summary>
    /// Clears mouseDownMode even if the press was not marked, keeping it in step with the hook
    /// handler's button-up path.
    /// </summary>
    private void MouseUpHandler(object sender, MouseEventArgs e)
    {
      if (this.ownerForm != null && Enabled)
      {
        if (mouseDownMode)
          FKeyButton.TextVertOffset = 0;

        mouseDownMode = false;
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.fkeyButton = new BriraLin.Controls.SimpleLabel();
      this.labelButton = new BriraLin.Controls.SimpleLabel();
      this.separator = new BriraLin.Controls.VSeparator();
      ((System.ComponentModel.ISupportInitialize)(this.fkeyButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.separator)).BeginInit();
      this.SuspendLayout();
      // 
      // fkeyButton
      // 
      this.fkeyButton.Allow3DText = true;
      this.fkeyButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.fkeyButton.BackColorStart = System.Drawing.SystemColors.Control;
      this.fkeyButton.Dock = System.Windows.Forms.DockStyle.Left;
      this.fkeyButton.Fill.GradientAngle = 90F;
      this.fkeyButton.Fill.GradientCenter = -0.5F;
      this.fkeyButton.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
      this.fkeyButton.Location = new System.Drawing.Point(2, 2);
      this.fkeyButton.Name = "fkeyButton";
      this.fkeyButton.ShowLeft3DBorder = true;
      this.fkeyButton.Size = new System.Drawing.Size(35, 28);
      this.fkeyButton.TabIndex = 1;
      this.fkeyButton.Text = "F";
      this.fkeyButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.fkeyButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClickHandler);
      this.fkeyButton.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseDoubleClickHandler);
      this.fkeyButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownHandler);
      this.fkeyButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUpHandler);
      // 
      // labelButton
      // 
      this.labelButton.Allow3DText = true;
      this.labelButton.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.labelButton.BackColorStart = System.Drawing.SystemColors.Control;
      this.labelButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelButton.Fill.GradientAngle = 90F;
      this.labelButton.Fill.GradientCenter = -0.5F;
      this.labelButton.Fill.Style = BriraLin.Common.FillStyle.LinearGradient;
      this.labelButton.Location = new System.Drawing.Point(39, 2);
      this.labelButton.Name = "labelButton";
      this.labelButton.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
      this.labelButton.ShowLeft3DBorder = true;
      this.labelButton.Size = new System.Drawing.Size(321, 28);
      this.labelButton.TabIndex = 2;
      this.labelButton.Text = "simpleLabel2";
      this.labelButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClickHandler);
      this.labelButton.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseDoubleClickHandler);
      this.labelButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownHandler);
      this.labelButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUpHandler);
      // 
      // separator
      // 
      this.separator.BackColorEnd = System.Drawing.SystemColors.ControlDark;
      this.separator.BackColorStart = System.Drawing.SystemColors.Control;
      this.separator.Dock = System.Windows.Forms.DockStyle.Left;
      this.separator.DoubleSize = false;
      this.separator.Fill.Style = BriraLin.Common.FillStyle.Solid;
      this.separator.Location = new System.Drawing.Point(37, 2);
      this.separator.MinimumSize = new System.Drawing.Size(2, 0);
      this.separator.Name = "separator";
      this.separator.Size = new System.Drawing.Size(2, 28);
      this.separator.TabIndex = 3;
      // 
      // WideButton
      // 
      this.BorderAppearance = BriraLin.Common.BorderAppearance.Left | BriraLin.Common.BorderAppearance.Right
            | BriraLin.Common.BorderAppearance.Top
            | BriraLin.Common.BorderAppearance.Bottom;
      this.BorderSize = BriraLin.Common.BorderSize.Etched;
      this.Controls.Add(this.labelButton);
      this.Controls.Add(this.separator);
      this.Controls.Add(this.fkeyButton);
      this.Fill.Style = BriraLin.Common.FillStyle.None;
      this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.Size = new System.Drawing.Size(362, 32);
      ((System.ComponentModel.ISupportInitialize)(this.fkeyButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.separator)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
