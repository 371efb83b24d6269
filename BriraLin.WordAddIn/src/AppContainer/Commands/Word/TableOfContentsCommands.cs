/*
 * Seven menu command classes bind Word ribbon commands to fixed Ids through
 * AddinModule.CurrentInstance, using a check-then-execute flow. UpdateState sets Enabled from
 * IsWordRibbonCommandAvailable, and GetHostCommandState reports the same query but returns true
 * when it throws. Execute runs WordExecuteRibbonCommand and then base.Execute, unless the
 * container is in menu edit mode. TOCAddText, TableContents and MoreTablesContents differ from the
 * rest: they share the Alias "=true" and override ExecuteCommand. That ExecuteCommand string
 * becomes the fifth argument of the execute call, where the other four classes pass null.
 */
using BriraLin.AppContainer.Commands;

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// <para>Class: TOCUpdateTableCommandImpl</para>
	/// </summary>
	class TOCUpdateTableCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Plain form: Alias TableOfContentsUpdate goes to both host calls, and Execute passes null
		/// as the last argument.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.TOCUpdateTable";
			}
		}
		public override string Alias
		{
			get
			{
				return "TableOfContentsUpdate";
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
			// The availability result becomes Enabled before base.UpdateState; exceptions from the
			// query are not caught here.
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
	/// <para>Class: TOCAddTextCommandImpl</para>
	/// </summary>
	class TOCAddTextCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// In the availability query this class is told apart from TableContents and
		/// MoreTablesContents only by its Id, since all three return the same Alias.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.TOCAddText";
			}
		}
		public override string Alias
		{
			get
			{
				// The same literal is returned by two other classes in this file; it is passed
				// unchanged to IsWordRibbonCommandAvailable and WordExecuteRibbonCommand.
				return "=true";
			}
		}
		/// <summary>
		/// ExecuteCommand is read only by Execute, as the fifth argument of
		/// WordExecuteRibbonCommand; the availability checks never use it.
		/// </summary>
		public override string ExecuteCommand
		{
			get
			{
				return "%(sa)";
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
			// Defaults to true, so a failing query still reports the command as available.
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
				// Passes ExecuteCommand where the plain commands pass null; this is the one line
				// of Execute that differs from theirs.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: TableContentsCommandImpl</para>
	/// </summary>
	class TableContentsCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Shares Alias "=true" with TOCAddText and MoreTablesContents, so its Id and its
		/// ExecuteCommand string are what set it apart.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.TableContents";
			}
		}
		public override string Alias
		{
			get
			{
				return "=true";
			}
		}
		/// <summary>
		/// Besides Id, this string is the only value the execute call receives that differs from
		/// the other two "=true" classes.
		/// </summary>
		public override string ExecuteCommand
		{
			get
			{
				return "%(st)";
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
				// As in TOCAddText, Execute forwards ExecuteCommand as the last argument and then
				// calls base.Execute, unless the container is in menu edit mode.
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: MoreTablesContentsCommandImpl</para>
	/// </summary>
	class MoreTablesContentsCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Third class with Alias "=true"; its availability query matches those of the other two
		/// except for the Id.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.MoreTablesContents";
			}
		}
		public override string Alias
		{
			get
			{
				return "=true";
			}
		}
		/// <summary>
		/// Each "=true" class keeps its own ExecuteCommand literal, so editing this one changes
		/// only what this class sends to WordExecuteRibbonCommand.
		/// </summary>
		public override string ExecuteCommand
		{
			get
			{
				return "%(stm)";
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
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, this.ExecuteCommand);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: CustomTableContentsCommandImpl</para>
	/// </summary>
	class CustomTableContentsCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Back to the plain form: Alias TableOfContentsDialog and no ExecuteCommand override, so
		/// Execute passes null.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.CustomTableContents";
			}
		}
		public override string Alias
		{
			get
			{
				return "TableOfContentsDialog";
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
			// Starts at true; if the query throws, the exception is logged and this value stands.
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
	/// <para>Class: RemoveTableContentsCommandImpl</para>
	/// </summary>
	class RemoveTableContentsCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Id BriraLin.Word.RemoveTableContents maps to Alias TableOfContentsRemove, with the verb
		/// moved to the end.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.RemoveTableContents";
			}
		}
		public override string Alias
		{
			get
			{
				return "TableOfContentsRemove";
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
			// Menu edit mode blocks both the host command and base.Execute; otherwise the host
			// command runs first.
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: SaveSelectionTableContentsCommandImpl</para>
	/// </summary>
	class SaveSelectionTableContentsCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Alias SaveSelectionToTableOfContentsGallery spells out what the Id shortens to
		/// TableContents; both strings go to the host calls as written.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.SaveSelectionTableContents";
			}
		}
		public override string Alias
		{
			get
			{
				return "SaveSelectionToTableOfContentsGallery";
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
			// The same guard applies here: nothing runs in menu edit mode, and base.Execute is
			// reached only after the host call returns.
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}
}
