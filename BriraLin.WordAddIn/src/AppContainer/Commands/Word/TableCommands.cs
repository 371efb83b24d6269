/*
 * Defines the table-related main-menu commands, each a thin wrapper that forwards to one Word
 * ribbon command named by its Id and Alias strings. UpdateState sets Enabled from the add-in
 * module's availability check, and the two commands that support a pressed state also set Pressed.
 * GetHostCommandState repeats the availability check but logs and swallows any exception, falling
 * back to true. Execute asks the module to run the ribbon command and then calls the base Execute,
 * and it skips both while the container is in menu edit mode. The cell width and height commands
 * differ from the rest only in passing an extra command string and in reusing the SplitCells
 * alias.
 */
using System;
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
    // ==================== TABLE INSERT/ERASE ====================

    internal class TableDrawTableCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Id and Alias are passed together to every module call below. Id carries the
        /// BriraLin.Word prefix shared by all commands here, while Alias is the bare command name.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.TableDrawTable"; } }
        public override string Alias { get { return "TableDrawTable"; } }
        /// <summary>
        /// Type is Main for every command here.
        /// </summary>
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        /// <summary>
        /// Returning true makes UpdateState also query and store Pressed. Commands here that do not
        /// override this never assign Pressed.
        /// </summary>
        public override bool SupportPressedState { get { return true; } }
        public override void UpdateState()
        {
            // Enabled is assigned without a try/catch, so an exception from the availability check
            // leaves UpdateState before Pressed is set or the base update runs.
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // A second module call reads whether the ribbon command is currently pressed. It runs
            // after Enabled is set and before the base update.
            if (SupportPressedState) Pressed = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            // The base update runs last, so any base logic that reads Enabled or Pressed sees the
            // values just fetched.
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            // Starts at true, so a failing check still reports the command as available. For
            // example, if the availability call throws, catch (Exception) logs the warning and the
            // method returns true rather than false.
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // Nothing happens in menu edit mode. Otherwise the ribbon command runs first, with
            // false and null as its last two arguments, and base.Execute receives args only after
            // that call returns without throwing. The args value is never passed to the module.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class TableShowGridlinesCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Same shape as the draw-table command: the Id suffix and the Alias match, and a pressed
        /// state is supported.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.TableShowGridlines"; } }
        public override string Alias { get { return "TableShowGridlines"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override bool SupportPressedState { get { return true; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Pressed is refreshed on every UpdateState. Because SupportPressedState returns true
            // in this class, the condition only matters if a subclass overrides it.
            if (SupportPressedState) Pressed = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            // Only GetHostCommandState guards the availability call; UpdateState above calls the
            // same method and lets failures propagate to its caller.
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // The command's effect comes entirely from the module call. This class keeps no
            // fields, so any state lives in the host or in the base class.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class BordersShadingDialogCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.BordersShadingDialog"; } }
        /// <summary>
        /// The Alias ends in Word and so does not repeat the Id suffix. Both strings are passed
        /// separately on each module call, so editing one does not change the other.
        /// </summary>
        public override string Alias { get { return "BordersShadingDialogWord"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        /// <summary>
        /// No pressed state is supported here, so only Enabled is refreshed before the base update.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            // Returns the check's own result when it succeeds; the initial true is used only when
            // an exception is caught.
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // The fourth argument is false in every Execute call here.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class TableEraserCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.TableEraser"; } }
        public override string Alias { get { return "TableEraser"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        /// <summary>
        /// Unlike the draw-table command, this one does not override SupportPressedState, so
        /// UpdateState never sets Pressed for it.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // In menu edit mode the method returns without calling the module or the base class.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    // ==================== TABLE DELETE ====================

    internal class TableColumnsDeleteCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// The Alias equals the Id suffix. UpdateState uses the unqualified Id and Alias while the
        /// other methods use this.Id and this.Alias; both read the same overrides.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.TableColumnsDelete"; } }
        public override string Alias { get { return "TableColumnsDelete"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // Execute does not check Enabled itself. The only guard is menu edit mode, so a caller
            // that invokes it while the command is disabled still reaches the module.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class TableRowsDeleteCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.TableRowsDelete"; } }
        public override string Alias { get { return "TableRowsDelete"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            // When the availability call throws, result keeps its initial true. For example, a
            // failing check logs a warning and makes GetHostCommandState return true, while
            // UpdateState would throw on the same failure.
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class TableDeleteCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// The class adds nothing but these two strings; all behaviour comes from the module calls
        /// and the base class.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.TableDelete"; } }
        public override string Alias { get { return "TableDelete"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // The guard reads Container.IsMenuEditMode, but the module receives Manager.Container;
            // the two are reached through different properties.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class CellsDeleteCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.CellsDelete"; } }
        public override string Alias { get { return "CellsDelete"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            // Enabled is overwritten on every UpdateState, so any value assigned elsewhere between
            // updates lasts only until the next update.
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    // ==================== TABLE INSERT ====================

    internal class RowsInsertAboveCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.RowsInsertAbove"; } }
        /// <summary>
        /// The Alias carries a Table prefix and a Word suffix that the Id lacks. The two are sent
        /// side by side, so renaming the Id does not change the Alias.
        /// </summary>
        public override string Alias { get { return "TableRowsInsertAboveWord"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class RowsInsertBelowCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.RowsInsertBelow"; } }
        /// <summary>
        /// Mirrors the insert-above command, with Below in place of Above in both strings.
        /// </summary>
        public override string Alias { get { return "TableRowsInsertBelowWord"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class ColumnsInsertLeftCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.ColumnsInsertLeft"; } }
        /// <summary>
        /// The Alias adds only a Table prefix here, without the Word suffix used by the row-insert
        /// aliases.
        /// </summary>
        public override string Alias { get { return "TableColumnsInsertLeft"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class ColumnsInsertRightCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.ColumnsInsertRight"; } }
        /// <summary>
        /// Same naming as the insert-left command, with Right in place of Left.
        /// </summary>
        public override string Alias { get { return "TableColumnsInsertRight"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    // ==================== MERGE/SPLIT ====================

    internal class MergeCellsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.MergeCells"; } }
        public override string Alias { get { return "MergeCells"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class SplitCellsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.SplitCells"; } }
        /// <summary>
        /// The cell width and height commands below return the same SplitCells Alias. In module
        /// calls, only the Id tells the three apart, plus the extra command string that those two
        /// pass to Execute.
        /// </summary>
        public override string Alias { get { return "SplitCells"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class SplitTableCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.SplitTable"; } }
        /// <summary>
        /// The Alias gains a Table prefix that the Id suffix lacks.
        /// </summary>
        public override string Alias { get { return "TableSplitTable"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    // ==================== AUTOFIT ====================

    internal class TableAutoFitWindowCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// The three autofit commands share this shape and differ only in their Id and Alias
        /// strings.
        /// </summary>
        public override string Id { get { return "BriraLin.Word.TableAutoFitWindow"; } }
        public override string Alias { get { return "TableAutoFitWindow"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class TableAutoFitColumnWidthCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.TableAutoFitColumnWidth"; } }
        /// <summary>
        /// The Alias reads FixedColumnWidth while the Id reads ColumnWidth; the module receives
        /// both.
        /// </summary>
        public override string Alias { get { return "TableAutoFitFixedColumnWidth"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class TableAutoFitContentsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.TableAutoFitContents"; } }
        public override string Alias { get { return "TableAutoFitContents"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    // ==================== SIZE CONTROLS ====================

    internal class CellWidthUpDownCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.CellWidthUpDown"; } }
        /// <summary>
        /// The Alias is SplitCells, the same as in SplitCellsCommandImpl, so availability for this
        /// command is asked with that Alias together with this class's own Id.
        /// </summary>
        public override string Alias { get { return "SplitCells"; } }
        /// <summary>
        /// This string is not interpreted in this class. It is handed unchanged to the module as
        /// the last argument of the execute call, where the other commands pass null.
        /// </summary>
        public override string ExecuteCommand { get { return "%(jlw)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            // Neither UpdateState nor GetHostCommandState passes ExecuteCommand, so availability
            // is checked the same way as for any other command.
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // The only difference from the other Execute methods is this.ExecuteCommand in place
            // of null as the final argument.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand); base.Execute(args); }
        }
    }

    internal class CellHeightUpDownCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.CellHeightUpDown"; } }
        public override string Alias { get { return "SplitCells"; } }
        /// <summary>
        /// Differs from the width command only in its Id and in this command string.
        /// </summary>
        public override string ExecuteCommand { get { return "%(jlh)"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand); base.Execute(args); }
        }
    }

    // ==================== DISTRIBUTE ====================

    internal class TableRowsDistributeCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.TableRowsDistribute"; } }
        /// <summary>
        /// The Alias equals the Id suffix, as it does for the columns variant below.
        /// </summary>
        public override string Alias { get { return "TableRowsDistribute"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }

    internal class TableColumnsDistributeCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.TableColumnsDistribute"; } }
        public override string Alias { get { return "TableColumnsDistribute"; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Main; } }
        public override void UpdateState()
        {
            Enabled = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool result = true;
            try { result = WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias); }
            catch (Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
            return result;
        }
        public override void Execute(string args)
        {
            // No try/catch surrounds this call, so if the module call throws, base.Execute is
            // skipped and the exception reaches the caller.
            if (!Container.IsMenuEditMode) { WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, this.Id, this.Alias, false, null); base.Execute(args); }
        }
    }
}
