/*
 * Exposes Word's built-in ribbon commands as add-in main-menu items, one small class per command,
 * each deriving from MainMenuItemCommandBase and sharing one shape. Each class pairs a namespaced
 * Id with an Alias and hands both, with the manager's container, to AddinModule.CurrentInstance.
 * IsWordRibbonCommandAvailable sets the enabled state when UpdateState runs and answers the host
 * when it polls GetHostCommandState. WordExecuteRibbonCommand runs the command from Execute, which
 * does nothing while the container is in menu edit mode and otherwise calls the Word helper before
 * the base Execute. Two classes use the literal alias "=true" and also pass an ExecuteCommand
 * string to the helper.
 */
#nullable disable

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.WordAddIn;
using System;

namespace BriraLin.AppContainer.Commands.Word
{
  // ── Table of Figures ──────────────────────────────────────────────────────

  internal class InsertTableFiguresCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// Id and Alias travel together. UpdateState, GetHostCommandState and Execute each pass both to
    /// the AddinModule helper along with Manager.Container, so editing either string changes what
    /// the helper is asked to check and run for this item.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.InsertTableFigures";  } }
    public override string Alias { get { return "TableOfFiguresInsert"; } }
    /// <summary>
    /// Declared as a Trigger. This class keeps no on/off flag of its own, and what
    /// GetHostCommandState reports is the availability check and nothing more.
    /// </summary>
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    /// <summary>
    /// Assigns Enabled from the live availability check first and only then calls the base, so the
    /// base UpdateState runs with Enabled already current. Unlike GetHostCommandState, there is no
    /// try/catch here. If the check throws, Enabled keeps its old value, base.UpdateState is
    /// skipped and the exception leaves the method.
    /// </summary>
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      // The default of true is the fallback when the check throws. Worked cases: if the helper
      // returns false, false is returned. If the helper throws, the warning is logged with the
      // exception and true is returned, so the command is still reported as usable.
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      // In menu edit mode the method has no effect, because neither the Word command nor
      // base.Execute runs. args never reaches Word; it goes only to base.Execute. The edit-mode
      // test reads this.Container, while the helper receives this.Manager.Container.
      if (!this.Container.IsMenuEditMode)
      {
        // The fourth argument is a fixed false, as in every class here. The Word command runs
        // before base.Execute, so if it throws, base.Execute is never reached.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Caption Cross-reference ───────────────────────────────────────────────

  internal class CrossReferenceCaptionsCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// Same shape as InsertTableFiguresCommandImpl, so availability and execution for this item
    /// differ only through these two strings.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.CrossReferenceCaptions";  } }
    public override string Alias { get { return "CrossReferenceInsert"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      // A thrown check is logged and swallowed, so the host is told true and the item stays usable
      // even when its availability could not be determined.
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Table Captions Update ─────────────────────────────────────────────────

  internal class UpdateTableCaptionsCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// Behaviour follows the strings, not the class name. The helper receives this Id and the alias
    /// below, and nothing derived from the name.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.UpdateTableCaptions";  } }
    public override string Alias { get { return "TableOfFiguresUpdate"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // The order is the Word command first, then base.Execute. Swapping them would let the base
        // act before the document command has been issued.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Add New Source (bibliography) ─────────────────────────────────────────

  internal class AddNewSourceCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the first of three consecutive bibliography-source items that share this pattern.
    /// They differ only in the Bibliography-prefixed alias they pass.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.AddNewSource";  } }
    public override string Alias { get { return "BibliographyAddNewSource"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      // Enabled is recomputed on every UpdateState call rather than cached, so each refresh
      // queries the helper again.
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Add New Placeholder (bibliography) ───────────────────────────────────

  internal class AddNewPlaceholderCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// The logic is identical to AddNewSourceCommandImpl, and only the Id and alias pair keeps the
    /// two items apart. If the two pairs were made equal, both items would check and run the same
    /// thing.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.AddNewPlaceholder";  } }
    public override string Alias { get { return "BibliographyAddNewPlaceholder"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // Only this Id, this alias and the fixed false reach the helper; the caller's args do not.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Manage Sources (bibliography) ─────────────────────────────────────────

  internal class ManageSourcesCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the last of the three source items. Unlike BiblioStyle and Bibliography below, it
    /// supplies no ExecuteCommand, so the four-argument helper call is used.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.ManageSources";  } }
    public override string Alias { get { return "BibliographyManageSources"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      // GetHostCommandState and UpdateState ask the same question with the same arguments. They
      // differ only in that this one tolerates a thrown exception.
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Bibliography Style ────────────────────────────────────────────────────

  internal class BiblioStyleCommandImpl : MainMenuItemCommandBase
  {
    public override string Id { get { return "BriraLin.Word.BiblioStyle";  } }
    /// <summary>
    /// This alias is the literal "=true", shared with BibliographyCommandImpl. Since the
    /// availability checks pass only the container, Id and alias, the Id is all that separates
    /// these two items there.
    /// </summary>
    public override string Alias { get { return "=true"; } }
    /// <summary>
    /// ExecuteCommand is read only in Execute, where it becomes the extra fifth argument.
    /// UpdateState and GetHostCommandState never pass it.
    /// </summary>
    public override string ExecuteCommand { get { return "%(sl)"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // This is the five-argument form: the four usual arguments followed by ExecuteCommand,
        // passed through unchanged.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
        base.Execute(args);
      }
    }
  }

  // ── Bibliography ──────────────────────────────────────────────────────────

  internal class BibliographyCommandImpl : MainMenuItemCommandBase
  {
    public override string Id { get { return "BriraLin.Word.Bibliography";  } }
    /// <summary>
    /// This item uses the same literal alias as BiblioStyleCommandImpl. The two are told apart by
    /// their Id and by the ExecuteCommand string that follows.
    /// </summary>
    public override string Alias { get { return "=true"; } }
    public override string ExecuteCommand { get { return "%(sb)"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // ExecuteCommand is an overridden property read at call time. A subclass overriding it
        // again would change what is sent here without touching this method.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
        base.Execute(args);
      }
    }
  }

  // ── Insert Bibliography ───────────────────────────────────────────────────

  internal class InsertBibliographyCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// Despite the bibliography name, this item uses a plain alias and the four-argument call. In
    /// that it is like the source items above rather than the two "=true" items.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.InsertBibliography";  } }
    public override string Alias { get { return "BibliographyInsert"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      // The edit-mode guard wraps both calls, so in edit mode base.Execute is skipped as well, not
      // just the Word command.
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Save Selection to Bibliography ────────────────────────────────────────

  internal class SaveSelectionBibliographyCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// The pattern is the same as elsewhere in this file: availability comes from the helper,
    /// execution goes through the helper, and menu edit mode guards the run.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.SaveSelectionBibliography";  } }
    public override string Alias { get { return "SaveSelectionToBibliographyGallery"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      // Example: if the check raises an exception for this item, AppLogger.Warn records it with
      // the fixed message and the host receives true.
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Previous Footnote ─────────────────────────────────────────────────────

  internal class PreviousFootnoteCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the first of four note-navigation items (previous and next, footnote and endnote).
    /// They differ only in Id and alias, so a change to the shared pattern has to be made in each
    /// class separately.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.PreviousFootnote";  } }
    public override string Alias { get { return "FootnotePreviousWord"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      // Availability is re-evaluated on each UpdateState, so this item's enabled state follows
      // whatever the helper reports at that moment.
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Next Endnote ──────────────────────────────────────────────────────────

  internal class NextEndnoteCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the endnote counterpart of the footnote navigation items. Its alias differs from
    /// NextFootnoteCommandImpl's only in the note kind.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.NextEndnote";  } }
    public override string Alias { get { return "EndnoteNextWord"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // Any result of the helper call goes unused. Once the call returns without throwing,
        // base.Execute runs regardless.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Previous Endnote ──────────────────────────────────────────────────────

  internal class PreviousEndnoteCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This item pairs with NextEndnoteCommandImpl; the two aliases differ only in Previous versus
    /// Next.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.PreviousEndnote";  } }
    public override string Alias { get { return "EndnotePreviousWord"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      // Swallowing the exception here means a thrown check does not make the host see false. The
      // initial true is returned instead.
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Next Footnote ─────────────────────────────────────────────────────────

  internal class NextFootnoteCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This item completes the footnote pair with PreviousFootnoteCommandImpl; the two aliases
    /// differ only in Next versus Previous.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.NextFootnote";  } }
    public override string Alias { get { return "FootnoteNextWord"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      // The guard reads this.Container, whereas both helper calls in this class receive
      // this.Manager.Container.
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Insert Footnote ───────────────────────────────────────────────────────

  internal class InsertFootnoteCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is footnote insertion. With InsertEndnoteCommandImpl it forms the insert pair, whose
    /// aliases do not follow one suffix pattern: FootnoteInsert versus EndnoteInsertWord.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.InsertFootnote";  } }
    public override string Alias { get { return "FootnoteInsert"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // Whatever the base does on execution happens only after the Word command has been handed
        // to the helper.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Show Footnotes and Endnotes ───────────────────────────────────────────

  internal class ShowNotesCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// One item covers both note kinds. Its alias is sent as it stands, with nothing chosen from
    /// the current selection.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.ShowNotes";  } }
    public override string Alias { get { return "FootnotesEndnotesShow"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      // UpdateState and GetHostCommandState both call the helper, so one refresh plus one host
      // poll means two availability queries for this item.
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Insert Endnote ────────────────────────────────────────────────────────

  internal class InsertEndnoteCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the endnote side of the insert pair. Apart from the Id and alias, its code matches
    /// InsertFootnoteCommandImpl line for line.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.InsertEndnote";  } }
    public override string Alias { get { return "EndnoteInsertWord"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      // A false from the helper is passed to the host as it is; only an exception turns into true.
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Mark Index Entry ──────────────────────────────────────────────────────

  internal class MarkEntryCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the start of three index items (mark entry, insert, update). All use Index-prefixed
    /// aliases and the common four-argument execution.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.MarkEntry";  } }
    public override string Alias { get { return "IndexMarkEntry"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // Nothing here checks that an entry or selection exists. Any such decision is left to the
        // helper and its availability check.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Insert Index ──────────────────────────────────────────────────────────

  internal class InsertIndexCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// The structure is the same as MarkEntryCommandImpl; only the Id and the alias passed to the
    /// helper change.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.InsertIndex";  } }
    public override string Alias { get { return "IndexInsert"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      // The warning text is the same in every class here, so the message alone does not tell which
      // item's check failed.
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Update Index ──────────────────────────────────────────────────────────

  internal class UpdateIndexCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the last index item. Its availability and execution depend on its alias exactly as
    /// the other index items depend on theirs.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.UpdateIndex";  } }
    public override string Alias { get { return "IndexUpdate"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // If the helper throws, the exception leaves Execute and base.Execute is skipped, since
        // this path has no catch.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Mark Citation ─────────────────────────────────────────────────────────

  internal class MarkCitationCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is citation marking. This Id and the alias below are the only inputs that separate it
    /// from the other items in this file.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.MarkCitation";  } }
    public override string Alias { get { return "CitationMark"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      // Checked cases: a helper true gives true, a helper false gives false, and a helper
      // exception gives true after a logged warning.
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Update Table of Authorities ───────────────────────────────────────────

  internal class UpdateTableCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// The class name says only UpdateTable, but the alias it sends is the table-of-authorities
    /// one. The helper acts on the alias and Id, never on the class name.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.UpdateTable";  } }
    public override string Alias { get { return "TableOfAuthoritiesUpdate"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // The run step matches the other items: it is guarded by edit mode, calls the helper first
        // and calls base.Execute second.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }

  // ── Insert Table of Authorities ───────────────────────────────────────────

  internal class InsertTableAuthoritiesCommandImpl : MainMenuItemCommandBase
  {
    /// <summary>
    /// This is the insert counterpart of UpdateTableCommandImpl; the two aliases differ only in
    /// Insert versus Update.
    /// </summary>
    public override string Id { get { return "BriraLin.Word.InsertTableAuthorities";  } }
    public override string Alias { get { return "TableOfAuthoritiesInsert"; } }
    public override HostUICommandTypes Type { get { return HostUICommandTypes.Trigger; } }
    public override void UpdateState()
    {
      // Enabled here and the value GetHostCommandState returns come from the same helper query, so
      // they agree unless the query throws. In that case UpdateState lets the exception out, while
      // GetHostCommandState returns true.
      this.Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
      base.UpdateState();
    }
    public override bool GetHostCommandState()
    {
      bool result = true;
      try { result = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias); }
      catch (Exception ex) { AppLogger.Warn("GetHostCommandState: suppressed exception", ex); }
      return result;
    }
    public override void Execute(string args)
    {
      if (!this.Container.IsMenuEditMode)
      {
        // The fixed false is passed here as in every other class, and no per-item value changes
        // it.
        AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false);
        base.Execute(args);
      }
    }
  }
}
