/*
 * Defines menu commands for the Word host. Four of them pass a ribbon command through
 * AddinModule.CurrentInstance, one is permanently disabled, two run the update check and open the
 * manual, and twelve dropdown popup commands only supply an Id. In the four ribbon-backed
 * commands, UpdateState and GetHostCommandState both ask IsWordRibbonCommandAvailable about the
 * pair Id and Alias. Execute passes Id, Alias and an ExecuteCommand string to
 * WordExecuteRibbonCommand. While Container.IsMenuEditMode is set, the ribbon-backed and disabled
 * commands skip Execute entirely. The update and help commands still call base.Execute in that
 * mode.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Ribbon-backed command. Its availability and its execution both go through the add-in module
    /// with the same Id and Alias, so the menu entry and the Word action stay paired.
    /// </summary>
    internal class WordArtCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.WordArt"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        /// <summary>
        /// Passed unchanged as the last argument of WordExecuteRibbonCommand in Execute; the string
        /// is used as given.
        /// </summary>
        public override string ExecuteCommand
        {
            get { return "%(nw)"; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            // Enabled is refreshed from the host before the base update runs. This call has no
            // try/catch, unlike GetHostCommandState, so an exception from the availability check
            // leaves UpdateState.
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            // Starts at true so that the catch block has something to return. If
            // IsWordRibbonCommandAvailable throws, the assignment never happens and the method
            // reports true. If the call returns false, false is returned.
            bool state = true;
            try
            {
                state = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                return state;
            }
            catch (Exception x)
            {
                // The exception is logged and swallowed, so callers of GetHostCommandState never
                // see it.
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void Execute(string args)
        {
            // In menu edit mode the click is ignored completely: no ribbon call and no
            // base.Execute.
            if (!Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container,
                    Id, Alias, false, ExecuteCommand);
                // The base runs only after the ribbon command has been forwarded.
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Same pattern as the WordArt command; only Id and ExecuteCommand differ.
    /// </summary>
    internal class OnlineVideosCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.OnlineVideos"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            get { return "%(nnv)"; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                return state;
            }
            catch (Exception x)
            {
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Forwards this command's own Id, Alias and ExecuteCommand; false is the same
                // fourth argument the other ribbon commands pass.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container,
                    Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Ribbon-backed like its neighbours, but it names the host command through Alias and does not
    /// override ExecuteCommand.
    /// </summary>
    internal class NewCommentCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.NewComment"; }
        }

        public override string Alias
        {
            get { return "InsertNewComment"; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                return state;
            }
            catch (Exception x)
            {
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Passes null where the other ribbon commands pass ExecuteCommand, so only Id and
                // Alias identify the Word action.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container,
                    Id, Alias, false, null);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Same ribbon-backed pattern with its own Id and ExecuteCommand string.
    /// </summary>
    internal class ReuseFilesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.Word.ReuseFiles"; }
        }

        public override string Alias
        {
            get { return "=true"; }
        }

        public override string ExecuteCommand
        {
            get { return "%(ns1)"; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }

        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                state = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                return state;
            }
            catch (Exception x)
            {
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Forwarded exactly as in the WordArt command; base.Execute follows only outside
                // edit mode.
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container,
                    Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Permanently disabled entry with a null Alias. Its overrides of UpdateState and BeforeExecute
    /// only defer to the base.
    /// </summary>
    internal class KDDMGoToQCBsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMGoToQCBs"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }
        /// <summary>
        /// The getter always returns false and the setter discards its value, so any attempt by the
        /// base or by callers to enable this command has no effect.
        /// </summary>
        public override bool Enabled
        {
            get { return false; }
            set { }
        }
        public override void UpdateState()
        {
            base.UpdateState();
        }

        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
        }
        public override void Execute(string args)
        {
            // The only action is the base call, and even that is skipped in menu edit mode.
            if (!Container.IsMenuEditMode)
            {
                base.Execute(args);
            }
        }
    }

    // Help > Check for Updates: runs the add-in's update check.
    internal class CheckForUpdatesCommandImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.CheckForUpdates"; }
        }

        public override string Alias { get { return null; } }

        /// <summary>
        /// Skips the update check in menu edit mode, but base.Execute at the end runs in both
        /// modes.
        /// </summary>
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                var addin = BriraLin.WordAddIn.AddinModule.CurrentInstance;
                // CurrentInstance is checked for null here, so with no add-in instance the click
                // does nothing beyond the base call.
                if (addin != null) addin.CheckForUpdatesNow();
            }
            base.Execute(args);
        }
    }

    // Help > Help: opens the add-in manual online.
    internal class HelpCommandImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Public constant, so other code can open the same address.
        /// </summary>
        public const string ManualUrl = "https://manual.example/addinmanual.php";

        public override string Id
        {
            get { return "BriraLin.Help"; }
        }

        public override string Alias { get { return null; } }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Process.Start hands the address to the system. Any failure to launch is logged
                // below instead of escaping Execute.
                try { System.Diagnostics.Process.Start(ManualUrl); }
                catch (Exception x)
                {
                    Common.AppLogger.Warn("Help: could not open the manual", x);
                }
            }
            // Runs whether or not the manual opened and whether or not edit mode is on.
            base.Execute(args);
        }
    }

    /// <summary>
    /// Supplies only an Id; all behaviour comes from KDDMDropDownPopupImpl.
    /// KDDMMenuItemCommand1Impl in KDDM.cs invokes this Id by string through
    /// Manager.ExecuteCommandAsync, so renaming it breaks that link.
    /// </summary>
    internal class KDDMDropDownPopup1Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup1"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand2Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup2Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup2"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand3Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup3Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup3"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand4Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup4Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup4"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand5Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup5Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup5"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand6Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup6Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup6"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand7Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup7Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup7"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand8Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup8Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup8"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand9Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup9Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup9"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand10Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup10Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup10"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand11Impl through this exact Id string.
    /// </summary>
    internal class KDDMDropDownPopup11Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup11"; }
        }
    }

    /// <summary>
    /// Invoked by KDDMMenuItemCommand12Impl through this exact Id string; this is the highest popup
    /// number any menu item targets.
    /// </summary>
    internal class KDDMDropDownPopup12Impl : KDDMDropDownPopupImpl
    {
        public override string Id
        {
            get { return "BriraLin.KDDMDropDownPopup12"; }
        }
    }
}
