/*
 * Copies the whole Windows clipboard, every format it holds, into DataClip objects and back, and
 * can store them as XML files in a directory. GetClipboard enumerates the formats and copies each
 * data block into a byte array, recording the registered name of formats above 14. SetClipboard
 * empties the clipboard and publishes each DataClip as a new global memory block. Serialize chains
 * GetClipboard into SaveToFile, and Deserialize chains ReadFromFile into SetClipboard, so a
 * directory written by one can be restored by the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

namespace BriraLin.Utils
{
    public class ClipboardHelper
    {
        public static bool EmptyClipboard()
        {
            return Win32ClipboardAPI.EmptyClipboard();
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern uint RegisterClipboardFormat(string lpszFormat);

        /// <summary>
        /// Returns false only when the clipboard cannot be opened; after that it returns true
        /// whatever happens to each item, and an empty collection just leaves the clipboard
        /// emptied. Emptying right after opening makes the new set replace the old contents instead
        /// of mixing with them.
        /// </summary>
        public static bool SetClipboard(ReadOnlyCollection<DataClip> clipData)
        {
            if (!Win32ClipboardAPI.OpenClipboard(IntPtr.Zero))
                return false;

            EmptyClipboard();

            IEnumerator<DataClip> it = (IEnumerator<DataClip>)clipData.GetEnumerator();
            while (it.MoveNext())
            {
                DataClip clip = it.Current;

                // One block per clip, sized from DataClip.Size. It is locked to get a writable
                // pointer, filled and unlocked before the handle goes to SetClipboardData.
                IntPtr hGlob = Win32MemoryAPI.GlobalAlloc(8194u, clip.Size);
                IntPtr pdata = Win32MemoryAPI.GlobalLock(hGlob);

                // A zero-length clip skips the copy and is still published as an empty block.
                if ((int)(uint)clip.Size > 0)
                {
                    Marshal.Copy(clip.Buffer, 0, pdata, clip.Buffer.GetLength(0));
                }
                Win32MemoryAPI.GlobalUnlock(hGlob);

                uint format = clip.Format;
                // Named formats are registered again by name, so the stored number is replaced by
                // the id the system gives that name now. The "0" placeholder written by
                // GetClipboard and a failed registration both keep the stored number.
                if (format > 14 && !string.IsNullOrEmpty(clip.FormatName) && clip.FormatName != "0")
                {
                    uint registered = RegisterClipboardFormat(clip.FormatName);
                    if (registered != 0)
                        format = registered;
                }
                Win32ClipboardAPI.SetClipboardData(format, hGlob);
            }
            Win32ClipboardAPI.CloseClipboard();
            return true;
        }

        /// <summary>
        /// Writes each clip as XML to 0.cli, 1.cli and so on inside clipName, in collection order.
        /// An existing directory of that name is first deleted with all its contents, so no files
        /// from an earlier save remain.
        /// </summary>
        public static void SaveToFile(ReadOnlyCollection<DataClip> clipData, string clipName)
        {
            IEnumerator<DataClip> it = (IEnumerator<DataClip>)clipData.GetEnumerator();
            int cnt = 0;
            if (Directory.Exists(clipName))
            {
                Directory.Delete(clipName, true);
            }
            DirectoryInfo dir = Directory.CreateDirectory(clipName);
            while (it.MoveNext())
            {
                XmlSerializer tran_ser = new XmlSerializer(typeof(DataClip));
                using (StreamWriter tran_w = new StreamWriter(
                    dir.FullName + "\\" + cnt.ToString() + ".cli", false))
                {
                    tran_ser.Serialize(tran_w, it.Current);
                }
                cnt++;
            }
        }

        /// <summary>
        /// Reads files named 0.cli upward, as many as the directory holds, so it relies on the
        /// directory containing only the numbered files that SaveToFile wrote. A missing directory
        /// yields an empty collection, which SetClipboard turns into an emptied clipboard.
        /// </summary>
        private static ReadOnlyCollection<DataClip> ReadFromFile(string clipName)
        {
            
            List<DataClip> ret = new List<DataClip>();
            if (Directory.Exists(clipName))
            {
                DirectoryInfo dir = new DirectoryInfo(clipName);
                for (int i = 0; i < dir.GetFiles().GetLength(0); i++)
                {
                    XmlSerializer tran_ser = new XmlSerializer(typeof(DataClip));
                    FileInfo fn = new FileInfo(dir.FullName + "\\" + i.ToString() + ".cli");
                    using (FileStream tran_s = fn.Open(FileMode.Open))
                    {
                        ret.Add((DataClip)tran_ser.Deserialize(tran_s));
                    }
                }
            }
            return new ReadOnlyCollection<DataClip>(ret);
        }

        public static void Serialize(string clipName)
        {
            ReadOnlyCollection<DataClip> clipData = GetClipboard(IntPtr.Zero);
            SaveToFile(clipData, clipName);
        }

        public static bool Deserialize(string clipName)
        {
            ReadOnlyCollection<DataClip> clipData = ReadFromFile(clipName);
            return SetClipboard(clipData);
        }

        /// <summary>
        /// hWnd is passed to OpenClipboard; if opening fails, an empty collection is returned.
        /// </summary>
        public static ReadOnlyCollection<DataClip> GetClipboard(IntPtr hWnd)
        {
            List<DataClip> dataClips = new List<DataClip>();

            if (!Win32ClipboardAPI.OpenClipboard(hWnd))
                return new ReadOnlyCollection<DataClip>(dataClips);

            uint format = 0;
            // Enumeration starts from 0, and each call returns the format after the one given,
            // ending when it returns 0.
            while ((format = Win32ClipboardAPI.EnumClipboardFormats(format)) != 0)
            {
                // "0" marks a format with no name. Formats up to 14 keep it, and so do formats
                // whose name lookup into the 100-character buffer returns nothing.
                string formatName = "0";
                if (format > 14)
                {
                    StringBuilder sbFormat = new StringBuilder(100);
                    if (Win32ClipboardAPI.GetClipboardFormatName(format, sbFormat, 100) > 0)
                    {
                        formatName = sbFormat.ToString();
                    }
                }

                IntPtr hData = Win32ClipboardAPI.GetClipboardData(format);
                // Formats whose data handle cannot be obtained are left out of the result.
                if (hData == IntPtr.Zero)
                {
                    continue;
                }

                // The block size reported by GlobalSize sets the array length; a zero size gives
                // an empty array.
                UIntPtr len = Win32MemoryAPI.GlobalSize(hData);
                IntPtr pData = Win32MemoryAPI.GlobalLock(hData);

                byte[] buffer;
                if ((int)(uint)len > 0)
                {
                    buffer = new byte[(int)(uint)len];
                    int size = Convert.ToInt32(len.ToString());
                    Marshal.Copy(pData, buffer, 0, size);
                }
                else
                {
                    buffer = new byte[0];
                }

                DataClip clip = new DataClip(format, formatName, buffer);
                clip.FormatName = formatName;
                dataClips.Add(clip);
            }

            Win32ClipboardAPI.CloseClipboard();

            return new ReadOnlyCollection<DataClip>(dataClips);
        }


    }

    /// <summary>
    /// Holds one clipboard format: its number, its name and its data bytes. XmlSerializer writes
    /// the public read-write properties Format, FormatName and Buffer; Size is computed and
    /// read-only, so it is not stored.
    /// </summary>
    [Serializable]
    public class DataClip
    {
        private uint format;
        private string formatName;
        private byte[] buffer;
        /// <summary>
        /// Set only to 0 in this class; Size falls back to it when Buffer is null.
        /// </summary>
        private int size;

        public uint Format
        {
            get { return format; }
            set { format = value; }
        }
        public string FormatName
        {
            get { return formatName; }
            set { formatName = value; }
        }
        public byte[] Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }
        /// <summary>
        /// Equals the buffer length when there is a buffer, so a 12-byte buffer gives 12; this
        /// value sizes the global block in SetClipboard.
        /// </summary>
        public UIntPtr Size
        {
            get
            {
                if (buffer != null)
                {
                    return new UIntPtr(Convert.ToUInt32(buffer.GetLength(0)));
                }
                else
                {
                    return new UIntPtr(Convert.ToUInt32(size));
                }
            }
        }

        public DataClip(uint format, string formatName, byte[] buffer)
        {
            this.format = format;
            this.formatName = formatName;
            this.buffer = buffer;
            this.size = 0;
        }

        /// <summary>
        /// Used by XmlSerializer, which needs a parameterless constructor to create the object
        /// before filling its properties.
        /// </summary>
        public DataClip()
        {
        }
    }
}
