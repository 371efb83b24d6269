namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// A paragraph entry of the Paragraph model's paragraph list.
    /// </summary>
    internal class ParagraphInfo
    {
    }
}
