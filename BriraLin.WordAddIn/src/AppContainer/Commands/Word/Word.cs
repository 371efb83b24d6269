/*
 * Connects Word host commands to the container's main menu. Most classes hand a fixed Id and Alias
 * to AddinModule.CurrentInstance: IsWordRibbonCommandAvailable drives Enabled and
 * GetHostCommandState, and WordExecuteRibbonCommand runs the command unless the menu is in edit
 * mode. The page color and page border commands instead ask Manager.ExecuteCommandAsync to run
 * another command by Id. For page color, that target is the dialog command below, which builds a
 * PageColorDialog lazily when Control is read, shows it modally on Select, and disposes it on
 * Close or Dispose. One command also passes its ExecuteCommand string to the host call.
 */
using System;

using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands.Word;
using BriraLin.WordAddIn;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Host-routed command keyed on the "WatermarkRemove" Alias. Availability failures are logged
    /// only in GetHostCommandState; UpdateState lets them propagate.
    /// </summary>
    internal class RemoveWatermarkCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.RemoveWatermark";}}
        public override string Alias { get {return "WatermarkRemove";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                // If this call throws, commandAvailable keeps its initial true, so the item stays
                // reported as available.
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            // In menu edit mode neither the host command nor base.Execute runs.
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Host-routed command keyed on "SaveSelectionToWaterMarkGallery". It uses the same state and
    /// execute flow as the watermark removal command.
    /// </summary>
    internal class SaveSelectionWatermarkGalleryCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.SaveSelectionWatermarkGallery";}}
        public override string Alias { get {return "SaveSelectionToWaterMarkGallery";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Dialog-type command whose Id is the target of ThemesPageColorCommandImpl.Execute. It owns at
    /// most one PageColorDialog at a time and recreates it after Close or Dispose has released it.
    /// </summary>
    internal class ThemesPageColorDialogImpl : HostUICommand
    {
        /// <summary>
        /// Null until Control or CreateDialog builds it, and null again after Close or Dispose.
        /// Every property below treats null as "no dialog" and returns false.
        /// </summary>
        private BriraLin.Dialogs.Word.PageColorDialog pageColors = null;
        /// <summary>
        /// Reset to false before each modal show and set to true only when the dialog returns
        /// DialogResult.OK.
        /// </summary>
        private bool acceptChanges = false;
        /// <summary>
        /// Guards the dialog teardown in Dispose so that the dialog is disposed at most once.
        /// </summary>
        private bool dispose = false;

        /// <summary>
        /// Only the dialog teardown sits inside the guard; base.Dispose runs on every call.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (pageColors != null)
                {
                    pageColors.Dispose();
                    pageColors = null;
                }
            }
            base.Dispose();
        }
        public override object Control
        {
            get
            {
                // Reading Control creates the dialog on first access. It can still return null
                // when ItemInfo is not a DialogInfo, because CreateDialog then builds nothing.
                if (pageColors == null)
                    CreateDialog();
                return pageColors;
            }
        }
        public override string Id { get {return "BriraLin.Word.ThemesPageColorDialog";}}
        /// <summary>
        /// Null Alias: this command is reached by its Id through Manager.ExecuteCommandAsync and
        /// does not query host availability.
        /// </summary>
        public override string Alias {get {return null;}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Dialog;}}
        /// <summary>
        /// Visible, Enabled and Focused never create the dialog; before creation or after Close
        /// they report false.
        /// </summary>
        public override bool Visible
        {
            get 
            {
                if (pageColors != null)
                    return pageColors.Visible;
                return false;
            }
        }
        public override bool Enabled
        {
            get 
            {
                if (pageColors != null)
                    return pageColors.Enabled;
                return false;
            }
        }
        public override bool Focused
        {
            get
            {
                // Focused is true only when the foreground window handle equals the dialog's
                // handle, so a visible dialog behind another window reports false.
                if (pageColors != null)
                    return Win32.GetForegroundWindow() == pageColors.Handle;
                return false;
            }
        }

        /// <summary>
        /// Always false: this command does not report a pressed state.
        /// </summary>
        public override bool SupportPressedState {get{return false;}}
        /// <summary>
        /// The theme reaches the dialog only if it already exists. A dialog created later is themed
        /// because CreateDialog calls this method after Init.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            if (pageColors != null) pageColors.ApplyTheme(Theme);            
        }
        /// <summary>
        /// Public and virtual, so it repeats the null check itself; calling it twice keeps the
        /// first dialog.
        /// </summary>
        public virtual void CreateDialog()
        {
            if (pageColors == null)
            {
                // Creation depends on ItemInfo being a DialogInfo. With any other ItemInfo,
                // pageColors stays null and Execute and Select do nothing.
                var dialog = ItemInfo as DialogInfo;
                if (dialog != null)
                {
                    // Only the constructor runs inside the scope returned by
                    // DpiAwarenessContext.Activate(). The caption, Init and theming happen after
                    // that scope is disposed.
                    using (DpiAwarenessContext.Activate())
                    {
                        pageColors = new BriraLin.Dialogs.Word.PageColorDialog();
                    }
                    pageColors.CaptionText = "Page Color";
                    // Init receives the container before the theme is applied, so UpdateColorTheme
                    // works on an initialised dialog.
                    pageColors.Init(Container);
                    UpdateColorTheme();                    
                }
            }
        }
        /// <summary>
        /// Empty override: cancel is left as the caller passed it, and nothing from the base runs
        /// here.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }
        public override void Execute(string args)
        {
            // This read of Control is what triggers lazy creation. For example, on the first
            // Execute with a DialogInfo, the dialog is built and themed, then dialog.Select(true,
            // args) is called.
            if (Control != null)
            {
                var dialog = ItemInfo as DialogInfo;
                if (dialog != null) dialog.Select(true, args);
            }
        }
        /// <summary>
        /// Disposes and drops the dialog whatever the reason, so the next Control read builds a new
        /// instance. base.Close is not called.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (pageColors != null)
            {
                pageColors.Dispose();
                pageColors = null;
            }
        }
        /// <summary>
        /// Does nothing until the dialog exists. The modal ShowDialog call blocks here until the
        /// user closes the dialog.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (pageColors != null)
            {
                acceptChanges = false;
                // Only DialogResult.OK sets acceptChanges; Cancel or any other result leaves it
                // false.
                if (pageColors.ShowDialog(Manager) == System.Windows.Forms.DialogResult.OK)
                {
                    acceptChanges = true;
                }
                // The DialogInfo is closed with DropDownClosedReason.Click after every outcome of
                // ShowDialog, whether or not it was OK.
                var dialog = ItemInfo as DialogInfo;
                if (dialog != null) dialog.Close(DropDownClosedReason.Click);
            }
        }
        /// <summary>
        /// Returns false for every key, whether pressed or released; no key handling is done here.
        /// </summary>
        public override bool PreviewKeyDown(System.Windows.Forms.Keys keyData, bool stillPressed)
        {
            return false;
        }
        public override bool PreviewKeyUp(System.Windows.Forms.Keys keyData)
        {
            return false;
        }
        /// <summary>
        /// Mouse messages are left entirely to the base implementation.
        /// </summary>
        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }
    }

}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Opens page colors by queuing the dialog command, ThemesPageColorDialogImpl, rather than
    /// running a host command. Its enabled state still comes from the host availability query.
    /// </summary>
    internal class ThemesPageColorCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.ThemesPageColor";}}
        /// <summary>
        /// This Alias value is passed unchanged to IsWordRibbonCommandAvailable for both Enabled
        /// and GetHostCommandState; how it is read is up to the add-in module.
        /// </summary>
        public override string Alias {get {return "=true";}}
        public override string ExecuteCommand {get {return "%(gpc)";}}

        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // This string must stay equal to ThemesPageColorDialogImpl.Id, or the request will
                // not reach the dialog command.
                Manager.ExecuteCommandAsync("BriraLin.Word.ThemesPageColorDialog");
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Dispatches to the command with Id "BriraLin.Word.ThemesPageBordersDialog"; availability is
    /// still checked against the host ribbon Alias.
    /// </summary>
    internal class ThemesPageBordersCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.ThemesPageBorders";}}
        public override string Alias { get {return "PageBorderAndShadingDialog";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        /// <summary>
        /// Availability is read with the "PageBorderAndShadingDialog" Alias even though Execute
        /// dispatches by command Id.
        /// </summary>
        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // In menu edit mode no dialog command is queued and base.Execute is skipped.
                Manager.ExecuteCommandAsync("BriraLin.Word.ThemesPageBordersDialog");
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Host-routed command keyed on "PageColorFillEffects". Unlike page color and page borders, it
    /// runs the host command directly.
    /// </summary>
    internal class ThemesFillEffectsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.ThemesFillEffects";}}
        public override string Alias { get {return "PageColorFillEffects";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Host-routed command that also hands its ExecuteCommand string to the host call.
    /// </summary>
    internal class ThemesMoreColorsCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.ThemesMoreColors";}}
        /// <summary>
        /// Passed unchanged to IsWordRibbonCommandAvailable for both Enabled and
        /// GetHostCommandState.
        /// </summary>
        public override string Alias {get {return "=true";}}
        public override string ExecuteCommand {get {return "%(gpcm)";}}

        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The only call in this document that passes extra arguments, false and
                // ExecuteCommand, to WordExecuteRibbonCommand. Their handling belongs to the
                // add-in module.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Content control command keyed on "ContentControlRichText". It uses the standard host-routed
    /// state and execute flow.
    /// </summary>
    internal class RichTextControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.RichTextControl";}}
        public override string Alias { get {return "ContentControlRichText";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                // An exception here is logged and the command still reports true.
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}


namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlRepeating", with the same host-routed flow as the other content
    /// control commands.
    /// </summary>
    internal class RepeatingSectionControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.RepeatingSectionControl";}}
        public override string Alias { get {return "ContentControlRepeating";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlDate", with the same host-routed flow.
    /// </summary>
    internal class DatePickerControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DatePickerControl";}}
        public override string Alias { get {return "ContentControlDate";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlDropDownList", with the same host-routed flow.
    /// </summary>
    internal class DropDownListControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DropDownListControl";}}
        public override string Alias { get {return "ContentControlDropDownList";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlComboBox", with the same host-routed flow.
    /// </summary>
    internal class ComboBoxControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.ComboBoxControl";}}
        public override string Alias { get {return "ContentControlComboBox";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlCheckBox", with the same host-routed flow.
    /// </summary>
    internal class CheckBoxControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.CheckBoxControl";}}
        public override string Alias { get {return "ContentControlCheckBox";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlBuildingBlockGallery", with the same host-routed flow.
    /// </summary>
    internal class BuildingBlockControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.BuildingBlockControl";}}
        public override string Alias { get {return "ContentControlBuildingBlockGallery";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlPicture", with the same host-routed flow.
    /// </summary>
    internal class PictureControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.PictureControl";}}
        public override string Alias { get {return "ContentControlPicture";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlText", with the same host-routed flow.
    /// </summary>
    internal class PlainTextControlCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.PlainTextControl";}}
        public override string Alias { get {return "ContentControlText";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlsUngroup"; the host command decides what is ungrouped.
    /// </summary>
    internal class DevUngroupCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DevUngroup";}}
        public override string Alias { get {return "ContentControlsUngroup";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Keyed on "ContentControlsGroup", the counterpart of the ungroup command, with the same
    /// host-routed flow.
    /// </summary>
    internal class DevGroupCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get {return "BriraLin.Word.DevGroup";}}
        public override string Alias { get {return "ContentControlsGroup";}}
        public override HostUICommandTypes Type { get{return HostUICommandTypes.Static;}}

        public override void UpdateState()
        {
            Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            base.UpdateState();
        }
        public override bool GetHostCommandState()
        {
            var commandAvailable = true;
            try
            {
                commandAvailable = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            }
            catch (Exception exc)
            {
                AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }
            return commandAvailable;
        }
        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                // The host command runs first; if it throws, base.Execute is not reached.
                AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias);
                base.Execute(args);
            }
        }
    }
}
