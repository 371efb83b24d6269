/*
 * Handlers of this delegate set, through ref arguments, whether a menu counts as active and
 * whether the check was handled.
 */
namespace BriraLin.AppContainer.Commands
{
    public delegate void CheckMenuActive_EventHandled(ref bool active, ref bool handled);
}
