/*
 * Forwards three add-in menu entries directly to built-in Word ribbon commands. Each class pairs
 * its own Id with a Word command Alias: SelectTextWithSimilarFormatting, ObjectsSelect or
 * SelectAll. The enabled state and the host state come from the host's availability check for that
 * pair. Execute asks the host to run that ribbon command directly, with no dialog or manager queue
 * involved.
 */
using Word = Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System;
using BriraLin.WordAddIn.Extensions;
using ADXExtensions = BriraLin.WordAddIn.Extensions.ADXWordExtensions;
using ObroVik.WD;
using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands.Word; 

namespace BriraLin.AppContainer.Commands.Word
{
  #region WordSelectAllTextCommandImpl  

  #region SelectAllTextCommandImpl
  /// <summary>
  /// Both Id and Alias are passed to the host, and the Alias names the Word command that is checked
  /// and run.
  /// </summary>
  class SelectAllTextCommandImpl : MainMenuItemCommandBase
  {
    #region Command Override

    public override string Id
    {
      get { return @"BriraLin.Word.SelectAllText"; }
    }

    public override string Alias
    {
        get { return @"SelectTextWithSimilarFormatting"; }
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
      // A failing check is logged as a warning and leaves the default of true, so the command
      // stays reported available.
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
      // Nothing is forwarded to Word while the menu is in edit mode.
      if (!Container.IsMenuEditMode)
      {
        // Runs the Word command for this Id and Alias in the manager's container, then calls
        // base.Execute.
        BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
        base.Execute(args);
      } 
    }

    #endregion
    
  }
  #endregion


  #region SelectObjectsCommandImpl
  /// <summary>
  /// Uses the same forwarding as SelectAllTextCommandImpl, applied to the ObjectsSelect Word
  /// command.
  /// </summary>
  class SelectObjectsCommandImpl : MainMenuItemCommandBase
  {
    #region Command Override

    public override string Id
    {
      get { return @"BriraLin.Word.SelectObjects"; }
    }

    public override string Alias
    {
        get { return @"ObjectsSelect"; }
    }

    public override HostUICommandTypes Type
    {
      get { return HostUICommandTypes.Command; }
    }

    public override void UpdateState()
    {
      // Recomputed on every UpdateState; unlike GetHostCommandState, this path does not catch an
      // exception from the check.
      Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
      base.UpdateState();
    }

    public override bool GetHostCommandState()
    {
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
      if (!Container.IsMenuEditMode)
      {
        BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
        base.Execute(args);
      } 
    }

    #endregion
    
  }
  #endregion


  #region SelectAllCommandImpl
  /// <summary>
  /// Uses the same forwarding pattern, mapped to Word's SelectAll command.
  /// </summary>
  class SelectAllCommandImpl : MainMenuItemCommandBase
  {
    #region Command Override

    public override string Id
    {
      get { return @"BriraLin.Word.SelectAll"; }
    }

    public override string Alias
    {
        get { return @"SelectAll"; }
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
      if (!Container.IsMenuEditMode)
      {
        BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
        base.Execute(args);
      } 
    }

    #endregion
    
  }
  #endregion

  #endregion
}
