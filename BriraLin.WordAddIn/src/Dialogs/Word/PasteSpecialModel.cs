/*
 * Builds the list of formats a Paste Special dialog can offer from what the Windows clipboard
 * currently holds, then pastes into Word in the chosen format. ParseClipboard reads the
 * clipboard's format names and fills Formats and HelpTexts under the same WdPasteDataType keys. It
 * may also set PasteAsLinkEnabled, and it raises OnInitialize so listeners can read the results.
 * Paste must come after ParseClipboard, because its format index is resolved against Formats. It
 * tries the chosen format first and falls back to the remaining ones in Formats order. The Word
 * application comes from the add-in module's current instance when the object is constructed.
 */
using BriraLin.WordAddIn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    using Word = Microsoft.Office.Interop.Word;

    internal class PasteSpecialModel
    {
        /// <summary>
        /// Raised at the end of ParseClipboard, and only when the clipboard reported at least one
        /// format; subscribers should read Formats, HelpTexts and PasteAsLinkEnabled at that point.
        /// </summary>
        public event EventHandler OnInitialize; 

        private BriraLin.WordAddIn.AddinModule module = null;

        private Microsoft.Office.Interop.Word._Application wordApp;

        private bool pasteAsLink = false;

        /// <summary>
        /// Set to true by ParseClipboard when a link-like clipboard format is seen, and never set
        /// back to false in this class.
        /// </summary>
        private bool pasteAsLinkEnabled = false;

        private bool displayAsIcon = false;

        /// <summary>
        /// Display names keyed by paste type. Paste indexes into this dictionary's enumeration
        /// order with selectedFormatIndex, so any list shown to the user from it must keep that
        /// same order.
        /// </summary>
        private Dictionary<Microsoft.Office.Interop.Word.WdPasteDataType, string> formatList = new Dictionary<Microsoft.Office.Interop.Word.WdPasteDataType, string>();

        /// <summary>
        /// Help text for each key in formatList; entries are always added to both dictionaries
        /// together, so they hold the same keys.
        /// </summary>
        private Dictionary<Microsoft.Office.Interop.Word.WdPasteDataType, string> helpTextList = new Dictionary<Microsoft.Office.Interop.Word.WdPasteDataType, string>();

        /// <summary>
        /// Takes the Word application from the add-in module's shared instance; if that module has
        /// no WordApp, wordApp stays null and Paste does nothing.
        /// </summary>
        public PasteSpecialModel()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;

            wordApp = module.WordApp;
        }

        #region Properties
        
        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers see entries added by later
        /// ParseClipboard calls.
        /// </summary>
        public Dictionary<Microsoft.Office.Interop.Word.WdPasteDataType, string> Formats
        {
            get { return formatList; }
        }

        public Dictionary<Microsoft.Office.Interop.Word.WdPasteDataType, string> HelpTexts
        {
            get { return helpTextList; }
        }

        public bool PasteAsLink
        {
            get { return pasteAsLink; }
        }

        public bool PasteAsLinkEnabled
        {
            get { return pasteAsLinkEnabled; }
        }
        #endregion Properties

        /// <summary>
        /// Fills the format lists from the current clipboard contents. The lists are not cleared
        /// first, so repeated calls keep earlier entries, and the ContainsKey checks stop a second
        /// call from throwing on a duplicate key.
        /// </summary>
        public void ParseClipboard()
        {
            IDataObject dataObject = Clipboard.GetDataObject();
            // Passing true also lists formats the data can be converted to, not only the ones it
            // was stored in, so more paste types can qualify.
            string[] formats = dataObject.GetFormats(true);
            // With an empty clipboard nothing is added and OnInitialize is not raised.
            if (formats.Length > 0)
            {
                // Walks the enum values from 0 up to wdPasteHTML, so entries are added in enum
                // order rather than clipboard order; values with no case below add nothing.
                for (int index = 0; index <= (int)Word.WdPasteDataType.wdPasteHTML; index++)
                {
                    Word.WdPasteDataType item = (Word.WdPasteDataType)index;
                    switch (item)
                    {
                        case Word.WdPasteDataType.wdPasteRTF:
                            if (FormatExists(formats, "Rich Text Format"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    formatList.Add(item, "Formated Text (RTF)");
                                    helpTextList.Add(item, "Insert the contents of the Clipboard as text with font and table formatting.");
                                }
                            }

                            break;

                        case Word.WdPasteDataType.wdPasteText:
                            // FormatExists matches by prefix here, so any clipboard name that
                            // starts with Text, UnicodeText or OEMText counts.
                            if (FormatExists(formats, "Text")
                                || FormatExists(formats, "UnicodeText")
                                || FormatExists(formats, "OEMText"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    // A clipboard name such as UnicodeText satisfies this prefix
                                    // check; it only chooses the label, because the help text is
                                    // the same either way.
                                    if (FormatExists(formats, "Unicode"))
                                    {
                                        formatList.Add(item, "Unformatted Unicode Text");
                                        helpTextList.Add(item, "Insert the contents of the Clipboard as text without any formatting.");
                                    }
                                    else
                                    {
                                        formatList.Add(item, "Unformatted Text");
                                        helpTextList.Add(item, "Insert the contents of the Clipboard as text without any formatting.");
                                    }
                                }
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteMetafilePicture:
                            if (FormatExists(formats, "MetaFilePict"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    formatList.Add(item, "Picture (Enhanced Metafile)");
                                    helpTextList.Add(item, "Insert the contents of the Clipboard as an enhanced metafile.");
                                }
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteBitmap:
                            if (FormatExists(formats, "Bitmap"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    formatList.Add(item, "Bitmap");
                                    helpTextList.Add(item, "Insert the contents of the Clipboard as a bitmap picture. This format " +
                                        "can take up a lot of memory and disk space, but is exactly what you " +
                                        "see on the screen.");
                                }
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteDeviceIndependentBitmap:
                            if (FormatExists(formats, "DeviceIndependentBitmap"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    formatList.Add(item, "Device Independent Bitmap");
                                    helpTextList.Add(item, "Insert the contents of the Clipboard as a bitmap picture. This format " +
                                        "can take up a lot of memory and disk space, but is exactly what you " +
                                        "see on the screen.");
                                }
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteHyperlink:
                            // Link must match exactly, while the other names match by prefix. This
                            // case only enables the paste-as-link option and adds no entry to the
                            // lists.
                            if (FormatExists(formats, "Link", true)
                                || FormatExists(formats, "FileDrop")
                                || FormatExists(formats, "DropDescriptor")
                                || FormatExists(formats, "InShellDragLoop")
                                || FormatExists(formats, "Preferred DropEffect"))
                            {
                                pasteAsLinkEnabled = true;
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteShape:
                            // Art:: is treated as a prefix, so any format name beginning with it
                            // qualifies; the same test also makes the OLE object case below
                            // eligible.
                            if (FormatExists(formats, "Art::"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    formatList.Add(item, "Microsoft Office Graphic Object");
                                    helpTextList.Add(item, "Insert the contents of the Clipboard as shapes.");
                                }
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteEnhancedMetafile:
                            if (FormatExists(formats, "EnhancedMetafile"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    formatList.Add(item, "Microsoft Enhanced Metafile");
                                    helpTextList.Add(item, "Insert the contents of the Clipboard as a Microsoft enhanced metafile.");
                                }
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteOLEObject:
                            // Any one of these markers makes the content pasteable as an object.
                            // The label then depends on further format names, with the Excel check
                            // taking precedence over PowerPoint.
                            if (FormatExists(formats, "Embed Source") 
                                || FormatExists(formats, "Embedded Object") 
                                || FormatExists(formats, "Art::") 
                                || FormatExists(formats, "Object Descriptor"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    if (FormatExists(formats, "XML Spreadsheet"))
                                    {
                                        formatList.Add(item, "Microsoft Excel Worksheet Object");
                                        helpTextList.Add(item, "Insert the contents of the Clipboard into your document " +
                                            "so that you can edit it using Microsoft Excel.");
                                    }
                                    else if (FormatExists(formats, "PowerPoint"))
                                    {
                                        formatList.Add(item, "Microsoft PowerPoint Object");
                                        helpTextList.Add(item, "Insert the contents of the Clipboard into your document " +
                                            "so that you can edit it using Microsoft PowerPoint.");
                                    }
                                    else
                                    {
                                        formatList.Add(item, "Microsoft Embedded Object");
                                        helpTextList.Add(item, "Insert the contents of the Clipboard as an embedded object.");
                                    }
                                }
                            }
                            break;

                        case Word.WdPasteDataType.wdPasteHTML:
                            if (FormatExists(formats, "HTML Format"))
                            {
                                if (!formatList.ContainsKey(item))
                                {
                                    formatList.Add(item, "HTML Format");
                                    helpTextList.Add(item, "Insert the contents of the Clipboard as HTML Format.");
                                }
                            }
                            break;
                    }  // switch
                }

                    // Raised once, after every enum value has been checked, so listeners see the
                    // complete lists.
                    if (OnInitialize != null)
                {
                    OnInitialize(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pastes the clipboard into the active document's selection. selectedFormatIndex is a
        /// position in Formats, so ParseClipboard must have run first; an index outside 0 to
        /// Count-1, including any index when no formats were found, makes ElementAt throw. The
        /// pasteAsLink and displayAsIcon parameters are used here, not the fields of the same name.
        /// </summary>
        public void Paste(bool pasteAsLink, int selectedFormatIndex, bool displayAsIcon)
        {
            if (wordApp != null)
            {
                Word.Document activeDocument = null;
                Word.Selection selection = null;
                Word.Range range = null;
                try
                {
                    activeDocument = wordApp.ActiveDocument;
                    if (activeDocument != null)
                    {
                        selection = wordApp.Selection;
                        if (selection != null)
                        {
                            // Type.Missing passed by ref tells the COM call to use Word's default
                            // for each of these optional arguments.
                            object optional = Type.Missing;
                            object documentType = Type.Missing;
                            object link = pasteAsLink;
                            // Pasted objects are placed in line with the text rather than floating
                            // over it.
                            object placement = Word.WdOLEPlacement.wdInLine;
                            object displayAsIconV = displayAsIcon;

                            // The chosen format goes first and the rest follow in Formats order;
                            // for example, with keys RTF, Text and HTML and index 2, the order
                            // tried is HTML, RTF, Text.
                            var formatsToPaste = new List<Word.WdPasteDataType>();
                            var format = formatList.ElementAt(selectedFormatIndex);
                            formatsToPaste.Add(format.Key);
                            formatsToPaste.AddRange(formatList.Keys.Where(e => e != format.Key));

                            range = wordApp.Selection.Range;
                            // Tries each format until one pastes. Only an error with this HResult
                            // drops the current format and moves on to the next; any other error
                            // ends the paste and propagates. If every format fails that way, the
                            // loop ends with nothing pasted and no exception.
                            while (formatsToPaste.Count > 0)
                            {
                                object dataType = (object)(formatsToPaste[0]);
                                try
                                {
                                    range.PasteSpecial(ref documentType, ref link, ref placement, ref displayAsIconV, ref dataType, ref optional, ref optional);
                                    // Stops after the first successful paste so the content is not
                                    // inserted twice.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    if (ex.HResult == -2146822946)
                                    {
                                        if (formatsToPaste.Count > 0)
                                            formatsToPaste.RemoveAt(0);
                                    }
                                    else
                                        throw ex;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Releases the COM objects obtained above whether or not the paste succeeded,
                    // range first and document last; the null checks cover an early exit when no
                    // document or selection was available.
                    if (range != null)
                        BriraLin.Common.ComObjects.Release(range);

                    if (selection != null)
                        BriraLin.Common.ComObjects.Release(selection);

                    if (activeDocument != null)
                        BriraLin.Common.ComObjects.Release(activeDocument);
                }
            }
        }

        /// <summary>
        /// Returns true if any clipboard format name equals formatName or, unless fullMatchOnly is
        /// set, starts with it. Both comparisons are case-sensitive, so "text" would not match
        /// "Text".
        /// </summary>
        private bool FormatExists(string[] formats, string formatName,bool fullMatchOnly = false)
        {
            return Array.Exists<string>(formats, e => e.Equals(formatName) || (e.StartsWith(formatName) && !fullMatchOnly));
        }
    }
}
