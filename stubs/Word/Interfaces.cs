// Stands in for Word's object model (the host program): the _Application and _Document interfaces, made of the
// public members of ApplicationClass and DocumentClass (host-side members such as Raise… and Recorded stay on the class).
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        bool ScreenUpdating { get; set; }
        string ActivePrinter { get; set; }
        string DefaultTableSeparator { get; set; }
        bool PrintPreview { get; set; }
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Window ActiveWindow { get; }
        Selection Selection { get; }
        Options Options { get; }
        RecentFiles RecentFiles { get; }
        Dialogs Dialogs { get; }
        UndoRecord UndoRecord { get; }
        float CentimetersToPoints(float Centimeters);
        float InchesToPoints(float Inches);
        float PointsToCentimeters(float Points);
        float PointsToInches(float Points);
        float PointsToPixels(float Points, ref object fVertical);
        float PointsToPixels(float Points, object fVertical = null);
    }

    public interface _Document
    {
        string Name { get; set; }
        string FullName { get; set; }
        string Path { get; set; }
        Window ActiveWindow { get; }
        Range Content { get; }
        Range Range(ref object Start, ref object End);
        Range Range(object Start = null, object End = null);
        Paragraphs Paragraphs { get; }
        Sections Sections { get; }
        PageSetup PageSetup { get; set; }
        Styles Styles { get; }
        Bookmarks Bookmarks { get; }
        Comments Comments { get; }
        Footnotes Footnotes { get; }
        Endnotes Endnotes { get; }
        Revisions Revisions { get; }
        ListParagraphs ListParagraphs { get; }
        StoryRanges StoryRanges { get; }
        Shape Background { get; set; }
        Hyperlinks Hyperlinks { get; }
        InlineShapes InlineShapes { get; }
        Shapes Shapes { get; }
        void Activate();
        void SaveAs2(ref object FileName);
        void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null);
        bool Undo(ref object Times);
        bool Undo(object Times = null);
        int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes);
        int ComputeStatistics(WdStatistic Statistic, object IncludeFootnotesAndEndnotes = null);
        Range GoTo(ref object What, ref object Which, ref object Count, ref object Name);
        Range GoTo(object What = null, object Which = null, object Count = null, object Name = null);
        void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight);
        void PrintOut(object Background = null, object Append = null, object Range = null, object OutputFileName = null, object From = null, object To = null, object Item = null, object Copies = null, object Pages = null, object PageType = null, object PrintToFile = null, object Collate = null, object ActivePrinterMacGX = null, object ManualDuplexPrint = null, object PrintZoomColumn = null, object PrintZoomRow = null, object PrintZoomPaperWidth = null, object PrintZoomPaperHeight = null);
    }
}
