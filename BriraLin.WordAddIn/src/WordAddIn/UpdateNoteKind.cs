namespace BriraLin.WordAddIn
{
    /// <summary>
    /// What an update note says: a newer version is out (the background check only shows this
    /// one), this version is the newest, or the site could not be read.
    /// </summary>
    public enum UpdateNoteKind
    {
        NewVersion,
        UpToDate,
        CheckFailed
    }
}
