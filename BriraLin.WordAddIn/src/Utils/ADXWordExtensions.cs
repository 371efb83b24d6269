namespace BriraLin.WordAddIn.Extensions
{
    /// <summary>
    /// Home of the add-in's extension helpers for the Word object model. The paragraph indent,
    /// paragraph spacing and select-all command files import this namespace and alias this class
    /// as ADXExtensions; none of them calls a helper, so the class declares no members.
    /// </summary>
    internal static class ADXWordExtensions
    {
    }
}
