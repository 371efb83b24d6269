/*
 * Runs a Word ribbon command through the add-in module with an extra ExecuteCommand string, either
 * at once or after a short delay. A Windows Forms timer built in the constructor acts as a
 * one-shot delay: Execute starts it, and its Tick handler stops it before calling Word. Dispose
 * stops and releases it.
 */
namespace BriraLin.AppContainer.Commands.Word
{
	using System;
	using BriraLin.AppContainer;
	using BriraLin.Common;
	using BriraLin.WordAddIn;

	internal class PictureHeightCommandImpl : MainMenuItemCommandBase
	{
        private System.Windows.Forms.Timer asyncTimer = null;

        public PictureHeightCommandImpl()
        {
            // A Windows Forms timer raises Tick through the UI thread's message loop, so the
            // deferred call runs on the thread that called Execute.
            asyncTimer = new System.Windows.Forms.Timer();
            asyncTimer.Interval = 200;
            asyncTimer.Tick += AsyncTimer_Tick;
        }

        public override void Dispose()
        {
            if (asyncTimer != null) {
                asyncTimer.Stop();
                asyncTimer.Dispose();
                asyncTimer = null;
            }

            base.Dispose();
        }

		public override string Id 
		{
			get { return "BriraLin.Word.PictureHeight"; }
		}

		public override string Alias 
		{
            // Same Alias as the width command. The two differ only in Id and ExecuteCommand.
            get { return "PicturePositionGallery"; }
		}

        public override string ExecuteCommand
        {
            get { return "%(jph)"; }
        }

        public override HostUICommandTypes Type 
		{ 
			get { return HostUICommandTypes.Button; } 
		}

        public override void UpdateState()
		{
			Enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);

			base.UpdateState();
		}

        public override bool GetHostCommandState()
        {
            bool enabled = true;
            try {
                enabled = AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, Id, Alias);
            } catch (Exception e) {
                AppLogger.Warn("GetHostCommandState: suppressed exception", e);
            }
            return enabled;
        }

        private void AsyncTimer_Tick(object sender, System.EventArgs e)
        {
            // Stopped first, so each Start yields one Word call rather than one every 200 ms.
            asyncTimer.Stop();
            AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
        }

        public override void Execute(string args)
		{
            if (!Container.IsMenuEditMode) {

                // Only a mouse-down as the last user activity runs the command synchronously. Any
                // other activity type defers it by 200 ms.
                if (Manager.LastUserActivityType == UserActivityType.MouseDown) {
                    // запуск синхронно
                    AddinModule.CurrentInstance.WordExecuteRibbonCommand(Manager.Container, Id, Alias, false, ExecuteCommand);
                } else {
                    // запуск асинхронно
                    asyncTimer.Start();
                }

                // On the deferred path, base.Execute runs before Word receives the command.
                base.Execute(args);
            }
		}
	}
}
