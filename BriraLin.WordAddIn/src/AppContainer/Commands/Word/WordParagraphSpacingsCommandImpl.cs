/*
 * Hosts more Word paragraph commands and a sort pane for the add-in's menu.
 * ParagraphSpacingsCommandImpl is a menu entry whose enabled state follows the host's availability
 * check for the "ParagraphDialog" ribbon command. Executing it asks the command manager to run
 * "BriraLin.Word.ParagraphSpacingsDialog" asynchronously. ParagraphLinePageBreaksDialogImpl,
 * ParagraphBulletsNumberingDialogImpl and ParagraphSpacingsDialogImpl each lazily build their own
 * ParagraphDialog on a chosen tab, show it modally from Select, and release it on Close or
 * Dispose. SortTextPaneImpl works differently: it takes an existing task pane from the container's
 * TaskPanes by its Id and toggles that pane's visibility instead of showing anything modally.
 */
using Word = Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System;
using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.WordAddIn.Extensions;
using ADXExtensions = BriraLin.WordAddIn.Extensions.ADXWordExtensions;
using ObroVik.WD;
using System.Linq;
using BriraLin.Dialogs.Word; 
using BriraLin.AppContainer.Commands.Word; 

namespace BriraLin.AppContainer.Commands.Word
{
  #region WordParagraphSpacingsCommandImpl  

  #region ParagraphSpacingsCommandImpl
  /// <summary>
  /// The enabled state and the host state come from the same availability check on Id and Alias,
  /// but only GetHostCommandState wraps that check in a try/catch.
  /// </summary>
  class ParagraphSpacingsCommandImpl : MainMenuItemCommandBase
  {
    #region Command Override

    public override string Id
    {
      get { return @"BriraLin.Word.ParagraphSpacings"; }
    }

    public override string Alias
    {
        get { return @"ParagraphDialog"; }
    }

    public override HostUICommandTypes Type
    {
      get { return HostUICommandTypes.Command; }
    }

    public override void UpdateState()
    {
      Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      base.UpdateState();
    }

    public override bool GetHostCommandState()
    {
      // Starts as true, so a failing check is logged as a warning and the command is still
      // reported available.
      bool result = true;
      try
      {
        result = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      }
      catch (Exception err) { AppLogger.Warn("GetHostCommandState: suppressed exception", err); }
      return result;
    }

    public override void Execute(string args)
    {
      // While the menu is being edited, executing does nothing: it neither queues the dialog nor
      // calls base.Execute.
      if (!Container.IsMenuEditMode)
      {
        // Routes by id through the manager instead of creating a dialog here; the dialog itself is
        // held by a dialog command.
        Manager.ExecuteCommandAsync(@"BriraLin.Word.ParagraphSpacingsDialog");        
        base.Execute(args);
      } 
    }

    #endregion

  }
  #endregion


  #region ParagraphLinePageBreaksDialogImpl  
  /// <summary>
  /// Holds one ParagraphDialog in paragraphDialog from its first Control read until the next Close
  /// or Dispose, and a fresh one is built after either.
  /// </summary>
  class ParagraphLinePageBreaksDialogImpl : HostUICommand
  {
    #region HostUICommand Override
    public override void Dispose()
    {
      // The flag ensures the dialog is disposed at most once, even if Dispose is called
      // repeatedly.
      if (!dispose)
      {
        dispose = true;
        if (paragraphDialog != null)
        {
          paragraphDialog.Dispose();
          paragraphDialog = null;
        }
      }
      base.Dispose();
    }

    public override object Control
    {
      get
      {
        // Returns null when ItemInfo is not a DialogInfo, because CreateDialog then builds
        // nothing.
        if (paragraphDialog == null)
          CreateDialog();

        return paragraphDialog;
      }
    }

    public override string Id
    {
      get { return @"BriraLin.Word.ParagraphLinePageBreaksDialog_3"; }
    }

    public override string Alias
    {
      get { return null; }
    }

