using System.Runtime.InteropServices;

namespace BriraLin.Common
{
    /// <summary>
    /// Releases the Word objects that the add-in takes from Word's object model. Inside Word they are COM objects whose
    /// reference is released at once; objects that are no COM objects (the Word stand-in's) hold no such reference, and
    /// Marshal.ReleaseComObject would refuse them.
    /// </summary>
    internal static class ComObjects
    {
        public static int Release(object o)
        {
            return Marshal.IsComObject(o) ? Marshal.ReleaseComObject(o) : 0;
        }
    }
}
