/*
 * Defines twelve menu-item commands, numbered 1 to 12, and each one opens the dropdown popup
 * command with the same number. Every class keeps itself enabled and reports host availability
 * through AddinModule.CurrentInstance with a null Alias. A click is split in two steps.
 * BeforeExecute records on Manager.KDDMInfo the dropdown entry for ItemInfo.Id. Execute then asks
 * Manager to run the matching popup command asynchronously, passing "menu-item:" followed by that
 * same Id. The popup Ids are the strings declared by the KDDMDropDownPopupNImpl classes, and
 * nothing is sent in menu edit mode.
 */
using System;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Menu item that opens popup 1.
    /// </summary>
    internal class KDDMMenuItemCommand1Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem1"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            // Set to true unconditionally, so the result of GetHostCommandState never disables
            // this item.
            this.Enabled = true;
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            // Stays true if the availability check throws, so a failing check reports the command
            // as available.
            bool state = true;
            try
            {
                // Alias is null here, so the host is queried by Id alone together with the null
                // alias.
                state = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                return state;
            }
            catch (Exception x)
            {
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void BeforeExecute(ref bool cancel)
        {
            // The base runs first, and the result of base.BeforeExecute is not inspected.
            // ActiveDropDown is therefore set even when the base has set cancel to true.
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // Whatever GetInfoById returns for ItemInfo.Id, including a possible null,
                // replaces the previous active dropdown.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The argument carries the item's Id; an ItemInfo.Id of 7 produces "menu-item:7".
                // The call is asynchronous, so the popup may run after this method and
                // base.Execute return.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup1",
                   "menu-item:" + ItemInfo.Id);
            
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 2. It declares BeforeExecute ahead of UpdateState, but the
    /// members behave exactly like item 1.
    /// </summary>
    internal class KDDMMenuItemCommand2Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem2"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void BeforeExecute(ref bool cancel)
        {
            // The base call comes before the KDDMInfo update, and cancel is not checked in
            // between.
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // This is the same ItemInfo.Id that Execute later sends in the argument, so the
                // active dropdown and the popup request refer to one item.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void UpdateState()
        {
            this.Enabled = true;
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
                // Targets popup 2; the number in this string must match the declared popup Id.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup2",
                    "menu-item:" + ItemInfo.Id);

                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 3.
    /// </summary>
    internal class KDDMMenuItemCommand3Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem3"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }
        public override void UpdateState()
        {
            // Always enabled, independent of host state.
            this.Enabled = true;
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
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // Skipped when Manager.KDDMInfo is null, and then the active dropdown is left as
                // it was.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Nothing is queued in menu edit mode, and base.Execute is skipped with it.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup3",
                    "menu-item:" + ItemInfo.Id);

                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 4.
    /// </summary>
    internal class KDDMMenuItemCommand4Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem4"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void UpdateState()
        {
            // Forced on every refresh, so any earlier assignment to Enabled is overwritten.
            this.Enabled = true;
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
                // Returns the initial true after logging, because the failed call never assigned
                // state.
                return state;
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 4 with the "menu-item:" prefix plus ItemInfo.Id.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup4",
                    "menu-item:" + ItemInfo.Id);
            
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 5.
    /// </summary>
    internal class KDDMMenuItemCommand5Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem5"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }
        public override void UpdateState()
        {
            this.Enabled = true;
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                // A false result is returned as is; only an exception falls back to true.
                state = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                return state;
            }
            catch (Exception x)
            {
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // The lookup uses the runtime ItemInfo.Id, not this command's fixed Id string.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 5; the base runs only after the request is queued.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup5",
                    "menu-item:" + ItemInfo.Id);

                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 6.
    /// </summary>
    internal class KDDMMenuItemCommand6Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem6"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }
        public override void UpdateState()
        {
            this.Enabled = true;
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
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // Overwrites ActiveDropDown on each BeforeExecute, so only the latest clicked item
                // is remembered.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 6.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup6",
                    "menu-item:" + ItemInfo.Id);
                
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 7.
    /// </summary>
    internal class KDDMMenuItemCommand7Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem7"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            this.Enabled = true;
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            bool state = true;
            try
            {
                // Any exception from the add-in module, including one caused by CurrentInstance
                // being null, is caught and logged below.
                state = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
                return state;
            }
            catch (Exception x)
            {
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // Same KDDMInfo update as the other menu items, keyed by ItemInfo.Id.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 7.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup7",
                    "menu-item:" + ItemInfo.Id);

                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 8.
    /// </summary>
    internal class KDDMMenuItemCommand8Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem8"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            this.Enabled = true;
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
        public override void BeforeExecute(ref bool cancel)
        {
            // The base decides about cancel; this override adds no cancelling of its own.
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 8.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup8",
                    "menu-item:" + ItemInfo.Id);
            
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 9.
    /// </summary>
    internal class KDDMMenuItemCommand9Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem9"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }
        public override void UpdateState()
        {
            // Enabled does not depend on GetHostCommandState, so availability reported by the host
            // does not change this item's state.
            this.Enabled = true;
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
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // GetInfoById is reached only when KDDMInfo is non-null.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 9; the argument is built the same way as in the other items.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup9", "menu-item:" + ItemInfo.Id);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 10.
    /// </summary>
    internal class KDDMMenuItemCommand10Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem10"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }

        public override void UpdateState()
        {
            this.Enabled = true;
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
                // Logged with the same message as every other GetHostCommandState, so the log does
                // not show which command failed apart from the exception itself.
                Common.AppLogger.Warn("GetHostCommandState: suppressed exception", x);
                return state;
            }
        }
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // Records the dropdown entry for this item before Execute queues popup 10.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 10.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup10", "menu-item:" + ItemInfo.Id);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 11.
    /// </summary>
    internal class KDDMMenuItemCommand11Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem11"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }
        public override void UpdateState()
        {
            this.Enabled = true;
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
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // Same lookup-and-assign step as the other items.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 11.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup11", "menu-item:" + ItemInfo.Id);
                base.Execute(args);
            }
        }
    }

    /// <summary>
    /// Menu item that opens popup 12, the last of the series.
    /// </summary>
    internal class KDDMMenuItemCommand12Impl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.KDDMMenuItem12"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Normal; } }
        public override void UpdateState()
        {
            // Always enabled, like the other eleven items.
            this.Enabled = true;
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
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
            if (Manager.KDDMInfo != null)
            {
                // Sets the active dropdown for this item's Id before Execute runs the popup.
                Manager.KDDMInfo.ActiveDropDown = Manager.KDDMInfo.GetInfoById(ItemInfo.Id);
            }
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // Targets popup 12. In edit mode neither this request nor base.Execute runs.
                Manager.ExecuteCommandAsync("BriraLin.KDDMDropDownPopup12", "menu-item:" + ItemInfo.Id);
                base.Execute(args);
            }
        }
    }
}