    public override HostUICommandTypes Type
    {
        get { return HostUICommandTypes.Dialog; }
    }

    /// <summary>
    /// Visible, Enabled and Focused read the dialog only if it exists, so querying them never
    /// builds it.
    /// </summary>
    public override bool Visible
    {
      get { return paragraphDialog != null ? paragraphDialog.Visible : false; }
    }

    public override bool Enabled
    {
      get { return paragraphDialog != null ? paragraphDialog.Enabled : false; }
    }

    public override bool Focused
    {
      get { return paragraphDialog != null ? BriraLin.Common.Win32.GetForegroundWindow() == paragraphDialog.Handle : false; }
    }

    public override bool SupportPressedState
    {
      get { return false; }
    }

    public override void UpdateColorTheme()
    {
      base.UpdateColorTheme();

      // Skipped before creation; CreateDialog applies the theme itself after building the dialog.
      if (paragraphDialog != null)
        paragraphDialog.ApplyTheme(Theme);
    }

    #endregion

    public virtual void CreateDialog()
    {
      if (paragraphDialog == null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
        {
          // The DPI awareness scope covers only the constructor call.
          using (BriraLin.Common.DpiAwarenessContext.Activate())
          {
            paragraphDialog = new ParagraphDialog();
          }
          paragraphDialog.CaptionText = "Paragraph";
          paragraphDialog.Init(Container);
          // Opens the dialog on the line and page breaks tab, set before the theme is applied and
          // before any showing.
          paragraphDialog.SetActiveTab(ParagraphDialog.ActiveTabPages.LinePageBreaks, false);
          // Placed after the field is assigned, because UpdateColorTheme does nothing while the
          // field is null.
          UpdateColorTheme();
        }
      }
    }

    public override void BeforeExecute(ref bool cancel)
    {
    }

    public override void Execute(string args)
    {
      // Accessing Control here is what creates the dialog on first use.
      if (Control != null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
          dialogInfo.Select(true, args);
      }
    }

    /// <summary>
    /// Releases the dialog, so the next Execute rebuilds it and sets its starting tab again in
    /// CreateDialog.
    /// </summary>
    public override void Close(DropDownClosedReason reason)
    {
      if (paragraphDialog != null)
      {
        paragraphDialog.Dispose();
        paragraphDialog = null;
      }
    }

    public override void Select(bool focus, object options = null)
    {
      if (paragraphDialog != null)
      {
        // Cleared first so that it reflects only this showing: it becomes true only when
        // ShowDialog returns OK.
        acceptChanges = false;
        // Blocks until the modal dialog closes; Manager is passed to ShowDialog as its owner
        // argument.
        if (paragraphDialog.ShowDialog(Manager) == DialogResult.OK) 
        {
          acceptChanges = true;
        }

        var dialogInfo = ItemInfo as DialogInfo;
        // The closure is reported as FormClosed both for OK and for any other result.
        if (dialogInfo != null)
          dialogInfo.Close(DropDownClosedReason.FormClosed);
      }
    }

    /// <summary>
    /// Both key hooks return false, so keystrokes are not consumed by this command.
    /// </summary>
    public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
    {
      return false;
    }

    public override bool PreviewKeyUp(Keys keyData)
    {
      return false;
    }

    public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
    {
      return base.PreviewMouseMessage(message, wParam, lParam);
    }

    #region Members

    private BriraLin.Dialogs.Word.ParagraphDialog paragraphDialog = null;
    private bool acceptChanges = false;
    private bool dispose = false;

    #endregion
  }

  #endregion

  #region ParagraphBulletsNumberingDialogImpl  
  /// <summary>
  /// Has the same structure as ParagraphLinePageBreaksDialogImpl, with its own ParagraphDialog
  /// instance that opens on the bullets and numbering tab.
  /// </summary>
  class ParagraphBulletsNumberingDialogImpl : HostUICommand
  {
    #region HostUICommand Override
    public override void Dispose()
    {
      if (!dispose)
      {
        dispose = true;
        if (paragraphDialog != null)
        {
          paragraphDialog.Dispose();
          paragraphDialog = null;
        }
      }
      base.Dispose();
    }

