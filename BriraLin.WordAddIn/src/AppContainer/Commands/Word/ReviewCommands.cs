/*
 * Four menu command classes bind fixed Id and Alias pairs to Word ribbon commands through
 * AddinModule.CurrentInstance, using the same check-then-execute flow as the other Word command
 * classes in this document. Availability comes from IsWordRibbonCommandAvailable, and
 * GetHostCommandState falls back to true after a logged exception. Execute does nothing while the
 * container is in menu edit mode. Otherwise it runs WordExecuteRibbonCommand with a null last
 * argument and then base.Execute.
 */
using BriraLin.AppContainer.Commands;

namespace BriraLin.AppContainer.Commands.Word
{
	/// <summary>
	/// <para>Class: ReviewCommentDeleteCommandImpl</para>
	/// </summary>
	class ReviewCommentDeleteCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Id BriraLin.Word.ReviewCommentDelete pairs with Alias ReviewDeleteComment; the words
		/// after Review are in a different order, so the Alias must be copied exactly.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.ReviewCommentDelete";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewDeleteComment";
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
			// Menu edit mode skips both the host call and base.Execute; otherwise the host call
			// comes first and base.Execute runs only if it returns.
			if( !this.Container.IsMenuEditMode )
			{
				BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.Manager.Container, this.Id, this.Alias, false, null);
				base.Execute(args);
			}
		}
	}

	/// <summary>
	/// <para>Class: DeleteAllCommentsCommandImpl</para>
	/// </summary>
	class DeleteAllCommentsCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// The Id says DeleteAllComments but the Alias ends in Shown, while DeleteDocumentComments
		/// below uses the InDocument Alias; the Ids alone do not show which of the two carries
		/// which Alias.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.DeleteAllComments";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewDeleteAllCommentsShown";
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
			// A thrown query still yields true here, after a logged warning.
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
	/// <para>Class: DeleteDocumentCommentsCommandImpl</para>
	/// </summary>
	class DeleteDocumentCommentsCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Id BriraLin.Word.DeleteDocumentComments pairs with ReviewDeleteAllCommentsInDocument;
		/// keep it distinct from the Shown Alias of the class above.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.DeleteDocumentComments";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewDeleteAllCommentsInDocument";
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
	/// <para>Class: ReviewCommentPreviousCommandImpl</para>
	/// </summary>
	class ReviewCommentPreviousCommandImpl : MainMenuItemCommandBase
	{
		/// <summary>
		/// Alias ReviewPreviousCommentWord ends in Word, unlike any other Alias in this file, and
		/// the Id ReviewCommentPrevious orders its words differently again.
		/// </summary>
		public override string Id
		{
			get
			{
				return "BriraLin.Word.ReviewCommentPrevious";
			}
		}
		public override string Alias
		{
			get
			{
				return "ReviewPreviousCommentWord";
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
			// Enabled is refreshed from the host before base.UpdateState; a throw here skips both
			// the assignment and the base call.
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
}
