/*
 * Wraps table cell alignment, table dialogs, table style options and gallery saves as menu
 * commands that pass their work to the Word host through WordAddIn.AddinModule.CurrentInstance.
 * Each class pairs a fixed Id with an Alias and reports the type WordRibbonCommandExtension, and
 * both strings go unchanged into every host call it makes. UpdateState asks the host whether the
 * command is available, stores the answer in Enabled and then runs the base class. The five table
 * style option classes also copy the host's pressed state into Pressed. GetHostCommandState runs
 * the same availability query but logs and swallows any exception, defaulting to true. Execute
 * forwards to the host only when the container is not in menu edit mode, and then calls the base
 * Execute.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using BriraLin.AppContainer;


namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Top-left cell alignment command, and the model that every other class here repeats. It has
    /// no fields, only constant string overrides and three methods that route state queries and
    /// execution through the instance held in AddinModule.CurrentInstance. Nothing is cached, so
    /// each call reads the host's answer at that moment.
    /// </summary>
    internal class TableCellAlignTopLeftCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Fixed identifier that every host call below receives as its second argument. Its
        /// "BriraLin.Word." prefix is 14 characters long, so Id.Substring(14) gives
        /// "TableCellAlignTopLeft" for this class.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignTopLeft"; }
        }

        public override string Alias
        {
            // Here the Alias equals the Id without its "BriraLin.Word." prefix. That does not hold
            // for every class in this file, so Alias cannot be rebuilt from Id.
            get { return "TableCellAlignTopLeft"; }
        }
       
        /// <summary>
        /// Every class in this file returns this same value, so the type does not tell commands
        /// apart; only Id and Alias do.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// Refreshes Enabled from the host and then runs the base. The host query is not inside a
        /// try block, unlike in GetHostCommandState. An exception from it therefore leaves Enabled
        /// at its previous value, skips base.UpdateState and reaches the caller.
        /// </summary>
        public override void UpdateState()
        {
                // Enabled is set from the host's answer alone. Nothing in this override combines
                // it with other conditions such as menu edit mode.
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            // Comes after the assignment, so whatever the base does runs with the refreshed
            // Enabled value.
            base.UpdateState();
        }
       /// <summary>
       /// Reports availability without touching Enabled. It differs from UpdateState in that a
       /// failing host query is logged and turned into a true result instead of propagating.
       /// </summary>
       public override bool GetHostCommandState()
        {
            // This default of true is what callers get when the host query throws, so a failing
            // query reports the command as available rather than unavailable.
            bool result = true;
            // Any exception type is caught, written as a warning through Common.AppLogger and
            // dropped, so result keeps its initial true.
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Runs the host action and then the base Execute. args goes only to the base and never to
        /// the host call, so Id and Alias alone decide what the host runs.
        /// </summary>
        public override void Execute(string args)
        {
        	// In menu edit mode the whole body is skipped. The host does not run the action and
        	// base.Execute is not called either, so a click has no effect through this method.
        	if(!Container.IsMenuEditMode)
        	{
                // Runs before base.Execute. If it throws, the exception leaves this method and
                // base.Execute does not run.
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		// Reached only outside menu edit mode, and only after the host call returned
        		// without an exception.
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Top-center cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl, and
/// its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignTopCenterCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Every Id in this file is distinct. With the Alias also matching the Id suffix here, no
        /// two classes pass the same pair of strings to the host.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignTopCenter"; }
        }

        public override string Alias
        {
            get { return "TableCellAlignTopCenter"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// Same availability refresh as the top-left command. An exception from the host leaves
        /// this method before base.UpdateState.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Only the strings passed on differ from the top-left Execute. The edit-mode check and the
        /// host-then-base order are the same.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Top-right cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl, and
/// its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignTopRightCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Removing the 14-character prefix "BriraLin.Word." from this Id leaves
        /// "TableCellAlignTopRight", which is exactly the Alias below.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignTopRight"; }
        }

        public override string Alias
        {
            get { return "TableCellAlignTopRight"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       /// <summary>
       /// Returns true when the host says the command is available and also when the host query
       /// throws. It returns false only when the query itself returns false.
       /// </summary>
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Middle-left cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl, and
/// its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignMiddleLeftCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignMiddleLeft"; }
        }

        public override string Alias
        {
            get { return "TableCellAlignMiddleLeft"; }
        }
       
        /// <summary>
        /// Returned as a constant, so no instance state affects how this command is classified.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Menu edit mode is read from Container, while the host call receives Manager.Container.
        /// Neither is declared in this class.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Middle-center cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl,
/// and its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignMiddleCenterCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignMiddleCenter"; }
        }

        public override string Alias
        {
            get { return "TableCellAlignMiddleCenter"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// This class does not override SupportPressedState and never asks the host for a pressed
        /// state. Only Enabled is refreshed.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       /// <summary>
       /// Unlike UpdateState, this method changes nothing on the object. Its only side effect is a
       /// possible log entry.
       /// </summary>
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Middle-right cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl,
/// and its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignMiddleRightCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Id and Alias are both sent to every host call. Renaming one without the other changes
        /// what the host receives for this command.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignMiddleRight"; }
        }

        public override string Alias
        {
            get { return "TableCellAlignMiddleRight"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// If the host throws, base.Execute has not run. In menu edit mode neither call happens.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Bottom-left cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl, and
/// its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignBottomLeftCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignBottomLeft"; }
        }

        /// <summary>
        /// Equals the Id after its 14-character prefix, as in the other alignment classes.
        /// </summary>
        public override string Alias
        {
            get { return "TableCellAlignBottomLeft"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            // result is overwritten only when the host query returns normally. Otherwise the true
            // set here is returned.
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Bottom-center cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl,
/// and its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignBottomCenterCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignBottomCenter"; }
        }

        public override string Alias
        {
            get { return "TableCellAlignBottomCenter"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// Enabled comes from IsWordRibbonCommandAvailable, called with Id
        /// "BriraLin.Word.TableCellAlignBottomCenter" and Alias "TableCellAlignBottomCenter".
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// The order is fixed: the edit-mode check, then the host call, then the base. A host
        /// failure stops the sequence before the base runs.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Bottom-right cell alignment. It follows the same pattern as TableCellAlignTopLeftCommandImpl,
/// and its Id is "BriraLin.Word." plus its Alias.
/// </summary>
internal class TableCellAlignBottomRightCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Last of the nine alignment classes. Top, middle and bottom times left, center and right
        /// gives 3 × 3 = 9 positions, each with its own class and Id.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.TableCellAlignBottomRight"; }
        }

        public override string Alias
        {
            get { return "TableCellAlignBottomRight"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       /// <summary>
       /// The result depends only on the host query and its exception fallback. It never reads
       /// Enabled, even though UpdateState sets Enabled from the same query.
       /// </summary>
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Like the other alignment commands, it issues one host call per Execute with no arguments
        /// beyond the container, Id and Alias.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Text direction command on the same pattern as the alignment commands. Its Alias equals its Id
/// without the "BriraLin.Word." prefix, and it has no pressed state.
/// </summary>
internal class TextDirectionCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TextDirection"; }
        }

        public override string Alias
        {
            get { return "TextDirection"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// Only Enabled is refreshed. The query result is not kept in any field, so each refresh
        /// asks the host again.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// args reaches only base.Execute. The host call cannot be steered by it.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Table options dialog command. Its Id and Alias follow the prefix rule, and Execute hands the
/// action to the host exactly as the alignment commands do.
/// </summary>
internal class TableOptionsDialogCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TableOptionsDialog"; }
        }

        public override string Alias
        {
            get { return "TableOptionsDialog"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       /// <summary>
       /// Returns true on any host exception, so the command is reported as available when the
       /// query fails.
       /// </summary>
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Nothing runs in menu edit mode. Outside it, the host action runs first and base.Execute
        /// second.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Sort dialog command. Its Alias "SortDialogClassic" equals the Id without the 14-character
/// prefix.
/// </summary>
internal class SortDialogClassicCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.SortDialogClassic"; }
        }

        public override string Alias
        {
            get { return "SortDialogClassic"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// Same refresh as the other commands. An exception from the host query propagates and
        /// base.UpdateState is skipped.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// This class does not override SupportPressedState. UpdateState therefore refreshes only Enabled
/// and never asks the host whether the command is pressed.
/// </summary>
internal class TableRepeatHeaderRowsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TableRepeatHeaderRows"; }
        }

        public override string Alias
        {
            get { return "TableRepeatHeaderRows"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Execute does not change Pressed or any other state on this object. Any effect of the
        /// host action shows up only through later host queries.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Table-to-text conversion command. Id and Alias follow the prefix rule, and it has no pressed
/// state.
/// </summary>
internal class ConvertTableToTextCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.ConvertTableToText"; }
        }

        public override string Alias
        {
            get { return "ConvertTableToText"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       /// <summary>
       /// The same try-and-log shape as every other GetHostCommandState here. A caught exception
       /// yields true.
       /// </summary>
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Table formula dialog command, with the same structure as the dialog commands above.
/// </summary>
internal class TableFormulaDialogCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TableFormulaDialog"; }
        }

        public override string Alias
        {
            get { return "TableFormulaDialog"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Host action first, then base.Execute. Both are skipped in menu edit mode.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// First of the five table style option commands that also track a pressed state. For these five
/// the Alias differs from the Id suffix: this Id ends in "TotalRow" while the Alias is
/// "TableStyleTotalRowWord".
/// </summary>
internal class TotalRowCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.TotalRow"; }
        }

        /// <summary>
        /// Stripping the 14-character prefix from the Id gives "TotalRow", not this Alias. Code
        /// that needs the Alias must read this property rather than derive it.
        /// </summary>
        public override string Alias
        {
            get { return "TableStyleTotalRowWord"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// Returning true makes UpdateState ask the host for the pressed state as well as
        /// availability.
        /// </summary>
        public override Boolean SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Sets Enabled first and Pressed second, each from its own host query, and then runs the
        /// base. An exception from either query stops the method before the later steps, so a
        /// failing pressed query leaves Enabled already updated.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                // The guard reads the virtual property, so a derived class returning false would
                // skip the pressed query. In this class it always passes.
                if (SupportPressedState) Pressed = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       /// <summary>
       /// Reports availability only. The pressed state is not part of what this method returns.
       /// </summary>
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Runs like the other commands. Nothing here flips Pressed, which changes only at the next
        /// UpdateState.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Style option command with a pressed state. Its Id suffix "BandedRows" differs from its Alias
/// "TableStyleBandedRowsWord", so both strings are kept as written.
/// </summary>
internal class BandedRowsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.BandedRows"; }
        }

        public override string Alias
        {
            get { return "TableStyleBandedRowsWord"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override Boolean SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Two host queries per refresh, availability then pressed state. base.UpdateState runs
        /// only if both return normally.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                // Pressed is copied straight from the host's answer. No earlier value is kept or
                // compared.
                if (SupportPressedState) Pressed = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Style option command with a pressed state. Its Alias "TableStylesFirstColumnWord" cannot be
/// derived from the Id suffix "FirstColumn".
/// </summary>
internal class FirstColumnCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.FirstColumn"; }
        }

        public override string Alias
        {
            get { return "TableStylesFirstColumnWord"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override Boolean SupportPressedState
        {
            get { return true; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                // Like the other toggles, the pressed query runs after Enabled has been set. A
                // throw here leaves the new Enabled in place but skips the base.
                if (SupportPressedState) Pressed = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Style option command with a pressed state. Its Alias "TableStyleLastColumnWord" differs from the
/// Id suffix "LastColumn".
/// </summary>
internal class LastColumnCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.LastColumn"; }
        }

        public override string Alias
        {
            get { return "TableStyleLastColumnWord"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override Boolean SupportPressedState
        {
            get { return true; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                if (SupportPressedState) Pressed = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// After the host action, Pressed keeps its old value until UpdateState runs again.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Last of the five pressed-state commands. Its Id suffix "BandedColumns" is paired with the Alias
/// "TableStyleBandedColumnsWord".
/// </summary>
internal class BandedColumnsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.BandedColumns"; }
        }

        public override string Alias
        {
            get { return "TableStyleBandedColumnsWord"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override Boolean SupportPressedState
        {
            get { return true; }
        }

        /// <summary>
        /// Same two-query refresh as the other style option commands. Enabled is set before
        /// Pressed, and the base runs last.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                if (SupportPressedState) Pressed = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
//  Quick Tables Gallery (Selection)
internal class SaveSelectionTablesGalleryCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// The Id ends in "SaveSelectionTablesGallery" while the Alias is
        /// "SaveSelectionToQuickTablesGallery", so the two differ even though this is not a style
        /// option command.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.Word.SaveSelectionTablesGallery"; }
        }

        public override string Alias
        {
            get { return "SaveSelectionToQuickTablesGallery"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        /// <summary>
        /// No pressed state is tracked; only Enabled is refreshed from the host.
        /// </summary>
        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// In menu edit mode nothing runs. Otherwise the host action runs first and the base
        /// Execute second.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
/// <summary>
/// Cover page save command with no pressed state. Its Alias "SaveSelectionToCoverPageGallery" does
/// not match the Id suffix "SaveCoverPage".
/// </summary>
internal class SaveCoverPageCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.SaveCoverPage"; }
        }

        public override string Alias
        {
            get { return "SaveSelectionToCoverPageGallery"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.WordRibbonCommandExtension; }
        }

        public override void UpdateState()
        {
                Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                
            base.UpdateState();
        }
       /// <summary>
       /// A host exception is logged as a warning and the command is reported as available.
       /// </summary>
       public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);  }  catch (Exception ex) { Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
           
            return result;
        }
        /// <summary>
        /// Same guarded host-then-base sequence as every other command here. args is passed only to
        /// the base.
        /// </summary>
        public override void Execute(string args)
        {
        	if(!Container.IsMenuEditMode)
        	{
                WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                
        		base.Execute(args);
         	}
        }

        #region GetImage
        #endregion
    }
}