    public override object Control
    {
      get
      {
        if (paragraphDialog == null)
          CreateDialog();

        return paragraphDialog;
      }
    }

    public override string Id
    {
      get { return @"BriraLin.Word.ParagraphBulletsNumberingDialog_4"; }
    }

    public override string Alias
    {
      get { return null; }
    }
 
    public override HostUICommandTypes Type
    {
        get { return HostUICommandTypes.Dialog; }
    }

    public override bool Visible
    {
      get { return paragraphDialog != null ? paragraphDialog.Visible : false; }
    }

    public override bool Enabled
    {
      get { return paragraphDialog != null ? paragraphDialog.Enabled : false; }
    }

    public override bool Focused
    {
      get { return paragraphDialog != null ? BriraLin.Common.Win32.GetForegroundWindow() == paragraphDialog.Handle : false; }
    }

    public override bool SupportPressedState
    {
      get { return false; }
    }

    public override void UpdateColorTheme()
    {
      base.UpdateColorTheme();

      if (paragraphDialog != null)
        paragraphDialog.ApplyTheme(Theme);
    }

    #endregion

    public virtual void CreateDialog()
    {
      if (paragraphDialog == null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
        {
          using (BriraLin.Common.DpiAwarenessContext.Activate())
          {
            paragraphDialog = new ParagraphDialog();
          }
          paragraphDialog.CaptionText = "Paragraph";
          paragraphDialog.Init(Container);
          // This starting tab is the only creation step that differs from the other paragraph
          // dialog commands.
          paragraphDialog.SetActiveTab(ParagraphDialog.ActiveTabPages.BulletsNumbering, false);
          UpdateColorTheme();
        }
      }
    }

    public override void BeforeExecute(ref bool cancel)
    {
    }

    public override void Execute(string args)
    {
      if (Control != null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
          dialogInfo.Select(true, args);
      }
    }

    public override void Close(DropDownClosedReason reason)
    {
      if (paragraphDialog != null)
      {
        paragraphDialog.Dispose();
        paragraphDialog = null;
      }
    }

    public override void Select(bool focus, object options = null)
    {
      if (paragraphDialog != null)
      {
        acceptChanges = false;
        if (paragraphDialog.ShowDialog(Manager) == DialogResult.OK) 
        {
          acceptChanges = true;
        }

        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
          dialogInfo.Close(DropDownClosedReason.FormClosed);
      }
    }

    public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
    {
      return false;
    }

    public override bool PreviewKeyUp(Keys keyData)
    {
      return false;
    }

    public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
    {
      return base.PreviewMouseMessage(message, wParam, lParam);
    }

    #region Members

    private BriraLin.Dialogs.Word.ParagraphDialog paragraphDialog = null;
    private bool acceptChanges = false;
    private bool dispose = false;

    #endregion
  }

  #endregion

  #region ParagraphSpacingsDialogImpl  
  /// <summary>
  /// The third ParagraphDialog command in this file, opening on the spacing tab. Each of these
  /// classes keeps its own dialog field, so the instances are independent of one another.
  /// </summary>
  class ParagraphSpacingsDialogImpl : HostUICommand
  {
    #region HostUICommand Override
    public override void Dispose()
    {
      if (!dispose)
      {
        dispose = true;
        if (paragraphDialog != null)
        {
          paragraphDialog.Dispose();
          paragraphDialog = null;
        }
      }
      base.Dispose();
    }

    public override object Control
    {
      get
      {
        if (paragraphDialog == null)
          CreateDialog();

        return paragraphDialog;
      }
    }

    public override string Id
    {
      get { return @"BriraLin.Word.ParagraphSpacingsDialog_2"; }
    }

    public override string Alias
    {
      get { return null; }
    }
    public override HostUICommandTypes Type
    {
        get { return HostUICommandTypes.Dialog; }
    }

