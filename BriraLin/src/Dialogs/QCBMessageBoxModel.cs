/*
 * Empty class that MessageBoxForm passes as the type argument of MyFormBase.
 */
namespace BriraLin.Dialogs
{
    public class QCBMessageBoxModel
    {
    }
}
