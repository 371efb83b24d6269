/*
 * Opens Word paragraph dialogs from the add-in's own menu. ParagraphIndentsCommandImpl is the menu
 * entry: it is enabled when the host reports the matching Word ribbon command (Alias
 * "ParagraphDialog") as available, and executing it asks the command manager to run the command
 * with id "BriraLin.Word.ParagraphIndentsDialog" asynchronously. ParagraphSortDialogImpl and
 * ParagraphIndentsDialogImpl are dialog commands that share one lifecycle. Reading Control lazily
 * builds the dialog, Execute hands selection to the item's DialogInfo, and Select shows the dialog
 * modally and then reports it closed. Close or Dispose releases the dialog, so the next use builds
 * a fresh one.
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
  #region WordParagraphIndentsCommandImpl  
  #region ParagraphIndentsCommandImpl
  class ParagraphIndentsCommandImpl : MainMenuItemCommandBase
  {
    #region Command Override

    public override string Id
    {
      get { return @"BriraLin.Word.ParagraphIndents"; }
    }

    public override string Alias
    {
        get { return @"ParagraphDialog"; }
    }

    public override HostUICommandTypes Type
    {
      get { return HostUICommandTypes.Command; }
    }

    /// <summary>
    /// Enabled is recomputed on every state refresh from the host's availability check, and
    /// exceptions from that check are not caught here.
    /// </summary>
    public override void UpdateState()
    {
      Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      base.UpdateState();
    }

    public override bool GetHostCommandState()
    {
      // Defaults to true, so when the availability check throws, the failure is logged as a
      // warning and the command is still reported available.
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
      // In menu edit mode a click counts as editing the menu item, so neither the dialog request
      // nor base.Execute runs.
      if (!Container.IsMenuEditMode)
      {
        // No dialog is opened here; the manager is asked, by id, to run the dialog command
        // asynchronously.
        Manager.ExecuteCommandAsync(@"BriraLin.Word.ParagraphIndentsDialog");        
        base.Execute(args);
      } 
    }

    #endregion
  }
  #endregion

  #region ParagraphSortDialogImpl  
  /// <summary>
  /// Owns at most one ParagraphSortDialog at a time in paragraphSortDialog. The dialog exists from
  /// the first Control read until Close or Dispose, and it is rebuilt on the next Control read
  /// after that.
  /// </summary>
  class ParagraphSortDialogImpl : HostUICommand
  {
    #region HostUICommand Override
    public override void Dispose()
    {
      // The dispose flag means repeated Dispose calls release the dialog only once, while
      // base.Dispose still runs on every call.
      if (!dispose)
      {
        dispose = true;
        if (paragraphSortDialog != null)
        {
          paragraphSortDialog.Dispose();
          paragraphSortDialog = null;
        }
      }
      base.Dispose();
    }

    public override object Control
    {
      get
      {
        // Lazy creation: if ItemInfo is not a DialogInfo, CreateDialog leaves the field null and
        // this getter returns null, which makes Execute do nothing.
        if (paragraphSortDialog == null)
          CreateDialog();

        return paragraphSortDialog;
      }
    }

    public override string Id
    {
      get { return @"BriraLin.Word.ParagraphSortDialog"; }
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
    /// Visible, Enabled and Focused report false before the dialog is built or after it is
    /// released, and they never build it themselves.
    /// </summary>
    public override bool Visible
    {
      get { return paragraphSortDialog != null ? paragraphSortDialog.Visible : false; }
    }

    public override bool Enabled
    {
      get { return paragraphSortDialog != null ? paragraphSortDialog.Enabled : false; }
    }

    public override bool Focused
    {
      get { return paragraphSortDialog != null ? BriraLin.Common.Win32.GetForegroundWindow() == paragraphSortDialog.Handle : false; }
    }

    public override bool SupportPressedState
    {
      get { return false; }
    }

    public override void UpdateColorTheme()
    {
      base.UpdateColorTheme();

      // The null check lets a theme change arrive before the dialog exists; CreateDialog calls
      // this method again once the dialog does exist.
      if (paragraphSortDialog != null)
        paragraphSortDialog.ApplyTheme(Theme);
    }

    #endregion

    public virtual void CreateDialog()
    {
      if (paragraphSortDialog == null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
        {
          // Only the constructor runs inside the DPI awareness scope; the using block ends before
          // the caption, Init and the theme are applied.
          using (BriraLin.Common.DpiAwarenessContext.Activate())
          {
            paragraphSortDialog = new ParagraphSortDialog();
          }
          paragraphSortDialog.CaptionText = "Paragraph Sort";
          paragraphSortDialog.Init(Container);
          // Must follow the assignment above, because UpdateColorTheme themes only a non-null
          // dialog.
          UpdateColorTheme();
        }
      }
    }

    public override void BeforeExecute(ref bool cancel)
    {
    }

    public override void Execute(string args)
    {
      // Reading Control builds the dialog if needed, and selection is handed on only when that
      // succeeds.
      if (Control != null)
      {
        var dialogInfo = ItemInfo as DialogInfo;
        if (dialogInfo != null)
          dialogInfo.Select(true, args);
      }
    }

    /// <summary>
    /// Disposing and clearing the field here means a later Execute builds a new dialog through
    /// Control instead of reusing this one.
    /// </summary>
    public override void Close(DropDownClosedReason reason)
    {
      if (paragraphSortDialog != null)
      {
        paragraphSortDialog.Dispose();
        paragraphSortDialog = null;
      }
    }

    public override void Select(bool focus, object options = null)
    {
      if (paragraphSortDialog != null)
      {
        // Reset before every showing, so it records only whether the latest showing ended with OK.
        acceptChanges = false;
        // ShowDialog is modal and blocks until the dialog closes; Manager is passed to it as the
        // owner argument.
        if (paragraphSortDialog.ShowDialog(Manager) == DialogResult.OK) 
        {
          acceptChanges = true;
        }

        var dialogInfo = ItemInfo as DialogInfo;
        // The closure is reported to the DialogInfo as FormClosed whatever result the dialog
        // returned.
        if (dialogInfo != null)
          dialogInfo.Close(DropDownClosedReason.FormClosed);
      }
    }

    /// <summary>
    /// Returning false from both key hooks leaves keystrokes unconsumed here, and mouse messages go
    /// to the base implementation.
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

    private BriraLin.Dialogs.Word.ParagraphSortDialog paragraphSortDialog = null;
    private bool acceptChanges = false;
    private bool dispose = false;

    #endregion
  }

  #endregion

  #region ParagraphIndentsDialogImpl  
  /// <summary>
  /// Follows the same lifecycle as ParagraphSortDialogImpl, but the dialog it owns is a
  /// ParagraphDialog that opens on the Indents tab.
  /// </summary>
  class ParagraphIndentsDialogImpl : HostUICommand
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
      get { return @"BriraLin.Word.ParagraphIndentsDialog_1"; }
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
          // Selects the Indents tab at creation time, so the dialog opens on that tab the first
          // time it is shown after being built.
          paragraphDialog.SetActiveTab(ParagraphDialog.ActiveTabPages.Indents, false);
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

  #endregion
}