    public override bool Visible
    {
      get { return paragraphDialog != null ? paragraphDialog.Visible : false; }
    }

    public override bool Enabled
    {
      get { return paragraphDialog != null ? paragraphDialog.Enabled : false; }
    }

    public override bool Focused
    {
      get { return paragraphDialog != null ? BriraLin.Common.Win32.GetForegroundWindow() == paragraphDialog.Handle : false; }
    }

    public override bool SupportPressedState
    {
      get { return false; }
    }

    public override void UpdateColorTheme()
    {
      base.UpdateColorTheme();

      if (paragraphDialog != null)
        paragraphDialog.ApplyTheme(Theme);
    }

    #endregion

    public virtual void CreateDialog()
    {
      if (paragraphDialog == null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
        {
          using (BriraLin.Common.DpiAwarenessContext.Activate())
          {
            paragraphDialog = new ParagraphDialog();
          }
          paragraphDialog.CaptionText = "Paragraph";
          paragraphDialog.Init(Container);
          // The spacing tab is chosen here at build time, not in Select, so it takes effect on the
          // first showing after each creation.
          paragraphDialog.SetActiveTab(ParagraphDialog.ActiveTabPages.Spacing, false);
          UpdateColorTheme();
        }
      }
    }

    public override void BeforeExecute(ref bool cancel)
    {
    }

    public override void Execute(string args)
    {
      if (Control != null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
          dialogInfo.Select(true, args);
      }
    }

    public override void Close(DropDownClosedReason reason)
    {
      if (paragraphDialog != null)
      {
        paragraphDialog.Dispose();
        paragraphDialog = null;
      }
    }

    public override void Select(bool focus, object options = null)
    {
      if (paragraphDialog != null)
      {
        acceptChanges = false;
        if (paragraphDialog.ShowDialog(Manager) == DialogResult.OK) 
        {
          acceptChanges = true;
        }

        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
          dialogInfo.Close(DropDownClosedReason.FormClosed);
      }
    }

    public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
    {
      return false;
    }

    public override bool PreviewKeyUp(Keys keyData)
    {
      return false;
    }

    public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
    {
      return base.PreviewMouseMessage(message, wParam, lParam);
    }

    #region Members

    private BriraLin.Dialogs.Word.ParagraphDialog paragraphDialog = null;
    private bool acceptChanges = false;
    private bool dispose = false;

    #endregion
  }

  #endregion

  #region SortTextPaneImpl  
  /// <summary>
  /// Wraps a task pane rather than a modal dialog. The SortTextPane comes from the container's task
  /// pane entry keyed by this Id. This class caches the pane, subscribes to its after-hide event
  /// and toggles its visibility, but it neither creates nor disposes the pane.
  /// </summary>
  class SortTextPaneImpl : HostUICommand
  {
    #region HostUICommand Override
    public override void Dispose()
    {
      // Only the flag is set here; sortTextPane is not disposed, because it came from the task
      // pane collection rather than being created by this class.
      if (!dispose)
      {
        dispose = true;
      }
      base.Dispose();
    }

    public override object Control
    {
      get
      {
        // If the pane entry or its current instance is missing, CreatePane leaves the field null
        // and the lookup is tried again on the next read.
        if (sortTextPane == null)
        {
          CreatePane();
        }

        return sortTextPane;
      }
    }

    public override string Id
    {
        get { return @"BriraLin.Word.SortTextPane"; }
    }

    public override string Alias
    {
      get { return null; }
    }

    public override HostUICommandTypes Type
    {
      get { return HostUICommandTypes.Pane; }
    }

    public override bool Visible
    {
      get
      {
        return sortTextPane != null ? sortTextPane.Visible : false;
      }
    }

    public override bool Enabled
    {
      get { return sortTextPane != null ? sortTextPane.Enabled : false; }
    }

    public override bool Focused
    {
      get { 
            // Compares the pane's window handle with the current foreground window.
            return sortTextPane != null ? BriraLin.Common.Win32.GetForegroundWindow() == sortTextPane.Handle : false; 
          }
    }

