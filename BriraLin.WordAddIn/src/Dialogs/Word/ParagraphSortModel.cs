/*
 * Holds the settings of a Word sort dialog and applies them to the current selection through
 * Word's Selection.Sort. InitializeInternalData must be called first: it fills the option lists,
 * decides between table and text mode, and may widen the selection to the whole table or story. It
 * records the original range and raises OnInitialize so the view can bind to the filled lists.
 * Apply maps the stored indexes and states to Sort arguments. Unload puts back the original
 * selection when nothing was changed. Every COM object read from Word is released in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Globalization;

using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
	using Word = Microsoft.Office.Interop.Word;

	/// <summary>
	/// Model for the sort dialog: holds the sort settings and
	/// applies the sort to the current Word selection.
	/// </summary>
	internal class ParagraphSortModel
	{
		/// <summary>
		/// Taken from the add-in module in the constructor and used for every selection and
		/// separator access.
		/// </summary>
		private Word._Application wordApp;
		public event EventHandler OnInitialize;

		#region FIELDS

		/// <summary>
		/// Set by the public setters only when a value actually changes; Unload checks it to decide
		/// whether to restore the original selection.
		/// </summary>
		private bool dirty = false;
		private AddinModule module = null;
		/// <summary>
		/// Range of the selection as it was before InitializeInternalData widened it; kept until
		/// Unload, which reselects and releases it.
		/// </summary>
		private Word.Range currentSelection = null;
		/// <summary>
		/// Fixed "Paragraphs" and "Headings" entries; in text mode Apply places them before the
		/// field keys, so sort-by index 0 means "Paragraphs".
		/// </summary>
		private List<string> sortByList = new List<string>();
		/// <summary>
		/// Holds only "(none)", which shifts the column keys by one so then-by index 0 means no
		/// secondary sort.
		/// </summary>
		private List<string> thenByList = new List<string>();
		private List<string> typeList = new List<string>();

		private int currentSortByIndex = 0;
		private int currentThenByIndex1 = 0;
		private int currentThenByIndex2 = 0;
		private int currentTypeIndex1 = 0;
		private int currentTypeIndex2 = 0;
		private int currentTypeIndex3 = 0;
		private int currentSortDirection1 = 0;
		private int currentSortDirection2 = 0;
		private int currentSortDirection3 = 0;
		private int currentHeaderRowState = 0;
		private int currentNoHeaderRowState = 0;
		/// <summary>
		/// Tabs is the default separator for text; table mode switches to commas during
		/// initialization.
		/// </summary>
		private int currentTabsState = 1;
		private int currentCommasState = 0;
		private int currentOtherState = 0;
		/// <summary>
		/// Replaced by Word's DefaultTableSeparator at the end of InitializeInternalData, so this
		/// starting value is not what Apply sees.
		/// </summary>
		private string currentFieldSeparator = "_";
		private int currentSortColumnsState = 0;
		private int currentCaseSensitiveState = 0;
		/// <summary>
		/// Keyed by English culture name so each name appears once; currentLanguageIndex is a
		/// position among these keys.
		/// </summary>
		private Dictionary<string, CultureInfo> languageList = new Dictionary<string, CultureInfo>();
		/// <summary>
		/// Keys are "Column n" in table mode or "Field 1" in text mode; values are the trimmed text
		/// of the first cell or first word.
		/// </summary>
		private Dictionary<string, string> columnList = new Dictionary<string, string>();
		/// <summary>
		/// -1 means no entry matched the UI culture, which makes GetWordSortLanguage fall back to
		/// US English.
		/// </summary>
		private int currentLanguageIndex = -1;
		private bool sortTableMode = false;
		private bool tableWithHeader = false;
		private bool withHeaderTableSelected = false;
		private bool partiallyTableSelected = false;
		/// <summary>
		/// True when the user's selection had a nonzero length; when false the code widened the
		/// selection itself.
		/// </summary>
		private bool initiallySelected = false;
		#endregion
		
		#region PROPERTIES
		public bool SortTableMode
		{
			get { return this.sortTableMode; }
		}

		public bool TableWithHeader
		{
			get { return this.tableWithHeader; }
		}

		public bool WithHeaderTableSelected
		{
			get { return this.withHeaderTableSelected; }
		}

		public bool PartiallyTableSelected
		{
			get { return this.partiallyTableSelected; }
		}

		/// <summary>
		///  Property corresponding to the data
		///  that is presented on the view.
		/// </summary>
		public List<string> SortByItems
		{
			get { return sortByList; }
		}

		public List<string> ThenByItems
		{
			get { return thenByList; }
		}

		public List<string> TypeItems
		{
			get { return typeList; }
		}

		public Dictionary<string, CultureInfo> LanguageList
		{
			get { return languageList; }
		}

		public int CurrentSortByIndex
		{
			get { return this.currentSortByIndex; }
			set
			{
				if (this.currentSortByIndex != value)
				{
					this.currentSortByIndex = value;
					dirty = true;
				}
			}
		}

		public int CurrentThenByIndex1
		{
			get { return this.currentThenByIndex1; }
			set
			{
				if (this.currentThenByIndex1 != value)
				{
					this.currentThenByIndex1 = value;
					dirty = true;
				}
			}
		}

		public int CurrentThenByIndex2
		{
			get { return this.currentThenByIndex2; }
			set
			{
				if (this.currentThenByIndex2 != value)
				{
					this.currentThenByIndex2 = value;
					dirty = true;
				}
			}
		}

		public int CurrentTypeIndex1
		{
			get { return this.currentTypeIndex1; }
			set
			{
				if (this.currentTypeIndex1 != value)
				{
					this.currentTypeIndex1 = value;
					dirty = true;
				}
			}
		}

		public int CurrentTypeIndex2
		{
			get { return this.currentTypeIndex2; }
			set
			{
				if (this.currentTypeIndex2 != value)
				{
					this.currentTypeIndex2 = value;
					dirty = true;
				}
			}
		}

		public int CurrentTypeIndex3
		{
			get { return this.currentTypeIndex3; }
			set
			{
				if (this.currentTypeIndex3 != value)
				{
					this.currentTypeIndex3 = value;
					dirty = true;
				}
			}
		}

		public int CurrentSortDirection1
		{
			get { return this.currentSortDirection1; }
			set
			{
				if (this.currentSortDirection1 != value)
				{
					this.currentSortDirection1 = value;
					dirty = true;
				}
			}
		}

		public int CurrentSortDirection2
		{
			get { return this.currentSortDirection2; }
			set
			{
				if (this.currentSortDirection2 != value)
				{
					this.currentSortDirection2 = value;
					dirty = true;
				}
			}
		}

		public int CurrentSortDirection3
		{
			get { return this.currentSortDirection3; }
			set
			{
				if (this.currentSortDirection3 != value)
				{
					this.currentSortDirection3 = value;
					dirty = true;
				}
			}
		}

		public int CurrentHeaderRowState
		{
			get { return this.currentHeaderRowState; }
			set
			{
				if (this.currentHeaderRowState != value)
				{
					this.currentHeaderRowState = value;
					dirty = true;
				}
			}
		}

		public int CurrentNoHeaderRowState
		{
			get { return this.currentNoHeaderRowState; }
			set
			{
				if (this.currentNoHeaderRowState != value)
				{
					this.currentNoHeaderRowState = value;
					dirty = true;
				}
			}
		}

		public int CurrentTabsState
		{
			get { return this.currentTabsState; }
			set
			{
				if (this.currentTabsState != value)
				{
					this.currentTabsState = value;
					dirty = true;
				}
			}
		}

		/// <summary>
		/// Writes the same field as CurrentTabsState but leaves dirty unset, so the view can update
		/// the value without counting it as a user change; the other underscore properties do the
		/// same for their fields.
		/// </summary>
		public int _CurrentTabsState
		{
			get { return this.currentTabsState; }
			set { this.currentTabsState = value; }
		}

		public int CurrentCommasState
		{
			get { return this.currentCommasState; }
			set
			{
				if (this.currentCommasState != value)
				{
					this.currentCommasState = value;
					dirty = true;
				}
			}
		}

		public int _CurrentCommasState
		{
			get { return this.currentCommasState; }
			set { this.currentCommasState = value; }
		}

		public int CurrentOtherState
		{
			get { return this.currentOtherState; }
			set
			{
				if (this.currentOtherState != value)
				{
					this.currentOtherState = value;
					dirty = true;
				}
			}
		}

		public int _CurrentOtherState
		{
			get { return this.currentOtherState; }
			set { this.currentOtherState = value; }
		}

		public string CurrentFieldSeparator
		{
			get { return this.currentFieldSeparator; }
			set { if (currentFieldSeparator != value) { currentFieldSeparator = value; dirty = true; } }
		}

		public int CurrentSortColumnsState
		{
			get { return this.currentSortColumnsState; }
			set
			{
				if (this.currentSortColumnsState != value)
				{
					this.currentSortColumnsState = value;
					dirty = true;
				}
			}
		}

		public int _CurrentSortColumnsState
		{
			get { return this.currentSortColumnsState; }
			set { this.currentSortColumnsState = value; }
		}

		public int CurrentCaseSensitiveState
		{
			get { return this.currentCaseSensitiveState; }
			set
			{
				if (this.currentCaseSensitiveState != value)
				{
					this.currentCaseSensitiveState = value;
					dirty = true;
				}
			}
		}

		public int _CurrentCaseSensitiveState
		{
			get { return this.currentCaseSensitiveState; }
			set { this.currentCaseSensitiveState = value; }
		}

		public int CurrentLanguageIndex
		{
			get { return this.currentLanguageIndex; }
			set
			{
				if (this.currentLanguageIndex != value)
				{
					this.currentLanguageIndex = value;
					dirty = true;
				}
			}
		}

		public int _CurrentLanguageIndex
		{
			get { return this.currentLanguageIndex; }
			set { this.currentLanguageIndex = value; }
		}

		public Dictionary<string, string> ColumnList
		{
			get { return this.columnList; }
		}
		#endregion

		/// <summary>
		/// Requires AddinModule.CurrentInstance to be set before the model is created.
		/// </summary>
		public ParagraphSortModel()
		{
			this.module = AddinModule.CurrentInstance;
			this.wordApp = module.WordApp;
		}

		/// <summary>
		/// Fills the lists and reads the current selection (table or text).
		/// </summary>
		public void InitializeInternalData()
		{
			// The lists are appended to rather than cleared, so calling this twice would duplicate
			// their entries.
			int index;

			sortByList.Add("Paragraphs");
			sortByList.Add("Headings");

			thenByList.Add("(none)");

			typeList.Add("Text");
			typeList.Add("Number");
			typeList.Add("Date");

			CultureInfo cultureInfo;
			index = -1;
			// Every WdLanguageID value with a positive code that .NET can resolve to a culture is
			// offered; codes without a culture are skipped quietly.
			foreach (var val in Enum.GetValues(typeof(Word.WdLanguageID)))
			{
				int languageCode = Convert.ToInt32(val);
				if (languageCode > 0)
				{
					cultureInfo = null;
					try
					{
						cultureInfo = CultureInfo.GetCultureInfo(languageCode);
					}
					catch (System.Globalization.CultureNotFoundException) { }
					catch (Exception ex) { Common.AppLogger.Warn("Suppressed exception", ex); }
					// index counts only added entries, so it stays equal to the key's position in
					// languageList, which is how GetWordSortLanguage looks a culture up again.
					if (!(cultureInfo is null) && !(languageList.ContainsKey(cultureInfo.EnglishName)))
					{
						languageList.Add(cultureInfo.EnglishName, cultureInfo);
						index++;
						// Only the first culture matching the UI culture's LCID is chosen; later
						// duplicates do not move the index.
						if (this.currentLanguageIndex == -1 && cultureInfo.LCID == CultureInfo.CurrentUICulture.LCID)
							this.currentLanguageIndex = index;
					}
				}
			}

			Word.Selection sel = wordApp.Selection;
			if (!(sel is null))
			{
				currentSelection = sel.Range;
				try
				{
					// Table mode is chosen only when the selected paragraphs form one run of table
					// paragraphs starting at the first paragraph; see IsTableSelected.
					if (IsTableSelected(sel))
					{
						ReadTable(sel);

						this.sortTableMode = true;
						// Table sorts start with commas instead of tabs as the separator.
						this.currentTabsState = 0;
						this.currentCommasState = 1;
						if (tableWithHeader)
						{
							this.currentHeaderRowState = 1;
							this.currentNoHeaderRowState = 0;
						}
					}
					else
					{
						CheckTextSelectionMode(sel);
						// A bare cursor in text widens the selection to the whole story, so the
						// sort covers the entire text.
						if (!initiallySelected)
						{
							sel.WholeStory();
						}
						ReadText(sel);
					}
				}
				finally
				{
					BriraLin.Common.ComObjects.Release(sel);
				}
			}

			// Read after the selection is handled so the dialog shows Word's current separator;
			// Apply writes it back only if the user changed it.
			this.currentFieldSeparator = this.wordApp.DefaultTableSeparator;

			// Copying the delegate into a local before the null check avoids a race if a
			// subscriber detaches between the check and the call.
			EventHandler handler = OnInitialize;
			if (!(handler is null))
				handler(this, EventArgs.Empty);
		}

		public void Unload()
		{
			try
			{
				// The original range is reselected only when no setting changed and the selection
				// had been widened by the model, so the user's cursor goes back where it was.
				if (dirty == false)
				{
					if (!initiallySelected)
					{
						if (!(currentSelection is null))
							currentSelection.Select();
					}
				}

				if (!(currentSelection is null))
					BriraLin.Common.ComObjects.Release(currentSelection);
			}
			catch(Exception ex) { Common.AppLogger.Warn("Suppressed exception", ex); }
		}

		/// <summary>
		/// Sorts the current selection with the settings held by the model.
		/// </summary>
		public void Apply()
		{
			Word.Selection sel = wordApp.Selection;
			if (!(sel is null))
			{
				try
				{
					// This must run before the Sort call, because the "other" separator option
					// makes Word split fields on DefaultTableSeparator.
					if (wordApp.DefaultTableSeparator != currentFieldSeparator)
						wordApp.DefaultTableSeparator = currentFieldSeparator;

					//
					// Word.Application.Selection.Sort parameters
					object paramExcludeHeader = System.Reflection.Missing.Value;			//   bool
					//																		//   false  = Sorts all rows in the range or selection. The default value.
					//																		//   true   = Treats the header row as a separate row and excludes it from sorting. 
					object paramFieldNumber = System.Reflection.Missing.Value;				//   String						Optional
					object paramSortFieldType = System.Reflection.Missing.Value;			//   WdSortFieldType				Optional
					object paramSortOrder = System.Reflection.Missing.Value;				//   WdSortOrder				Optional
					//	wdSortOrderAscending		0	Sorts text and numbers in ascending order (A to Z, 0 to 9) and dates from earliest date to latest.
					//	wdSortOrderDescending		1	Sorts text and numbers in descending order (Z to A, 9 to 0) and dates from the latest date to the earliest.
					//
					// For second and third sorts.
					object paramFieldNumber2 = System.Reflection.Missing.Value;				//   String						Optional
					object paramSortFieldType2 = System.Reflection.Missing.Value;			//   WdSortFieldType			Optional
					object paramSortOrder2 = System.Reflection.Missing.Value;				//   WdSortOrder				Optional
					object paramFieldNumber3 = System.Reflection.Missing.Value;				//   String						Optional
					object paramSortFieldType3 = System.Reflection.Missing.Value;			//   WdSortFieldType			Optional
					object paramSortOrder3 = System.Reflection.Missing.Value;				//   WdSortOrder				Optional
					//
					object paramSortColumn = System.Reflection.Missing.Value;					//   bool						Optional
					//	true to sort the column only (not the rows)
					//	false sort the rows of the specified table.
					object paramSeparator = System.Reflection.Missing.Value;				//   WdSortSeparator			Optional
					object paramCaseSensitive = System.Reflection.Missing.Value;			//   bool						Optional
					object paramBidiSort = System.Reflection.Missing.Value;					//   bool						Optional
					object paramIgnoreThe = System.Reflection.Missing.Value;				//   bool						Optional
					object paramIgnoreKashida = System.Reflection.Missing.Value;			//   bool						Optional
					object paramIgnoreDiacritics = System.Reflection.Missing.Value;			//   bool						Optional
					object paramIgnoreHe = System.Reflection.Missing.Value;					//   bool						Optional
					object paramLanguageID = System.Reflection.Missing.Value;				//   WdLanguageID				Optional
					// The subfield arguments are always "Paragraphs"; all arguments left as
					// Missing.Value let Word apply its own defaults.
					object paramSubFieldNumber = "Paragraphs";
					object paramSubFieldNumber2 = "Paragraphs";
					object paramSubFieldNumber3 = "Paragraphs";

					List<string> columnHeaders = new List<string>();
					// In table mode sort-by indexes map straight onto column keys; e.g. index 0
					// gives "Column 1", or the first selected column's key in a partial selection.
					// In text mode the two fixed entries come first, so index 2 gives "Field 1".
					if (sortTableMode)
					{
						columnHeaders.AddRange(columnList.Keys);
					}
					else
					{
						columnHeaders.AddRange(sortByList);
						columnHeaders.AddRange(columnList.Keys);
					}

					// Both then-by lists start with "(none)", so for a table index 1 gives "Column
					// 1" and index 0 is handled below as no key.
					List<string> columnHeaders2 = new List<string>();
					columnHeaders2.AddRange(thenByList);
					columnHeaders2.AddRange(columnList.Keys);

					List<string> columnHeaders3 = new List<string>();
					columnHeaders3.AddRange(thenByList);
					columnHeaders3.AddRange(columnList.Keys);

					// The header row is excluded from the sort when the header-row state is set.
					paramExcludeHeader = (currentHeaderRowState == 1 ? true : false);
					// A negative sort-by index passes an empty field name.
					paramFieldNumber = currentSortByIndex >= 0 ? columnHeaders[currentSortByIndex] : "";
					paramSortFieldType = GetWordSortFieldType(currentTypeIndex1);
					paramSortOrder = GetWordSortOrder(currentSortDirection1);
					// Index 0 selects "(none)" and sends an empty field name, so no second sort
					// key is used; the third key works the same way.
					paramFieldNumber2 = currentThenByIndex1 > 0 ? columnHeaders2[currentThenByIndex1] : "";
					paramSortFieldType2 = GetWordSortFieldType(currentTypeIndex2);
					paramSortOrder2 = GetWordSortOrder(currentSortDirection2);
					paramFieldNumber3 = currentThenByIndex2 > 0 ? columnHeaders3[currentThenByIndex2] : "";
					paramSortFieldType3 = GetWordSortFieldType(currentTypeIndex3);
					paramSortOrder3 = GetWordSortOrder(currentSortDirection3);
					paramSortColumn = false;
					paramSeparator = GetWordSortSeparator();
					// Sorting a single column without moving the rest of the row is only offered
					// when part of a table is selected; otherwise it stays false.
					if (sortTableMode)
					{
						if (partiallyTableSelected)
							paramSortColumn = (currentSortColumnsState == 1 ? true : false);
					}
					paramCaseSensitive = (currentCaseSensitiveState == 1 ? true : false);
					paramLanguageID = GetWordSortLanguage();

					sel.Sort(ref paramExcludeHeader, ref paramFieldNumber, ref paramSortFieldType, ref paramSortOrder, ref paramFieldNumber2, ref paramSortFieldType2, ref paramSortOrder2, ref paramFieldNumber3, ref paramSortFieldType3, ref paramSortOrder3, ref paramSortColumn, ref paramSeparator, ref paramCaseSensitive, ref paramBidiSort, ref paramIgnoreThe, ref paramIgnoreKashida, ref paramIgnoreDiacritics, ref paramIgnoreHe, ref paramLanguageID, ref paramSubFieldNumber, ref paramSubFieldNumber2, ref paramSubFieldNumber3);
				}
				finally
				{
					BriraLin.Common.ComObjects.Release(sel);
				}
			}
		}

		#region PRIVATE METHODS
		/// <summary>
		/// Maps the dialog's type index (Text, Number, Date, in typeList order) to Word's field
		/// type; any other index falls back to alphanumeric.
		/// </summary>
		private Word.WdSortFieldType GetWordSortFieldType(int index)
		{
			switch (index)
			{
				case 0:
					// Alphanumeric
					return Word.WdSortFieldType.wdSortFieldAlphanumeric;
				case 1:
					// Numeric
					return Word.WdSortFieldType.wdSortFieldNumeric;
				case 2:
					// Date
					return Word.WdSortFieldType.wdSortFieldDate;
			}

			return Word.WdSortFieldType.wdSortFieldAlphanumeric;
		}

		/// <summary>
		/// Only index 1 gives descending; 0 and any other value give ascending.
		/// </summary>
		private Word.WdSortOrder GetWordSortOrder(int index)
		{
			switch (index)
			{
				case 0:
					// Ascending
					break;

				case 1:
					// Descending
					return Word.WdSortOrder.wdSortOrderDescending;
			}

			return Word.WdSortOrder.wdSortOrderAscending;
		}

		/// <summary>
		/// Commas takes priority over "other" when both states are 1; tabs is used when neither is
		/// set.
		/// </summary>
		private Word.WdSortSeparator GetWordSortSeparator()
		{
			if (currentCommasState == 1)
				return Word.WdSortSeparator.wdSortSeparateByCommas;
			else if (currentOtherState == 1)
				return Word.WdSortSeparator.wdSortSeparateByDefaultTableSeparator;

			// By default
			return Word.WdSortSeparator.wdSortSeparateByTabs;
		}

		/// <summary>
		/// Out-of-range indexes, including -1 when no culture matched the UI, fall back to US
		/// English.
		/// </summary>
		private Word.WdLanguageID GetWordSortLanguage()
		{
			if (this.currentLanguageIndex >= 0 && this.currentLanguageIndex < languageList.Count)
			{
				string key = languageList.Keys.ToArray()[this.currentLanguageIndex];
				return (Word.WdLanguageID)languageList[key].LCID;
			}

			return Word.WdLanguageID.wdEnglishUS;
		}

		/// <summary>
		/// Walks the selected paragraphs in order. It returns true only when the first one is in a
		/// table and no non-table paragraph comes after a table paragraph. E.g. table,table gives
		/// true; table,text gives false; text,table gives false; text,text gives false because
		/// firstTable never becomes true.
		/// </summary>
		private bool IsTableSelected(Word.Selection sel)
		{
			bool firstTable = false;
			Word.Range range = sel.Range;
			if (!(range is null))
			{
				Word.Paragraph pa = null;
				Word.Paragraphs paragraphs = null;
				try
				{
					paragraphs = range.Paragraphs;

					// Check of table exist in paragraphs
					if (!(paragraphs is null))
					{
						Word.Range rng = null;
						Word.Tables tables = null;
						// Word collections are 1-based, so the loop runs from 1 to Count
						// inclusive.
						for (int paragraphIndex = 1; paragraphIndex <= paragraphs.Count; paragraphIndex++)
						{
							try
							{
								pa = paragraphs[paragraphIndex];
								rng = pa.Range;
								tables = rng.Tables;
								if (!(tables is null) && tables.Count > 0)
								{
									if (!firstTable && paragraphIndex > 1)
									{
										// A table found after a text paragraph means a mixed
										// selection, so table mode is refused.
										return false;
									}
									firstTable = true;
								}
								else
								{
									if (firstTable)
									{
										return false;
									}
								}
							}
							finally
							{
								if (!(tables is null))
									BriraLin.Common.ComObjects.Release(tables);
								if (!(rng is null))
									BriraLin.Common.ComObjects.Release(rng);
								if (!(pa is null))
									BriraLin.Common.ComObjects.Release(pa);
							}
						}
					}
				}
				finally
				{
					if (!(paragraphs is null))
						BriraLin.Common.ComObjects.Release(paragraphs);

					if (!(range is null))
						BriraLin.Common.ComObjects.Release(range);
				}
			}

			return firstTable;
		}

		/// <summary>
		/// Reads the first table in the selection. It records one key per column, limited to the
		/// selected columns in a partial selection, with the first cell's text as a label. It also
		/// sets the partial-selection and header flags used by Apply and the view.
		/// </summary>
		private void ReadTable(Word.Selection sel)
		{
			Word.Range range = sel.Range;
			if (!(range is null))
			{
				Word.Table tab = null;
				Word.Tables tables = null;
				try
				{
					tables = range.Tables;
					if (!(tables is null) && tables.Count > 0)
					{
						tab = tables[1];

						Word.Column col;
						Word.Columns cols = tab.Columns;

						bool withHeader, partiallySelected;
						// By default all columns are read; CheckTableSelectionMode narrows the
						// range to the selected columns only for a partial selection.
						int startIndex = 1;
						int endIndex = cols.Count;
						CheckTableSelectionMode(sel, tab, out withHeader, out partiallySelected, ref startIndex, ref endIndex);
						if (partiallySelected == true)
						{
							this.partiallyTableSelected = true;
							if (withHeader == true)
								this.withHeaderTableSelected = true;
						}

						try
						{
							// The header flag depends only on the table having more than two
							// columns.
							this.tableWithHeader = (cols.Count > 2);

							string cellText;
							for (int indexCol = startIndex; indexCol <= endIndex; indexCol++)
							{
								col = cols[indexCol];

								cellText = string.Empty;
								Word.Cells cls = col.Cells;
								Word.Range crng = null;
								try
								{
									if (cls.Count > 0)
									{
										crng = cls[1].Range;
										if (!(crng is null))
											cellText = crng.Text;
									}
								}
								finally
								{
									if (!(crng is null))
										BriraLin.Common.ComObjects.Release(crng);
									if (!(cls is null))
										BriraLin.Common.ComObjects.Release(cls);
								}
								// Keys use the table's own column numbers, so a selection of
								// columns 2 to 3 gives "Column 2" and "Column 3".
								columnList.Add("Column " + indexCol.ToString(), TrimCellText(cellText));
							}
						}
						finally
						{
							if (!(cols is null))
								BriraLin.Common.ComObjects.Release(cols);
						}

						// A whole-table selection that began as a bare cursor is widened to the
						// table so the sort covers all its rows.
						if (!this.partiallyTableSelected)
						{
							if (!this.initiallySelected)
								tab.Select();
						}
					}
				}
				finally
				{
					if (!(tab is null))
						BriraLin.Common.ComObjects.Release(tab);
					if (!(tables is null))
						BriraLin.Common.ComObjects.Release(tables);
					if (!(range is null))
						BriraLin.Common.ComObjects.Release(range);
				}
			}
		}

		/// <summary>
		/// In text mode one sample field is offered, labelled with the first word of the selection;
		/// text selection flags were already set by CheckTextSelectionMode.
		/// </summary>
		private void ReadText(Word.Selection sel)
		{
			Word.Range range = sel.Range;
			if (!(range is null))
			{
				Word.Range word = null;
				Word.Words words = null;
				try
				{
					words = range.Words;
					if (!(words is null) && words.Count > 0)
					{
						string cellText = string.Empty;
						word = words[1];
						if (!(word is null))
						{
							cellText = word.Text;
						}
						columnList.Add("Field 1", TrimCellText(cellText));
					}
				}
				finally
				{
					if (!(word is null))
						BriraLin.Common.ComObjects.Release(word);
					if (!(words is null))
						BriraLin.Common.ComObjects.Release(words);
					if (!(range is null))
						BriraLin.Common.ComObjects.Release(range);
				}
			}
		}

		/// <summary>
		/// Strips trailing carriage returns and character 7, which Word adds to cell text; e.g.
		/// "Name\r" followed by char 7 becomes "Name". An empty string is returned unchanged, and
		/// characters elsewhere are kept.
		/// </summary>
		private string TrimCellText(string s)
		{
			for (int len = s.Length; len > 0 && (s.Substring(len - 1)[0] == '\r' || s.Substring(len - 1)[0] == 7); s = s.Substring(0, Math.Min(len - 1, len)), len = s.Length)
			{
			}
			return s;
		}

		/// <summary>
		/// Finds the row and column span of the selection by reading the end position, collapsing
		/// to the start and reading again, then extending the end by the original length. A
		/// selection smaller than the table in rows or columns counts as partial, and it gets a
		/// header when at least three rows are selected.
		/// </summary>
		private void CheckTableSelectionMode(Word.Selection sel, Word.Table table, out bool withHeader, out bool partiallySelected, ref int startColumn, ref int endColumn)
		{
			withHeader = false;
			partiallySelected = false;

			Word.Range temprange = sel.Range;
			if (!(temprange is null))
			{
				// Screen updating is turned off so the temporary collapse is not drawn; the
				// finally block always turns it back on.
				wordApp.ScreenUpdating = false;
				try
				{
					int iStart = temprange.Start;
					int iEnd = temprange.End;

					int rowEnd = (int)(sel.get_Information(Word.WdInformation.wdEndOfRangeRowNumber));
					int colEnd = (int)(sel.get_Information(Word.WdInformation.wdEndOfRangeColumnNumber));

					// collapse to the start of the selection
					object rng = Word.WdCollapseDirection.wdCollapseStart;
					// After collapsing, the end-of-range row and column equal the start cell of
					// the original selection.
					sel.Collapse(ref rng);

					int rowStart = (int)(sel.get_Information(Word.WdInformation.wdEndOfRangeRowNumber));
					int colStart = (int)(sel.get_Information(Word.WdInformation.wdEndOfRangeColumnNumber));

					// restore the original selection
					rng = Word.WdUnits.wdCharacter;
					object count = iEnd - iStart;
					// Extending by the original character count restores the selection that the
					// collapse removed.
					sel.MoveEnd(ref rng, ref count);

					int rows = table.Rows.Count;
					int cols = table.Columns.Count;
					// count starts as the selection length, so a bare cursor leaves
					// initiallySelected false and the table is treated as fully selected.
					if ((int)count > 0)
					{
						this.initiallySelected = true;
						// E.g. a 5x4 table with rows 2 to 4 and columns 1 to 4 selected spans 3
						// rows, fewer than 5, so it is partial, and with 3 rows it gets a header.
						if (rowEnd - rowStart + 1 < rows || colEnd - colStart + 1 < cols)
						{
							partiallySelected = true;

							startColumn = colStart;
							endColumn = colEnd;

							if (rowEnd - rowStart + 1 >= 3)
								withHeader = true;
						}
					}
				}
				finally
				{
					wordApp.ScreenUpdating = true;
					BriraLin.Common.ComObjects.Release(temprange);
				}
			}
		}

		/// <summary>
		/// Same collapse and re-extend sequence as the table check, used only to learn whether the
		/// text selection had a nonzero length.
		/// </summary>
		private void CheckTextSelectionMode(Word.Selection sel)
		{
			Word.Range temprange = sel.Range;
			if (!(temprange is null))
			{
				wordApp.ScreenUpdating = false;
				try
				{
					int iStart = temprange.Start;
					int iEnd = temprange.End;

					// collapse to the start of the selection
					object rng = Word.WdCollapseDirection.wdCollapseStart;
					sel.Collapse(ref rng);

					// restore the original selection
					rng = Word.WdUnits.wdCharacter;
					object count = iEnd - iStart;
					sel.MoveEnd(ref rng, ref count);

					if ((int)count > 0)
					{
						this.initiallySelected = true;
					}
				}
				finally
				{
					wordApp.ScreenUpdating = true;
					BriraLin.Common.ComObjects.Release(temprange);
				}
			}
		}
		#endregion
	}
}
