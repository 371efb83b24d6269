/*
 * Main-menu button with the literal Alias "=true" whose Execute passes the ExecuteCommand string
 * "%(gtf)" to WordExecuteRibbonCommand. Availability and host state come from the add-in's current
 * instance for the same Id and Alias.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
  class ThemesFontsCommandImpl : MainMenuItemCommandBase
  {
    public override string Id
    {
      get
      {
        return "BriraLin.Word.ThemesFonts";
      }
    }
    public override string Alias
    {
      get
      {
        // Passed unchanged to the availability check and to the execute call.
        return "=true";
      }
    }
    public override string ExecuteCommand
    {
      get
      {
        // Read only by Execute, which hands it over as the last argument.
        return @"%(gtf)";
      }
    }
    public override HostUICommandTypes Type
    {
      get
      {
        return HostUICommandTypes.Button;
      }
    }
    public override void UpdateState()
    {
      Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      // Starts as true, so a throwing check is logged as a warning and the command still reports
      // available.
      bool res = true;
      try
      {
        res = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      }
      catch (Exception ex)
      {
        AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
      }
      return res;
    }
    public override void Execute(string args)
    {
      // In menu edit mode both the Word call and base.Execute are skipped.
      if (!Container.IsMenuEditMode)
      {
        WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
        base.Execute(args);
      }
    }
  }
}
