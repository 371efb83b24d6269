using System;

namespace BriraLin.Controls
{
    /// <summary>
    /// Names the file a user chose.
    /// </summary>
    public class FileSelectEventArgs : EventArgs
    {
        public FileSelectEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }
}