    public override bool SupportPressedState
    {
      get { return false; }
    }

    public override void UpdateColorTheme()
    {
      base.UpdateColorTheme();

      if (sortTextPane != null)
        sortTextPane.ApplyTheme(Theme);
    }
    
    #endregion

    public virtual void CreatePane()
    {
      if (sortTextPane == null)
      {
        var paneInfo = ItemInfo as PaneInfo;
        if (paneInfo != null)
        {
          // Looks up the task pane entry by this command's Id; a missing entry, or one of another
          // type, yields null and no further setup runs.
          paneItem = Container.TaskPanes[this.Id] as ObroVik.WD.ADXWordTaskPanesCollectionItem;
          if (paneItem != null)
          {
            // The current instance may not be a SortTextPane; the as-cast then gives null, and the
            // caption, event and Init steps are skipped.
            sortTextPane = paneItem.CurrentTaskPaneInstance as SortTextPane;
            if (sortTextPane != null)
            {
              sortTextPane.CaptionText = "Sort Text";
              // Subscribed only when the pane is first cached, so that after the pane is hidden,
              // PaneInfo is told it closed.
              sortTextPane.ADXAfterTaskPaneHide += new ObroVik.WD.ADXAfterTaskPaneHideEventHandler(SortTextPane_ADXAfterTaskPaneHide);
              sortTextPane.Init(Container);
              UpdateColorTheme();
            }
          }
        }
      }
    }

    public override void BeforeExecute(ref bool cancel)
    {
    }

    public override void Execute(string args)
    {
      if (Control != null)
      {
        var paneInfo = ItemInfo as PaneInfo;
        if (paneInfo != null)
        {
          if (Manager != null && Manager.Container != null)
          {
            // Only a modeless active dialog is closed here; a modal one is left as it is.
            if (Manager.Container.ActiveDialog != null && Manager.Container.ActiveDialog.Modeless())
            {
              // If the active modeless dialog is this pane, executing acts as a toggle-off: the
              // pane is asked to close and is not selected again.
              if (Manager.Container.ActiveDialog.Equals(sortTextPane))
              {
                Manager.Container.ActiveDialog.PostClose();
                return;
              }
              else
                Manager.Container.ActiveDialog.PostClose();
            }
          }
          // Reached when another modeless dialog has been asked to close, or when none was active;
          // PaneInfo then selects this pane.
          paneInfo.Select(true, args);
        }
      }
    }

    /// <summary>
    /// Empty because the pane is hidden through Select, and its closure is reported by
    /// SortTextPane_ADXAfterTaskPaneHide instead.
    /// </summary>
    public override void Close(DropDownClosedReason reason)
    {
    }

    public override void Select(bool focus, object options = null)
    {
      if (sortTextPane != null)
      {
        // Toggles visibility: a visible pane is hidden, and a hidden pane is shown.
        sortTextPane.Visible = !sortTextPane.Visible;
      }
    }
    
    private void SortTextPane_ADXAfterTaskPaneHide(object sender, ObroVik.WD.ADXAfterTaskPaneHideEventArgs e)
    {
      // Turns the pane's after-hide event into a FormClosed notification for PaneInfo.
      var paneInfo = ItemInfo as PaneInfo;
      if (paneInfo != null)
        paneInfo.Close(DropDownClosedReason.FormClosed);
    }

    public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
    {
      return false;
    }

    public override bool PreviewKeyUp(Keys keyData)
    {
      return false;
    }

    public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
    {
      return base.PreviewMouseMessage(message, wParam, lParam);
    }

    #region Members
    private BriraLin.Dialogs.Word.SortTextPane sortTextPane = null;
    private ObroVik.WD.ADXWordTaskPanesCollectionItem paneItem = null;
    private bool acceptChanges = false;
    private bool dispose = false;

    #endregion
  }
     
  #endregion

  #endregion
}
