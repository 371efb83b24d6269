/*
 * Twelve menu items each mirror one Word table-border command, named by Alias, and forward clicks
 * to it. UpdateState copies Enabled from the host's availability query and, in every class except
 * BorderNoneCommandImpl, copies Pressed from the host's pressed query, then calls
 * base.UpdateState. GetHostCommandState repeats the availability query inside a catch that logs a
 * warning and falls back to true. Unless the container is in menu edit mode, Execute runs the host
 * command and then base.Execute. The classes share no fields, and every call reaches the host
 * through AddinModule.CurrentInstance with Manager.Container, Id and Alias.
 */
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Toggle item for one side's border. Both Enabled and Pressed come from the host command
    /// BorderBottomWord, queried together with this add-in's Id.
    /// </summary>
    internal class BorderBottomCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Id is this add-in's key and Alias is the host command. Every host call in the class
        /// passes both, so changing either string changes what each availability query, pressed
        /// query and execution receives.
        /// </summary>
        public override string Id => "BriraLin.Word.BorderBottom";
        public override string Alias => "BorderBottomWord";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        /// <summary>
        /// Enabled and Pressed are both set before base.UpdateState so the base class sees current
        /// values. SupportPressedState is always true here, and dropping its override would stop
        /// Pressed from being refreshed.
        /// </summary>
        public override void UpdateState()
        {
            // If this query throws, Pressed keeps its previous value and base.UpdateState does not
            // run for this refresh, because nothing below is reached.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // SupportPressedState is read through the virtual property, so a subclass that
            // returned false would skip the pressed query and leave Pressed as it was last set.
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        /// <summary>
	        /// Starts at true: if the availability query throws, the exception is logged and the
	        /// border item reports enabled. UpdateState makes the same query without a guard, so an
	        /// exception there propagates.
	        /// </summary>
	        public override bool GetHostCommandState()
	        {
	            // Worked cases: a query that returns false gives false, one that returns true
	            // gives true, and one that throws gives this initial true after the warning is
	            // logged.
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        /// <summary>
        /// Skipped entirely in menu edit mode, base.Execute included. Otherwise the host border
        /// command runs first, then base.Execute. The last argument is null, so no extra command
        /// argument is sent.
        /// </summary>
        public override void Execute(string args)
        {
            // The edit-mode flag is read from Container, while the host calls below receive
            // Manager.Container.
            if (!Container.IsMenuEditMode)
            {
                // There is no guard around this call. If the host command throws, base.Execute is
                // not reached and the exception leaves Execute.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                // args is used only here. The host call above never receives it.
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Same toggle pattern as BorderBottomCommandImpl, keyed on the host command BorderTopWord.
    /// </summary>
    internal class BorderTopCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Alias carries the Word suffix, as it does for the other single-side commands in this
        /// file (bottom, left and right), while Id does not.
        /// </summary>
        public override string Id => "BriraLin.Word.BorderTop";
        public override string Alias => "BorderTopWord";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        /// <summary>
        /// Each refresh makes two host queries in order, availability then pressed. Because this
        /// class returns true for SupportPressedState, both run unless the first one throws.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        /// <summary>
	        /// Returns availability only. The pressed state read in UpdateState is not part of this
	        /// result, so a caller of this method alone cannot see Pressed.
	        /// </summary>
	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        /// <summary>
        /// In menu edit mode a click is a no-op here, so arranging items never sends BorderTopWord
        /// to the host.
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Same toggle pattern, keyed on the host command BorderLeftWord.
    /// </summary>
    internal class BorderLeftCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BorderLeft";
        /// <summary>
        /// The same host-key shape as BorderTopWord. This string goes unchanged to all three host
        /// methods in the class.
        /// </summary>
        public override string Alias => "BorderLeftWord";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Enabled is assigned even when the host reports false, so a true left over from an
            // earlier refresh is cleared rather than kept.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // The catch takes System.Exception, so any exception type from the query is logged
	            // at warning level and turned into an enabled result.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The fourth argument false and the fifth argument null are the same literals that
                // every class in this file passes.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Same toggle pattern, keyed on the host command BorderRightWord.
    /// </summary>
    internal class BorderRightCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BorderRight";
        /// <summary>
        /// Alias is BorderRightWord, not BorderRight. The host queries and the execution use
        /// exactly this string.
        /// </summary>
        public override string Alias => "BorderRightWord";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            // Pressed is overwritten on every refresh, including with false, so when the host
            // reports not pressed, Pressed becomes false at the next refresh.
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
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Does not override SupportPressedState, so only Enabled is mirrored from BorderNone. Pressed
    /// is left to the base class.
    /// </summary>
    internal class BorderNoneCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BorderNone";
        /// <summary>
        /// Unlike the single-side aliases, this one has no Word suffix. The host is queried and run
        /// under the exact string BorderNone.
        /// </summary>
        public override string Alias => "BorderNone";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;

        public override void UpdateState()
        {
            // Only one host query is made per refresh here, availability alone, so an exception
            // can only come from this line.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            // The same fallback as the other classes: an exception yields true, so this item
	            // can report enabled while UpdateState throws on the same query.
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Runs BorderNone with no extra argument, the same call shape the toggle items
                // use.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle item: Pressed follows the host's BordersAll state, read separately from the
    /// single-side commands, so several border items can show pressed at once.
    /// </summary>
    internal class BordersAllCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BordersAll";
        public override string Alias => "BordersAll";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Enabled and Pressed come from two separate host calls keyed on BordersAll. Neither
            // call consults the side items' values.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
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
                // Sends BordersAll to the host once per click. What that does to the table's
                // borders is decided by the host command, not by this code.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle item keyed on the host command BorderOutside. Its pressed state is queried on its
    /// own, not derived from the four side commands.
    /// </summary>
    internal class BorderOutsideCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BorderOutside";
        public override string Alias => "BorderOutside";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // As in the other toggle items, Enabled is written before Pressed, so a failure in the
            // pressed query still leaves the new Enabled in place.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        /// <summary>
	        /// The fallback to true keeps an item clickable when its availability query fails. A
	        /// click then reaches Execute, whose host call is unguarded.
	        /// </summary>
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
                // The host call returns before base.Execute starts, so the base class runs only
                // after BorderOutside has been sent.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle item keyed on BorderInside. The horizontal and vertical inside borders have their own
    /// commands and are queried separately, so their pressed states can differ from this one.
    /// </summary>
    internal class BorderInsideCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BorderInside";
        public override string Alias => "BorderInside";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Reads availability for BorderInside alone. The horizontal and vertical items make
            // their own calls, so the three Enabled values can differ.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // A thrown exception is logged and swallowed here, so the caller gets true rather
	            // than the exception.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Only BorderInside is run. No other item in this file is touched by this method.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle item keyed on the host command BorderInsideHorizontal.
    /// </summary>
    internal class BorderInsideHorCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Here Id and Alias end in the same word, unlike the single-side commands, whose Alias
        /// adds the Word suffix.
        /// </summary>
        public override string Id => "BriraLin.Word.BorderInsideHorizontal";
        public override string Alias => "BorderInsideHorizontal";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // The same guarded query as UpdateState's first line, but a failure here returns
	            // true instead of propagating.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The host command runs even if Enabled was last set to false. This method checks
                // only menu edit mode.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle item keyed on the host command BorderInsideVertical.
    /// </summary>
    internal class BorderInsideVertCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Id and Alias again end in the same word. Both go unchanged to every host call below.
        /// </summary>
        public override string Id => "BriraLin.Word.BorderInsideVertical";
        public override string Alias => "BorderInsideVertical";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Enabled is refreshed on each UpdateState, so the item's state follows the host only
            // as often as UpdateState is called.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // Worked case: if the host reports the command unavailable, this returns false;
	            // only an exception produces the fallback true.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle item keyed on the host command BorderDiagonalDown. Enabled and Pressed are whatever
    /// the host reports for the current selection.
    /// </summary>
    internal class BorderDiagonalDownCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.Word.BorderDiagonalDown";
        public override string Alias => "BorderDiagonalDown";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Enabled and Pressed are both taken as the host reports them, with no adjustment made
            // here.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            // The log message is the same text in every class, so the attached exception is
	            // what tells entries apart.
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // false and null are passed the same way as for every other item in this file, so
                // BorderDiagonalDown gets no extra command argument.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Toggle item keyed on the host command BorderDiagonalUp, independent of the down diagonal's
    /// state.
    /// </summary>
    internal class BorderDiagonalUpCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Keyed on its own Alias, so this diagonal's Enabled and Pressed come from host queries
        /// separate from BorderDiagonalDown's.
        /// </summary>
        public override string Id => "BriraLin.Word.BorderDiagonalUp";
        public override string Alias => "BorderDiagonalUp";
        public override HostUICommandTypes Type => HostUICommandTypes.Application;
        public override bool SupportPressedState => true;

        public override void UpdateState()
        {
            // Same order as every toggle item here: availability first, then pressed, then the
            // base class.
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            if (SupportPressedState)
                Pressed = AddinModule.CurrentInstance.IsWordRibbonCommandPressed(Manager.Container, Id, Alias);
            base.UpdateState();
        }

	        public override bool GetHostCommandState()
	        {
	            bool enabled = true;
	            try { enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias); }
	            catch (System.Exception ex) { BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
	            // Returns the local value, which the catch leaves at true when the query fails.
	            return enabled;
	        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // As in every item in this file, base.Execute starts only after the host call
                // returns without throwing.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }
}
