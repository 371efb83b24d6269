/*
 * Twelve menu command classes each tie one fixed Id and one fixed Alias to a Word ribbon command
 * reached through BriraLin.WordAddIn.AddinModule.CurrentInstance. All twelve follow the same flow.
 * UpdateState and GetHostCommandState both call IsWordRibbonCommandAvailable with the manager's
 * container, the Id and the Alias. Execute hands the same three values to WordExecuteRibbonCommand
 * and then calls the base Execute, unless the container is in menu edit mode. The Id and Alias
 * strings are the only data that differ between classes, and Type is Word for every one, so a new
 * command of this kind is a copy of a class with those two strings changed.
 */
using BriraLin.AppContainer.Commands;

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// <para>Class: AcceptMoveNextCommandImpl</para>
	/// </summary>
	class AcceptMoveNextCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Id is "BriraLin.Word." followed by the class name without CommandImpl. Together with
		/// Alias, it is passed to every host call this class makes, both the availability query and
		/// the execute call.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.AcceptMoveNext";
			}
		}
		/// <summary>
		/// Alias is a second, independent key: ReviewAcceptChangeAndMoveToNext cannot be derived
		/// from the Id's last segment, so when either string is edited the other has to be checked
		/// by hand.
		/// </summary>
		public override string Alias
		{
			get
			{
				return "ReviewAcceptChangeAndMoveToNext";
			}
		}
		/// <summary>
		/// Type is fixed to HostUICommandTypes.Word; no method in this class reads it.
		/// </summary>
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		/// <summary>
		/// Enabled is written before base.UpdateState runs, so the base sees the freshly queried
		/// value. There is no try/catch here: if the availability query throws, the assignment
		/// never happens, Enabled keeps its previous value and the exception reaches the caller.
		/// </summary>
		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		/// <summary>
		/// Makes the same query as UpdateState but leaves Enabled alone and only returns the
		/// answer.
		/// </summary>
		public override bool GetHostCommandState()
		{
			// Starting at true means a failure counts as available: if the query throws, the catch
			// only logs and this initial value is returned unchanged.
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				// The exception is logged as a warning and not rethrown, so callers cannot tell a
				// failed query from a positive one.
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		/// <summary>
		/// args never reaches the host: WordExecuteRibbonCommand gets the container, Id, Alias,
		/// false and null, and args goes only to base.Execute.
		/// </summary>
		public override void Execute( string args )
		{
			// While the container is in menu edit mode the whole body is skipped, so neither the
			// Word command nor base.Execute runs.
			if( !this.Container.IsMenuEditMode )
			{
				// The host command runs first; if it throws, base.Execute is not reached.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: AcceptThisChangeCommandImpl</para>
	/// </summary>
	class AcceptThisChangeCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Binds Id BriraLin.Word.AcceptThisChange to Alias ReviewAcceptChange; the Id says
		/// ThisChange while the Alias does not, so the pair cannot be built from one name. Every
		/// member repeats the AcceptMoveNextCommandImpl bodies exactly.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.AcceptThisChange";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewAcceptChange";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: AcceptAllChangesShownCommandImpl</para>
	/// </summary>
	class AcceptAllChangesShownCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Id BriraLin.Word.AcceptAllChangesShown pairs with Alias ReviewAcceptAllChangesShown;
		/// here the Alias is just the Id's last segment with a Review prefix.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.AcceptAllChangesShown";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewAcceptAllChangesShown";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			// A thrown availability query leaves this at true, so the command is still reported as
			// available.
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: AcceptAllChangesCommandImpl</para>
	/// </summary>
	class AcceptAllChangesCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// The Id ends in AcceptAllChanges but the Alias adds InDocument, which is what separates
		/// it from the Shown variant above; swapping the two Aliases would swap which class sends
		/// which command name to the host.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.AcceptAllChanges";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewAcceptAllChangesInDocument";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		/// <summary>
		/// Returns the live query result, or true after a logged exception.
		/// </summary>
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: AcceptAllChangesStopTrackingCommandImpl</para>
	/// </summary>
	class AcceptAllChangesStopTrackingCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Alias AcceptAllChangesInDocAndStopTracking has no Review prefix and shortens Document to
		/// Doc, so no single naming rule covers all Aliases in this file; copy the exact string
		/// when adding a similar command.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.AcceptAllChangesStopTracking";
			}
		}
		public override string Alias
		{
			get
			{
				return "AcceptAllChangesInDocAndStopTracking";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			// Guarded like the others: menu edit mode blocks the host call and base.Execute alike.
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: RejectMoveNextCommandImpl</para>
	/// </summary>
	class RejectMoveNextCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Mirror of AcceptMoveNextCommandImpl: Id and Alias differ from it only by Reject in place
		/// of Accept, and every method body is the same.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RejectMoveNext";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewRejectChangeAndMoveToNext";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			// Menu edit mode suppresses both the host call and base.Execute, exactly as in the
			// accept commands.
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: RejectChangeCommandImpl</para>
	/// </summary>
	class RejectChangeCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Id is RejectChange, not RejectThisChange as the accept side would suggest, while the
		/// Alias ReviewRejectChange mirrors ReviewAcceptChange; look this class up by the exact Id
		/// string.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RejectChange";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewRejectChange";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: RejectAllChangesShownCommandImpl</para>
	/// </summary>
	class RejectAllChangesShownCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Pairs BriraLin.Word.RejectAllChangesShown with ReviewRejectAllChangesShown, the reject
		/// counterpart of AcceptAllChangesShownCommandImpl.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RejectAllChangesShown";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewRejectAllChangesShown";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: RejectAllChangesCommandImpl</para>
	/// </summary>
	class RejectAllChangesCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Like its accept counterpart, the Alias adds InDocument to tell it apart from the Shown
		/// variant.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RejectAllChanges";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewRejectAllChangesInDocument";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: RejectAllChangesStopTrackingCommandImpl</para>
	/// </summary>
	class RejectAllChangesStopTrackingCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Alias RejectAllChangesInDocAndStopTracking has the same unprefixed, shortened form as
		/// the accept version rather than the Review-prefixed pattern.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RejectAllChangesStopTracking";
			}
		}
		public override string Alias
		{
			get
			{
				return "RejectAllChangesInDocAndStopTracking";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			// Enabled follows the host query each time UpdateState runs; an exception from that
			// query is not caught here.
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: ChangesPreviousCommandImpl</para>
	/// </summary>
	class ChangesPreviousCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Id reads ChangesPrevious while the Alias reads ReviewPreviousChange, with the words
		/// reversed; both strings go unchanged to the host calls.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.ChangesPrevious";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewPreviousChange";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: ChangesNextCommandImpl</para>
	/// </summary>
	class ChangesNextCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Same word reversal as the class above: Id ChangesNext, Alias ReviewNextChange.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.ChangesNext";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewNextChange";
			}
		}
		public override BriraLin.AppContainer.HostUICommandTypes Type
		{
			get
			{
				return BriraLin.AppContainer.HostUICommandTypes.Word;
			}
		}

		public override void UpdateState()
		{
			this.Enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			base.UpdateState();
		}
		public override bool GetHostCommandState()
		{
			bool returnValue = true;

			try
			{
				returnValue = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(this.Manager.Container, this.Id, this.Alias);
			}
			catch (System.Exception ex)
			{
				BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", ex);
			}

			return returnValue;
		}

		public override void Execute( string args )
		{
			// Nothing happens in menu edit mode; otherwise the Word command runs and base.Execute
			// follows with args.
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
