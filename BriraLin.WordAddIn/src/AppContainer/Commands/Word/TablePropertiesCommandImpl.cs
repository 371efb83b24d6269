/*
 * Exposes Word table commands as main-menu commands of the add-in container, each class pairing
 * its own Id with a Word Alias. UpdateState and GetHostCommandState ask
 * AddinModule.CurrentInstance whether that Id and Alias pair is available. Execute acts only
 * outside menu edit mode: it runs the Word ribbon command, then calls base.Execute. Two classes
 * also mirror a pressed state. TablePenColorCommandImpl differs in that its Execute dispatches
 * another container command by id instead of calling Word.
 */
using BriraLin.AppContainer;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Shares its Alias with TablePenColorCommandImpl, so both report the same availability, but
    /// this class also supplies an ExecuteCommand string that Execute hands to Word.
    /// </summary>
    internal class TableBorderLineWeightCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// The Id is passed with the Alias to every availability and execution call, so the pair
        /// must stay consistent with what AddinModule expects.
        /// </summary>
        public override string Id => "BriraLin.Word.TableBorderLineWeight";
        public override string Alias => "TableStyleModify";
        /// <summary>
        /// Passed as the last argument of WordExecuteRibbonCommand; classes without this override
        /// pass null there instead.
        /// </summary>
        public override string ExecuteCommand => "%(jtw)";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        /// <summary>
        /// Enabled is set before base.UpdateState runs, so the base sees the fresh value; an
        /// exception from the check is not caught here and skips the base call.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        /// <summary>
	        /// Starts from true, so if the availability check throws, the command is reported
	        /// enabled and the exception is only logged as a warning.
	        /// </summary>
	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        /// <summary>
        /// In menu edit mode nothing runs, not even base.Execute, so editing the menu never
        /// triggers the Word command.
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The Word command runs before base.Execute, so base logic sees the command
                // already issued.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Its availability uses the shared TableStyleModify alias, but its Execute never uses Alias or
    /// ExecuteCommand.
    /// </summary>
    internal class TablePenColorCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TablePenColor";
        public override string Alias => "TableStyleModify";
        /// <summary>
        /// Declared but not read by this class's Execute, which dispatches by id instead.
        /// </summary>
        public override string ExecuteCommand => "%(jtc)";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // Any exception from the availability query is logged and the default true is
	            // returned.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        /// <summary>
        /// Unlike its siblings, this does not call WordExecuteRibbonCommand; the work goes through
        /// Manager under the command id "BriraLin.Word.TablePenColorsDialog".
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The call's result is not awaited or checked before base.Execute runs.
                Manager.ExecuteCommandAsync("BriraLin.Word.TablePenColorsDialog");
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// A toggle-style command: besides availability it reports whether Word shows the painter as
    /// pressed.
    /// </summary>
    internal class TableBorderPainterCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TableBorderPainter";
        public override string Alias => "TablePaintBorder";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        /// <summary>
        /// Overriding this to true is what makes UpdateState query and set Pressed; removing it
        /// leaves Pressed untouched.
        /// </summary>
        public override bool SupportPressedState => true;

        /// <summary>
        /// Both Enabled and Pressed are refreshed from Word before base.UpdateState, so the base
        /// sees both current values.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

            // The check reads the overridden property, which is always true in this class, so
            // Pressed is queried on every update.
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);

            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // No ExecuteCommand override exists here, so null is passed as the last argument.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Same pattern as the other plain commands: availability and execution both key on Id plus the
    /// TableColumnSelect alias.
    /// </summary>
    internal class TableColumnSelectCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TableColumnSelect";
        public override string Alias => "TableColumnSelect";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        public override void UpdateState()
        {
            // Availability is taken from Word for this alias each time the state is refreshed.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Runs only outside menu edit mode, with null as the last argument.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Row counterpart of the column selection command, using the TableRowSelect alias.
    /// </summary>
    internal class TableRowSelectCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TableRowSelect";
        public override string Alias => "TableRowSelect";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Called after Enabled is assigned so the base works with the updated value.
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Forwards to Word and then to base.Execute, in that order.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Whole-table selection using the TableSelect alias; no pressed state is reported.
    /// </summary>
    internal class TableSelectCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TableSelect";
        public override string Alias => "TableSelect";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // Exceptions here are swallowed after logging, leaving the result at true.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Passes null because this class defines no ExecuteCommand.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle command for gridline display; like the painter, it mirrors Word's pressed state.
    /// </summary>
    internal class TableViewGridlinesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TableViewGridlines";
        public override string Alias => "TableShowGridlines";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        /// <summary>
        /// Enables the Pressed refresh in UpdateState; without it the button would not reflect
        /// whether gridlines are on.
        /// </summary>
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

            // Pressed is read from Word under the TableShowGridlines alias alongside availability.
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);

            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Runs the toggle in Word; the next UpdateState reads the resulting pressed state
                // back.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Opens Word's table properties through the TablePropertiesDialog alias.
    /// </summary>
    internal class TablePropertiesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TableProperties";
        public override string Alias => "TablePropertiesDialog";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // A failing check leaves the command enabled rather than disabling it.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Skipped entirely while the container is in menu edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Single-cell selection using the TableSelectCell alias, following the same enable and execute
    /// pattern.
    /// </summary>
    internal class TableSelectCellCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.TableSelectCell";
        public override string Alias => "TableSelectCell";

        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // Logged and suppressed exceptions keep the default of true.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Word runs the command first; base.Execute follows only when this call returns
                // normally.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }
}
