/*
 * Implements a keyboard-driven Word task pane that shows the current style name. It lets the user
 * pick a style from a popup list, run style actions from a context menu, and apply or clear
 * formatting. The keys F1–F6, Enter and Escape, or the matching buttons, drive it. Key down only
 * highlights a button; key up clicks it or posts a private message to the pane's own window,
 * carrying an action string in COM task memory. WndProc decodes and frees that string, then calls
 * the presenter through OnStyleAction or OnApplyStyle, or runs ribbon commands. Init must run
 * before ApplyTheme and before any key handling, because it creates both timers and the arrow
 * image that ApplyTheme measures.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.Dialogs.Word;
using BriraLin.WordAddIn;
using BriraLin.WordAddIn.Properties;

namespace BriraLin.Dialogs.Word
{
  /// <summary>
  /// Binds this view to FontStylesPresenter through the MVP binding attribute; the events declared
  /// below are the view's only channel to it, and Model holds the current style name and the two
  /// style lists.
  /// </summary>
  [PresenterBinding(typeof(FontStylesPresenter))]
  internal class FontStylesPane : WordTaskPaneBase<FontStylesModel>, IFontStylesView
  {
    //========================================================================================================
    // INT
    //========================================================================================================
    #region  int

    private const int WMPRIVATE = 21131;
    /// <summary>
    /// Receiving this message ends the busy state that StylesTaskPane_Load starts: the hourglass
    /// goes off and BackPanel is enabled again.
    /// </summary>
    private const int WMPRIVATEDONE = 21126;

    /// <summary>
    /// Kept from ApplyTheme because UpdateApplyButton, the context menu, the rename dialog and
    /// every popup list item are themed from it later; it is null until ApplyTheme runs, so none of
    /// those may run before then.
    /// </summary>
    private ThemeInfo theme = null;

    /// <summary>
    /// Set only by the Load handler; the before-show handler re-raises OnLoaded only once this is
    /// true.
    /// </summary>
    private bool loaded = false;
    /// <summary>
    /// The first before-show event only hides the pane and sets this flag; later shows take the
    /// other branch.
    /// </summary>
    private bool paneCreated = false;
    private bool useDoubleSeparators = false;

    /// <summary>
    /// Holding F3 or F4 for 800 ms makes this timer open the style context menu; releasing the key
    /// earlier stops it.
    /// </summary>
    private KeyDelay buttonDelayTimer = null;
    /// <summary>
    /// Delays each context menu action by 300 ms before its message is posted.
    /// </summary>
    private ActionDelay actionDelayTimer = null;

    /// <summary>
    /// Captured in OnHandleCreated and used as the target of every PostMessage; it stays zero until
    /// the window handle exists.
    /// </summary>
    private volatile IntPtr dialogHandle = IntPtr.Zero;
    /// <summary>
    /// True after a style has been picked from the popup list and not yet applied; it decides
    /// whether the Apply button is drawn enabled.
    /// </summary>
    private bool dirty = false;

    /// <summary>
    /// These theme colours are cached by ApplyTheme and read by InitializeButton, so they must be
    /// assigned before any button is initialized.
    /// </summary>
    private Color controlHighlightedBackColorStart;
    private Color controlHighlightedBackColorEnd;
    private Color controlHighlightedForeColor;

    private Color controlBackColorStart;
    private Color controlBackColorEnd;
    private Color controlForeColor;

    private Color controlInactiveBackColorStart;
    private Color controlInactiveBackColorEnd;
    private Color controlInactiveForeColor;

    private Color activePanelColor;
    private Color inactivePanelColor;
    private Color line3DStartColor;
    private Color line3DEndColor;
    private Color line3DInactiveStartColor;
    private Color line3DInactiveEndColor;
    private Color controlBorderOuterColor;
    private Color controlBorderInnerColor;
    /// <summary>
    /// Raised while AllStylesUpdateState writes the checkbox itself, so the CheckStateChanged
    /// handler's nested call returns without rebuilding the list twice.
    /// </summary>
    private volatile bool lockUpdate = false;
    /// <summary>
    /// Popup list of style names, created on the first F3/F4 click, reused afterwards and disposed
    /// in Dispose.
    /// </summary>
    private ListForm rollFormStyles = null;
    /// <summary>
    /// Screen working height at the time the list was last filled; starting at zero, it forces the
    /// first fill, and any later mismatch forces a rebuild.
    /// </summary>
    private int screenWorkingHeight = 0;
    #endregion
    /// <summary>
    /// Created on first use in ShowStyleContextMenu and reused, so its OnAction handler is attached
    /// once.
    /// </summary>
    private StyleContextMenuDialog styleContextMenuDlg = null;
    /// <summary>
    /// Set when a list item is chosen; the next Enter press then neither highlights nor clicks
    /// Apply, and the Enter or Escape key-up clears it again.
    /// </summary>
    private bool enterButtonPressed = false;

    private int counter = 0;

    private IContainer components = null;
    private DialogPanel stylesSidePanel;
    private ShadowBox F6AllStylesBox;
    private SharpButton F5AllStylesButton;
    private CheckBoxEx F5AllStylesCheck;
    private ShadowBox shadowBox3;
    private SharpButton F6ApplyButton;
    private ShadowBox stylesBox;
    private DialogPanel stylesPanel;
    private SimpleLabel StyleValue;
    private SharpButton F3StyleButton;
    private SharpButton F4StyleButton;
    private ShadowBox F2ApplyStylesBox;
    private SharpButton F2ApplyStylesButton;
    private ShadowBox F1ClearFormattingBox;
    private SharpButton F1ClearFormattingButton;
    private SimpleLabel stylesLabel;

    //========================================================================================================
    #region  delegates
    private delegate void ContextAction_EventHandler(Keys key);
    #endregion
    // EVENTS
    //========================================================================================================
    #region EVENTS

    #region ... OnLoaded ...
    public event EventHandler OnLoaded;
    #endregion
    #region ... OnUnloaded ...
    /// <summary>
    /// Raised from OnDialogClosed after the selection-change handler is detached.
    /// </summary>
    public event EventHandler OnUnloaded;
    #endregion
    #region ... OnApplyStyle ...
    /// <summary>
    /// Raised by the Apply button and by the clear-formatting action; for the latter,
    /// Model.ClearFormating is set first so handlers can read it.
    /// </summary>
    public event EventHandler OnApplyStyle;
    #endregion
    #region ... OnViewShown ...
    /// <summary>
    /// Raised at the end of OnDialogOpen, even when UIContainer is null.
    /// </summary>
    public event EventHandler OnViewShown;
    #endregion
    #region ... StyleAction ...
    /// <summary>
    /// Called with the displayed style name, a numeric action code, and a ref parameter and ref
    /// result; WndProc reads the result to decide the follow-up step.
    /// </summary>
    public event StyleAction_EventHandler OnStyleAction;
    #endregion
    #region ... OnUpdateSelection ...
    /// <summary>
    /// Raised when the dialog opens and on every window selection change while it is open.
    /// </summary>
    public event UpdateSelection_Callback OnUpdateSelection;
    #endregion

    #region ... EventHandler (IView)...
    /// <summary>
    /// Maps the IView Load event straight onto the form's own Load event.
    /// </summary>
    event EventHandler IView.Load
    {
      add { base.Load += value; }
      remove { base.Load -= value; }
    }
    #endregion

    #endregion

    /// <summary>
    /// Builds the designer controls only; timers, images and theme colours come later from Init and
    /// ApplyTheme.
    /// </summary>
    public FontStylesPane()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Timers are stopped before disposal so no pending Tick reaches a disposed pane; the popup
    /// list is released here because it is not part of components.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (buttonDelayTimer != null)
        {
          buttonDelayTimer.Stop();
          buttonDelayTimer.Dispose();
          buttonDelayTimer = null;
        }
        if (actionDelayTimer != null)
        {
          actionDelayTimer.Stop();
          actionDelayTimer.Dispose();
          actionDelayTimer = null;
        }
        if (rollFormStyles != null)
        {
          rollFormStyles.Dispose();
          rollFormStyles = null;
        }
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    //============================================================================================
    #region class KeyDelay
    private class KeyDelay : Timer
    {
      public event EventHandler OnClick;

      /// <summary>
      /// The button given to StartDelay; it is passed on as the sender of OnClick, and a tick with
      /// no source raises nothing.
      /// </summary>
      private Object source = null;

      public KeyDelay() { Tick += new EventHandler(KeyRepeater_Tick); }

      /// <summary>
      /// A WinForms Timer keeps ticking every Interval, so the handler must call Reset to make it
      /// fire once, as ButtonDelayTimer_OnClick does.
      /// </summary>
      private void KeyRepeater_Tick(object sender, EventArgs e)
      {
        if (OnClick != null && source != null) OnClick(source, e);
      }

      /// <summary>
      /// ProcessKeyDown calls Reset before this, so the 800 ms always count from the latest key
      /// press.
      /// </summary>
      public void StartDelay(Object source)
      {
        this.source = source;
        Start();
      }

      public void Reset()
      {
        Stop();
        source = null;
      }

    }
    #endregion

    //============================================================================================
    #region class ActionDelay
    private class ActionDelay : Timer
    {
      public event ContextAction_EventHandler OnExecute;

      /// <summary>
      /// Key reported by the context menu; it is passed to OnExecute on each tick.
      /// </summary>
      private Keys key = Keys.None;

      public ActionDelay() { Tick += new EventHandler(ActionDelay_Tick); }

      /// <summary>
      /// Repeats like any Timer tick; ActionDelayTimer_OnExecute calls Reset first, so each action
      /// runs once.
      /// </summary>
      private void ActionDelay_Tick(object sender, EventArgs e)
      {
        if (OnExecute != null) OnExecute(key);
      }

      /// <summary>
      /// Stores the key, then calls the inherited parameterless Start; a second call before the
      /// tick replaces the stored key.
      /// </summary>
      public void Start(Keys key)
      {
        this.key = key;
        Start();
      }

      /// <summary>
      /// Stops the timer only; the stored key stays until the next Start overwrites it.
      /// </summary>
      public void Reset()
      {
        Stop();
      }

    }
    #endregion

    //============================================================================================
    #region public void Init(..) / ApplyTheme(..)

    public override void Init(HostUIContainer container)
    {
      // The base call comes first because UIContainer, used for the images below, is provided
      // through it.
      base.Init(container);
      Model.OnInitialize += new EventHandler(Model_OnInitialize);

      buttonDelayTimer = new KeyDelay();
      buttonDelayTimer.Interval = 800;
      buttonDelayTimer.OnClick += new EventHandler(ButtonDelayTimer_OnClick);

      actionDelayTimer = new ActionDelay();
      actionDelayTimer.Interval = 300;
      actionDelayTimer.OnExecute += new ContextAction_EventHandler(ActionDelayTimer_OnExecute);

      // These arrow images are also what ApplyTheme measures to pad StyleValue, so Init has to run
      // before ApplyTheme.
      F3StyleButton.Image = UIContainer.GetSmallImage(BriraLin.WordAddIn.Properties.Resources.whiteArrowUp);
      F4StyleButton.Image = UIContainer.GetSmallImage(BriraLin.WordAddIn.Properties.Resources.whiteArrowDown);

      F3StyleButton.FitImageToDpi(new Padding(10, 2, 2, 2));
      F4StyleButton.FitImageToDpi(new Padding(10, 2, 2, 2));
    }

    /// <summary>
    /// Caches every colour before the InitializeButton calls, because InitializeButton reads the
    /// cached fields rather than the theme.
    /// </summary>
    public override void ApplyTheme(ThemeInfo theme)
    {
      base.ApplyTheme(theme);
      this.theme = theme;

      useDoubleSeparators = theme.DoubleSizeSeparators;

      Color dialogBorderDarkColor = theme.GetColorOf(ThemePartNames.DialogBorderDark);
      Color dialogBorderLightColor = theme.GetColorOf(ThemePartNames.DialogBorderLight);
      Color dialogBorderStandardStartColor = theme.GetColorOf(ThemePartNames.DialogBorderStandardStart);

      activePanelColor = theme.GetColorOf(ThemePartNames.DialogPanelActive);
      inactivePanelColor = theme.GetColorOf(ThemePartNames.DialogPanelInactive);

      controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackStart);
      controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackEnd);
      controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightedTextColor);

      controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlActiveBackStart);
      controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlActiveBackEnd);
      controlForeColor = theme.GetColorOf(ThemePartNames.ControlActiveTextColor);

      controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackStart);
      controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackEnd);
      controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveTextColor);

      controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlInBorderOuterActive);
      controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlInBorderInnerActive);

      line3DStartColor = theme.GetColorOf(ThemePartNames.Control3DBorderStartActive);
      line3DEndColor = theme.GetColorOf(ThemePartNames.Control3DBorderEndActive);

      line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Control3DBorderStartInactive);
      line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Control3DBorderEndInactive);

      // Labels and buttons use the theme family one point larger; StyleValue and the label are
      // regular, and the buttons are bold.
      stylesLabel.Font = new Font(theme.Font.FontFamily,
                                                theme.Font.Size + 1f,
                                                FontStyle.Regular);

      stylesPanel.InnerBorderColor = dialogBorderStandardStartColor;
      stylesPanel.OuterBorderColor = dialogBorderStandardStartColor;

      // Five buttons start enabled; F6ApplyButton is initialized last as disabled because nothing
      // is yet pending to apply.
      InitializeButton(F1ClearFormattingButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), true);
      InitializeButton(F2ApplyStylesButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), true);
      InitializeButton(F3StyleButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), true);
      InitializeButton(F4StyleButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), true);
      InitializeButton(F5AllStylesButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), true);

      StyleValue.ForeColor = controlForeColor;
      Padding pad = StyleValue.Padding;
      // Indents the style name by the width of the F3 arrow image, keeping only the top, right and
      // bottom padding from before.
      StyleValue.Padding = new Padding(F3StyleButton.Image.Width, pad.Top, pad.Right, pad.Bottom);
      StyleValue.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Regular);

      InitializeButton(F6ApplyButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), false);
    }

    /// <summary>
    /// Copies the model's current style name into the label; unlike a list pick, it leaves dirty
    /// and the Apply button unchanged.
    /// </summary>
    public void RefreshSelectedStyle()
    {
      StyleValue.Text = Model.CurrentStyleName;
    }

    /// <summary>
    /// Writes into the designer-made blend arrays, which each hold two colours; index 0 is the
    /// gradient start and index 1 the end. Hover and click fills always use the highlight colours,
    /// while the resting fill and the left 3D border switch between the active and inactive sets.
    /// UpdateDimBlends and Invalidate run last so the new colours are drawn.
    /// </summary>
    private void InitializeButton(SharpButton button, Font font, bool enabled)
    {
      if (font != null)
      {
        button.Font = font;
      }
      button.ForeColor = controlForeColor;
      button.BorderColor = controlBorderInnerColor;
      button.ShowFocus = SharpButton.eFocus.Dot;

      button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
      button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
      button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
      button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;

      if (enabled)
      {
        button.ColorFillBlend.iColor[0] = controlBackColorStart;
        button.ColorFillBlend.iColor[1] = controlBackColorEnd;
        button.Left3DBorderColor1 = line3DStartColor;
        button.Left3DBorderColor2 = line3DEndColor;
        button.UseDisabledText = false;
      }
      else
      {
        button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
        button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
        button.Left3DBorderColor1 = line3DInactiveStartColor;
        button.Left3DBorderColor2 = line3DInactiveEndColor;
        button.UseDisabledText = false;
      }
      button.Enabled = enabled;
      button.UpdateDimBlends();
      button.Invalidate(true);
    }

    void Model_OnInitialize(object sender, EventArgs e)
    {
    }
    #endregion

    //============================================================================================
    #region protected override void OnHandleCreated(EventArgs e)
    protected override void OnHandleCreated(EventArgs e)
    {
      // Posted messages go to this handle, so it is refreshed whenever the handle is created
      // again.
      base.OnHandleCreated(e);
      dialogHandle = Handle;
    }
    #endregion

    //============================================================================================
    #region protected override void OnDialogOpen()
    protected override void OnDialogOpen()
    {
      // Resets dirty and shows the model's style name before the presenter is asked for the
      // selection, then redraws Apply as disabled.
      base.OnDialogOpen();

      if (UIContainer != null)
      {
        dirty = false;
        StyleValue.Text = Model.CurrentStyleName;
        // Paired with the removal in OnDialogClosed; removing a new delegate works because
        // delegates compare equal by target and method.
        UIContainer.WindowSelectionChange += new WindowSelectionChange_Callback(Container_WindowSelectionChange);
        if (OnUpdateSelection != null) OnUpdateSelection(this, EventArgs.Empty);
        UpdateApplyButton();
      }
      if (OnViewShown != null) OnViewShown(this, EventArgs.Empty);
    }
    #endregion
    #region protected override void OnDialogClose()
    protected override void OnDialogClosed()
    {
      base.OnDialogClosed();

      if (UIContainer != null)
      {
        UIContainer.WindowSelectionChange -= new WindowSelectionChange_Callback(Container_WindowSelectionChange);
      }
      if (OnUnloaded != null) OnUnloaded(this, EventArgs.Empty);
    }
    #endregion

    //============================================================================================
    #region private void StylesTaskPane_Load(object sender, EventArgs e)
    private void StylesTaskPane_Load(object sender, EventArgs e)
    {
      // Disables the pane and shows the hourglass until the WMPRIVATEDONE message re-enables it.
      AppLogger.Debug("FontStylesPane: loaded");
      loaded = true;
      BackPanel.Enabled = false; // защищаемся от повторного вызова
      HourGlass = true;
      if (OnLoaded != null) OnLoaded(this, EventArgs.Empty);
    }
    #endregion
    #region protected override void OnVisibleChanged(EventArgs e)

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
    }

    #endregion
    #region private void StylesTaskPane_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)

    /// <summary>
    /// The first show only hides the pane; later shows re-raise OnLoaded so the presenter
    /// refreshes, but only after Load has run.
    /// </summary>
    private void StylesTaskPane_ADXBeforeTaskPaneShow(object sender, ObroVik.WD.ADXBeforeTaskPaneShowEventArgs e)
    {
      if (!paneCreated)
      {
        Visible = false;
        paneCreated = true;
      }
      else
      {
        // фигачить перерисовку - только если диалог был создан
        if (loaded)
        {
          if (OnLoaded != null) OnLoaded(this, EventArgs.Empty);
        }
      }
    }

    #endregion

    //============================================================================================
    #region public override bool ProcessKeyDown(Keys keyData, bool stillPressed)

    public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
    {
      // Keys are handled here only when the base class declines them. Auto-repeat calls
      // (stillPressed true) return true so the key is swallowed, but they do nothing. Key down
      // only highlights a button; the action itself runs in ProcessKeyUp.
      if (base.ProcessKeyDown(keyData, stillPressed) == false)
      {

        switch (keyData)
        {
          case Keys.Escape:
            {
              if (stillPressed == false)
              {
                if (ActiveControl is SimpleTextBox)
                {
                  // отменяем все - пусть юзер сам очищает окно ввода при редактировании
                  return false;
                }
                // Escape hides the pane, unless a text box has focus, in which case the key goes
                // to the text box.
                Visible = false;
              }
              return true;
            }
          case Keys.Enter:
             {
               if (stillPressed == false)
               {
                 if (ActiveControl is SimpleTextBox)
                 {
                  // отменяем все - p. 6.1.
                  return false;
                }
                if (enterButtonPressed == false) F6ApplyButton.Highlight(true, EventSource.Keyboard);
              }
               return true;
             }
          case Keys.F1:
            {
              if (stillPressed == false)
              {
                F1ClearFormattingButton.Highlight(true, EventSource.Keyboard);
              }
              return true;
            }
          case Keys.F2:
            {
              if (stillPressed == false)
              {
                F2ApplyStylesButton.Highlight(true, EventSource.Keyboard);
              }
              return true;
            }
          case Keys.F3:
            {
              if (stillPressed == false)
              {
                // F3 and F4 also start the hold timer: a release within 800 ms leaves only the
                // key-up step, while a longer hold lets the timer open the context menu with its
                // keyboard disabled.
                F3StyleButton.Highlight(true, EventSource.Keyboard);
                buttonDelayTimer.Reset();
                buttonDelayTimer.StartDelay(F3StyleButton);
              }
              return true;
            }
          case Keys.F4:
            {
              if (stillPressed == false)
              {
                F4StyleButton.Highlight(true, EventSource.Keyboard);
                buttonDelayTimer.Reset();
                buttonDelayTimer.StartDelay(F4StyleButton);
              }
              return true;
            }
          case Keys.F5:
            {
              if (stillPressed == false)
              {
                F5AllStylesButton.Highlight(true, EventSource.Keyboard);
              }
              return true;
            }
        }

      }
      // Also reached for any other key the base class did not take.
      return false;
    }
    #endregion
    #region public override bool ProcessKeyUp(Keys keyData)

    public override bool ProcessKeyUp(Keys keyData)
    {

      // Escape and Enter are both marked processed unless a text box is focused; only Enter clicks
      // Apply, and only when no list pick set enterButtonPressed. Escape's hiding was already done
      // on key down.
      bool processed = base.ProcessKeyUp(keyData);
      if (processed == false)
      {

        switch (keyData)
        {

          case Keys.Escape:
          case Keys.Enter:
            {
              {
                processed = true;
                if (ActiveControl is SimpleTextBox)
                {
                  // отменяем все - p. 6.2.
                  processed = false;
                }
                else
                {
                  if (enterButtonPressed == false && keyData == Keys.Enter)
                  {
                    F6ApplyButton.Highlight(false, EventSource.Keyboard);
                    F6ApplyButton.PerformClick();
                  }
                }
                enterButtonPressed = false;
              }
              break;
            }
          case Keys.F1:
            {
              processed = true;
              F1ClearFormattingButton.Highlight(false, EventSource.Keyboard);
              F1ClearFormattingButton.PerformClick();
            }
            break;

          case Keys.F2:
            {
              processed = true;
              F2ApplyStylesButton.Highlight(false, EventSource.Keyboard);
              F2ApplyStylesButton.PerformClick();
            }
            break;
          case Keys.F3:
            {
              processed = true;
              // Stops the hold timer so a quick tap never opens the context menu.
              buttonDelayTimer.Reset();
              F3StyleButton.Highlight(false, EventSource.Keyboard);

              // Posting rather than clicking here defers the list popup until after this key
              // handler returns; the allocated string belongs to the WndProc handler from here on.
              Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("STYLEPREVIOUSE"), IntPtr.Zero);
            }
            break;

          case Keys.F4:
            {
              processed = true;
              buttonDelayTimer.Reset();
              F4StyleButton.Highlight(false, EventSource.Keyboard);

              Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("STYLENEXT"), IntPtr.Zero);
            }
            break;

          case Keys.F5:
            {
              processed = true;
              F5AllStylesButton.Highlight(false, EventSource.Keyboard);
              F5AllStylesButton.PerformClick();
            }
            break;
        }

      }

      return processed;
    }
    #endregion
    #region public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)

    /// <summary>
    /// Any mouse button release cancels a pending hold timer. The method returns false in every
    /// case, so mouse messages are never reported as handled here.
    /// </summary>
    public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
    {
      // надо перехватывать mouse up для автоскрола в состояние, 
      // когда кнопка была нажата во включившемся авторепите
      bool result = false;

      if (message == Win32.WM_LBUTTONUP ||
          message == Win32.WM_RBUTTONUP)
      {
        if (buttonDelayTimer != null) buttonDelayTimer.Reset();
      }

      if (base.ProcessMouseMessage(message, wParam, lParam) == false)
      {
        switch (message)
        {

          case Win32.WM_LBUTTONDOWN:
          case Win32.WM_LBUTTONDBLCLK:
          case Win32.WM_RBUTTONDOWN:
          case Win32.WM_RBUTTONDBLCLK:
            Point point = Control.MousePosition;
            Point location = BackPanel.PointToClient(Control.MousePosition);
            break;
          case Win32.WM_MOUSEMOVE:
            break;
        }
      }
      return result;
    }
    #endregion

    //============================================================================================
    #region protected override void WndProc(ref Message m)
    protected override void WndProc(ref Message m)
    {
      // Handles the two private messages itself and passes every other message to the base class.
      switch (m.Msg)
      {
        case WMPRIVATEDONE:
          {
            HourGlass = false;
            BackPanel.Enabled = true;
            m.Result = (IntPtr)1;
          }
          break;
        // The text is copied into a managed string before the native buffer is freed, so the
        // switch below never reads freed memory.
        case WMPRIVATE:
          {
            string actionString = Marshal.PtrToStringUni(m.WParam);
            Marshal.FreeCoTaskMem(m.WParam);

            switch (actionString)
            {
              // These strings must match the ones posted elsewhere in this class exactly; an
              // unknown string is ignored but still answered with result 1.
              case "STYLEPREVIOUSE":
                {
                  F3StyleButton.PerformClick();
                }
                break;
              case "STYLENEXT":
                {
                  F4StyleButton.PerformClick();
                }
                break;
              case "CLEARFORMATTING":
                {
                  Model.ClearFormating = true;
                  if (OnApplyStyle != null) OnApplyStyle(this, EventArgs.Empty);
                }
                break;
              case "UPDATETOMATCHSELECTION":
                {
                  bool updated = false;
                  object param = null;
                  if (OnStyleAction != null)
                  {
                    // Uses action code 1 with the displayed name; the returned flag is not used.
                    OnStyleAction(this.StyleValue.Text, 1, ref param, ref updated);
                  }
                }
                break;
              case "MODIFY":
              {
                // Runs the ModifyStyle ribbon command, then hides the pane.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ModifyStyle", null, false, null);
                base.Visible = false;
                break;
              }
              case "SELECTALL":
              {
                bool result = false;
                object param = null;
                if (OnStyleAction != null)
                {
                  // Uses action code 3; only when the presenter sets the result does it run the
                  // select-similar-formatting command with its flag false.
                  OnStyleAction(this.StyleValue.Text, 3, ref param, ref result);
                    if (result)
                    {
                      AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.SelectTextWithSimilarFormatting", null, false, null);
                    }
                }
              }
              break;
              case "DELETEALL":
                {
                  bool result = false;
                  object param = null;
                  if (OnStyleAction != null)
                  {
                    // Uses action code 4; on success it runs the same selection command with its
                    // flag true, then calls code 4 again with a null name, reusing the same param
                    // and result.
                    OnStyleAction(this.StyleValue.Text, 4, ref param, ref result);
                    if (result)
                    {
                      AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.SelectTextWithSimilarFormatting", null, true, null);
                      OnStyleAction(null, 4, ref param, ref result);
                    }
                  }
                }
                break;
              case "RENAMESTYLE":
                {
                  bool result = false;
                  object param = null;
                  // The rename dialog gets the same Init, ApplyTheme and position set-up as the
                  // pane and is disposed by the using block. On OK, the new name travels in param
                  // with action code 5; if the presenter accepts, the label takes param's value
                  // and the popup list is rebuilt from the checkbox state.
                  using (RenameStyleDialog dlg = new RenameStyleDialog(this))
                  {
                    dlg.CaptionText = "Rename Style";

                    dlg.Init(UIContainer);
                    dlg.ApplyTheme(theme);
                    dlg.SetWindowPosition();
                    dlg.SetStyleName(this.StyleValue.Text);
                    if (dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK)
                    {
                      param = dlg.CurrentStyleName;

                      if (OnStyleAction != null)
                      {
                        OnStyleAction(this.StyleValue.Text, 5, ref param, ref result);
                        if (result)
                        {
                          this.StyleValue.Text = (string)param;
                          AllStylesUpdateState((string)F5AllStylesCheck.Tag, F5AllStylesCheck.CheckState, false);
                        }
                      }
                    }
                  }
                }
                break;
              case "STYLEGALLERY":
                {
                  bool result = false;
                  object param = null;
                  if (OnStyleAction != null) 
                  { 
                    // Uses action code 6; when it succeeds, the popup list is rebuilt so it
                    // reflects any change to the styles.
                    OnStyleAction(this.StyleValue.Text, 6, ref param, ref result);
                    if (result)
                    {
                      AllStylesUpdateState((string)F5AllStylesCheck.Tag, F5AllStylesCheck.CheckState, false);
                    }
                  }
                }
                break;
              case "APPLYSTYLES":
                {

                  // Hides this pane before asking the manager to open the apply-styles pane
                  // asynchronously.
                  Visible = false;
                  if (UIContainer != null && UIContainer.Manager != null)
                  {
                    UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.ApplyStylesPane");
                  }
                }
                break;
            }
            m.Result = (IntPtr)1;
          }
          break;

        default:
          {
            base.WndProc(ref m);
          }
          break;
      }
    }
    #endregion

    //============================================================================================
    #region connect2shell event handlers
    //============================================================================================
    #region private void Container_WindowSelectionChange(object sender, object selectionObject)
    private void Container_WindowSelectionChange(object sender, object selectionObject)
    {
      // Forwards every Word window selection change to the presenter without reading the selection
      // object.
      if (OnUpdateSelection != null) OnUpdateSelection(this, EventArgs.Empty);
    }
    #endregion
    #endregion

    //============================================================================================
    #region common
    //============================================================================================
    #region private void SharpButtonClick(object sender, MouseEventArgs e) 
    private void SharpButtonClick(object sender, MouseEventArgs e)
    {
      // Buttons pass their Tag string through CommonButtonClick, which chooses the action.
      CommonButtonClick(sender, EventArgs.Empty);
    }
    #endregion
    #region private void SharpButtonDown(object sender, MouseEventArgs e) 
    private void SharpButtonDown(object sender, MouseEventArgs e)
    {
      CommonButtonClick(sender, EventArgs.Empty);
    }
    #endregion
    #region private void ButtonDelayTimer_OnClick(object sender, EventArgs e)
    /// <summary>
    /// Reset runs first so the repeating tick fires only once. The held button loses its highlight,
    /// and the menu opens with its keyboard disabled.
    /// </summary>
    private void ButtonDelayTimer_OnClick(object sender, EventArgs e)
    {
      buttonDelayTimer.Reset();
      if (sender is SharpButton)
      {
        (sender as SharpButton).Highlight(false, EventSource.Keyboard);
      }
      ShowStyleContextMenu(true);

    }
    #endregion
    //============================================================================================

    #region private void StyleContextMenuClick(object sender, MouseEventArgs e)
    private void StyleContextMenuClick(object sender, MouseEventArgs e)
    {
      // Opening the menu from the side image enables its keyboard, unlike opening it by holding F3
      // or F4.
      ShowStyleContextMenu(false);
    }
    #endregion
    #region -- private void ShowStyleContextMenu(bool disableKeyboard) --
    /// <summary>
    /// The theme is reapplied on each opening. The items are cleared and the style name set between
    /// BeginLayout and EndLayout, and the finally block always ends the layout, anchored to
    /// F4StyleButton at offset 0, -1.
    /// </summary>
    private void ShowStyleContextMenu(bool disableKeyboard)
    {
      if (styleContextMenuDlg == null)
      {
        styleContextMenuDlg = new StyleContextMenuDialog(Model);
        styleContextMenuDlg.OnAction += new StyleContextMenuDialog.OnAction_EventHandler(StyleContextMenuDlg_OnAction);
        styleContextMenuDlg.Init(this.UIContainer);
      }
      styleContextMenuDlg.ApplyTheme(theme);
      try
      {
        styleContextMenuDlg.BeginLayout();
        styleContextMenuDlg.RemoveAll(true);
        styleContextMenuDlg.StyleName = this.StyleValue.Text;
      }
      finally
      {
        styleContextMenuDlg.EndLayout(this.F4StyleButton, 0, -1);
      }

      styleContextMenuDlg.KeyboardEnabled = !disableKeyboard;
      styleContextMenuDlg.ShowPopup(this);
    }
    #endregion
    #region -- private void StyleContextMenuDlg_OnAction(Keys key) --
    /// <summary>
    /// Actions are not run here; each one waits 300 ms on actionDelayTimer.
    /// </summary>
    private void StyleContextMenuDlg_OnAction(Keys key)
    {
      actionDelayTimer.Start(key);
    }
    #endregion
    #region private void ActionDelayTimer_OnExecute(Keys key)
    /// <summary>
    /// Maps menu keys F1–F6 to action strings posted to the pane's own window; any other key is
    /// ignored.
    /// </summary>
    private void ActionDelayTimer_OnExecute(Keys key)
    {
      actionDelayTimer.Reset();
      switch (key)
      {
        case Keys.F1:
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("UPDATETOMATCHSELECTION"), IntPtr.Zero);
            break;
          }
        case Keys.F2:
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("MODIFY"), IntPtr.Zero);
            break;
          }
        case Keys.F3:
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("SELECTALL"), IntPtr.Zero);
            break;
          }
        case Keys.F4:
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("DELETEALL"), IntPtr.Zero);
            break;
          }
        case Keys.F5:
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("RENAMESTYLE"), IntPtr.Zero);
            break;
          }
        case Keys.F6:
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("STYLEGALLERY"), IntPtr.Zero);
            break;
          }

      }


    }
    #endregion

    //============================================================================================
    #region private void CommonButtonClick(object sender, EventArgs e)
    private void CommonButtonClick(object sender, EventArgs e)
    {

      // The tag comes from a SharpButton or RadioButtonEx; for a null tag or another sender it
      // stays empty and matches no case.
      string tag = string.Empty;
      if (sender is SharpButton)
        tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
      else if (sender is RadioButtonEx)
        tag = (sender as RadioButtonEx).Tag == null ? "" : (sender as RadioButtonEx).Tag.ToString();

      switch (tag)
      {
        case "F1ClearFormatting":
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("CLEARFORMATTING"), IntPtr.Zero);
            break;
          }
        case "F2ApplyStyles":
          {
            Win32.PostMessage(dialogHandle, WMPRIVATE, Marshal.StringToCoTaskMemUni("APPLYSTYLES"), IntPtr.Zero);
            break;
          }
        // F3 and F4 both open the same popup list, whose own up and down keys are F3 and F4.
        case "F3Style":
        case "F4Style":
          {
            HourGlass = true;
            try
            {

              if (rollFormStyles == null)
              {
                rollFormStyles = new ListForm();
                rollFormStyles.EnableSelectionHover = true;
                rollFormStyles.UpButton.Text = "F3 Font style:";
                rollFormStyles.UpFKey = Keys.F3;
                rollFormStyles.DownButton.Text = "F4 Font style:";
                rollFormStyles.DownFKey = Keys.F4;
                rollFormStyles.Init(UIContainer);
                rollFormStyles.ApplyTheme(theme);
                rollFormStyles.OnPopupOpened += new EventHandler(RollStyles_OnPopupOpened);
                rollFormStyles.OnPopupClosed += new EventHandler(RollStyles_OnPopupClosed);
                rollFormStyles.OnItemClick += new ItemClick_EventHandler(RollStyles_OnItemClick);
              }
              // проверяем, чтобы было не меньше таковой (например, одна страница Word была открыта на втором мониторе, другая - на первом 
              int currentScreenHeight = UIContainer.GetScreenWorkingHeight(this);
              // The list is filled on first use and whenever it is empty, taking all styles or
              // only quick styles from the checkbox.
              if (rollFormStyles.ItemList.Count == 0 || currentScreenHeight != screenWorkingHeight)
              {
                if (this.F5AllStylesCheck.Checked)
                  UpdateStylesPopup(Model.AllStyles);
                else
                  UpdateStylesPopup(Model.QuickStyles);
              }
              // Preselects the model's current name, not the label text.
              rollFormStyles.SelectedItem(Model.CurrentStyleName);
              rollFormStyles.ShowPopup(this);
            }
            finally { HourGlass = false; }
          }
          break;
        case "F5AllStyles":
          {
            // The button passes nextState true, so the checkbox is flipped before the list is
            // rebuilt.
            AllStylesUpdateState(tag, F5AllStylesCheck.CheckState, true);
          }
          break;     
        case "F6Apply":
          {

            try
            {

              // If applying throws, the message box reports it, and dirty stays true with Apply
              // still enabled; in every case the finally block reactivates the document.
              if (OnApplyStyle != null) OnApplyStyle(this, EventArgs.Empty);
              dirty = false;
              UpdateApplyButton();
            }
            catch (Exception exc)
            {
              MessageBox.Show(this, exc.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
              AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
            }

            break;
          }

      }

    }

    private void RollStyles_OnPopupOpened(object sender, EventArgs e)
    {
    }

    #endregion
    #endregion

    //============================================================================================
    #region roll styles event handlers
    private void RollStyles_OnPopupClosed(object sender, EventArgs e)
    {
      // Each time the list closes, focus is handed back to the Word document.
      AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
    }

    /// <summary>
    /// Only string tags are used. A pick shows the name, stores it in the model, marks it dirty,
    /// sets enterButtonPressed and enables Apply; other tags are ignored.
    /// </summary>
    private void RollStyles_OnItemClick(object sender, bool keyboardPressed)
    {
      IPopupItemBase item = sender as IPopupItemBase;
      if (item != null)
      {
        if (item.Tag != null)
        {
          if (item.Tag is string)
          {
            string style = (string)item.Tag;
            StyleValue.Text = style;
            Model.CurrentStyleName = style;
            dirty = true;
            enterButtonPressed = true;
            UpdateApplyButton();
          }
        }
      }
    }
    #endregion

    //============================================================================================
    #region private void UpdateApplyButton()
    private void UpdateApplyButton()
    {
      // Requires theme to be set, because a new font is built from it on each call.
      InitializeButton(F6ApplyButton,
                   new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold),
                   dirty);

    }
    #endregion

    private void F6AllStylesCheck_CheckStateChanged(object sender, EventArgs e)
    {
      // The checkbox passes nextState false, so its new state is used as it is.
      AllStylesUpdateState((string)(sender as CheckBoxEx).Tag, (sender as CheckBoxEx).CheckState, false);
    }

    /// <summary>
    /// With nextState true the given state is flipped: Checked becomes Unchecked and every other
    /// state becomes Checked. The result is written to the checkbox under lockUpdate, so the nested
    /// change handler returns at once. Checked then fills the list with all styles; any other state
    /// fills it with quick styles.
    /// </summary>
    private void AllStylesUpdateState(string tag, CheckState state, bool nextState)
    {
      if (!lockUpdate)
      {
        CheckState presentState = state;
        if (nextState)
        {
          if (state == CheckState.Checked) presentState = CheckState.Unchecked; else presentState = CheckState.Checked;
          lockUpdate = true;
          this.F5AllStylesCheck.CheckState = presentState;
          lockUpdate = false;
        }
        if (presentState == CheckState.Checked)
          UpdateStylesPopup(Model.AllStyles);
        else
          UpdateStylesPopup(Model.QuickStyles);
      }
    }

    /// <summary>
    /// Does nothing before the first F3/F4 click creates the list; that first click then reads the
    /// checkbox itself.
    /// </summary>
    private void UpdateStylesPopup(string[] styles)
    {
      if (rollFormStyles != null)
      {
        // проверяем, чтобы было не меньше таковой (например, одна страница Word была открыта на втором мониторе, другая - на первом )
        screenWorkingHeight = UIContainer.GetScreenWorkingHeight(this);
        rollFormStyles.RemoveAll(true);
        HourGlass = true;
        try
        {
          rollFormStyles.BeginLayout();
          {
            rollFormStyles.RemoveAll(true);
            int itemCount = styles.Length;
            int spaceItemCount = screenWorkingHeight / rollFormStyles.UpButton.Height;
            for (int i = 0; i < itemCount; i++)
            {
              ListForm.InternalListBoxItem item = new ListForm.InternalListBoxItem();
              // Text and tag are both the style name; RollStyles_OnItemClick reads the tag, so it
              // must stay a string.
              item.Text = styles[i];
              item.Tag = styles[i];
              item.Init(this.rollFormStyles, null);
              item.ApplyTheme(theme);
              rollFormStyles.AddItem(item);
            }

          }
        }
        finally
        {
          // Layout always ends, anchored to stylesBox, and the hourglass is cleared even if adding
          // an item throws.
          rollFormStyles.EndLayout(this.stylesBox, 0, -1);
          HourGlass = false;
        }
      }
    }

    //============================================================================================
    #region private void InitializeComponent()
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FontStylesPane));
      cBlendItems allStylesClickBlend = new cBlendItems();
      cBlendItems allStylesHoverBlend = new cBlendItems();
      cBlendItems applyClickBlend = new cBlendItems();
      cBlendItems applyHoverBlend = new cBlendItems();
      cBlendItems prevStyleClickBlend = new cBlendItems();
      cBlendItems prevStyleHoverBlend = new cBlendItems();
      cBlendItems nextStyleClickBlend = new cBlendItems();
      cBlendItems nextStyleHoverBlend = new cBlendItems();
      cBlendItems applyStylesClickBlend = new cBlendItems();
      cBlendItems applyStylesHoverBlend = new cBlendItems();
      cBlendItems clearFormattingClickBlend = new cBlendItems();
      cBlendItems clearFormattingHoverBlend = new cBlendItems();
      this.stylesSidePanel = new DialogPanel();
      this.F6AllStylesBox = new ShadowBox();
      this.F5AllStylesButton = new SharpButton();
      this.F5AllStylesCheck = new CheckBoxEx();
      this.shadowBox3 = new ShadowBox();
      this.F6ApplyButton = new SharpButton();
      this.stylesBox = new ShadowBox();
      this.stylesPanel = new DialogPanel();
      this.StyleValue = new SimpleLabel();
      this.F3StyleButton = new SharpButton();
      this.F4StyleButton = new SharpButton();
      this.F2ApplyStylesBox = new ShadowBox();
      this.F2ApplyStylesButton = new SharpButton();
      this.F1ClearFormattingBox = new ShadowBox();
      this.F1ClearFormattingButton = new SharpButton();
      this.stylesLabel = new SimpleLabel();
      this.BackPanel.SuspendLayout();
      this.stylesSidePanel.SuspendLayout();
      this.F6AllStylesBox.SuspendLayout();
      this.shadowBox3.SuspendLayout();
      this.stylesBox.SuspendLayout();
      this.stylesPanel.SuspendLayout();
      ((ISupportInitialize)(this.StyleValue)).BeginInit();
      this.F2ApplyStylesBox.SuspendLayout();
      this.F1ClearFormattingBox.SuspendLayout();
      ((ISupportInitialize)(this.stylesLabel)).BeginInit();
      this.SuspendLayout();
      // 
      // BackPanel
      // 
      this.BackPanel.Controls.Add(this.stylesSidePanel);
      this.BackPanel.Fill.Style = FillStyle.Solid;
      this.BackPanel.Size = new Size(440, 729);
      this.BackPanel.Controls.SetChildIndex(this.stylesSidePanel, 0);
      // 
      // stylesSidePanel
      // 
      this.stylesSidePanel.BackColor = Color.FromArgb(255, 255, 203);
      this.stylesSidePanel.BackColorEnd = SystemColors.ControlDark;
      this.stylesSidePanel.BackColorStart = SystemColors.Control;
      this.stylesSidePanel.BorderAppearance = BorderAppearance.Rounded;
      this.stylesSidePanel.Controls.Add(this.F6AllStylesBox);
      this.stylesSidePanel.Controls.Add(this.F5AllStylesCheck);
      this.stylesSidePanel.Controls.Add(this.shadowBox3);
      this.stylesSidePanel.Controls.Add(this.stylesBox);
      this.stylesSidePanel.Controls.Add(this.F2ApplyStylesBox);
      this.stylesSidePanel.Controls.Add(this.F1ClearFormattingBox);
      this.stylesSidePanel.Controls.Add(this.stylesLabel);
      this.stylesSidePanel.Dock = DockStyle.Fill;
      this.stylesSidePanel.Fill.Style = FillStyle.Solid;
      this.stylesSidePanel.Font = new Font("Arial", 10f);
      this.stylesSidePanel.InnerBorderColor = Color.DimGray;
      this.stylesSidePanel.Location = new Point(0, 45);
      this.stylesSidePanel.Name = "stylesSidePanel";
      this.stylesSidePanel.OuterBorderColor = Color.DimGray;
      this.stylesSidePanel.Padding = new Padding(0, 0, 0, 0);
      this.stylesSidePanel.Size = new Size(440, 684);
      this.stylesSidePanel.TabIndex = 160;
      this.stylesSidePanel.Tag = "";
      // 
      // F6AllStylesBox
      // 
      this.F6AllStylesBox.Controls.Add(this.F5AllStylesButton);
      this.F6AllStylesBox.Location = new Point(69, 313);
      this.F6AllStylesBox.Name = "F6AllStylesBox";
      this.F6AllStylesBox.ShadowColor = Color.FromArgb(32, 32, 32);
      this.F6AllStylesBox.ShadowHeight = 10;
      this.F6AllStylesBox.ShadowOffset = ((PointF)(resources.GetObject("F6AllStylesBox.ShadowOffset")));
      this.F6AllStylesBox.ShadowOn = true;
      this.F6AllStylesBox.ShadowScale = ((PointF)(resources.GetObject("F6AllStylesBox.ShadowScale")));
      this.F6AllStylesBox.Size = new Size(166, 48);
      this.F6AllStylesBox.TabIndex = 172;
      // 
      // F5AllStylesButton
      // 
      this.F5AllStylesButton.BorderDoubleSize = true;
      allStylesClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      allStylesClickBlend.iPoint = new float[] { 0f, 1f };
      this.F5AllStylesButton.ColorClickFillBlend = allStylesClickBlend;
      allStylesHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      allStylesHoverBlend.iPoint = new float[] { 0f, 1f };
      this.F5AllStylesButton.ColorHoverFillBlend = allStylesHoverBlend;
      this.F5AllStylesButton.DesignerSelected = false;
      this.F5AllStylesButton.FillTypeAngle = 0f;
      this.F5AllStylesButton.ImageIndex = 0;
      this.F5AllStylesButton.Location = new Point(3, 1);
      this.F5AllStylesButton.Name = "F5AllStylesButton";
      this.F5AllStylesButton.Size = new Size(155, 40);
      this.F5AllStylesButton.TabIndex = 29;
      this.F5AllStylesButton.Tag = "F5AllStyles";
      this.F5AllStylesButton.Text = "F5 Show All Styles";
      this.F5AllStylesButton.TextAlign = ContentAlignment.MiddleLeft;
      this.F5AllStylesButton.TextMargin = new Padding(10, 2, 2, 2);
      this.F5AllStylesButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
      // 
      // F5AllStylesCheck
      // 
      this.F5AllStylesCheck.Location = new Point(31, 319);
      this.F5AllStylesCheck.Name = "F5AllStylesCheck";
      this.F5AllStylesCheck.Size = new Size(31, 31);
      this.F5AllStylesCheck.TabIndex = 159;
      this.F5AllStylesCheck.Tag = "F5AllStyles";
      this.F5AllStylesCheck.UseVisualStyleBackColor = false;
      this.F5AllStylesCheck.CheckStateChanged += new EventHandler(this.F6AllStylesCheck_CheckStateChanged);
      // 
      // shadowBox3
      // 
      this.shadowBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.shadowBox3.Controls.Add(this.F6ApplyButton);
      this.shadowBox3.Location = new Point(318, 616);
      this.shadowBox3.Name = "shadowBox3";
      this.shadowBox3.ShadowColor = Color.FromArgb(32, 32, 32);
      this.shadowBox3.ShadowHeight = 10;
      this.shadowBox3.ShadowOffset = ((PointF)(resources.GetObject("shadowBox3.ShadowOffset")));
      this.shadowBox3.ShadowOn = true;
      this.shadowBox3.ShadowScale = ((PointF)(resources.GetObject("shadowBox3.ShadowScale")));
      this.shadowBox3.Size = new Size(111, 48);
      this.shadowBox3.TabIndex = 54;
      // 
      // F6ApplyButton
      // 
      this.F6ApplyButton.BorderDoubleSize = true;
      applyClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      applyClickBlend.iPoint = new float[] { 0f, 1f };
      this.F6ApplyButton.ColorClickFillBlend = applyClickBlend;
      applyHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      applyHoverBlend.iPoint = new float[] { 0f, 1f };
      this.F6ApplyButton.ColorHoverFillBlend = applyHoverBlend;
      this.F6ApplyButton.DesignerSelected = false;
      this.F6ApplyButton.FillTypeAngle = 0f;
      this.F6ApplyButton.ImageIndex = 0;
      this.F6ApplyButton.Location = new Point(4, 1);
      this.F6ApplyButton.Name = "F6ApplyButton";
      this.F6ApplyButton.Size = new Size(100, 40);
      this.F6ApplyButton.TabIndex = 29;
      this.F6ApplyButton.Tag = "F6Apply";
      this.F6ApplyButton.Text = "Enter - Apply";
      this.F6ApplyButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
      // 
      // stylesBox
      // 
      this.stylesBox.Controls.Add(this.stylesPanel);
      this.stylesBox.Location = new Point(27, 159);
      this.stylesBox.Margin = new Padding(6);
      this.stylesBox.Name = "stylesBox";
      this.stylesBox.ShadowColor = Color.FromArgb(32, 32, 32);
      this.stylesBox.ShadowHeight = 10;
      this.stylesBox.ShadowOffset = ((PointF)(resources.GetObject("stylesBox.ShadowOffset")));
      this.stylesBox.ShadowOn = true;
      this.stylesBox.ShadowScale = ((PointF)(resources.GetObject("stylesBox.ShadowScale")));
      this.stylesBox.Size = new Size(389, 133);
      this.stylesBox.TabIndex = 157;
      // 
      // stylesPanel
      // 
      this.stylesPanel.BackColorEnd = SystemColors.ControlDark;
      this.stylesPanel.BackColorStart = SystemColors.Control;
      this.stylesPanel.Controls.Add(this.StyleValue);
      this.stylesPanel.Controls.Add(this.F3StyleButton);
      this.stylesPanel.Controls.Add(this.F4StyleButton);
      this.stylesPanel.Fill.Style = FillStyle.Solid;
      this.stylesPanel.Location = new Point(0, 0);
      this.stylesPanel.Margin = new Padding(6);
      this.stylesPanel.Name = "stylesPanel";
      this.stylesPanel.Size = new Size(381, 124);
      this.stylesPanel.TabIndex = 13;
      // 
      // StyleValue
      // 
      this.StyleValue.BackColor = Color.Black;
      this.StyleValue.BackColorEnd = SystemColors.ControlDark;
      this.StyleValue.BackColorStart = SystemColors.Control;
      this.StyleValue.Dock = DockStyle.Fill;
      this.StyleValue.Fill.Color1 = SystemColors.Window;
      this.StyleValue.Fill.Color2 = SystemColors.ControlDark;
      this.StyleValue.Fill.GradientAngle = 90f;
      this.StyleValue.Fill.GradientCenter = -0.4f;
      this.StyleValue.Fill.Style = FillStyle.Solid;
      this.StyleValue.HighlightedBackgroundEndColor = SystemColors.Highlight;
      this.StyleValue.HighlightedBackgroundStartColor = SystemColors.Highlight;
      this.StyleValue.HighlightedForeColor = SystemColors.WindowText;
      this.StyleValue.InnerBorderColor = SystemColors.Window;
      this.StyleValue.LayoutLocked = false;
      this.StyleValue.Location = new Point(0, 40);
      this.StyleValue.Margin = new Padding(6, 0, 6, 0);
      this.StyleValue.Name = "StyleValue";
      this.StyleValue.OuterBorderColor = SystemColors.WindowText;
      this.StyleValue.Size = new Size(381, 44);
      this.StyleValue.TabIndex = 14;
      this.StyleValue.Text = "Normal";
      this.StyleValue.TextAlign = ContentAlignment.MiddleLeft;
      this.StyleValue.TransparencyLocked = false;
      // 
      // F3StyleButton
      // 
      prevStyleClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      prevStyleClickBlend.iPoint = new float[] { 0f, 1f };
      this.F3StyleButton.ColorClickFillBlend = prevStyleClickBlend;
      prevStyleHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      prevStyleHoverBlend.iPoint = new float[] { 0f, 1f };
      this.F3StyleButton.ColorHoverFillBlend = prevStyleHoverBlend;
      this.F3StyleButton.DesignerSelected = false;
      this.F3StyleButton.Dock = DockStyle.Top;
      this.F3StyleButton.FillTypeAngle = 0f;
      this.F3StyleButton.ImageAlign = ContentAlignment.MiddleLeft;
      this.F3StyleButton.ImageIndex = 0;
      this.F3StyleButton.Location = new Point(0, 0);
      this.F3StyleButton.Margin = new Padding(6);
      this.F3StyleButton.Name = "F3StyleButton";
      this.F3StyleButton.SideImage = WordAddIn.Properties.Resources.ctx_menu;
      this.F3StyleButton.SideImageAlign = ContentAlignment.BottomRight;
      this.F3StyleButton.SideImageEnabled = true;
      this.F3StyleButton.SideImageIsClickable = true;
      this.F3StyleButton.SideImageSize = new Size(11, 11);
      this.F3StyleButton.Size = new Size(381, 40);
      this.F3StyleButton.TabIndex = 30;
      this.F3StyleButton.Tag = "F3Style";
      this.F3StyleButton.Text = "F3 Style:";
      this.F3StyleButton.TextAlign = ContentAlignment.MiddleLeft;
      this.F3StyleButton.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.F3StyleButton.TextMargin = new Padding(10, 2, 2, 2);
      this.F3StyleButton.TextShadowShow = false;
      this.F3StyleButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
      this.F3StyleButton.SideImageClicked += new SideImageClicked_EventHandler(this.StyleContextMenuClick);
      // 
      // F4StyleButton
      // 
      nextStyleClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      nextStyleClickBlend.iPoint = new float[] { 0f, 1f };
      this.F4StyleButton.ColorClickFillBlend = nextStyleClickBlend;
      nextStyleHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      nextStyleHoverBlend.iPoint = new float[] { 0f, 1f };
      this.F4StyleButton.ColorHoverFillBlend = nextStyleHoverBlend;
      this.F4StyleButton.DesignerSelected = false;
      this.F4StyleButton.Dock = DockStyle.Bottom;
      this.F4StyleButton.FillTypeAngle = 0f;
      this.F4StyleButton.ImageAlign = ContentAlignment.MiddleLeft;
      this.F4StyleButton.ImageIndex = 0;
      this.F4StyleButton.Location = new Point(0, 84);
      this.F4StyleButton.Margin = new Padding(6);
      this.F4StyleButton.Name = "F4StyleButton";
      this.F4StyleButton.SideImage = WordAddIn.Properties.Resources.ctx_menu;
      this.F4StyleButton.SideImageAlign = ContentAlignment.BottomRight;
      this.F4StyleButton.SideImageEnabled = true;
      this.F4StyleButton.SideImageIsClickable = true;
      this.F4StyleButton.SideImageSize = new Size(11, 11);
      this.F4StyleButton.Size = new Size(381, 40);
      this.F4StyleButton.TabIndex = 31;
      this.F4StyleButton.Tag = "F4Style";
      this.F4StyleButton.Text = "F4 Style:";
      this.F4StyleButton.TextAlign = ContentAlignment.MiddleLeft;
      this.F4StyleButton.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.F4StyleButton.TextMargin = new Padding(10, 2, 2, 2);
      this.F4StyleButton.TextShadowShow = false;
      this.F4StyleButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
      this.F4StyleButton.SideImageClicked += new SideImageClicked_EventHandler(this.StyleContextMenuClick);
      // 
      // F2ApplyStylesBox
      // 
      this.F2ApplyStylesBox.Controls.Add(this.F2ApplyStylesButton);
      this.F2ApplyStylesBox.Location = new Point(231, 27);
      this.F2ApplyStylesBox.Name = "F2ApplyStylesBox";
      this.F2ApplyStylesBox.ShadowColor = Color.FromArgb(32, 32, 32);
      this.F2ApplyStylesBox.ShadowHeight = 10;
      this.F2ApplyStylesBox.ShadowOffset = ((PointF)(resources.GetObject("F2ApplyStylesBox.ShadowOffset")));
      this.F2ApplyStylesBox.ShadowOn = true;
      this.F2ApplyStylesBox.ShadowScale = ((PointF)(resources.GetObject("F2ApplyStylesBox.ShadowScale")));
      this.F2ApplyStylesBox.Size = new Size(185, 50);
      this.F2ApplyStylesBox.TabIndex = 156;
      // 
      // F2ApplyStylesButton
      // 
      this.F2ApplyStylesButton.BackColor = Color.Transparent;
      this.F2ApplyStylesButton.BorderDoubleSize = true;
      applyStylesClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      applyStylesClickBlend.iPoint = new float[] { 0f, 1f };
      this.F2ApplyStylesButton.ColorClickFillBlend = applyStylesClickBlend;
      applyStylesHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      applyStylesHoverBlend.iPoint = new float[] { 0f, 1f };
      this.F2ApplyStylesButton.ColorHoverFillBlend = applyStylesHoverBlend;
      this.F2ApplyStylesButton.DesignerSelected = false;
      this.F2ApplyStylesButton.FillTypeAngle = 0f;
      this.F2ApplyStylesButton.ImageIndex = 0;
      this.F2ApplyStylesButton.Location = new Point(2, 2);
      this.F2ApplyStylesButton.Margin = new Padding(6);
      this.F2ApplyStylesButton.Name = "F2ApplyStylesButton";
      this.F2ApplyStylesButton.Size = new Size(174, 40);
      this.F2ApplyStylesButton.TabIndex = 151;
      this.F2ApplyStylesButton.Tag = "F2ApplyStyles";
      this.F2ApplyStylesButton.Text = "F2 Apply Styles";
      this.F2ApplyStylesButton.TextMargin = new Padding(3);
      this.F2ApplyStylesButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
      // 
      // F1ClearFormattingBox
      // 
      this.F1ClearFormattingBox.Controls.Add(this.F1ClearFormattingButton);
      this.F1ClearFormattingBox.Location = new Point(25, 27);
      this.F1ClearFormattingBox.Name = "F1ClearFormattingBox";
      this.F1ClearFormattingBox.ShadowColor = Color.FromArgb(32, 32, 32);
      this.F1ClearFormattingBox.ShadowHeight = 10;
      this.F1ClearFormattingBox.ShadowOffset = ((PointF)(resources.GetObject("F1ClearFormattingBox.ShadowOffset")));
      this.F1ClearFormattingBox.ShadowOn = true;
      this.F1ClearFormattingBox.ShadowScale = ((PointF)(resources.GetObject("F1ClearFormattingBox.ShadowScale")));
      this.F1ClearFormattingBox.Size = new Size(185, 50);
      this.F1ClearFormattingBox.TabIndex = 155;
      // 
      // F1ClearFormattingButton
      // 
      this.F1ClearFormattingButton.BackColor = Color.Transparent;
      this.F1ClearFormattingButton.BorderDoubleSize = true;
      clearFormattingClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      clearFormattingClickBlend.iPoint = new float[] { 0f, 1f };
      this.F1ClearFormattingButton.ColorClickFillBlend = clearFormattingClickBlend;
      clearFormattingHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
      clearFormattingHoverBlend.iPoint = new float[] { 0f, 1f };
      this.F1ClearFormattingButton.ColorHoverFillBlend = clearFormattingHoverBlend;
      this.F1ClearFormattingButton.DesignerSelected = false;
      this.F1ClearFormattingButton.FillTypeAngle = 0f;
      this.F1ClearFormattingButton.ImageIndex = 0;
      this.F1ClearFormattingButton.Location = new Point(2, 2);
      this.F1ClearFormattingButton.Margin = new Padding(6);
      this.F1ClearFormattingButton.Name = "F1ClearFormattingButton";
      this.F1ClearFormattingButton.Size = new Size(174, 40);
      this.F1ClearFormattingButton.TabIndex = 151;
      this.F1ClearFormattingButton.Tag = "F1ClearFormatting";
      this.F1ClearFormattingButton.Text = "F1 Clear Formatting";
      this.F1ClearFormattingButton.TextMargin = new Padding(3);
      this.F1ClearFormattingButton.ClickButtonArea += new ClickButtonArea_EventHandler(this.SharpButtonClick);
      // 
      // stylesLabel
      // 
      this.stylesLabel.BackColor = Color.WhiteSmoke;
      this.stylesLabel.BackColorEnd = SystemColors.ControlDark;
      this.stylesLabel.BackColorStart = SystemColors.Control;
      this.stylesLabel.Fill.Style = FillStyle.Solid;
      this.stylesLabel.ForeColor = SystemColors.WindowText;
      this.stylesLabel.LayoutLocked = false;
      this.stylesLabel.Location = new Point(24, 106);
      this.stylesLabel.Margin = new Padding(6, 0, 6, 0);
      this.stylesLabel.Name = "stylesLabel";
      this.stylesLabel.OuterBorderColor = Color.Black;
      this.stylesLabel.Padding = new Padding(10, 0, 0, 0);
      this.stylesLabel.ShowBorder = true;
      this.stylesLabel.Size = new Size(392, 33);
      this.stylesLabel.TabIndex = 141;
      this.stylesLabel.Text = "Styles";
      this.stylesLabel.TextAlign = ContentAlignment.MiddleCenter;
      this.stylesLabel.TransparencyLocked = false;
      // 
      // FontStylesPane
      // 
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.ClientSize = new Size(440, 729);
      this.Location = new Point(0, 0);
      this.Name = "FontStylesPane";
      this.ShowLogo = false;
      this.Text = "StylesTaskPane";
      this.ADXBeforeTaskPaneShow += new ObroVik.WD.ADXBeforeTaskPaneShowEventHandler(this.StylesTaskPane_ADXBeforeTaskPaneShow);
      this.Load += new EventHandler(this.StylesTaskPane_Load);
      this.BackPanel.ResumeLayout(false);
      this.stylesSidePanel.ResumeLayout(false);
      this.F6AllStylesBox.ResumeLayout(false);
      this.shadowBox3.ResumeLayout(false);
      this.stylesBox.ResumeLayout(false);
      this.stylesPanel.ResumeLayout(false);
      ((ISupportInitialize)(this.StyleValue)).EndInit();
      this.F2ApplyStylesBox.ResumeLayout(false);
      this.F1ClearFormattingBox.ResumeLayout(false);
      ((ISupportInitialize)(this.stylesLabel)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
