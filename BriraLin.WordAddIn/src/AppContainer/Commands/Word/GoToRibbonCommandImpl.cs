/*
 * Menu command with a null alias that, outside menu edit mode, asks the add-in module to show its
 * custom UI and then runs the base Execute, keeping the base availability behaviour.
 */
namespace BriraLin.AppContainer.Commands.Word
{
    internal class GoToRibbonCommandImpl : MainMenuItemCommandBase
    {
        public override string Id { get { return "BriraLin.Word.GoToRibbon"; } }

        public override string Alias { get { return null; } }

        public override HostUICommandTypes Type { get { return HostUICommandTypes.Word; } }

        public override void Execute(string args)
        {
            if (!Container.IsMenuEditMode)
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.ShowCustomUI();
                base.Execute(args);
            }
        }
    }
}
