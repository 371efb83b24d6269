// Stands in for Word's object model (the host program): the Wd* enums of Microsoft.Office.Interop.Word that the
// add-in names. Values are those the add-in's code casts, compares or indexes by.
namespace Microsoft.Office.Interop.Word
{
    public enum WdAutoFitBehavior { wdAutoFitFixed = 0 }
    public enum WdBorderDistanceFrom { wdBorderDistanceFromText = 0, wdBorderDistanceFromPageEdge = 1 }
    public enum WdBorderType { wdBorderBottom = 3, wdBorderHorizontal = 5, wdBorderLeft = 2, wdBorderRight = 4, wdBorderTop = 1, wdBorderVertical = 6 }
    public enum WdBreakType { wdSectionBreakContinuous = 0 }
    public enum WdCharacterCase { wdLowerCase = 0, wdNextCase = 1, wdTitleSentence = 2, wdTitleWord = 3, wdToggleCase = 4, wdUpperCase = 5 }
    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0, wdColorWhite = 16777215 }
    public enum WdColorIndex { wdAuto = 0, wdBlack = 1, wdBlue = 2, wdBrightGreen = 3, wdDarkBlue = 4, wdDarkRed = 5, wdDarkYellow = 6, wdGray25 = 7, wdGray50 = 8, wdGreen = 9, wdNoHighlight = 10, wdPink = 11, wdRed = 12, wdTeal = 13, wdTurquoise = 14, wdViolet = 15, wdYellow = 16 }
    public enum WdConstants { wdUndefined = 9999999 }
    public enum WdDefaultListBehavior { wdWord10ListBehavior = 0 }
    public enum WdDefaultTableBehavior { wdWord8TableBehavior = 0, wdWord9TableBehavior = 1 }
    public enum WdFieldType { wdFieldSequence = 1 }
    public enum WdFindWrap { wdFindAsk = 0, wdFindContinue = 1, wdFindStop = 2 }
    public enum WdGoToDirection { wdGoToAbsolute = 1, wdGoToFirst = 2, wdGoToNext = 3, wdGoToPrevious = 4 }
    public enum WdGoToItem { wdGoToBookmark = 1, wdGoToComment = 2, wdGoToEndnote = 3, wdGoToEquation = 4, wdGoToField = 5, wdGoToFootnote = 6, wdGoToGraphic = 7, wdGoToHeading = 8, wdGoToLine = 9, wdGoToObject = 10, wdGoToPage = 11, wdGoToSection = 12, wdGoToTable = 13 }
    public enum WdGutterStyle { wdGutterPosLeft = 0, wdGutterPosRight = 2, wdGutterPosTop = 1 }
    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1 }
    public enum WdInformation { wdActiveEndAdjustedPageNumber = 1, wdActiveEndPageNumber = 2, wdEndOfRangeColumnNumber = 3, wdEndOfRangeRowNumber = 4, wdHeaderFooterType = 5, wdInCommentPane = 6, wdInHeaderFooter = 7, wdWithInTable = 8 }
    public enum WdLanguageID { wdEnglishUS = 1033 }
    public enum WdLigatures { wdLigaturesAll = 0, wdLigaturesHistoricalDiscretional = 1, wdLigaturesNone = 2, wdLigaturesStandard = 3, wdLigaturesStandardContextual = 4 }
    public enum WdLineSpacing { wdLineSpace1pt5 = 0, wdLineSpaceAtLeast = 1, wdLineSpaceDouble = 2, wdLineSpaceExactly = 3, wdLineSpaceMultiple = 4, wdLineSpaceSingle = 5 }
    public enum WdLineStyle { wdLineStyleEmboss3D = 21, wdLineStyleEngrave3D = 22, wdLineStyleInset = 24, wdLineStyleNone = 0, wdLineStyleOutset = 23, wdLineStyleThickThinLargeGap = 17, wdLineStyleThickThinMedGap = 15, wdLineStyleThickThinSmallGap = 13, wdLineStyleThinThickLargeGap = 16, wdLineStyleThinThickMedGap = 14, wdLineStyleThinThickSmallGap = 12 }
    public enum WdLineWidth { wdLineWidth025pt = 2, wdLineWidth050pt = 4, wdLineWidth075pt = 6, wdLineWidth100pt = 8, wdLineWidth150pt = 12, wdLineWidth225pt = 18, wdLineWidth300pt = 24, wdLineWidth450pt = 36, wdLineWidth600pt = 48 }
    public enum WdListApplyTo { wdListApplyToWholeList = 0 }
    public enum WdListNumberStyle { wdListNumberStyleAiueo = 0, wdListNumberStyleAiueoHalfWidth = 1, wdListNumberStyleArabic = 2, wdListNumberStyleArabic1 = 3, wdListNumberStyleArabic2 = 4, wdListNumberStyleArabicFullWidth = 5, wdListNumberStyleArabicLZ = 6, wdListNumberStyleArabicLZ2 = 7, wdListNumberStyleArabicLZ3 = 8, wdListNumberStyleArabicLZ4 = 9, wdListNumberStyleBullet = 10, wdListNumberStyleCardinalText = 11, wdListNumberStyleChosung = 12, wdListNumberStyleGBNum1 = 13, wdListNumberStyleGBNum2 = 14, wdListNumberStyleGBNum3 = 15, wdListNumberStyleGBNum4 = 16, wdListNumberStyleGanada = 17, wdListNumberStyleHangul = 18, wdListNumberStyleHanja = 19, wdListNumberStyleHanjaRead = 20, wdListNumberStyleHanjaReadDigit = 21, wdListNumberStyleHebrew1 = 22, wdListNumberStyleHebrew2 = 23, wdListNumberStyleHindiArabic = 24, wdListNumberStyleHindiCardinalText = 25, wdListNumberStyleHindiLetter1 = 26, wdListNumberStyleHindiLetter2 = 27, wdListNumberStyleIroha = 28, wdListNumberStyleIrohaHalfWidth = 29, wdListNumberStyleKanji = 30, wdListNumberStyleKanjiDigit = 31, wdListNumberStyleKanjiTraditional = 32, wdListNumberStyleKanjiTraditional2 = 33, wdListNumberStyleLegal = 34, wdListNumberStyleLegalLZ = 35, wdListNumberStyleLowercaseBulgarian = 36, wdListNumberStyleLowercaseGreek = 37, wdListNumberStyleLowercaseLetter = 38, wdListNumberStyleLowercaseRoman = 39, wdListNumberStyleLowercaseRussian = 40, wdListNumberStyleLowercaseTurkish = 41, wdListNumberStyleNumberInCircle = 42, wdListNumberStyleOrdinal = 43, wdListNumberStyleOrdinalText = 44, wdListNumberStyleSimpChinNum1 = 45, wdListNumberStyleSimpChinNum2 = 46, wdListNumberStyleSimpChinNum3 = 47, wdListNumberStyleSimpChinNum4 = 48, wdListNumberStyleThaiArabic = 49, wdListNumberStyleThaiCardinalText = 50, wdListNumberStyleThaiLetter = 51, wdListNumberStyleTradChinNum1 = 52, wdListNumberStyleTradChinNum2 = 53, wdListNumberStyleTradChinNum3 = 54, wdListNumberStyleTradChinNum4 = 55, wdListNumberStyleUppercaseBulgarian = 56, wdListNumberStyleUppercaseGreek = 57, wdListNumberStyleUppercaseLetter = 58, wdListNumberStyleUppercaseRoman = 59, wdListNumberStyleUppercaseRussian = 60, wdListNumberStyleUppercaseTurkish = 61, wdListNumberStyleVietCardinalText = 62, wdListNumberStyleZodiac1 = 63, wdListNumberStyleZodiac2 = 64, wdListNumberStyleZodiac3 = 65 }
    public enum WdListType { wdListBullet = 0, wdListMixedNumbering = 1, wdListOutlineNumbering = 2, wdListSimpleNumbering = 3 }
    public enum WdNoteNumberStyle { wdNoteNumberStyleArabic = 0, wdNoteNumberStyleLowercaseLetter = 1, wdNoteNumberStyleLowercaseRoman = 2, wdNoteNumberStyleSymbol = 3, wdNoteNumberStyleUppercaseLetter = 4, wdNoteNumberStyleUppercaseRoman = 5 }
    public enum WdNumberForm { wdNumberFormDefault = 0, wdNumberFormLining = 1, wdNumberFormOldstyle = 2 }
    public enum WdNumberSpacing { wdNumberSpacingDefault = 0, wdNumberSpacingProportional = 1, wdNumberSpacingTabular = 2 }
    public enum WdNumberType { wdNumberParagraph = 1 }
    public enum WdNumberingRule {  }
    public enum WdOLEPlacement { wdInLine = 0 }
    public enum WdOrientation { wdOrientLandscape = 1, wdOrientPortrait = 0 }
    public enum WdOutlineLevel { wdOutlineLevel1 = 1, wdOutlineLevel2 = 2, wdOutlineLevel3 = 3, wdOutlineLevel4 = 4, wdOutlineLevel5 = 5, wdOutlineLevel6 = 6, wdOutlineLevel7 = 7, wdOutlineLevel8 = 8, wdOutlineLevel9 = 9, wdOutlineLevelBodyText = 10 }
    public enum WdPageFit { wdPageFitBestFit = 0, wdPageFitFullPage = 1 }
    public enum WdPageNumberStyle { wdPageNumberStyleArabic = 0, wdPageNumberStyleLowercaseLetter = 1, wdPageNumberStyleLowercaseRoman = 2, wdPageNumberStyleNumberInDash = 3, wdPageNumberStyleUppercaseLetter = 4, wdPageNumberStyleUppercaseRoman = 5 }
    public enum WdPaperTray { wdPrinterAutomaticSheetFeed = 7, wdPrinterDefaultBin = 0, wdPrinterEnvelopeFeed = 5, wdPrinterFormSource = 15, wdPrinterLargeCapacityBin = 11, wdPrinterLargeFormatBin = 10, wdPrinterLowerBin = 2, wdPrinterManualEnvelopeFeed = 6, wdPrinterManualFeed = 4, wdPrinterMiddleBin = 3, wdPrinterPaperCassette = 14, wdPrinterSmallFormatBin = 9, wdPrinterTractorFeed = 8, wdPrinterUpperBin = 1 }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1, wdAlignParagraphJustify = 3, wdAlignParagraphLeft = 0, wdAlignParagraphRight = 2 }
    public enum WdPasteDataType { wdPasteBitmap = 4, wdPasteDeviceIndependentBitmap = 5, wdPasteEnhancedMetafile = 9, wdPasteHTML = 10, wdPasteHyperlink = 7, wdPasteMetafilePicture = 3, wdPasteOLEObject = 0, wdPasteRTF = 1, wdPasteShape = 8, wdPasteText = 2 }
    public enum WdPrintOutItem { wdPrintDocumentContent = 0, wdPrintDocumentWithMarkup = 7 }
    public enum WdPrintOutPages { wdPrintAllPages = 0, wdPrintEvenPagesOnly = 1, wdPrintOddPagesOnly = 2 }
    public enum WdPrintOutRange { wdPrintAllDocument = 0, wdPrintCurrentPage = 1, wdPrintFromTo = 2, wdPrintRangeOfPages = 3, wdPrintSelection = 4 }
    public enum WdReferenceKind { wdContentText = 1, wdEndnoteNumber = 2, wdEndnoteNumberFormatted = 3, wdEntireCaption = 4, wdFootnoteNumber = 5, wdFootnoteNumberFormatted = 6, wdNumberFullContext = 7, wdNumberNoContext = 8, wdNumberRelativeContext = 9, wdOnlyCaptionText = 10, wdOnlyLabelAndNumber = 11, wdPageNumber = 12, wdPosition = 13 }
    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1 }
    public enum WdSectionStart { wdSectionContinuous = 0, wdSectionEvenPage = 3, wdSectionNewColumn = 1, wdSectionNewPage = 2, wdSectionOddPage = 4 }
    public enum WdSeekView { wdSeekMainDocument = 0 }
    public enum WdSeparatorType { wdSeparatorColon = 0, wdSeparatorEmDash = 1, wdSeparatorEnDash = 2, wdSeparatorHyphen = 3, wdSeparatorPeriod = 4 }
    public enum WdSortFieldType { wdSortFieldAlphanumeric = 0, wdSortFieldDate = 1, wdSortFieldNumeric = 2 }
    public enum WdSortOrder { wdSortOrderAscending = 0, wdSortOrderDescending = 1 }
    public enum WdSortSeparator { wdSortSeparateByCommas = 0, wdSortSeparateByDefaultTableSeparator = 1, wdSortSeparateByTabs = 2 }
    public enum WdSpecialPane { wdPaneEvenPagesFooter = 1, wdPaneEvenPagesHeader = 2, wdPaneFirstPageFooter = 3, wdPaneFirstPageHeader = 4, wdPanePrimaryFooter = 5, wdPanePrimaryHeader = 6 }
    public enum WdStatistic { wdStatisticPages = 0 }
    public enum WdStoryType { wdCommentsStory = 4, wdEndnoteContinuationNoticeStory = 17, wdEndnoteContinuationSeparatorStory = 16, wdEndnoteSeparatorStory = 15, wdEndnotesStory = 3, wdEvenPagesFooterStory = 8, wdEvenPagesHeaderStory = 6, wdFirstPageFooterStory = 11, wdFirstPageHeaderStory = 10, wdFootnoteContinuationNoticeStory = 14, wdFootnoteContinuationSeparatorStory = 13, wdFootnoteSeparatorStory = 12, wdFootnotesStory = 2, wdMainTextStory = 1, wdPrimaryFooterStory = 9, wdPrimaryHeaderStory = 7, wdTextFrameStory = 5 }
    public enum WdStyleType { wdStyleTypeCharacter = 0, wdStyleTypeParagraph = 1, wdStyleTypeParagraphOnly = 2 }
    public enum WdStylisticSet { wdStylisticSet01 = 0, wdStylisticSet02 = 1, wdStylisticSet03 = 2, wdStylisticSet04 = 3, wdStylisticSetDefault = 4 }
    public enum WdTableFieldSeparator { wdSeparateByParagraphs = 0, wdSeparateByTabs = 1, wdSeparateByCommas = 2 }
    public enum WdTextboxTightWrap { wdTightAllLines = 0, wdTightFirstAndLastLine = 1, wdTightFirstLineOnly = 2, wdTightLastLineOnly = 3, wdTightNone = 4 }
    public enum WdTextureIndex { wdTexture10Percent = 100, wdTexture12Pt5Percent = 125, wdTexture15Percent = 150, wdTexture20Percent = 200, wdTexture25Percent = 250, wdTexture30Percent = 300, wdTexture35Percent = 350, wdTexture37Pt5Percent = 375, wdTexture40Percent = 400, wdTexture45Percent = 450, wdTexture50Percent = 500, wdTexture55Percent = 550, wdTexture5Percent = 50, wdTexture60Percent = 600, wdTexture62Pt5Percent = 625, wdTexture65Percent = 650, wdTexture70Percent = 700, wdTexture75Percent = 750, wdTexture80Percent = 800, wdTexture85Percent = 850, wdTexture87Pt5Percent = 875, wdTexture90Percent = 900, wdTexture95Percent = 950, wdTextureCross = -11, wdTextureDarkCross = -5, wdTextureDarkDiagonalCross = -6, wdTextureDarkDiagonalDown = -3, wdTextureDarkDiagonalUp = -4, wdTextureDarkHorizontal = -1, wdTextureDarkVertical = -2, wdTextureDiagonalCross = -12, wdTextureDiagonalDown = -9, wdTextureDiagonalUp = -10, wdTextureHorizontal = -7, wdTextureNone = 0, wdTextureSolid = 1000, wdTextureVertical = -8 }
    public enum WdTriState { wdFalse = 0, wdTrue = -1 }
    public enum WdUnderline { wdUnderlineDash = 0, wdUnderlineDashHeavy = 1, wdUnderlineDashLong = 2, wdUnderlineDashLongHeavy = 3, wdUnderlineDotDash = 4, wdUnderlineDotDashHeavy = 5, wdUnderlineDotDotDash = 6, wdUnderlineDotDotDashHeavy = 7, wdUnderlineDotted = 8, wdUnderlineDottedHeavy = 9, wdUnderlineDouble = 10, wdUnderlineNone = 11, wdUnderlineSingle = 12, wdUnderlineThick = 13, wdUnderlineWavy = 14, wdUnderlineWavyDouble = 15, wdUnderlineWavyHeavy = 16, wdUnderlineWords = 17 }
    public enum WdUnits { wdCharacter = 1 }
    public enum WdVerticalAlignment { wdAlignVerticalBottom = 3, wdAlignVerticalCenter = 1, wdAlignVerticalJustify = 2, wdAlignVerticalTop = 0 }
    public enum WdViewType { wdWebView = 0 }
    public enum WdWordDialog { wdDialogFilePrint = 1, wdDialogFormatBordersAndShading = 2, wdDialogFormatParagraph = 3, wdDialogToolsOptions = 4 }
}
