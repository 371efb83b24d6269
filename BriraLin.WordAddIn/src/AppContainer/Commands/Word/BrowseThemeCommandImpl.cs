/*
 * Presents a Word ribbon command as a main-menu button. Availability and execution both go to the
 * add-in's current instance with this command's Id and the Alias "ThemeBrowseForThemes".
 */
using System;
using BriraLin.AppContainer;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
  class BrowseThemeCommandImpl : MainMenuItemCommandBase
  {
    public override string Id
    {
      get
      {
        return "BriraLin.Word.BrowseTheme";
      }
    }
    public override string Alias
    {
      get
      {
        return "ThemeBrowseForThemes";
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
      // Enabled is refreshed from the availability check before the base update runs.
      Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      // Starts as true, so if the availability check throws, the warning is logged and the command
      // still reports itself available.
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
      // In menu edit mode nothing runs: neither the Word command nor the base Execute.
      if (!Container.IsMenuEditMode)
      {
        WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
        base.Execute(args);
      }
    }
  }
}
