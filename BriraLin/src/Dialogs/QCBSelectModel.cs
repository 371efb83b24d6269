
/*
 * Declares an empty model class with no fields or methods.
 */
namespace BriraLin.Dialogs
{
    public class QCBSelectModel
    {
    }
}
