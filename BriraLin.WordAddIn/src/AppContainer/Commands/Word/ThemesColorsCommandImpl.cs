/*
 * Main-menu button with the literal Alias "=true" whose Execute passes the ExecuteCommand string
 * "%(gtc)" to WordExecuteRibbonCommand. Availability comes from the add-in's current instance for
 * the same Id and Alias.
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
  class ThemesColorsCommandImpl : MainMenuItemCommandBase
  {
    public override string Id
    {
      get
      {
        return "BriraLin.Word.ThemesColors";
      }
    }
    public override string Alias
    {
      get
      {
        // The identical value goes to the availability check and to the execute call.
        return "=true";
      }
    }
    public override string ExecuteCommand
    {
      get
      {
        // Read only by Execute, as the final argument to WordExecuteRibbonCommand.
        return @"%(gtc)";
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
      // If the check throws, the exception is logged as a warning and true is returned.
      bool res = true;
      try
      {
        res = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      }
      catch (Exception ex)
      {
        BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
      }
      return res;
    }
    public override void Execute(string args)
    {
        // In menu edit mode neither the Word call nor base.Execute happens.
        if (!Container.IsMenuEditMode)
      {
        WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
        base.Execute(args);
      }
    }
  }
}
