namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Holds no state; its constructor does nothing.
    /// </summary>
    internal class EmptyModel
    {
        public EmptyModel()
        {
        }
    }
}
