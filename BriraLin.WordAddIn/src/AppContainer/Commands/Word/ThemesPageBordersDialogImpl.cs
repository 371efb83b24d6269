/*
 * Hosts the Borders and Shading dialog as a dialog-type command, opened on its page-border tab.
 * The dialog is built lazily the first time Control is read, and only when ItemInfo is a
 * DialogInfo. Execute then passes the selection to that DialogInfo, Select shows the dialog and
 * asks the DialogInfo to close with OkClicked, and Close disposes the dialog so the next use
 * builds a fresh one. Visible, Enabled and Focused read the live dialog and report false while
 * none exists.
 */
using System;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
  class ThemesPageBordersDialogImpl : HostUICommand
  {
    /// <summary>
    /// Null until CreateDialog succeeds, and null again after Close or Dispose; the members that
    /// use it check for null first.
    /// </summary>
    BordersAndShadingDialog bordersDialog = null;
    /// <summary>
    /// Reset to false before each showing and set to true only when that showing returns OK.
    /// </summary>
    bool acceptChanges = false;

    /// <summary>
    /// Keeps the dialog from being released twice by repeated Dispose calls; base.Dispose still
    /// runs on every call.
    /// </summary>
    bool dispose = false;

    public override void Dispose()
    {
      if (!dispose)
      {
        dispose = true;
        if (bordersDialog != null)
        {
          bordersDialog.Dispose();
          bordersDialog = null;
        }
      }
      base.Dispose();
    }

    public override object Control
    {
      get
      {
        // Reading Control is what creates the dialog, so the null check in Execute also triggers
        // creation.
        if (bordersDialog == null)
          CreateDialog();
        return bordersDialog;
      }
    }

    public override string Id
    {
      get
      {
        return "BriraLin.Word.ThemesPageBordersDialog";
      }
    }

    public override string Alias
    {
      get
      {
        return null;
      }
    }

    public override HostUICommandTypes Type
    {
      get
      {
        return HostUICommandTypes.Dialog;
      }
    }

    public override bool Visible
    {
      get
      {
        if (bordersDialog != null)
          return bordersDialog.Visible;
        return false;
      }
    }
    public override bool Enabled
    {
      get
      {
        if (bordersDialog != null)
          return bordersDialog.Enabled;
        return false;
      }
    }
    public override bool Focused
    {
      get
      {
        // Counts as focused only when the dialog's window handle is the current foreground window.
        if (bordersDialog != null)
          return Win32.GetForegroundWindow() == bordersDialog.Handle;
        return false;
      }
    }

    public override bool SupportPressedState
    {
      get
      {
        return false;
      }
    }

    public override void UpdateColorTheme()
    {
      base.UpdateColorTheme();
      if (bordersDialog != null)
        bordersDialog.ApplyTheme(Theme);
    }

    public virtual void CreateDialog()
    {
      if (bordersDialog == null)
      {
        DialogInfo diInfo = ItemInfo as DialogInfo;
        if (diInfo != null)
        {
    // Only the constructor runs inside the activated scope; that scope is disposed before the
    // caption, Init and tab setup.
    using (DpiAwarenessContext.Activate())
    {
      bordersDialog = new BordersAndShadingDialog();
    }
          bordersDialog.CaptionText = "Borders and Shading";
          bordersDialog.Init(Container);
          bordersDialog.SetActiveTab(BordersAndShadingDialog.ActiveTabPages.PageBorder, false);
          // Runs once the dialog exists, so the current theme reaches it at creation.
          UpdateColorTheme();
        }
      }
    }

    /// <summary>
    /// Empty, with no call to the base, so no base pre-execution step runs for this dialog.
    /// </summary>
    public override void BeforeExecute(ref bool cancel)
    {
    }

    public override void Execute(string args)
    {
      if (Control != null)
      {
        DialogInfo diInfo = ItemInfo as DialogInfo;
        if (diInfo != null)
          diInfo.Select(true, args);
      }
    }

    public override void Close(DropDownClosedReason reason)
    {
      if (bordersDialog != null)
      {
        bordersDialog.Dispose();
        bordersDialog = null;
      }
    }

    public override void Select(bool focus, object options = null)
    {
      if (bordersDialog != null)
      {
        acceptChanges = false;
        if (bordersDialog.ShowDialog(Manager) == DialogResult.OK)
        {
          acceptChanges = true;
        }
        // The DialogInfo is closed with OkClicked whatever result the dialog returned.
        DialogInfo dInfo = ItemInfo as DialogInfo;
        if (dInfo != null)
          dInfo.Close(DropDownClosedReason.OkClicked);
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
  }
}
