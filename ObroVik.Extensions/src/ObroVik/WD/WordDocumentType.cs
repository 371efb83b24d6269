/*
 * Internal enum of Word document kinds; Unknown is zero, so unset fields default to it.
 */
namespace ObroVik.WD
{
    internal enum WordDocumentType
    {        
        Unknown = 0,
        Standard = 1,
        WordEmailDocument = 2,
        ProtectedWindow = 3
    }
}
