/*
 * Fills a dictionary supplied by the caller, mapping string command keys to the code behind each
 * command of a Word add-in. The keys cover the add-in's own menus and dialogs, then a long run of
 * keys under the BriraLin.Word prefix. A single static Init adds every entry in one pass and
 * returns nothing, so the caller's dictionary is the only state this code touches. Each value is
 * either a Type, for which no object is created here, or an object built on the spot with new, so
 * any reader of the table must handle both kinds. A failure at any Add is logged as fatal and
 * rethrown, and the entries added before it stay in the table.
 */
namespace BriraLin.AppContainer.Commands.Word
{
    using BriraLin.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Has no fields and no instance members. All work happens in the static Init, so the class is
    /// never used as an object and keeps nothing between calls.
    /// </summary>
    internal class WordCommands
    {
        /// <summary>
        /// Adds every command entry to the given dictionary, which belongs to the caller and keeps
        /// all entries after the call returns. Values are typed object so that one table can hold
        /// both Type entries and ready-made instances. The key comparer is whatever the caller
        /// built the dictionary with. A second call on the same dictionary fails at the first key,
        /// because Dictionary.Add throws ArgumentException for a key already present. A null
        /// dictionary fails at the first Add with NullReferenceException. Both failures pass
        /// through the catch below.
        /// </summary>
        public static void Init(Dictionary<string, object> Commands)
        {
            // Logged before any Add, so if registration fails the log shows this start entry
            // followed by the fatal entry. That pair places the failure inside this method.
            AppLogger.Info("WordCommands.Init: registering commands");
            // One try covers every Add, so the first failure of any kind stops the rest of the
            // list. The keys after the failing one are then absent from the table, not skipped one
            // by one.
            try
            {
                // custom add-in commands
                Commands.Add("topMenu", typeof(MainMenuImpl));
                // qcb maps to a Type, while kddMenu on the next line maps to an instance. Both
                // shapes sit side by side through the whole list, so each new entry must use the
                // shape its reader expects for that key.
                Commands.Add("qcb", typeof(QCBMenuImpl));
                // new KDDMImpl() runs its constructor during Init, and the dictionary then holds
                // that one object. Every lookup of kddMenu returns the same reference for as long
                // as the caller keeps the table. If this constructor throws, the catch logs the
                // exception and rethrows it, and only topMenu and qcb are left registered.
                Commands.Add("kddMenu", new KDDMImpl());
                Commands.Add("findBox", typeof(TopMenuFindBoxImpl));
                // menuSeparator, popupMenu, escMenuItem and nextMenuItem are short keys with no
                // BriraLin prefix, like topMenu. Their spelling is the lookup contract, so
                // renaming one here leaves any lookup that still uses the old spelling without a
                // match.
                Commands.Add("menuSeparator", typeof(MenuSeparatorImpl));
                Commands.Add("popupMenu", typeof(PopupImpl));
                Commands.Add("escMenuItem", typeof(ESCImpl));
                Commands.Add("nextMenuItem", typeof(NextQCBImpl));
                // Keys are plain strings and have no common prefix rule. Short keys such as
                // "topMenu" and namespaced keys such as "BriraLin.Empty" share one table, so
                // lookups must use the exact spelling.
                Commands.Add("BriraLin.Empty", typeof(EmptyCommandImpl));
                // dummyCommand has no prefix even though it sits among BriraLin.* keys. The prefix
                // is a naming habit and the table does not enforce it, and the position of an
                // entry in this method has no effect on lookups.
                Commands.Add("dummyCommand", typeof(DummyCommandImpl));
                // QCBShow and QCBHide are two separate keys with two separate types, not one
                // toggling entry. Both are stored as a Type only, so this method creates no object
                // for either.
                Commands.Add("BriraLin.QCBShow", typeof(ShowQCBImpl));
                Commands.Add("BriraLin.QCBHide", typeof(HideQCBImpl));
                Commands.Add("BriraLin.ShowKDDM", typeof(KDDMenuCommandImpl));
                Commands.Add("BriraLin.ShowTopMenu", typeof(ActivateTopMenuImpl));
                Commands.Add("BriraLin.QCBViewportItem", typeof(QCBViewportItemImpl));
                Commands.Add("BriraLin.QCBSelectItem", typeof(QCBSelectItemImpl));
                // These two QCB dialog keys are the first BriraLin.* entries built with new
                // instead of typeof. Their constructors run during Init in this order:
                // QCBViewportDialogImpl, then QCBSelectDialogImpl. If either constructor throws,
                // every registration after it is abandoned.
                Commands.Add("BriraLin.QCBViewportDialog", new QCBViewportDialogImpl());
                Commands.Add("BriraLin.QCBSelectDialog", new QCBSelectDialogImpl());
                // GoToRibbon carries the BriraLin.Word prefix although it sits in the add-in's own
                // block, so the prefix does not show which block a key belongs to.
                Commands.Add("BriraLin.Word.GoToRibbon", typeof(GoToRibbonCommandImpl));
                // KDDMMenuItem1 through KDDMMenuItem12 are a numbered run of twelve keys. Each
                // maps to its own Type, and for every entry the number in the key matches the
                // number in the type name. A thirteenth item would need a new key and a new class,
                // and the matching popup run below would need the same.
                Commands.Add("BriraLin.KDDMMenuItem1", typeof(KDDMMenuItemCommand1Impl));
                Commands.Add("BriraLin.KDDMMenuItem2", typeof(KDDMMenuItemCommand2Impl));
                Commands.Add("BriraLin.KDDMMenuItem3", typeof(KDDMMenuItemCommand3Impl));
                Commands.Add("BriraLin.KDDMMenuItem4", typeof(KDDMMenuItemCommand4Impl));
                Commands.Add("BriraLin.KDDMMenuItem5", typeof(KDDMMenuItemCommand5Impl));
                Commands.Add("BriraLin.KDDMMenuItem6", typeof(KDDMMenuItemCommand6Impl));
                Commands.Add("BriraLin.KDDMMenuItem7", typeof(KDDMMenuItemCommand7Impl));
                Commands.Add("BriraLin.KDDMMenuItem8", typeof(KDDMMenuItemCommand8Impl));
                Commands.Add("BriraLin.KDDMMenuItem9", typeof(KDDMMenuItemCommand9Impl));
                Commands.Add("BriraLin.KDDMMenuItem10", typeof(KDDMMenuItemCommand10Impl));
                Commands.Add("BriraLin.KDDMMenuItem11", typeof(KDDMMenuItemCommand11Impl));
                Commands.Add("BriraLin.KDDMMenuItem12", typeof(KDDMMenuItemCommand12Impl));
                // The twelve KDDMDropDownPopup entries pair by number with the twelve menu items
                // above, but they are stored as instances, so all twelve objects are constructed
                // during Init in order from 1 to 12. If popup 7 threw from its constructor, popups
                // 1 to 6 and every earlier key would stay registered, and popups 8 to 12 and all
                // later keys would never be added.
                Commands.Add("BriraLin.KDDMDropDownPopup1", new KDDMDropDownPopup1Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup2", new KDDMDropDownPopup2Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup3", new KDDMDropDownPopup3Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup4", new KDDMDropDownPopup4Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup5", new KDDMDropDownPopup5Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup6", new KDDMDropDownPopup6Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup7", new KDDMDropDownPopup7Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup8", new KDDMDropDownPopup8Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup9", new KDDMDropDownPopup9Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup10", new KDDMDropDownPopup10Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup11", new KDDMDropDownPopup11Impl());
                Commands.Add("BriraLin.KDDMDropDownPopup12", new KDDMDropDownPopup12Impl());
                // ImportCustomUI, ExportCustomUI and ResetCustomUI are independent keys, and
                // nothing in this method links them. Adding another operation of this kind takes
                // one more Add with a unique key.
                Commands.Add("BriraLin.ImportCustomUI", typeof(ImportCustomUIImpl));
                Commands.Add("BriraLin.ExportCustomUI", typeof(ExportCustomUIImpl));
                Commands.Add("BriraLin.ResetCustomUI", typeof(ResetCustomUIImpl));
                // ColorThemes, ApplyColorTheme and EditColorTheme are Type entries, while
                // ColorThemeEditorDialog below is an instance created during Init. This follows
                // the same split seen for the QCB keys: commands as Types, dialogs as instances.
                Commands.Add("BriraLin.ColorThemes", typeof(ColorThemesMenuImpl));
                Commands.Add("BriraLin.ApplyColorTheme", typeof(ApplyColorThemeImpl));
                Commands.Add("BriraLin.EditColorTheme", typeof(EditColorThemeImpl));
                Commands.Add("BriraLin.CheckForUpdates", typeof(CheckForUpdatesCommandImpl));
                Commands.Add("BriraLin.Help", typeof(HelpCommandImpl));
                Commands.Add("BriraLin.ColorThemeEditorDialog", new ColorThemeEditorDialogImpl());
                // KDDMGoToQCBs is the last entry of the add-in's own block and is also an
                // instance, so its constructor is the last one to run before the BriraLin.Word
                // entries start.
                Commands.Add("BriraLin.KDDMGoToQCBs", new KDDMGoToQCBsCommandImpl());
                // end of custom add-in commands
                Commands.Add("BriraLin.Word.Save", typeof(SaveCommandImpl));
                Commands.Add("BriraLin.Word.SaveAs", typeof(SaveAsCommandImpl));
                Commands.Add("BriraLin.Word.Open", typeof(OpenCommandImpl));
                // OpenPreviousMenu, OpenPreviousAsync and OpenPrevious differ only by suffix, and
                // each maps to its own Type. Because lookup is by whole key, none of them answers
                // for another: asking for OpenPrevious never reaches the Async or Menu entry.
                Commands.Add("BriraLin.Word.OpenPreviousMenu", typeof(OpenPreviousMenuImpl));
                Commands.Add("BriraLin.Word.OpenPreviousAsync", typeof(OpenPreviousAsyncCommandImpl));
                Commands.Add("BriraLin.Word.OpenPrevious", typeof(OpenPreviousCommandImpl));
                Commands.Add("BriraLin.Word.New", typeof(NewCommandImpl));
                Commands.Add("BriraLin.Word.Close", typeof(CloseCommandImpl));
                Commands.Add("BriraLin.Word.Print", typeof(PrintCommandImpl));
                // PrintDialog and PrintPreviewDialog are built here with new, while Print and
                // PrintPreview stay Types. This pairing of a command Type with a dialog instance
                // recurs through the Word block for many keys ending in Dialog, with exceptions
                // noted further down.
                Commands.Add("BriraLin.Word.PrintDialog", new PrintDialogImpl());
                Commands.Add("BriraLin.Word.PrintPreview", typeof(PrintPreviewCommandImpl));
                Commands.Add("BriraLin.Word.PrintPreviewDialog", new PrintPreviewDialogImpl());
                Commands.Add("BriraLin.Word.Export", typeof(ExportCommandImpl));
                Commands.Add("BriraLin.Word.Share", typeof(ShareCommandImpl));
                Commands.Add("BriraLin.Word.Account", typeof(AccountCommandImpl));
                Commands.Add("BriraLin.Word.Options", typeof(OptionsCommandImpl));
                // Cut, Copy, Paste and the paste variants down to PasteSpecial are all Type
                // entries. PasteSpecialDialog closes the group as its only instance.
                Commands.Add("BriraLin.Word.Cut", typeof(CutCommandImpl));
                Commands.Add("BriraLin.Word.Copy", typeof(CopyCommandImpl));
                Commands.Add("BriraLin.Word.Paste", typeof(PasteCommandImpl));
                Commands.Add("BriraLin.Word.Clipboard", typeof(ClipboardCommandImpl));
                Commands.Add("BriraLin.Word.FormatPainter", typeof(FormatPainterCommandImpl));
                // PasteUseDestinationTheme maps to PasteUseDestThemeCommandImpl, so the key and
                // the type name are spelled differently. Searching for the key text will not find
                // the type, or the other way round; this Add is the only place the two are linked.
                Commands.Add("BriraLin.Word.PasteUseDestinationTheme", typeof(PasteUseDestThemeCommandImpl));
                Commands.Add("BriraLin.Word.PasteKeepTextOnly", typeof(PasteKeepTextOnlyCommandImpl));
                // A shared key prefix, such as Paste, does not make one entry stand in for
                // another. PasteKeepSourceFormatting and PasteMergeFormatting can each be found
                // only by their own full key.
                Commands.Add("BriraLin.Word.PasteKeepSourceFormatting", typeof(PasteKeepSourceFormattingCommandImpl));
                Commands.Add("BriraLin.Word.PasteMergeFormatting", typeof(PasteMergeFormattingCommandImpl));
                Commands.Add("BriraLin.Word.PasteAsPicture", typeof(PasteAsPictureCommandImpl));
                Commands.Add("BriraLin.Word.PasteSetDefault", typeof(PasteSetDefaultCommandImpl));
                Commands.Add("BriraLin.Word.PasteSpecial", typeof(PasteSpecialCommandImpl));
                Commands.Add("BriraLin.Word.PasteSpecialDialog", new PasteSpecialDialogImpl());
                // Each font feature comes as a pair: a command key mapped to a Type, then a key
                // ending in Dialog mapped to an instance. FontStyle, FontTextEffects,
                // FontCharacterSpacing and FontOpenTypeFeatures all follow this pattern, so four
                // dialog objects are constructed in this stretch.
                Commands.Add("BriraLin.Word.FontStyle", typeof(FontStyleCommandImpl));
                Commands.Add("BriraLin.Word.FontStyleDialog", new FontStyleDialogImpl());
                Commands.Add("BriraLin.Word.FontTextEffects", typeof(FontTextEffectsCommandImpl));
                Commands.Add("BriraLin.Word.FontTextEffectsDialog", new FontTextEffectsDialogImpl());
                Commands.Add("BriraLin.Word.FontCharacterSpacing", typeof(FontCharacterSpacingCommandImpl));
                Commands.Add("BriraLin.Word.FontCharacterSpacingDialog", new FontCharacterSpacingDialogImpl());
                Commands.Add("BriraLin.Word.FontOpenTypeFeatures", typeof(FontOpenTypeFeaturesCommandImpl));
                Commands.Add("BriraLin.Word.FontOpenTypeFeaturesDialog", new FontOpenTypeFeaturesDialogImpl());
                // SelectFont has no Dialog partner, so it is a lone Type entry between the font
                // pairs and the paragraph pairs.
                Commands.Add("BriraLin.Word.SelectFont", typeof(SelectFontCommandImpl));
                // The paragraph keys repeat the pairing. Indents, Spacings, LinePageBreaks and
                // BulletsNumbering each get a Type entry and a Dialog instance, so four more
                // constructors run during Init.
                Commands.Add("BriraLin.Word.ParagraphIndents", typeof(ParagraphIndentsCommandImpl));
                Commands.Add("BriraLin.Word.ParagraphIndentsDialog", new ParagraphIndentsDialogImpl());
                Commands.Add("BriraLin.Word.ParagraphSpacings", typeof(ParagraphSpacingsCommandImpl));
                Commands.Add("BriraLin.Word.ParagraphSpacingsDialog", new ParagraphSpacingsDialogImpl());
                Commands.Add("BriraLin.Word.ParagraphLinePageBreaks", typeof(ParagraphLinePageBreaksCommandImpl));
                Commands.Add("BriraLin.Word.ParagraphLinePageBreaksDialog", new ParagraphLinePageBreaksDialogImpl());
                Commands.Add("BriraLin.Word.ParagraphBulletsNumbering", typeof(ParagraphBulletsNumberingCommandImpl));
                Commands.Add("BriraLin.Word.ParagraphBulletsNumberingDialog", new ParagraphBulletsNumberingDialogImpl());
                // FontStyles is a Type, while FontStylesPane and ApplyStylesPane are instances, so
                // keys ending in Pane are also built here. ParagraphSortDialog after them is an
                // instance with no Type partner.
                Commands.Add("BriraLin.Word.FontStyles", typeof(FontStylesCommandImpl));
                Commands.Add("BriraLin.Word.FontStylesPane", new FontStylesPaneImpl());
                Commands.Add("BriraLin.Word.ApplyStylesPane", new ApplyStylesPaneImpl());
                Commands.Add("BriraLin.Word.ParagraphSortDialog", new ParagraphSortDialogImpl());
                // BordersAndShading1, 2 and 3 are numbered like the KDDM entries. Each number has
                // its own command Type and its own dialog instance, so three more objects are
                // constructed at this point.
                Commands.Add("BriraLin.Word.BordersAndShading1", typeof(BordersAndShading1CommandImpl));
                Commands.Add("BriraLin.Word.BordersAndShading1Dialog", new BordersAndShading1DialogImpl());
                Commands.Add("BriraLin.Word.BordersAndShading2", typeof(BordersAndShading2CommandImpl));
                Commands.Add("BriraLin.Word.BordersAndShading2Dialog", new BordersAndShading2DialogImpl());
                Commands.Add("BriraLin.Word.BordersAndShading3", typeof(BordersAndShading3CommandImpl));
                Commands.Add("BriraLin.Word.BordersAndShading3Dialog", new BordersAndShading3DialogImpl());
                // Find, Replace, GoTo and SearchNavigation each pair a Type with a Pane instance.
                // The pane objects exist as soon as Init reaches them, whether or not the pane is
                // ever opened, because new runs while the argument of Add is evaluated. If a key
                // were a duplicate, its object would still be constructed before Add threw.
                Commands.Add("BriraLin.Word.Find", typeof(FindCommandImpl));
                Commands.Add("BriraLin.Word.FindPane", new FindPaneImpl());
                Commands.Add("BriraLin.Word.Replace", typeof(ReplaceCommandImpl));
                Commands.Add("BriraLin.Word.ReplacePane", new ReplacePaneImpl());
                Commands.Add("BriraLin.Word.GoTo", typeof(GoToCommandImpl));
                Commands.Add("BriraLin.Word.GoToPane", new GoToPaneImpl());
                Commands.Add("BriraLin.Word.SearchNavigation", typeof(SearchNavigationCommandImpl));
                Commands.Add("BriraLin.Word.SearchNavigationPane", new SearchNavigationPaneImpl());
                // SelectAll, SelectObjects and SelectAllText are three distinct Type entries.
                // SortTextPane and LineSpacingOptions after them are instances, and
                // LineSpacingOptions maps to a type whose name ends in DialogImpl although its key
                // has no Dialog suffix. A key's suffix is therefore not a dependable guide to the
                // shape of its value.
                Commands.Add("BriraLin.Word.SelectAll", typeof(SelectAllCommandImpl));
                Commands.Add("BriraLin.Word.SelectObjects", typeof(SelectObjectsCommandImpl));
                Commands.Add("BriraLin.Word.SelectAllText", typeof(SelectAllTextCommandImpl));
                Commands.Add("BriraLin.Word.SortTextPane", new SortTextPaneImpl());
                Commands.Add("BriraLin.Word.LineSpacingOptions", new LineSpacingOptionsDialogImpl());
                // The cover-page keys, BlankPage and PageBreak are all Type entries, so no add-in
                // constructor runs from here until InsertTableDialog.
                Commands.Add("BriraLin.Word.BuiltInCoverPages", typeof(BuiltInCoverPagesCommandImpl));
                Commands.Add("BriraLin.Word.MoreCoverPages", typeof(MoreCoverPagesCommandImpl));
                Commands.Add("BriraLin.Word.RemoveCoverPage", typeof(RemoveCoverPageCommandImpl));
                Commands.Add("BriraLin.Word.SaveCoverPage", typeof(SaveCoverPageCommandImpl));
                Commands.Add("BriraLin.Word.BlankPage", typeof(BlankPageCommandImpl));
                Commands.Add("BriraLin.Word.PageBreak", typeof(PageBreakCommandImpl));
                // InsertTable and ConvertTextTable each have a Dialog instance, while DrawTable,
                // ExcelSpreadsheet and QuickTables have only a Type.
                Commands.Add("BriraLin.Word.InsertTable", typeof(InsertTableCommandImpl));
                Commands.Add("BriraLin.Word.InsertTableDialog", new InsertTableDialogImpl());
                Commands.Add("BriraLin.Word.DrawTable", typeof(DrawTableCommandImpl));
                Commands.Add("BriraLin.Word.ConvertTextTable", typeof(ConvertTextTableCommandImpl));
                Commands.Add("BriraLin.Word.ConvertTextTableDialog", new ConvertTextTableDialogImpl());
                Commands.Add("BriraLin.Word.ExcelSpreadsheet", typeof(ExcelSpreadsheetCommandImpl));
                Commands.Add("BriraLin.Word.QuickTables", typeof(QuickTablesCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionTablesGallery", typeof(SaveSelectionTablesGalleryCommandImpl));
                // HeaderRow, TotalRow, BandedRows, FirstColumn, LastColumn and BandedColumns are
                // six separate Type entries, not one entry with a parameter, so each option is
                // found under its own key.
                Commands.Add("BriraLin.Word.HeaderRow", typeof(HeaderRowCommandImpl));
                Commands.Add("BriraLin.Word.TotalRow", typeof(TotalRowCommandImpl));
                Commands.Add("BriraLin.Word.BandedRows", typeof(BandedRowsCommandImpl));
                Commands.Add("BriraLin.Word.FirstColumn", typeof(FirstColumnCommandImpl));
                Commands.Add("BriraLin.Word.LastColumn", typeof(LastColumnCommandImpl));
                Commands.Add("BriraLin.Word.BandedColumns", typeof(BandedColumnsCommandImpl));
                Commands.Add("BriraLin.Word.StylesGallery", typeof(StylesGalleryCommandImpl));
                Commands.Add("BriraLin.Word.TableStyleModify", typeof(TableStyleModifyCommandImpl));
                Commands.Add("BriraLin.Word.TableStyleClear", typeof(TableStyleClearCommandImpl));
                Commands.Add("BriraLin.Word.NewTableStyle", typeof(NewTableStyleCommandImpl));
                // Among the table colour and border keys, only TableShadingColorsDialog and
                // TablePenColorsDialog are instances. The pen dialog key says PenColors, plural,
                // while its command key says PenColor, singular, and lookups must use each
                // spelling as written.
                Commands.Add("BriraLin.Word.TableShadingColors", typeof(TableShadingColorsCommandImpl));
                Commands.Add("BriraLin.Word.TableShadingColorsDialog", new TableShadingColorsDialogImpl());
                Commands.Add("BriraLin.Word.TableBorderStyles", typeof(TableBorderStylesCommandImpl));
                Commands.Add("BriraLin.Word.TableBorderLineStyle", typeof(TableBorderLineStyleCommandImpl));
                Commands.Add("BriraLin.Word.TableBorderLineWeight", typeof(TableBorderLineWeightCommandImpl));
                Commands.Add("BriraLin.Word.TablePenColor", typeof(TablePenColorCommandImpl));
                Commands.Add("BriraLin.Word.TablePenColorsDialog", new TablePenColorsDialogImpl());
                // The border keys from BorderBottom to BorderDiagonalUp map each edge or set of
                // edges to its own Type. BordersAll uses the plural Borders while its neighbours
                // use Border, another place where the exact spelling matters.
                Commands.Add("BriraLin.Word.BorderBottom", typeof(BorderBottomCommandImpl));
                Commands.Add("BriraLin.Word.BorderTop", typeof(BorderTopCommandImpl));
                Commands.Add("BriraLin.Word.BorderLeft", typeof(BorderLeftCommandImpl));
                Commands.Add("BriraLin.Word.BorderRight", typeof(BorderRightCommandImpl));
                Commands.Add("BriraLin.Word.BorderNone", typeof(BorderNoneCommandImpl));
                Commands.Add("BriraLin.Word.BordersAll", typeof(BordersAllCommandImpl));
                Commands.Add("BriraLin.Word.BorderOutside", typeof(BorderOutsideCommandImpl));
                Commands.Add("BriraLin.Word.BorderInside", typeof(BorderInsideCommandImpl));
                Commands.Add("BriraLin.Word.BorderInsideHorizontal", typeof(BorderInsideHorCommandImpl));
                Commands.Add("BriraLin.Word.BorderInsideVertical", typeof(BorderInsideVertCommandImpl));
                Commands.Add("BriraLin.Word.BorderDiagonalDown", typeof(BorderDiagonalDownCommandImpl));
                Commands.Add("BriraLin.Word.BorderDiagonalUp", typeof(BorderDiagonalUpCommandImpl));
                // HorizontalLineInsert maps to HorLineInsertCommandImpl, and the inside-horizontal
                // and inside-vertical keys above map to InsideHor and InsideVert types. Shortened
                // type names sit behind full-word keys here, so this table is where the two are
                // connected.
                Commands.Add("BriraLin.Word.HorizontalLineInsert", typeof(HorLineInsertCommandImpl));
                Commands.Add("BriraLin.Word.TableDrawTable", typeof(TableDrawTableCommandImpl));
                Commands.Add("BriraLin.Word.TableShowGridlines", typeof(TableShowGridlinesCommandImpl));
                // BordersShadingDialog ends in Dialog yet maps to a Type, unlike the Dialog keys
                // built with new above it, so no object of it is created here. TableOptionsDialog,
                // SortDialogClassic and TableFormulaDialog further down are handled the same way.
                Commands.Add("BriraLin.Word.BordersShadingDialog", typeof(BordersShadingDialogCommandImpl));
                Commands.Add("BriraLin.Word.TableBorderPainter", typeof(TableBorderPainterCommandImpl));
                // The table selection, deletion and insertion keys are all Type entries, so this
                // stretch adds entries without running any add-in constructor.
                Commands.Add("BriraLin.Word.TableSelectCell", typeof(TableSelectCellCommandImpl));
                Commands.Add("BriraLin.Word.TableColumnSelect", typeof(TableColumnSelectCommandImpl));
                Commands.Add("BriraLin.Word.TableRowSelect", typeof(TableRowSelectCommandImpl));
                Commands.Add("BriraLin.Word.TableSelect", typeof(TableSelectCommandImpl));
                Commands.Add("BriraLin.Word.TableViewGridlines", typeof(TableViewGridlinesCommandImpl));
                Commands.Add("BriraLin.Word.TableProperties", typeof(TablePropertiesCommandImpl));
                Commands.Add("BriraLin.Word.TableEraser", typeof(TableEraserCommandImpl));
                Commands.Add("BriraLin.Word.CellsDelete", typeof(CellsDeleteCommandImpl));
                Commands.Add("BriraLin.Word.TableColumnsDelete", typeof(TableColumnsDeleteCommandImpl));
                Commands.Add("BriraLin.Word.TableRowsDelete", typeof(TableRowsDeleteCommandImpl));
                Commands.Add("BriraLin.Word.TableDelete", typeof(TableDeleteCommandImpl));
                Commands.Add("BriraLin.Word.RowsInsertAbove", typeof(RowsInsertAboveCommandImpl));
                Commands.Add("BriraLin.Word.RowsInsertBelow", typeof(RowsInsertBelowCommandImpl));
                Commands.Add("BriraLin.Word.ColumnsInsertLeft", typeof(ColumnsInsertLeftCommandImpl));
                Commands.Add("BriraLin.Word.ColumnsInsertRight", typeof(ColumnsInsertRightCommandImpl));
                Commands.Add("BriraLin.Word.MergeCells", typeof(MergeCellsCommandImpl));
                Commands.Add("BriraLin.Word.SplitCells", typeof(SplitCellsCommandImpl));
                Commands.Add("BriraLin.Word.SplitTable", typeof(SplitTableCommandImpl));
                Commands.Add("BriraLin.Word.TableAutoFitContents", typeof(TableAutoFitContentsCommandImpl));
                Commands.Add("BriraLin.Word.TableAutoFitWindow", typeof(TableAutoFitWindowCommandImpl));
                Commands.Add("BriraLin.Word.TableAutoFitColumnWidth", typeof(TableAutoFitColumnWidthCommandImpl));
                // CellHeightUpDown and CellWidthUpDown are one key each. Nothing here splits the
                // up and down directions into separate entries.
                Commands.Add("BriraLin.Word.CellHeightUpDown", typeof(CellHeightUpDownCommandImpl));
                Commands.Add("BriraLin.Word.CellWidthUpDown", typeof(CellWidthUpDownCommandImpl));
                Commands.Add("BriraLin.Word.TableRowsDistribute", typeof(TableRowsDistributeCommandImpl));
                Commands.Add("BriraLin.Word.TableColumnsDistribute", typeof(TableColumnsDistributeCommandImpl));
                // The nine TableCellAlign keys cover every combination of Top, Middle and Bottom
                // with Left, Center and Right, three by three, each with its own Type.
                Commands.Add("BriraLin.Word.TableCellAlignTopLeft", typeof(TableCellAlignTopLeftCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignTopCenter", typeof(TableCellAlignTopCenterCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignTopRight", typeof(TableCellAlignTopRightCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignMiddleLeft", typeof(TableCellAlignMiddleLeftCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignMiddleCenter", typeof(TableCellAlignMiddleCenterCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignMiddleRight", typeof(TableCellAlignMiddleRightCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignBottomLeft", typeof(TableCellAlignBottomLeftCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignBottomCenter", typeof(TableCellAlignBottomCenterCommandImpl));
                Commands.Add("BriraLin.Word.TableCellAlignBottomRight", typeof(TableCellAlignBottomRightCommandImpl));
                Commands.Add("BriraLin.Word.TextDirection", typeof(TextDirectionCommandImpl));
                Commands.Add("BriraLin.Word.TableOptionsDialog", typeof(TableOptionsDialogCommandImpl));
                Commands.Add("BriraLin.Word.SortDialogClassic", typeof(SortDialogClassicCommandImpl));
                Commands.Add("BriraLin.Word.TableRepeatHeaderRows", typeof(TableRepeatHeaderRowsCommandImpl));
                Commands.Add("BriraLin.Word.ConvertTableToText", typeof(ConvertTableToTextCommandImpl));
                Commands.Add("BriraLin.Word.TableFormulaDialog", typeof(TableFormulaDialogCommandImpl));
                // The insert-media keys from LocalPictures to OnlineVideos are Type entries only.
                // Pictures, 3D models and screenshots each have a separate key per source or mode.
                Commands.Add("BriraLin.Word.LocalPictures", typeof(LocalPicturesCommandImpl));
                Commands.Add("BriraLin.Word.StockImages", typeof(StockImagesCommandImpl));
                Commands.Add("BriraLin.Word.OnlinePictures", typeof(OnlinePicturesCommandImpl));
                Commands.Add("BriraLin.Word.Shapes", typeof(ShapesCommandImpl));
                Commands.Add("BriraLin.Word.NewDrawingCanvas", typeof(NewDrawingCanvasCommandImpl));
                Commands.Add("BriraLin.Word.Icons", typeof(IconsCommandImpl));
                Commands.Add("BriraLin.Word.Local3DModels", typeof(Local3DModelsCommandImpl));
                Commands.Add("BriraLin.Word.Stock3DModels", typeof(Stock3DModelsCommandImpl));
                Commands.Add("BriraLin.Word.SmartArt", typeof(SmartArtCommandImpl));
                Commands.Add("BriraLin.Word.Chart", typeof(ChartCommandImpl));
                Commands.Add("BriraLin.Word.Screenshot", typeof(ScreenshotCommandImpl));
                Commands.Add("BriraLin.Word.ScreenClipping", typeof(ScreenClippingCommandImpl));
                Commands.Add("BriraLin.Word.ReuseFiles", typeof(ReuseFilesCommandImpl));
                Commands.Add("BriraLin.Word.OnlineVideos", typeof(OnlineVideosCommandImpl));
                // Hyperlink and Bookmark pair with dialog instances whose type names start with
                // Insert although their keys do not. CrossReference pairs with
                // InsertCrossReferencePane. All three of these objects are constructed at this
                // point.
                Commands.Add("BriraLin.Word.Hyperlink", typeof(HyperlinkCommandImpl));
                Commands.Add("BriraLin.Word.HyperlinkDialog", new InsertHyperlinkDialogImpl());
                Commands.Add("BriraLin.Word.Bookmark", typeof(BookmarkCommandImpl));
                Commands.Add("BriraLin.Word.BookmarkDialog", new InsertBookmarkDialogImpl());
                Commands.Add("BriraLin.Word.CrossReference", typeof(CrossReferenceCommandImpl));
                Commands.Add("BriraLin.Word.InsertCrossReferencePane", new InsertCrossReferencePaneImpl());
                // NewComment here and ReviewNewComment in the review block are distinct keys with
                // distinct types. A second Add under an identical key would throw, not replace the
                // first entry.
                Commands.Add("BriraLin.Word.NewComment", typeof(NewCommentCommandImpl));
                // Headers and footers mirror each other. New, More, Edit, Remove and a
                // SaveSelection gallery key exist for both, ten Type entries in all, with no
                // instances.
                Commands.Add("BriraLin.Word.NewHeader", typeof(NewHeaderCommandImpl));
                Commands.Add("BriraLin.Word.MoreHeaders", typeof(MoreHeadersCommandImpl));
                Commands.Add("BriraLin.Word.EditHeader", typeof(EditHeaderCommandImpl));
                Commands.Add("BriraLin.Word.RemoveHeader", typeof(RemoveHeaderCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionHeaderGallery", typeof(SaveSelectionHeaderGalleryCommandImpl));
                Commands.Add("BriraLin.Word.NewFooter", typeof(NewFooterCommandImpl));
                Commands.Add("BriraLin.Word.MoreFooters", typeof(MoreFootersCommandImpl));
                Commands.Add("BriraLin.Word.EditFooter", typeof(EditFooterCommandImpl));
                Commands.Add("BriraLin.Word.RemoveFooter", typeof(RemoveFooterCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionFooterGallery", typeof(SaveSelectionFooterGalleryCommandImpl));
                // The page-number keys place placement commands next to their SaveSelection
                // counterparts. FormatPageNumbersDialog is the only instance in this group.
                Commands.Add("BriraLin.Word.PageNumberTopPage", typeof(PageNumberTopPageCommandImpl));
                Commands.Add("BriraLin.Word.MorePageNumbers", typeof(MorePageNumbersCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionPageNumberTop", typeof(SaveSelectionPageNumberTopCommandImpl));
                Commands.Add("BriraLin.Word.PageNumberBottomPage", typeof(PageNumberBottomPageCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionPageNumberBottom", typeof(SaveSelectionPageNumberBottomCommandImpl));
                Commands.Add("BriraLin.Word.PageMargins", typeof(PageMarginsCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionPageNumberMargin", typeof(SaveSelectionPageNumberMarginCommandImpl));
                Commands.Add("BriraLin.Word.CurrentPosition", typeof(CurrentPositionCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionPageNumberGallery", typeof(SaveSelectionPageNumberGalleryCommandImpl));
                Commands.Add("BriraLin.Word.FormatPageNumbers", typeof(FormatPageNumbersCommandImpl));
                Commands.Add("BriraLin.Word.FormatPageNumbersDialog", new FormatPageNumbersDialogImpl());
                Commands.Add("BriraLin.Word.RemovePageNumbers", typeof(RemovePageNumbersCommandImpl));
                // NewTextBox through SaveSelectionQPGallery are Type entries. Several gallery keys
                // share the SaveSelection...Gallery naming, but the table treats each as an
                // unrelated entry.
                Commands.Add("BriraLin.Word.NewTextBox", typeof(NewTextBoxCommandImpl));
                Commands.Add("BriraLin.Word.MoreTextBoxes", typeof(MoreTextBoxesCommandImpl));
                Commands.Add("BriraLin.Word.DrawTextBox", typeof(DrawTextBoxCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionTextBoxGallery", typeof(SaveSelectionTextBoxGalleryCommandImpl));
                Commands.Add("BriraLin.Word.AutoText", typeof(AutoTextCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionAutoTextGallery", typeof(SaveSelectionAutoTextGalleryCommandImpl));
                Commands.Add("BriraLin.Word.NewProperty", typeof(NewPropertyCommandImpl));
                Commands.Add("BriraLin.Word.NewField", typeof(NewFieldCommandImpl));
                Commands.Add("BriraLin.Word.BuildingBlocksOrganizer", typeof(BuildingBlocksOrganizerCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionQPGallery", typeof(SaveSelectionQPGalleryCommandImpl));
                Commands.Add("BriraLin.Word.WordArt", typeof(WordArtCommandImpl));
                Commands.Add("BriraLin.Word.DropCap", typeof(DropCapCommandImpl));
                Commands.Add("BriraLin.Word.DropCapOptions", typeof(DropCapOptionsCommandImpl));
                Commands.Add("BriraLin.Word.MSOSignatureLine", typeof(MSOSignatureLineCommandImpl));
                Commands.Add("BriraLin.Word.AddSignatureServices", typeof(AddSignatureServicesCommandImpl));
                Commands.Add("BriraLin.Word.DateTime", typeof(DateTimeCommandImpl));
                Commands.Add("BriraLin.Word.Object", typeof(ObjectCommandImpl));
                Commands.Add("BriraLin.Word.TextFromFile", typeof(TextFromFileCommandImpl));
                // Equation, MoreEquations, NewEquation, InkEquation and the equation gallery key
                // make five entries, and the symbol keys that follow add two more, all as Types.
                Commands.Add("BriraLin.Word.Equation", typeof(EquationCommandImpl));
                Commands.Add("BriraLin.Word.MoreEquations", typeof(MoreEquationsCommandImpl));
                Commands.Add("BriraLin.Word.NewEquation", typeof(NewEquationCommandImpl));
                Commands.Add("BriraLin.Word.InkEquation", typeof(InkEquationCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionEquationGallery", typeof(SaveSelectionEquationGalleryCommandImpl));
                Commands.Add("BriraLin.Word.NewSymbol", typeof(NewSymbolCommandImpl));
                Commands.Add("BriraLin.Word.MoreSymbols", typeof(MoreSymbolsCommandImpl));
                // The design keys, from Themes through ThemesSetAsDefault, are Type entries. The
                // first instances after them are ThemesPageColorDialog and
                // ThemesPageBordersDialog.
                Commands.Add("BriraLin.Word.Themes", typeof(ThemesCommandImpl));
                Commands.Add("BriraLin.Word.ResetThemeFromTemplate", typeof(ResetThemeFromTemplateCommandImpl));
                Commands.Add("BriraLin.Word.BrowseTheme", typeof(BrowseThemeCommandImpl));
                Commands.Add("BriraLin.Word.SaveCurrentTheme", typeof(SaveCurrentThemeCommandImpl));
                Commands.Add("BriraLin.Word.DocumentFormatting", typeof(DocumentFormattingCommandImpl));
                Commands.Add("BriraLin.Word.ResetDefaultStyleSet", typeof(ResetDefaultStyleSetCommandImpl));
                Commands.Add("BriraLin.Word.SaveNewStyleSet", typeof(SaveNewStyleSetCommandImpl));
                Commands.Add("BriraLin.Word.ThemesColors", typeof(ThemesColorsCommandImpl));
                Commands.Add("BriraLin.Word.CustomizeThemesColors", typeof(CustomizeThemesColorsCommandImpl));
                Commands.Add("BriraLin.Word.ThemesFonts", typeof(ThemesFontsCommandImpl));
                Commands.Add("BriraLin.Word.CustomizeThemesFonts", typeof(CustomizeThemesFontsCommandImpl));
                // ParagraphSpacing here is a different key from ParagraphSpacings in the paragraph
                // group above. A single trailing s separates two entries with two different types,
                // so a lookup using the wrong form lands on the other command instead of failing.
                Commands.Add("BriraLin.Word.ParagraphSpacing", typeof(ParagraphSpacingCommandImpl));
                Commands.Add("BriraLin.Word.CustomParagraphSpacing", typeof(CustomParagraphSpacingCommandImpl));
                Commands.Add("BriraLin.Word.ThemesEffects", typeof(ThemesEffectsCommandImpl));
                Commands.Add("BriraLin.Word.ThemesSetAsDefault", typeof(ThemesSetAsDefaultCommandImpl));
                // The watermark keys follow the same pattern as the header and footer keys: a main
                // key, More, a custom entry, Remove and a SaveSelection gallery key, all as Types.
                Commands.Add("BriraLin.Word.Watermark", typeof(WatermarkCommandImpl));
                Commands.Add("BriraLin.Word.MoreWatermarks", typeof(MoreWatermarksCommandImpl));
                Commands.Add("BriraLin.Word.CustomWatermark", typeof(CustomWatermarkCommandImpl));
                Commands.Add("BriraLin.Word.RemoveWatermark", typeof(RemoveWatermarkCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionWatermarkGallery", typeof(SaveSelectionWatermarkGalleryCommandImpl));
                Commands.Add("BriraLin.Word.ThemesPageColor", typeof(ThemesPageColorCommandImpl));
                Commands.Add("BriraLin.Word.ThemesPageColorDialog", new ThemesPageColorDialogImpl());
                Commands.Add("BriraLin.Word.ThemesFillEffects", typeof(ThemesFillEffectsCommandImpl));
                Commands.Add("BriraLin.Word.ThemesPageBorders", typeof(ThemesPageBordersCommandImpl));
                Commands.Add("BriraLin.Word.ThemesPageBordersDialog", new ThemesPageBordersDialogImpl());
                // Margins and CustomMargins are Types, while PageSetup2Dialog is an instance
                // created here.
                Commands.Add("BriraLin.Word.Margins", typeof(MarginsCommandImpl));
                Commands.Add("BriraLin.Word.CustomMargins", typeof(CustomMarginsCommandImpl));
                Commands.Add("BriraLin.Word.PageSetup2Dialog", new PageSetup2DialogImpl());
                Commands.Add("BriraLin.Word.Orientation", typeof(OrientationCommandImpl));
                Commands.Add("BriraLin.Word.PageSizes", typeof(PageSizesCommandImpl));
                Commands.Add("BriraLin.Word.PageSizesDialog", new PageSizesDialogImpl());
                // MorePageSizes maps to MorePaperSizesCommandImpl, so the key and the type use
                // different words. PageSizesDialog just above is an instance.
                Commands.Add("BriraLin.Word.MorePageSizes", typeof(MorePaperSizesCommandImpl));
                Commands.Add("BriraLin.Word.Columns", typeof(ColumnsCommandImpl));
                Commands.Add("BriraLin.Word.MoreColumns", typeof(MoreColumnsCommandImpl));
                Commands.Add("BriraLin.Word.PageBreaks", typeof(PageBreaksCommandImpl));
                // The five LineNumbers keys and the four Hyphenation keys give each option its own
                // Type entry, so choosing an option depends only on the key used.
                Commands.Add("BriraLin.Word.LineNumbersNone", typeof(LineNumbersNoneCommandImpl));
                Commands.Add("BriraLin.Word.LineNumbersContinuous", typeof(LineNumbersContinuousCommandImpl));
                Commands.Add("BriraLin.Word.LineNumbersEachPage", typeof(LineNumbersEachPageCommandImpl));
                Commands.Add("BriraLin.Word.LineNumbersEachSection", typeof(LineNumbersEachSectionCommandImpl));
                Commands.Add("BriraLin.Word.LineNumbersParagraph", typeof(LineNumbersParagraphCommandImpl));
                Commands.Add("BriraLin.Word.HyphenationNone", typeof(HyphenationNoneCommandImpl));
                Commands.Add("BriraLin.Word.HyphenationAuto", typeof(HyphenationAutoCommandImpl));
                Commands.Add("BriraLin.Word.HyphenationManual", typeof(HyphenationManualCommandImpl));
                Commands.Add("BriraLin.Word.HyphenationOptions", typeof(HyphenationOptionsCommandImpl));
                Commands.Add("BriraLin.Word.TextPosition", typeof(TextPositionCommandImpl));
                Commands.Add("BriraLin.Word.MoreLayoutOptions", typeof(MoreLayoutOptionsCommandImpl));
                // The twelve Wrap keys are Type entries for text wrapping and positioning. The
                // Picture keys near the end repeat much the same set under Picture-prefixed names,
                // and the two sets are separate entries with separate types.
                Commands.Add("BriraLin.Word.WrapInLineWithText", typeof(WrapInLineWithTextCommandImpl));
                Commands.Add("BriraLin.Word.WrapSquare", typeof(WrapSquareCommandImpl));
                Commands.Add("BriraLin.Word.WrapTight", typeof(WrapTightCommandImpl));
                Commands.Add("BriraLin.Word.WrapThrough", typeof(WrapThroughCommandImpl));
                Commands.Add("BriraLin.Word.WrapTopBottom", typeof(WrapTopBottomCommandImpl));
                Commands.Add("BriraLin.Word.WrapBehindText", typeof(WrapBehindTextCommandImpl));
                Commands.Add("BriraLin.Word.WrapInFrontText", typeof(WrapInFrontTextCommandImpl));
                Commands.Add("BriraLin.Word.WrapEditWrapPoints", typeof(WrapEditWrapPointsCommandImpl));
                Commands.Add("BriraLin.Word.WrapMoveWithText", typeof(WrapMoveWithTextCommandImpl));
                Commands.Add("BriraLin.Word.WrapFixPositionPage", typeof(WrapFixPositionPageCommandImpl));
                Commands.Add("BriraLin.Word.WrapMoreLayoutOptions", typeof(WrapMoreLayoutOptionsCommandImpl));
                Commands.Add("BriraLin.Word.WrapSetDefaultLayout", typeof(WrapSetDefaultLayoutCommandImpl));
                // BringForward through SendBehindText are six ordering keys. The Object-prefixed
                // keys near the end repeat these six with their own types.
                Commands.Add("BriraLin.Word.BringForward", typeof(BringForwardCommandImpl));
                Commands.Add("BriraLin.Word.BringFront", typeof(BringFrontCommandImpl));
                Commands.Add("BriraLin.Word.BringFrontText", typeof(BringFrontTextCommandImpl));
                Commands.Add("BriraLin.Word.SendBackward", typeof(SendBackwardCommandImpl));
                Commands.Add("BriraLin.Word.SendBack", typeof(SendBackCommandImpl));
                Commands.Add("BriraLin.Word.SendBehindText", typeof(SendBehindTextCommandImpl));
                Commands.Add("BriraLin.Word.SelectionPane", typeof(SelectionPaneCommandImpl));
                // The alignment keys, including AlignPage, AlignMargin and AlignSelectedObjects,
                // are each a separate Type entry, as are the guide and grid settings that follow.
                Commands.Add("BriraLin.Word.AlignLeft", typeof(AlignLeftCommandImpl));
                Commands.Add("BriraLin.Word.AlignCenter", typeof(AlignCenterCommandImpl));
                Commands.Add("BriraLin.Word.AlignRight", typeof(AlignRightCommandImpl));
                Commands.Add("BriraLin.Word.AlignTop", typeof(AlignTopCommandImpl));
                Commands.Add("BriraLin.Word.AlignMiddle", typeof(AlignMiddleCommandImpl));
                Commands.Add("BriraLin.Word.AlignBottom", typeof(AlignBottomCommandImpl));
                Commands.Add("BriraLin.Word.DistributeHorizontally", typeof(DistributeHorizontallyCommandImpl));
                Commands.Add("BriraLin.Word.DistributeVertically", typeof(DistributeVerticallyCommandImpl));
                Commands.Add("BriraLin.Word.AlignPage", typeof(AlignPageCommandImpl));
                Commands.Add("BriraLin.Word.AlignMargin", typeof(AlignMarginCommandImpl));
                Commands.Add("BriraLin.Word.AlignSelectedObjects", typeof(AlignSelectedObjectsCommandImpl));
                Commands.Add("BriraLin.Word.UseAlignmentGuides", typeof(UseAlignmentGuidesCommandImpl));
                Commands.Add("BriraLin.Word.ViewGridlines", typeof(ViewGridlinesCommandImpl));
                Commands.Add("BriraLin.Word.GridSettings", typeof(GridSettingsCommandImpl));
                // The grouping, rotation and flip keys are Type entries. RotateRight and
                // RotateLeft are separate entries, as are FlipVertical and FlipHorizontal.
                Commands.Add("BriraLin.Word.ObjectsGroup", typeof(ObjectsGroupCommandImpl));
                Commands.Add("BriraLin.Word.ObjectsRegroup", typeof(ObjectsRegroupCommandImpl));
                Commands.Add("BriraLin.Word.ObjectsUngroup", typeof(ObjectsUngroupCommandImpl));
                Commands.Add("BriraLin.Word.ObjectRotate", typeof(ObjectRotateCommandImpl));
                Commands.Add("BriraLin.Word.RotateRight", typeof(RotateRightCommandImpl));
                Commands.Add("BriraLin.Word.RotateLeft", typeof(RotateLeftCommandImpl));
                Commands.Add("BriraLin.Word.FlipVertical", typeof(FlipVerticalCommandImpl));
                Commands.Add("BriraLin.Word.FlipHorizontal", typeof(FlipHorizontalCommandImpl));
                Commands.Add("BriraLin.Word.MoreRotationOptions", typeof(MoreRotationOptionsCommandImpl));
                // The table-of-contents keys start the references set. TOCUpdateTable here and
                // UpdateTable further down are different keys with different types.
                Commands.Add("BriraLin.Word.TableContents", typeof(TableContentsCommandImpl));
                Commands.Add("BriraLin.Word.MoreTablesContents", typeof(MoreTablesContentsCommandImpl));
                Commands.Add("BriraLin.Word.CustomTableContents", typeof(CustomTableContentsCommandImpl));
                Commands.Add("BriraLin.Word.RemoveTableContents", typeof(RemoveTableContentsCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionTableContents", typeof(SaveSelectionTableContentsCommandImpl));
                Commands.Add("BriraLin.Word.TOCAddText", typeof(TOCAddTextCommandImpl));
                Commands.Add("BriraLin.Word.TOCUpdateTable", typeof(TOCUpdateTableCommandImpl));
                // The footnote and endnote keys each get their own insert, next and previous
                // entries, and ShowNotes serves both.
                Commands.Add("BriraLin.Word.InsertFootnote", typeof(InsertFootnoteCommandImpl));
                Commands.Add("BriraLin.Word.InsertEndnote", typeof(InsertEndnoteCommandImpl));
                Commands.Add("BriraLin.Word.ShowNotes", typeof(ShowNotesCommandImpl));
                Commands.Add("BriraLin.Word.NextFootnote", typeof(NextFootnoteCommandImpl));
                Commands.Add("BriraLin.Word.PreviousFootnote", typeof(PreviousFootnoteCommandImpl));
                Commands.Add("BriraLin.Word.NextEndnote", typeof(NextEndnoteCommandImpl));
                Commands.Add("BriraLin.Word.PreviousEndnote", typeof(PreviousEndnoteCommandImpl));
                // The source, placeholder, style and bibliography keys are Type entries.
                // InsertBibliography and Bibliography are distinct keys.
                Commands.Add("BriraLin.Word.AddNewSource", typeof(AddNewSourceCommandImpl));
                Commands.Add("BriraLin.Word.AddNewPlaceholder", typeof(AddNewPlaceholderCommandImpl));
                Commands.Add("BriraLin.Word.ManageSources", typeof(ManageSourcesCommandImpl));
                Commands.Add("BriraLin.Word.BiblioStyle", typeof(BiblioStyleCommandImpl));
                Commands.Add("BriraLin.Word.Bibliography", typeof(BibliographyCommandImpl));
                Commands.Add("BriraLin.Word.InsertBibliography", typeof(InsertBibliographyCommandImpl));
                Commands.Add("BriraLin.Word.SaveSelectionBibliography", typeof(SaveSelectionBibliographyCommandImpl));
                // InsertCaption, InsertTableFigures, UpdateTableCaptions and
                // CrossReferenceCaptions are separate Type entries, distinct from the
                // CrossReference key in the insert block.
                Commands.Add("BriraLin.Word.InsertCaption", typeof(InsertCaptionCommandImpl));
                Commands.Add("BriraLin.Word.InsertTableFigures", typeof(InsertTableFiguresCommandImpl));
                Commands.Add("BriraLin.Word.UpdateTableCaptions", typeof(UpdateTableCaptionsCommandImpl));
                Commands.Add("BriraLin.Word.CrossReferenceCaptions", typeof(CrossReferenceCaptionsCommandImpl));
                Commands.Add("BriraLin.Word.MarkEntry", typeof(MarkEntryCommandImpl));
                Commands.Add("BriraLin.Word.InsertIndex", typeof(InsertIndexCommandImpl));
                Commands.Add("BriraLin.Word.UpdateIndex", typeof(UpdateIndexCommandImpl));
                Commands.Add("BriraLin.Word.MarkCitation", typeof(MarkCitationCommandImpl));
                Commands.Add("BriraLin.Word.InsertTableAuthorities", typeof(InsertTableAuthoritiesCommandImpl));
                // UpdateTable, with no qualifier, is distinct from TOCUpdateTable and
                // UpdateTableCaptions. To tell the three apart, a lookup must match the whole key
                // exactly.
                Commands.Add("BriraLin.Word.UpdateTable", typeof(UpdateTableCommandImpl));
                // The mailings keys, from CreateEnvelopes through SendEmailMessages, are Type
                // entries with no instances. MailMergeEnvelopes and CreateEnvelopes are two
                // different keys.
                Commands.Add("BriraLin.Word.CreateEnvelopes", typeof(CreateEnvelopesCommandImpl));
                Commands.Add("BriraLin.Word.CreateLabels", typeof(CreateLabelsCommandImpl));
                Commands.Add("BriraLin.Word.MailMergeLetters", typeof(MailMergeLettersCommandImpl));
                Commands.Add("BriraLin.Word.MailMergeEmailMessages", typeof(MailMergeEmailMessagesCommandImpl));
                Commands.Add("BriraLin.Word.MailMergeEnvelopes", typeof(MailMergeEnvelopesCommandImpl));
                Commands.Add("BriraLin.Word.MailMergeLabels", typeof(MailMergeLabelsCommandImpl));
                Commands.Add("BriraLin.Word.MailMergeDirectory", typeof(MailMergeDirectoryCommandImpl));
                Commands.Add("BriraLin.Word.MailMergeNormalDocument", typeof(MailMergeNormalDocumentCommandImpl));
                Commands.Add("BriraLin.Word.MailMergeWizard", typeof(MailMergeWizardCommandImpl));
                Commands.Add("BriraLin.Word.RecipientsTypeNewList", typeof(RecipientsTypeNewListCommandImpl));
                Commands.Add("BriraLin.Word.RecipientsUseExistingList", typeof(RecipientsUseExistingListCommandImpl));
                Commands.Add("BriraLin.Word.RecipientsFromOutlookContacts", typeof(RecipientsFromOutlookContactsCommandImpl));
                Commands.Add("BriraLin.Word.EditRecipientList", typeof(EditRecipientListCommandImpl));
                Commands.Add("BriraLin.Word.HighlightMergeFields", typeof(HighlightMergeFieldsCommandImpl));
                Commands.Add("BriraLin.Word.AddressBlock", typeof(AddressBlockCommandImpl));
                Commands.Add("BriraLin.Word.GreetingLine", typeof(GreetingLineCommandImpl));
                Commands.Add("BriraLin.Word.InsertMergeField", typeof(InsertMergeFieldCommandImpl));
                Commands.Add("BriraLin.Word.MailingRules", typeof(MailingRulesCommandImpl));
                Commands.Add("BriraLin.Word.MatchFields", typeof(MatchFieldsCommandImpl));
                Commands.Add("BriraLin.Word.UpdateLabels", typeof(UpdateLabelsCommandImpl));
                Commands.Add("BriraLin.Word.PreviewResults", typeof(PreviewResultsCommandImpl));
                // FirstRecord, PreviousRecord, GotoRecord, NextRecord and LastRecord are five
                // separate navigation keys. GotoRecord is written with a lower-case t, unlike the
                // GoTo key in the editing block.
                Commands.Add("BriraLin.Word.FirstRecord", typeof(FirstRecordCommandImpl));
                Commands.Add("BriraLin.Word.PreviousRecord", typeof(PreviousRecordCommandImpl));
                Commands.Add("BriraLin.Word.GotoRecord", typeof(GotoRecordCommandImpl));
                Commands.Add("BriraLin.Word.NextRecord", typeof(NextRecordCommandImpl));
                Commands.Add("BriraLin.Word.LastRecord", typeof(LastRecordCommandImpl));
                Commands.Add("BriraLin.Word.FindRecipient", typeof(FindRecipientCommandImpl));
                Commands.Add("BriraLin.Word.CheckErrors", typeof(CheckErrorsCommandImpl));
                Commands.Add("BriraLin.Word.EditIndividualDocuments", typeof(EditIndividualDocumentsCommandImpl));
                Commands.Add("BriraLin.Word.PrintDocuments", typeof(PrintDocumentsCommandImpl));
                Commands.Add("BriraLin.Word.SendEmailMessages", typeof(SendEmailMessagesCommandImpl));
                // The proofing, translation and language keys are Type entries. Spelling and
                // SpellingGrammar are separate keys.
                Commands.Add("BriraLin.Word.Spelling", typeof(SpellingCommandImpl));
                Commands.Add("BriraLin.Word.SpellingGrammar", typeof(SpellingGrammarCommandImpl));
                Commands.Add("BriraLin.Word.Thesaurus", typeof(ThesaurusCommandImpl));
                Commands.Add("BriraLin.Word.WordCount", typeof(WordCountCommandImpl));
                Commands.Add("BriraLin.Word.TranslateDocument", typeof(TranslateDocumentCommandImpl));
                Commands.Add("BriraLin.Word.TranslateSelectedText", typeof(TranslateSelectedTextCommandImpl));
                Commands.Add("BriraLin.Word.TranslatorPreferences", typeof(TranslatorPreferencesCommandImpl));
                Commands.Add("BriraLin.Word.SetProofingLanguage", typeof(SetProofingLanguageCommandImpl));
                Commands.Add("BriraLin.Word.LanguagePreferences", typeof(LanguagePreferencesCommandImpl));
                // The review comment keys are separate from NewComment in the insert block.
                // DeleteAllComments and DeleteDocumentComments are two distinct entries.
                Commands.Add("BriraLin.Word.ReviewNewComment", typeof(ReviewNewCommentCommandImpl));
                Commands.Add("BriraLin.Word.ReviewCommentDelete", typeof(ReviewCommentDeleteCommandImpl));
                Commands.Add("BriraLin.Word.DeleteAllComments", typeof(DeleteAllCommentsCommandImpl));
                Commands.Add("BriraLin.Word.DeleteDocumentComments", typeof(DeleteDocumentCommentsCommandImpl));
                Commands.Add("BriraLin.Word.ReviewCommentPrevious", typeof(ReviewCommentPreviousCommandImpl));
                Commands.Add("BriraLin.Word.ReviewCommentNext", typeof(ReviewCommentNextCommandImpl));
                Commands.Add("BriraLin.Word.ReviewCommentShowComments", typeof(ReviewCommentShowCommentsCommandImpl));
                // The tracking and markup display keys are each a single Type entry.
                // ReviewingPaneVert and ReviewingPaneHor split the pane orientations into two
                // keys.
                Commands.Add("BriraLin.Word.TrackChanges", typeof(TrackChangesCommandImpl));
                Commands.Add("BriraLin.Word.LockTracking", typeof(LockTrackingCommandImpl));
                Commands.Add("BriraLin.Word.SimpleMarkup", typeof(SimpleMarkupCommandImpl));
                Commands.Add("BriraLin.Word.InsertionsDeletions", typeof(InsertionsDeletionsCommandImpl));
                Commands.Add("BriraLin.Word.Formatting", typeof(FormattingCommandImpl));
                Commands.Add("BriraLin.Word.HighlightUpdates", typeof(HighlightUpdatesCommandImpl));
                Commands.Add("BriraLin.Word.OtherAuthors", typeof(OtherAuthorsCommandImpl));
                Commands.Add("BriraLin.Word.ShowRevisionsBalloons", typeof(ShowRevisionsBalloonsCommandImpl));
                Commands.Add("BriraLin.Word.ShowAllRevisionsInline", typeof(ShowAllRevisionsInlineCommandImpl));
                Commands.Add("BriraLin.Word.ShowOnlyInBalloons", typeof(ShowOnlyInBalloonsCommandImpl));
                Commands.Add("BriraLin.Word.ReviewingPaneVert", typeof(ReviewingPaneVertCommandImpl));
                Commands.Add("BriraLin.Word.ReviewingPaneHor", typeof(ReviewingPaneHorCommandImpl));
                // The five Accept keys and the five Reject keys mirror each other, except that the
                // single-change entries are named AcceptThisChange and RejectChange. Each must be
                // looked up by its own spelling.
                Commands.Add("BriraLin.Word.AcceptMoveNext", typeof(AcceptMoveNextCommandImpl));
                Commands.Add("BriraLin.Word.AcceptThisChange", typeof(AcceptThisChangeCommandImpl));
                Commands.Add("BriraLin.Word.AcceptAllChangesShown", typeof(AcceptAllChangesShownCommandImpl));
                Commands.Add("BriraLin.Word.AcceptAllChanges", typeof(AcceptAllChangesCommandImpl));
                Commands.Add("BriraLin.Word.AcceptAllChangesStopTracking", typeof(AcceptAllChangesStopTrackingCommandImpl));
                Commands.Add("BriraLin.Word.RejectMoveNext", typeof(RejectMoveNextCommandImpl));
                Commands.Add("BriraLin.Word.RejectChange", typeof(RejectChangeCommandImpl));
                Commands.Add("BriraLin.Word.RejectAllChangesShown", typeof(RejectAllChangesShownCommandImpl));
                Commands.Add("BriraLin.Word.RejectAllChanges", typeof(RejectAllChangesCommandImpl));
                Commands.Add("BriraLin.Word.RejectAllChangesStopTracking", typeof(RejectAllChangesStopTrackingCommandImpl));
                Commands.Add("BriraLin.Word.ChangesPrevious", typeof(ChangesPreviousCommandImpl));
                Commands.Add("BriraLin.Word.ChangesNext", typeof(ChangesNextCommandImpl));
                // The compare, combine, blocking and editing-restriction keys are Type entries,
                // closing the review set.
                Commands.Add("BriraLin.Word.ReviewCompare", typeof(ReviewCompareCommandImpl));
                Commands.Add("BriraLin.Word.ReviewCombine", typeof(ReviewCombineCommandImpl));
                Commands.Add("BriraLin.Word.ReviewShowSourceDocuments", typeof(ReviewShowSourceDocumentsCommandImpl));
                Commands.Add("BriraLin.Word.BlockAuthors", typeof(BlockAuthorsCommandImpl));
                Commands.Add("BriraLin.Word.ReleaseAllMyBlockedAreas", typeof(ReleaseAllMyBlockedAreasCommandImpl));
                Commands.Add("BriraLin.Word.RestrictEditing", typeof(RestrictEditingCommandImpl));
                // The view-mode keys and the ruler, gridlines and navigation toggles are Type
                // entries. ShowGridlines here, ViewGridlines in the arrange set and
                // TableViewGridlines and TableShowGridlines in the table set are four different
                // keys.
                Commands.Add("BriraLin.Word.ViewReadMode", typeof(ViewReadModeCommandImpl));
                Commands.Add("BriraLin.Word.ViewPrintLayout", typeof(ViewPrintLayoutCommandImpl));
                Commands.Add("BriraLin.Word.ViewWebLayout", typeof(ViewWebLayoutCommandImpl));
                Commands.Add("BriraLin.Word.ViewOutline", typeof(ViewOutlineCommandImpl));
                Commands.Add("BriraLin.Word.ViewDraft", typeof(ViewDraftCommandImpl));
                Commands.Add("BriraLin.Word.ShowRuler", typeof(ShowRulerCommandImpl));
                Commands.Add("BriraLin.Word.ShowGridlines", typeof(ShowGridlinesCommandImpl));
                Commands.Add("BriraLin.Word.ShowNavigationPane", typeof(ShowNavigationPaneCommandImpl));
                // ViewZoom, View100, ViewOnePage, ViewMultiplePages and ViewPageWidth are separate
                // zoom keys, each with its own Type.
                Commands.Add("BriraLin.Word.ViewZoom", typeof(ViewZoomCommandImpl));
                Commands.Add("BriraLin.Word.View100", typeof(View100CommandImpl));
                Commands.Add("BriraLin.Word.ViewOnePage", typeof(ViewOnePageCommandImpl));
                Commands.Add("BriraLin.Word.ViewMultiplePages", typeof(ViewMultiplePagesCommandImpl));
                Commands.Add("BriraLin.Word.ViewPageWidth", typeof(ViewPageWidthCommandImpl));
                // The window keys, from NewWindow to SwitchWindows, are Type entries.
                Commands.Add("BriraLin.Word.NewWindow", typeof(NewWindowCommandImpl));
                Commands.Add("BriraLin.Word.ArrangeAllWindows", typeof(ArrangeAllWindowsCommandImpl));
                Commands.Add("BriraLin.Word.SplitWindow", typeof(SplitWindowCommandImpl));
                Commands.Add("BriraLin.Word.ViewSideBySide", typeof(ViewSideBySideCommandImpl));
                Commands.Add("BriraLin.Word.SynchronousScrolling", typeof(SynchronousScrollingCommandImpl));
                Commands.Add("BriraLin.Word.ResetWindowPosition", typeof(ResetWindowPositionCommandImpl));
                Commands.Add("BriraLin.Word.SwitchWindows", typeof(SwitchWindowsCommandImpl));
                // ViewMacros, RecordMacro and PauseRecording here are separate from the
                // Dev-prefixed keys that follow. Each of the two sets has its own types, so
                // looking one up never returns the other.
                Commands.Add("BriraLin.Word.ViewMacros", typeof(ViewMacrosCommandImpl));
                Commands.Add("BriraLin.Word.RecordMacro", typeof(RecordMacroCommandImpl));
                Commands.Add("BriraLin.Word.PauseRecording", typeof(PauseRecordingCommandImpl));
                Commands.Add("BriraLin.Word.VisualBasic", typeof(VisualBasicCommandImpl));
                Commands.Add("BriraLin.Word.DevViewMacros", typeof(DevViewMacrosCommandImpl));
                Commands.Add("BriraLin.Word.DevRecordMacro", typeof(DevRecordMacroCommandImpl));
                Commands.Add("BriraLin.Word.DevPauseRecording", typeof(DevPauseRecordingCommandImpl));
                Commands.Add("BriraLin.Word.DevMacroSecurity", typeof(DevMacroSecurityCommandImpl));
                Commands.Add("BriraLin.Word.AddIns", typeof(AddInsCommandImpl));
                Commands.Add("BriraLin.Word.COMAddIns", typeof(COMAddInsCommandImpl));
                // The content-control keys, from RichTextControl to RepeatingSectionControl, are
                // nine Type entries. The developer keys after them finish that set.
                Commands.Add("BriraLin.Word.RichTextControl", typeof(RichTextControlCommandImpl));
                Commands.Add("BriraLin.Word.PlainTextControl", typeof(PlainTextControlCommandImpl));
                Commands.Add("BriraLin.Word.PictureControl", typeof(PictureControlCommandImpl));
                Commands.Add("BriraLin.Word.BuildingBlockControl", typeof(BuildingBlockControlCommandImpl));
                Commands.Add("BriraLin.Word.CheckBoxControl", typeof(CheckBoxControlCommandImpl));
                Commands.Add("BriraLin.Word.ComboBoxControl", typeof(ComboBoxControlCommandImpl));
                Commands.Add("BriraLin.Word.DropDownListControl", typeof(DropDownListControlCommandImpl));
                Commands.Add("BriraLin.Word.DatePickerControl", typeof(DatePickerControlCommandImpl));
                Commands.Add("BriraLin.Word.RepeatingSectionControl", typeof(RepeatingSectionControlCommandImpl));
                Commands.Add("BriraLin.Word.LegacyTools", typeof(LegacyToolsCommandImpl));
                Commands.Add("BriraLin.Word.DesignMode", typeof(DesignModeCommandImpl));
                Commands.Add("BriraLin.Word.DevProperties", typeof(DevPropertiesCommandImpl));
                Commands.Add("BriraLin.Word.DevGroup", typeof(DevGroupCommandImpl));
                Commands.Add("BriraLin.Word.DevUngroup", typeof(DevUngroupCommandImpl));
                Commands.Add("BriraLin.Word.XMLMappingPane", typeof(XMLMappingPaneCommandImpl));
                Commands.Add("BriraLin.Word.DocumentTemplate", typeof(DocumentTemplateCommandImpl));
                Commands.Add("BriraLin.Word.DocumentPanel", typeof(DocumentPanelCommandImpl));
                // The background-removal keys are Type entries. The keep, remove, delete-mark,
                // discard and keep-changes operations each have a key of their own.
                Commands.Add("BriraLin.Word.PictureRemoveBackground", typeof(PictureRemoveBackgroundCommandImpl));
                Commands.Add("BriraLin.Word.PictureMarkAreasKeep", typeof(PictureMarkAreasKeepCommandImpl));
                Commands.Add("BriraLin.Word.PictureMarkAreasRemove", typeof(PictureMarkAreasRemoveCommandImpl));
                Commands.Add("BriraLin.Word.PictureDeleteMark", typeof(PictureDeleteMarkCommandImpl));
                Commands.Add("BriraLin.Word.PictureDiscardChanges", typeof(PictureDiscardChangesCommandImpl));
                Commands.Add("BriraLin.Word.PictureKeepChanges", typeof(PictureKeepChangesCommandImpl));
                Commands.Add("BriraLin.Word.PictureCorrectionsOptions", typeof(PictureCorrectionsOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureCorrections", typeof(PictureCorrectionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureColorOptions", typeof(PictureColorOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureColorMoreVariations", typeof(PictureColorMoreVariationsCommandImpl));
                // PictureColorMoreVariationsDialog is an instance built here, next to a Type entry
                // with the same name minus Dialog.
                Commands.Add("BriraLin.Word.PictureColorMoreVariationsDialog", new PictureColorMoreVariationsDialogImpl());
                Commands.Add("BriraLin.Word.PictureSetTransparentColor", typeof(PictureSetTransparentColorCommandImpl));
                Commands.Add("BriraLin.Word.PictureSatToneRecolor", typeof(PictureSatToneRecolorCommandImpl));
                Commands.Add("BriraLin.Word.PictureArtisticEffectsOptions", typeof(PictureArtisticEffectsOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureArtisticEffect", typeof(PictureArtisticEffectCommandImpl));
                Commands.Add("BriraLin.Word.PictureStyles", typeof(PictureStylesCommandImpl));
                Commands.Add("BriraLin.Word.PictureOutlineColors", typeof(PictureOutlineColorsCommandImpl));
                // PictureOutlineColorsDialog is another instance built during Init, paired with
                // the PictureOutlineColors Type above it.
                Commands.Add("BriraLin.Word.PictureOutlineColorsDialog", new PictureOutlineColorsDialogImpl());
                Commands.Add("BriraLin.Word.PictureWeightMoreLines", typeof(PictureWeightMoreLinesCommandImpl));
                Commands.Add("BriraLin.Word.PictureWeights", typeof(PictureWeightsCommandImpl));
                Commands.Add("BriraLin.Word.PictureWeightSketched", typeof(PictureWeightSketchedCommandImpl));
                Commands.Add("BriraLin.Word.PictureWeightDashes", typeof(PictureWeightDashesCommandImpl));
                // The picture effect keys are Type entries. Options keys and plain effect keys,
                // such as PictureEffectsGlowOptions and PictureEffectsGlow, are separate entries.
                Commands.Add("BriraLin.Word.PictureEffectsBevelOptions", typeof(PictureEffectsBevelOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsGlowOptions", typeof(PictureEffectsGlowOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsPresetOptions", typeof(PictureEffectsPresetOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsReflOptions", typeof(PictureEffectsReflOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsRotationOptions", typeof(PictureEffectsRotationOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsPresetShadow", typeof(PictureEffectsPresetShadowCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsSoftAdgesOptions", typeof(PictureEffectsSoftAdgesOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsPresets", typeof(PictureEffectsPresetsCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsShadow", typeof(PictureEffectsShadowCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsReflection", typeof(PictureEffectsReflectionCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsGlow", typeof(PictureEffectsGlowCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsGlowColors", typeof(PictureEffectsGlowColorsCommandImpl));
                // PictureEffectsGlowColorsDialog is the last entry built with new. Every key after
                // it is a Type, so no add-in constructor runs from here to the end of the list.
                Commands.Add("BriraLin.Word.PictureEffectsGlowColorsDialog", new PictureEffectsGlowColorsDialogImpl());
                Commands.Add("BriraLin.Word.PictureEffectsSoftEdges", typeof(PictureEffectsSoftEdgesCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsBevel", typeof(PictureEffectsBevelCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsRotation", typeof(PictureEffectsRotationCommandImpl));
                Commands.Add("BriraLin.Word.PictureEffectsLayouts", typeof(PictureEffectsLayoutsCommandImpl));
                Commands.Add("BriraLin.Word.PicturePositions", typeof(PicturePositionsCommandImpl));
                Commands.Add("BriraLin.Word.PicturePositionOptions", typeof(PicturePositionOptionsCommandImpl));
                // These twelve Picture-prefixed wrap and position keys match the Wrap set above in
                // number, but they are separate entries with their own types.
                Commands.Add("BriraLin.Word.PictureInLineWithText", typeof(PictureInLineWithTextCommandImpl));
                Commands.Add("BriraLin.Word.PictureTextSquare", typeof(PictureTextSquareCommandImpl));
                Commands.Add("BriraLin.Word.PictureTextTight", typeof(PictureTextTightCommandImpl));
                Commands.Add("BriraLin.Word.PictureTextThrough", typeof(PictureTextThroughCommandImpl));
                Commands.Add("BriraLin.Word.PictureTextTopAndBottom", typeof(PictureTextTopAndBottomCommandImpl));
                Commands.Add("BriraLin.Word.PictureBehindText", typeof(PictureBehindTextCommandImpl));
                Commands.Add("BriraLin.Word.PictureInFrontText", typeof(PictureInFrontTextCommandImpl));
                Commands.Add("BriraLin.Word.PictureTextEditWrapPoints", typeof(PictureTextEditWrapPointsCommandImpl));
                Commands.Add("BriraLin.Word.PictureMoveWithText", typeof(PictureMoveWithTextCommandImpl));
                Commands.Add("BriraLin.Word.PictureFixPositionPage", typeof(PictureFixPositionPageCommandImpl));
                Commands.Add("BriraLin.Word.PictureMoreLayoutOptions", typeof(PictureMoreLayoutOptionsCommandImpl));
                Commands.Add("BriraLin.Word.PictureSetDefaultLayout", typeof(PictureSetDefaultLayoutCommandImpl));
                // The six Object-prefixed ordering keys match BringForward through SendBehindText
                // above, but each maps to its own Object-prefixed type.
                Commands.Add("BriraLin.Word.ObjectBringForward", typeof(ObjectBringForwardCommandImpl));
                Commands.Add("BriraLin.Word.ObjectBringToFront", typeof(ObjectBringToFrontCommandImpl));
                Commands.Add("BriraLin.Word.ObjectBringFrontText", typeof(ObjectBringFrontTextCommandImpl));
                Commands.Add("BriraLin.Word.ObjectSendBackward", typeof(ObjectSendBackwardCommandImpl));
                Commands.Add("BriraLin.Word.ObjectSendBack", typeof(ObjectSendBackCommandImpl));
                Commands.Add("BriraLin.Word.ObjectSendBehindText", typeof(ObjectSendBehindTextCommandImpl));
                // The crop and size keys close the list. PictureCrop, PictureCropToShape,
                // PictureFillCrop and PictureFitCrop are four distinct entries.
                Commands.Add("BriraLin.Word.PictureCrop", typeof(PictureCropCommandImpl));
                Commands.Add("BriraLin.Word.PictureCropToShape", typeof(PictureCropToShapeCommandImpl));
                Commands.Add("BriraLin.Word.PictureAspectRatio", typeof(PictureAspectRatioCommandImpl));
                Commands.Add("BriraLin.Word.PictureFillCrop", typeof(PictureFillCropCommandImpl));
                Commands.Add("BriraLin.Word.PictureFitCrop", typeof(PictureFitCropCommandImpl));
                Commands.Add("BriraLin.Word.PictureHeight", typeof(PictureHeightCommandImpl));
                Commands.Add("BriraLin.Word.PictureWidth", typeof(PictureWidthCommandImpl));
                // This is the last Add. A key added after it is also covered by the try, and it
                // must not repeat any key above.
                Commands.Add("BriraLin.Word.PictureSize", typeof(PictureSizeCommandImpl));
                // Count covers the whole dictionary, including any entries the caller had added
                // before Init. With an empty dictionary it equals the number of Add calls in this
                // method; with a dictionary that already held three entries, it reports three more
                // than that.
                AppLogger.Info($"WordCommands.Init: registered {Commands.Count} commands");
            }
            catch (Exception ex)
            {
                // The exception is passed to the logger with the message, so its type and stack
                // reach the log. The entries added before the failure are not removed.
                AppLogger.Fatal("WordCommands.Init: failed to register commands", ex);
                // A bare throw rethrows the same exception with its stack trace intact, so the
                // caller sees the original failure and can decide whether the add-in goes on
                // without its commands.
                throw;
            }
        }
    }
}
