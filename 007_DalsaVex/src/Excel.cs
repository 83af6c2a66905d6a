/*
 * Exports DataTable and DataSet contents to a legacy .xls workbook through NPOI's HSSF model. A
 * caller sets the file name and document properties, feeds tables through AppendData, then calls
 * CloseDocument or Dispose to write the workbook to disk. For each table,
 * ProcessExtendedProperties loads per-table settings from the table's ExtendedProperties,
 * CreateTableHeaderRow writes an optional header, and WriteRowToExcel writes each data row, moving
 * to a new sheet when the row limit is reached. Sheet, row index and column width state live in
 * fields shared by all AppendData calls, so later calls continue where earlier ones stopped.
 * Nested types describe hyperlink columns and per-table fonts and styles.
 */
using NPOI.HSSF.Util;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace DalsaVex
{
    /// <summary>
    /// Holds one workbook for its whole lifetime. Every AppendData call adds to that workbook, and
    /// nothing reaches disk until CloseDocument runs.
    /// </summary>
    public class Excel : IDisposable
    {
        // NPOI objects.
        private HSSFWorkbook _workbook;
        /// <summary>
        /// Sheet that receives rows. It stays null until the first AppendData call creates a sheet.
        /// </summary>
        private ISheet _currentSheet;
        /// <summary>
        /// These summary objects are rebuilt and reattached by CreateDocumentSummaryInformation and
        /// CreateSummaryInformation, replacing the earlier ones each time.
        /// </summary>
        private DocumentSummaryInformation _dsi;
        private SummaryInformation _si;

        // Used to store the objects we create on the fly as we parse the datatable.
        private Dictionary<ISheet, List<IRow>> _sheets = new Dictionary<ISheet, List<IRow>>();
        /// <summary>
        /// Column widths already applied, keyed by sheet index (see _currentSheetIndex), with one
        /// entry per column; ResizeColumn only ever raises them. The _sheets map above registers
        /// each created sheet with its rows, and its key count drives sheet naming and numbering.
        /// </summary>
        private Dictionary<int, List<int>> _sizes = new Dictionary<int, List<int>>();
        /// <summary>
        /// Table styles keyed by DataTable.TableName. The first style registered for a name is kept
        /// for later tables with the same name.
        /// </summary>
        private Dictionary<string, TableStyle> _tableStyles = new Dictionary<string, TableStyle>();

        // Excel export properties set by the calling application.
        private short _dataFontSize = 10;
        /// <summary>
        /// When false, ResizeColumn does nothing and columns keep their default widths.
        /// </summary>
        private bool _autoSizeColumns = true;
        private string _fileName = string.Empty;
        private string _company = string.Empty;
        private string _author = string.Empty;
        private string _comments = string.Empty;
        private string _keywords = string.Empty;
        private string _subject = string.Empty;
        private string _title = string.Empty;
        /// <summary>
        /// Prefix for generated sheet names, which are this value, a space and a running number.
        /// </summary>
        private string _defaultSheetName = string.Empty;
        /// <summary>
        /// Never assigned, so it keeps its default value Xls.
        /// </summary>
        private DocumentTypes _documentType;
        /// <summary>
        /// Read only when the default header font is built in the constructor.
        /// </summary>
        private bool _useBoldFontInTableHeader = true;
        /// <summary>
        /// When true, each table starts on its own new sheet. When false, tables follow one another
        /// on the current sheet.
        /// </summary>
        private bool _useSeparateSheetForEachTable;
        /// <summary>
        /// Controls the header row only for tables without a TableStyle. Styled tables use the
        /// style's own header flags.
        /// </summary>
        private bool _createTableHeader;
        /// <summary>
        /// Index of the next row to write on the current sheet. CreateRow advances it, and it
        /// resets to zero on each new sheet.
        /// </summary>
        private int _currentRowIndex;
        /// <summary>
        /// Number of sheets that existed just after the current sheet was created, so the first
        /// sheet has index 1. It is the key into _sizes.
        /// </summary>
        private int _currentSheetIndex;
        private int _maxRowCountPerSheet = 65000;

        // Export objects.
        private Dictionary<string, string> _columnNames;
        /// <summary>
        /// This field, _columnNames above and _exportFields below are per-table settings that
        /// ProcessExtendedProperties resets to null and reloads before each table.
        /// </summary>
        private Dictionary<string, HyperlinkStyle> _hyperlinks;
        private List<string> _exportFields;
        /// <summary>
        /// Default styles used when a table has no TableStyle. They are created once in
        /// CreateDefaultStylesAndFonts, and the data fonts are refreshed for each table.
        /// </summary>
        private ICellStyle _dateStyle;
        private ICellStyle _headerStyle;
        private ICellStyle _dataStyle;
        private ICellStyle _hyperlinkDataStyle;
        private IFont _tableHyperlinkDataFont;
        private IFont _tableHeaderFont;
        private IFont _tableDataFont;

        // Members that hold internal state.
        private string _currentTableName = string.Empty;

        // Fonts to be used in our export
        private string _dataFontName = "Arial";
        /// <summary>
        /// Fixed header font name. The data font name and size are reset to Arial 10 for every
        /// table in ProcessExtendedProperties.
        /// </summary>
        private string _tableHeaderFontName = "Arial";

        // Our output stream.
        private FileStream fs;

        /// <summary>
        /// Must be non-empty before AppendData, which throws otherwise. CloseDocument creates or
        /// overwrites the file at this path.
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public DocumentTypes DocumentType
        {
            get
            {
                // Hard coded to be xls as nothing else is supported.
                return _documentType;
            }
            set
            {
                // Hard coded to be xls as nothing else is supported.
            }
        }

        public string Company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
            }
        }

        public string Author
        {
            get
            {
                return _author;
            }
            set
            {
                _author = value;
            }
        }

        public string Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                _comments = value;
            }
        }

        public string Keywords
        {
            get
            {
                return _keywords;
            }
            set
            {
                _keywords = value;
            }
        }

        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public bool AutoSizeColumns
        {
            get
            {
                return _autoSizeColumns;
            }
            set
            {
                _autoSizeColumns = value;
            }
        }

        public string DefaultSheetName
        {
            get
            {
                return _defaultSheetName;
            }
            set
            {
                _defaultSheetName = value;
            }
        }

        public bool UseSeparateSheetForEachTable
        {
            get
            {
                return _useSeparateSheetForEachTable;
            }
            set
            {
                _useSeparateSheetForEachTable = value;
            }
        }

        /// <summary>
        /// Values above 65000 are clamped to 65000, so setting 70000 yields 65000. A value of 500
        /// is kept, and a new sheet starts after 500 rows, header rows included, because CreateRow
        /// counts them too.
        /// </summary>
        public int MaxRowCountPerSheet
        {
            get
            {
                return _maxRowCountPerSheet;
            }
            set
            {
                // Maximum number of rows excel 2003 supports is 65536 
                // However, the header row plus a few reserved rows at the 
                // end of the worksheet are not utilized.
                if (value > 65000)
                {
                    _maxRowCountPerSheet = 65000;
                }
                else
                {
                    _maxRowCountPerSheet = value;
                }
            }
        }

        public bool CreateTableHeader
        {
            get
            {
                return _createTableHeader;
            }
            set
            {
                _createTableHeader = value;
            }
        }

        /// <summary>
        /// The summary objects are filled from the property fields here, and again in
        /// CloseDocument, so values set after construction reach the file.
        /// </summary>
        public Excel()
        {
            // The workbook must exist first, because the summary objects are attached to it and
            // the default fonts and styles are created from it.
            CreateWorkbook();
            CreateDocumentSummaryInformation();
            CreateSummaryInformation();
            CreateDefaultStylesAndFonts();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the workbook and default styles are built
        /// before the name is stored.
        /// </summary>
        public Excel(string fileName)
            : this()
        {
            _fileName = fileName;
        }

        public Excel(string fileName, string defaultSheetName)
            : this(fileName)
        {
            _defaultSheetName = defaultSheetName;
        }

        /// <summary>
        /// A DataTable can belong to only one DataSet, so a table that already sits in a set is
        /// written from a copy and stays in the caller's set.
        /// </summary>
        public void AppendData(DataTable dataToAppend)
        {
            DataSet newSet = new DataSet();
            newSet.Tables.Add(dataToAppend.DataSet == null ? dataToAppend : dataToAppend.Copy());
            AppendData(newSet);
        }

        /// <summary>
        /// Writes every table of the set into the workbook, continuing the sheet and row position
        /// left by earlier calls. Throws ArgumentNullException when FileName is empty, before
        /// anything is written.
        /// </summary>
        public void AppendData(DataSet dataToAppend)
        {
            if (string.IsNullOrEmpty(_fileName))
            {
                throw new ArgumentNullException("FileName");
            }

            if (!_useSeparateSheetForEachTable)
            {
                // In shared-sheet mode a new sheet is started only when none exists yet or the
                // current one is full. Otherwise this set's tables go below the rows already on
                // the sheet.
                if ((_currentSheet == null) ||
                    (_currentRowIndex >= MaxRowCountPerSheet))
                {
                    // Sheet names count up from the sheets created so far. With DefaultSheetName
                    // "Data", the first sheet is "Data 1" and the next is "Data 2".
                    _currentSheet = CreateSheet(string.Format("{0} {1}", _defaultSheetName, _sheets.Keys.Count + 1));
                    // Read after CreateSheet has registered the sheet, so this equals the new
                    // sheet's 1-based number.
                    _currentSheetIndex = _sheets.Keys.Count;
                    _currentRowIndex = 0;
                }
            }

            // Tables are walked from last to first, so the set's final table is written first.
            for (int i = dataToAppend.Tables.Count; i > 0; i--)
            {
                DataTable currentTable = dataToAppend.Tables[i - 1];
                _currentTableName = currentTable.TableName;
                // Must run before the header and rows, because both read the export fields, column
                // names, hyperlinks and style that it loads.
                ProcessExtendedProperties(currentTable);

                if (_useSeparateSheetForEachTable)
                {
                    // In this mode each table starts a fresh sheet at row zero.
                    _currentSheet = CreateSheet(string.Format("{0} {1}", _defaultSheetName, _sheets.Keys.Count + 1));
                    _currentSheetIndex = _sheets.Keys.Count;
                    _currentRowIndex = 0;
                }

                // Always called. Whether header cells are written depends on the table style or on
                // CreateTableHeader.
                CreateTableHeaderRow(currentTable);
                // May be null. WriteRowToExcel then falls back to the shared default styles.
                TableStyle currentStyle = (_tableStyles.ContainsKey(_currentTableName)) ? _tableStyles[_currentTableName] : null;

                foreach (DataRow curRow in currentTable.Rows)
                {
                    WriteRowToExcel(currentTable, currentStyle, curRow);
                }
            }
        }

        /// <summary>
        /// Refreshes the summary properties from the current property values, writes the whole
        /// workbook to FileName with FileMode.Create (replacing any existing file), and closes the
        /// stream. Dispose also calls this, so calling both writes the file twice.
        /// </summary>
        public void CloseDocument()
        {
            if (fs == null)
            {
                fs = new FileStream(_fileName, FileMode.Create);
            }
            
            if (_workbook != null)
            {
                // Rebuilt here so that property values set after construction are written.
                CreateDocumentSummaryInformation();
                CreateSummaryInformation();
                _workbook.Write(fs);
            }

            // The stream is closed and cleared, so a later call opens a new one.
            fs.Close();
            fs = null;
        }

        /// <summary>
        /// Writes one DataRow at _currentRowIndex on the current sheet, first moving to a new sheet
        /// when the limit is reached. With export fields, only those columns are written, in list
        /// order, with typed values, hyperlinks and width tracking. Without export fields, every
        /// column is written as trimmed text with the data style and no width tracking.
        /// </summary>
        private void WriteRowToExcel(DataTable dt, TableStyle ts, DataRow row)
        {
            bool setDate = false;
            bool hyperlink = false;

            // On rollover, the new sheet gets a repeated header only if the table has a TableStyle
            // with CreateHeaderOnNewSheet set. Tables without a style continue with no header.
            if (_currentRowIndex >= MaxRowCountPerSheet)
            {
                _currentSheet = CreateSheet(string.Format("{0} {1}", _defaultSheetName, _sheets.Keys.Count + 1));
                _currentSheetIndex = _sheets.Keys.Count;
                _currentRowIndex = 0;

                if ((_tableStyles.ContainsKey(_currentTableName)) && (_tableStyles[_currentTableName].CreateHeaderOnNewSheet))
                {
                    // The header goes in at row zero and advances the index, so the data row lands
                    // at row one.
                    CreateTableHeaderRow(dt);
                }
            }

            // Create a new row in excel for our data to be inserted.
            IRow newRow = CreateRow(_currentSheet, _currentRowIndex);

            // Handle the export fields first in case the dev just wants to display a 
            // hyperlink in one of the columns.
            if (_exportFields != null)
            {
                // The cell index follows the position in the export list, not the DataTable column
                // order. For example, fields ["Name", "Id"] put Name in column A and Id in column
                // B.
                for (int i = 0; i < _exportFields.Count; i++)
                {
                    // Reset for each cell, because both flags decide the style chosen below.
                    hyperlink = false;
                    setDate = false;
                    ICell curCell = CreateCell(newRow, i);
                    // A name not present in the table makes the DataRow indexer throw.
                    object value = row[_exportFields[i]];
                    // A DataRow yields DBNull.Value rather than null for empty fields, so GetType
                    // always has an object to work on.
                    Type curType = value.GetType();

                    // DBNull leaves the cell empty, unstyled and out of the width calculation.
                    // Types other than DateTime, string, int, long, short, decimal, double, float
                    // and bool get a styled cell with no value.
                    if (curType != typeof(DBNull))
                    {
                        // The checks are independent ifs on exact types, so at most one of them
                        // matches a given value.
                        if (curType == typeof(System.DateTime))
                        {
                            setDate = true;
                            curCell.SetCellValue(System.Convert.ToDateTime(value));
                        }
                        if (curType == typeof(string))
                        {
                            bool textSet = false;
                            // A string column listed in the hyperlink map becomes a link to its
                            // own value. If a display column is named, the cell shows that
                            // column's text instead; for example, a path column can link to a file
                            // while showing a title column.
                            if ((_hyperlinks != null) && (_hyperlinks.ContainsKey(_exportFields[i])))
                            {
                                curCell.Hyperlink = (IHyperlink)CreateHyperlink(i, curCell, value);
                                string displayColumnName = _hyperlinks[_exportFields[i]].DisplayColumn;
                                if (!string.IsNullOrEmpty(displayColumnName))
                                {
                                    curCell.SetCellValue(row[displayColumnName].ToString().Trim());
                                    textSet = true;
                                }
                                hyperlink = true;
                            }
                            // Without a display column, the cell shows the trimmed link address
                            // text itself.
                            if (!textSet)
                            {
                                curCell.SetCellValue(value.ToString().Trim());
                            }
                        }
                        // int and long are widened to double because NPOI numeric cells hold
                        // doubles. Long values beyond 2^53 lose precision.
                        if (curType == typeof(int))
                        {
                            curCell.SetCellValue((double)System.Convert.ToInt32(value));
                        }
                        if (curType == typeof(long))
                        {
                            curCell.SetCellValue((double)System.Convert.ToInt64(value));
                        }
                        if (curType == typeof(decimal) || curType == typeof(double) || curType == typeof(float) || curType == typeof(short))
                        {
                            curCell.SetCellValue(System.Convert.ToDouble(value));
                        }
                        if (curType == typeof(bool))
                        {
                            curCell.SetCellValue((bool)value);
                        }

                        // Hyperlink cells take the table's hyperlink style or the shared blue
                        // underlined style, replacing the style that CreateHyperlink assigned.
                        if (hyperlink)
                        {
                            if (ts != null)
                            {
                                ts.SetCellStyle(curCell, TableStyle.CellStyles.Hyperlink);
                            }
                            else
                            {
                                curCell.CellStyle = _hyperlinkDataStyle;
                            }
                        }
                        else
                        {
                            // Re-reads the table style by name. This gives the same object as the
                            // ts passed in, because both come from _tableStyles for the current
                            // table.
                            if (_tableStyles.ContainsKey(_currentTableName))
                            {
                                ts = _tableStyles[_currentTableName];
                            }
                            // DateTime cells need a style with a date format; otherwise Excel
                            // shows the raw serial number.
                            if (setDate)
                            {
                                if (ts != null)
                                {
                                    ts.SetCellStyle(curCell, TableStyle.CellStyles.Date);
                                }
                                else
                                {
                                    curCell.CellStyle = _dateStyle;
                                }
                            }
                            else
                            {
                                if (ts != null)
                                {
                                    ts.SetCellStyle(curCell, TableStyle.CellStyles.Data);
                                }
                                else
                                {
                                    curCell.CellStyle = _dataStyle;
                                }
                            }
                        }

                        // Only non-DBNull cells reach this call, so empty values never widen a
                        // column.
                        ResizeColumn(_currentSheetIndex, i, curCell, setDate);
                    }
                }
            }
            else
            {
                // No export fields, so add all columns.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Create the column to be inserted into our row.
                    DataColumn dc = dt.Columns[i];
                    ICell curCell = CreateCell(newRow, i);
                    // Every value, numbers and dates included, is written as its trimmed ToString
                    // text. DBNull becomes an empty string.
                    curCell.SetCellValue(row[dc].ToString().Trim());

                    if (ts != null)
                    {
                        ts.SetCellStyle(curCell, TableStyle.CellStyles.Data);
                    }
                    else
                    {
                        curCell.CellStyle = _dataStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a URL-type hyperlink for export field i from the cell value, shaping the address
        /// by the column's HyperlinkFormat. Absolute paths lose trailing backslashes (C:\docs\
        /// becomes C:\docs), relative paths keep only the file name behind .\ (C:\docs\a.pdf
        /// becomes .\a.pdf), and URLs are used as given.
        /// </summary>
        internal HSSFHyperlink CreateHyperlink(int i, ICell c, object value)
        {
            HSSFHyperlink hyperLink = null;

            HyperlinkStyle style = _hyperlinks[_exportFields[i]];
            // Uses the style cached on the HyperlinkStyle, which is created in this workbook on
            // first use.
            c.CellStyle = _hyperlinks[_exportFields[i]].GetStyle(c.Row.Sheet.Workbook);

            hyperLink = new HSSFHyperlink(style.Type);
            if (style.Format == HyperlinkFormat.AbsolutPath)
            {
                hyperLink.Address = value.ToString().TrimEnd('\\');
            }
            else if (style.Format == HyperlinkFormat.RelativePath)
            {
                hyperLink.Address = string.Format(".\\{0}", Path.GetFileName(value.ToString()));
            }
            else
            {
                hyperLink.Address = value.ToString();
            }

            hyperLink.record.Label = "aaa";

            return hyperLink;
        }

        /// <summary>
        /// Writes the header row at _currentRowIndex. With a TableStyle, cells are written when
        /// CreateHeader or CreateHeaderOnNewSheet is set. Without a style, cells are written only
        /// if CreateTableHeader is set. The row is created before these checks, so the row index
        /// advances even when no cells are written.
        /// </summary>
        internal void CreateTableHeaderRow(DataTable dt)
        {
            TableStyle ts = (_tableStyles.ContainsKey(_currentTableName)) ? _tableStyles[_currentTableName] : null;
            IRow headerRow = CreateRow(_currentSheet, _currentRowIndex);

            // Loop over the table column names.
            int newColIndex = 0;
            if (ts != null)
            {              
                // Either flag is enough here, so CreateHeaderOnNewSheet alone also produces the
                // header on the table's first sheet.
                if ((ts.CreateHeader) || (ts.CreateHeaderOnNewSheet))
                {
                    if (_exportFields != null)
                    {
                        foreach (string field in _exportFields)
                        {
                            string headerName = field;

                            // Header text comes first from the FieldNames entry, then from the
                            // column Caption, then from the raw field name. DataColumn.Caption
                            // returns the column name when no caption was set, so the caption
                            // branch usually applies.
                            if ((_columnNames != null) && (_columnNames.ContainsKey(field)))
                            {
                                headerName = _columnNames[field];
                            }
                            else if (!string.IsNullOrEmpty(dt.Columns[field].Caption))
                            {
                                headerName = dt.Columns[headerName].Caption;
                            }

                            ICell curCell = CreateCell(headerRow, newColIndex);
                            curCell.SetCellValue(headerName.Trim());
                            // ts is non-null inside this branch, so the table's header style is
                            // the one applied.
                            if (ts != null)
                            {
                                ts.SetCellStyle(curCell, TableStyle.CellStyles.Header);
                            }
                            else
                            {
                                curCell.CellStyle = _headerStyle;
                            }

                            // Header text also counts toward column width, so a long header widens
                            // its column even when the data is short.
                            ResizeColumn(_currentSheetIndex, newColIndex, curCell, false);
                            newColIndex++;
                        }
                    }
                    else
                    {
                        // No export fields, so add all columns.
                        foreach (DataColumn curCol in dt.Columns)
                        {
                            string headerName = curCol.ColumnName;

                            if ((_columnNames != null) && (_columnNames.ContainsKey(headerName)))
                            {
                                headerName = _columnNames[curCol.ColumnName];
                            }
                            else if (!string.IsNullOrEmpty(curCol.Caption))
                            {
                                headerName = curCol.Caption;
                            }
                            ICell curCell = CreateCell(headerRow, newColIndex);
                            curCell.SetCellValue(headerName.Trim());
                            if (ts != null)
                            {
                                ts.SetCellStyle(curCell, TableStyle.CellStyles.Header);
                            }
                            else
                            {
                                curCell.CellStyle = _headerStyle;
                            }
                            ResizeColumn(_currentSheetIndex, newColIndex, curCell, false);
                            newColIndex++;
                        }
                    }
                }
            }
            else
            {
                // Without a style, FieldNames and export fields are not consulted. All columns are
                // listed by caption.
                if (_createTableHeader)
                {
                    // ts is null because the dev has not provided style overrides 
                    // so we will put a simple bold header on the sheet.
                    foreach (DataColumn curCol in dt.Columns)
                    {
                        string headerName = curCol.ColumnName;
                        if (!string.IsNullOrEmpty(curCol.Caption))
                        {
                            headerName = curCol.Caption;
                        }
                        ICell curCell = CreateCell(headerRow, newColIndex);
                        curCell.SetCellValue(headerName.Trim());
                        curCell.CellStyle = _headerStyle;
                        ResizeColumn(_currentSheetIndex, newColIndex, curCell, false);
                        newColIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the in-memory .xls workbook in which every sheet, style and font is created.
        /// </summary>
        internal void CreateWorkbook()
        {
            _workbook = new HSSFWorkbook();

        }

        /// <summary>
        /// Creates a new document summary holding the company name and attaches it to the workbook,
        /// so _workbook must already exist.
        /// </summary>
        internal void CreateDocumentSummaryInformation()
        {
            _dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            _dsi.Company = _company;
            _workbook.DocumentSummaryInformation = _dsi;
        }

        internal void CreateSummaryInformation()
        {
            // SummaryInformation is available via _workbook.SummaryInformation once
            // initialised.
            _si = PropertySetFactory.CreateSummaryInformation();
            _si.Author = _author;
            _si.Comments = _comments;
            _si.Keywords = _keywords;
            _si.Subject = _subject;
            _si.Title = _title;
            _workbook.SummaryInformation = _si;
        }

        /// <summary>
        /// Creates the sheet and registers it in _sheets. That registration is what AppendData and
        /// WriteRowToExcel count to name and number the next sheet.
        /// </summary>
        internal ISheet CreateSheet(string name)
        {
            // Create a worksheet within the workbook.
            ISheet newSheet = _workbook.CreateSheet(name);
            _sheets.Add(newSheet, new List<IRow>());
            return newSheet;
        }

        /// <summary>
        /// Creates the row and, as a side effect, advances _currentRowIndex. Callers therefore pass
        /// _currentRowIndex and must not increment it themselves. The sheet must come from
        /// CreateSheet, or the _sheets lookup throws KeyNotFoundException.
        /// </summary>
        internal IRow CreateRow(ISheet sheet, int rownum)
        {
            // Create a row within the worksheet.
            IRow newRow = sheet.CreateRow(rownum);
            _sheets[sheet].Add(newRow);
            _currentRowIndex++;
            return newRow;
        }

        internal ICell CreateCell(IRow row, int index)
        {
            // Create a cell in the newly created row.
            return row.CreateCell(index);
        }

        /// <summary>
        /// Builds the default fonts and styles once per workbook. The header font gets its weight
        /// and name here. The data and hyperlink font names and sizes are filled in later by
        /// ProcessExtendedProperties.
        /// </summary>
        internal void CreateDefaultStylesAndFonts()
        {
            _tableHeaderFont = _workbook.CreateFont();
            _tableDataFont = _workbook.CreateFont();
            _tableHyperlinkDataFont = _workbook.CreateFont();
            _dateStyle = _workbook.CreateCellStyle();
            _headerStyle = _workbook.CreateCellStyle();
            _dataStyle = _workbook.CreateCellStyle();
            _hyperlinkDataStyle = _workbook.CreateCellStyle();

            // Make sure we can output a date value with slashes instead of dashes.
            HSSFDataFormat df = new HSSFDataFormat(_workbook.Workbook);
            // GetFormat returns the index of this format string, registering the format in the
            // workbook when it is absent.
            _dateStyle.DataFormat = df.GetFormat("yyyy/mm/dd hh:mm:ss");

            // Style the header cells.
            if (_useBoldFontInTableHeader)
            {
                _tableHeaderFont.Boldweight = (short)FontBoldWeight.Bold;
            }
            else
            {
                _tableHeaderFont.Boldweight = (short)FontBoldWeight.Normal;
            }

            _tableHeaderFont.FontName = _tableHeaderFontName;


            _headerStyle.SetFont(_tableHeaderFont);

            // The default hyperlink font is blue and underlined. Its name and size are set for
            // each table.
            _tableHyperlinkDataFont.Underline = NPOI.SS.UserModel.FontUnderlineType.Single;
            _tableHyperlinkDataFont.Color = HSSFColor.Blue.Index;
        }

        /// <summary>
        /// Clears the previous table's settings, then loads those present in the table's
        /// ExtendedProperties, keyed by PropertyTypes. Each value must have the exact type cast
        /// here, or an InvalidCastException is thrown. Finally it reapplies the data font name and
        /// size to the default styles.
        /// </summary>
        internal void ProcessExtendedProperties(DataTable dt)
        {
            _exportFields = null;
            _columnNames = null;
            _hyperlinks = null;
            _dataFontSize = 10;
            _dataFontName = "Arial";
            if (dt.ExtendedProperties.ContainsKey(PropertyTypes.ExportFields))
            {
                _exportFields = (List<string>)dt.ExtendedProperties[PropertyTypes.ExportFields];
            }
            if (dt.ExtendedProperties.ContainsKey(PropertyTypes.FieldNames))
            {
                _columnNames = (Dictionary<string, string>)dt.ExtendedProperties[PropertyTypes.FieldNames];
            }
            if (dt.ExtendedProperties.ContainsKey(PropertyTypes.Hyperlinks))
            {
                _hyperlinks = (Dictionary<string, HyperlinkStyle>)dt.ExtendedProperties[PropertyTypes.Hyperlinks];
            }
            if (dt.ExtendedProperties.ContainsKey(PropertyTypes.TableStyle))
            {
                // A style registered under a table name is kept. A different TableStyle on a later
                // table with the same name is ignored.
                if (!_tableStyles.ContainsKey(_currentTableName))
                {
                    _tableStyles.Add(_currentTableName, (TableStyle)dt.ExtendedProperties[PropertyTypes.TableStyle]);
                }
                // Called for every table that carries a style, so each call creates a fresh set of
                // fonts and cell styles in the workbook for that style.
                _tableStyles[_currentTableName].SetWorkbook(_workbook);
            }

            // Uses the values just reset to Arial 10, so every table's default data font is the
            // same.
            _tableDataFont.FontName = _dataFontName;
            _tableHyperlinkDataFont.FontName = _dataFontName;
            _tableDataFont.FontHeightInPoints = _dataFontSize;
            _tableHyperlinkDataFont.FontHeightInPoints = _dataFontSize;
            _dataStyle.SetFont(_tableDataFont);
            _hyperlinkDataStyle.SetFont(_tableHyperlinkDataFont);
        }

        /// <summary>
        /// Widens column i of the current sheet to fit cell c's text when AutoSizeColumns is on.
        /// Width is estimated as 255 units per character plus 100 per capital letter, in NPOI's
        /// 1/256-character units; for example, "Total" gives 5 * 255 + 1 * 100 = 1375. The stored
        /// width only grows, so each column ends up as wide as its longest value so far.
        /// </summary>
        internal void ResizeColumn(int sheetIndex, int i, ICell c, bool isDateTime)
        {
            if (_autoSizeColumns)
            {
                if (!_sizes.ContainsKey(sheetIndex))
                {
                    _sizes.Add(sheetIndex, new List<int>());
                }

                // Pads the width list with zeros so that index i exists. For example, a first
                // write to column 3 adds four entries.
                while (_sizes[sheetIndex].Count < i + 1)
                {
                    _sizes[sheetIndex].Add(0);
                }

                bool newSize = false;
                string size = string.Empty;

                // Any exception while reading the value is swallowed, leaving size empty. The
                // resulting width of zero never replaces a stored width.
                try
                {
                    if (c.CellType == CellType.Numeric)
                    {
                        // Dates are measured by their DateTime.ToString text in the current
                        // culture, not by the yyyy/mm/dd display format.
                        if (isDateTime)
                        {
                            size = c.DateCellValue.ToString();
                        }
                        else
                        {
                            size = c.NumericCellValue.ToString();
                        }
                    }
                    // Boolean and blank cells leave size empty, so they never widen a column.
                    if (c.CellType == CellType.String)
                    {
                        size = c.StringCellValue;
                    }
                }
                catch { }

                // Caps like W and M are wider so we will give them a little bit more space.
                int capCount = 0;
                for (int j = 0; j < size.Length; j++)
                {
                    if (char.IsUpper(size[j]))
                    {
                        capCount++;
                    }
                }

                int tempSize = size.Length * 255 + capCount * 100;
                // Indexed by _currentSheetIndex. Every caller passes that same value as
                // sheetIndex.
                if (_sizes[_currentSheetIndex][i] < tempSize)
                {
                    _sizes[_currentSheetIndex][i] = tempSize;
                    newSize = true;
                }

                if (newSize)
                {
                    _currentSheet.SetColumnWidth(i, _sizes[_currentSheetIndex][i]);
                }
            }
        }

        [Flags]
        public enum CellFormats
        {
            Hyperlink = 0
        }

        /// <summary>
        /// Describes one hyperlink column: the HyperlinkFormat that shapes the address, an optional
        /// column whose text is displayed, and a lazily created underlined blue cell style.
        /// Instances go in a Dictionary&lt;string, HyperlinkStyle&gt; under
        /// PropertyTypes.Hyperlinks, keyed by export field name.
        /// </summary>
        public class HyperlinkStyle
        {
            private string _columnName = string.Empty;
            private string _displayColumn = string.Empty;
            private HyperlinkFormat _format;
            private ICellStyle _hyperlinkStyle;
            private IFont _hyperlinkFont;
            private HyperlinkType _type;

            public string ColumnName
            {
                get
                {
                    return _columnName;
                }
            }

            public HyperlinkFormat Format
            {
                get
                {
                    return _format;
                }
                set
                {
                    _format = value;
                    // Each of the three defined formats maps to a URL hyperlink. Any other value
                    // leaves _type unchanged.
                    switch (_format)
                    {
                        case HyperlinkFormat.URL:
                        case HyperlinkFormat.AbsolutPath:
                        case HyperlinkFormat.RelativePath:
                            _type = HyperlinkType.Url;
                            break;
                    }
                }
            }

            public HyperlinkType Type
            {
                get
                {
                    return _type;
                }
            }

            public string DisplayColumn
            {
                get
                {
                    return _displayColumn;
                }
            }

            public HyperlinkStyle(string columnName, HyperlinkFormat format)
            {
                _columnName = columnName;
                // Assigned through the property so that _type is derived from the format.
                Format = format;
            }

            public HyperlinkStyle(string columnName, string displayColumnName, HyperlinkFormat format)
                : this(columnName, format)
            {
                _displayColumn = displayColumnName;
            }

            /// <summary>
            /// Creates the style and font on the first call and caches them. Later calls return the
            /// cached style regardless of the workbook passed.
            /// </summary>
            public ICellStyle GetStyle(IWorkbook workbook)
            {
                if (_hyperlinkStyle == null)
                {
                    _hyperlinkStyle = workbook.CreateCellStyle();
                }
                if (_hyperlinkFont == null)
                {
                    _hyperlinkFont = workbook.CreateFont();
                    _hyperlinkFont.Underline = NPOI.SS.UserModel.FontUnderlineType.Single;
                    _hyperlinkFont.Color = HSSFColor.Blue.Index;
                    _hyperlinkStyle.SetFont(_hyperlinkFont);
                }
                return _hyperlinkStyle;
            }
        }

        /// <summary>
        /// Single value, which DocumentType reports.
        /// </summary>
        public enum DocumentTypes
        {
            Xls
        }

        public enum HyperlinkFormat
        {
            URL,
            AbsolutPath,
            RelativePath
        }

        /// <summary>
        /// Keys into DataTable.ExtendedProperties read by ProcessExtendedProperties. ExportFields
        /// holds a List&lt;string&gt;, FieldNames a Dictionary&lt;string, string&gt; from column to
        /// header text, Hyperlinks a Dictionary&lt;string, HyperlinkStyle&gt;, and TableStyle a
        /// TableStyle.
        /// </summary>
        public enum PropertyTypes
        {
            ExportFields,
            FieldNames,
            Hyperlinks,
            TableStyle
        }

        /// <summary>
        /// HeaderFontColor and DataFontColor cast raw color numbers to this enum.
        /// </summary>
        public enum Colors
        {
            BLACK = 0,
            WHITE = 1,
            RED = 2,
            BRIGHT_GREEN = 3,
            BLUE = 4,
            YELLOW = 5,
            PINK = 6,
            TURQUOISE = 7,
            DARK_RED = 8,
            GREEN = 9,
            DARK_BLUE = 10,
            DARK_YELLOW = 11,
            VIOLET = 12,
            TEAL = 13,
            GREY_25_PERCENT = 14,
            GREY_50_PERCENT = 15,
            CORNFLOWER_BLUE = 16,
            LEMON_CHIFFON = 17,
            ORCHID = 18,
            CORAL = 19,
            ROYAL_BLUE = 20,
            LIGHT_CORNFLOWER_BLUE = 21,
            SKY_BLUE = 22,
            LIGHT_TURQUOISE = 23,
            LIGHT_GREEN = 24,
            LIGHT_YELLOW = 25,
            PALE_BLUE = 26,
            ROSE = 27,
            LAVENDER = 28,
            TAN = 29,
            LIGHT_BLUE = 30,
            AQUA = 31,
            LIME = 32,
            GOLD = 33,
            LIGHT_ORANGE = 34,
            ORANGE = 35,
            BLUE_GREY = 36,
            GREY_40_PERCENT = 37,
            DARK_TEAL = 38,
            SEA_GREEN = 39,
            DARK_GREEN = 40,
            OLIVE_GREEN = 41,
            BROWN = 42,
            PLUM = 43,
            INDIGO = 44,
            GREY_80_PERCENT = 45
        }

        /// <summary>
        /// Per-table fonts and cell styles, attached to a DataTable under PropertyTypes.TableStyle
        /// and registered by table name. Settings can be changed before or after SetWorkbook.
        /// Before it, they are only stored; after it, each setter rebuilds the NPOI fonts through
        /// UpdateTableStylesAndFonts.
        /// </summary>
        public class TableStyle
        {
            // Members to hold NPOI objects.
            private HSSFWorkbook _workbook;
            /// <summary>
            /// These fonts and styles are all created by SetWorkbook and stay null until then.
            /// </summary>
            private IFont _headerFont;
            private IFont _dataFont;
            private IFont _hyperlinkFont;
            private ICellStyle _dateStyle;
            private ICellStyle _headerStyle;
            private ICellStyle _dataStyle;
            private ICellStyle _hyperlinkStyle;

            // Members that control whether we will include a simple header.
            private bool _createHeader = false;
            /// <summary>
            /// CreateHeader writes the header at the start of the table. CreateHeaderOnNewSheet
            /// does that too and also repeats the header on each rollover sheet.
            /// </summary>
            private bool _createHeaderOnNewSheet = false;

            public enum CellStyles
            {
                Header,
                Date,
                Data,
                Hyperlink
            }

            // Members that hold internal state.
            private string _tableName = string.Empty;

            // Fonts to be used in our export
            private bool _useBoldFontInTableHeader = true;

            // Fonts to be used in our export
            private string _headerFontName = "Arial";
            private short _headerFontColor = -1;
            private short _headerFontSize = 10;
            private string _dataFontName = "Arial";
            private short _dataFontColor = -1;
            private short _dataFontSize = 10;

            /// <summary>
            /// Set only in the constructor. The Excel class keys styles by DataTable.TableName, not
            /// by this value.
            /// </summary>
            public string TableName
            {
                get
                {
                    return _tableName;
                }
            }

            public bool CreateHeader
            {
                get
                {
                    return _createHeader;
                }
                set
                {
                    _createHeader = value;
                }
            }

            public bool CreateHeaderOnNewSheet
            {
                get
                {
                    return _createHeaderOnNewSheet;
                }
                set
                {
                    _createHeaderOnNewSheet = value;
                }
            }

            public bool UseBoldFontInHeader
            {
                get
                {
                    return _useBoldFontInTableHeader;
                }
                set
                {
                    _useBoldFontInTableHeader = value;
                    UpdateTableStylesAndFonts();
                }
            }

            public string HeaderFontName
            {
                get
                {
                    return _headerFontName;
                }
                set
                {
                    _headerFontName = value;
                    UpdateTableStylesAndFonts();
                }
            }

            /// <summary>
            /// Reads the color from the NPOI header font, so SetWorkbook must have run first.
            /// </summary>
            public Colors HeaderFontColor
            {
                get
                {
                    return (Colors)_headerFont.Color;
                }
            }

            public short HeaderFontSize
            {
                get
                {
                    return _headerFontSize;
                }
                set
                {
                    _headerFontSize = value;
                    UpdateTableStylesAndFonts();
                }
            }

            public string DataFontName
            {
                get
                {
                    return _dataFontName;
                }
                set
                {
                    _dataFontName = value;
                    UpdateTableStylesAndFonts();
                }
            }

            public Colors DataFontColor
            {
                get
                {
                    return (Colors)_dataFontColor;
                }
            }

            public short DataFontSize
            {
                get
                {
                    return _dataFontSize;
                }
                set
                {
                    _dataFontSize = value;
                    UpdateTableStylesAndFonts();
                }
            }

            public TableStyle(string tableName)
            {
                _tableName = tableName;
            }

            /// <summary>
            /// Creates this style's fonts and cell styles in the given workbook and applies the
            /// stored settings. Each call makes a new set and drops the references to the previous
            /// one.
            /// </summary>
            public void SetWorkbook(HSSFWorkbook workbook)
            {
                // We need this reference to workbook before we are able to create our styles.
                _workbook = workbook;

                //Create NPOI styles and fonts and set default values.
                _headerFont = _workbook.CreateFont();
                _dataFont = _workbook.CreateFont();
                _hyperlinkFont = _workbook.CreateFont();
                _headerStyle = _workbook.CreateCellStyle();
                _dateStyle = _workbook.CreateCellStyle();
                _dataStyle = _workbook.CreateCellStyle();
                _hyperlinkStyle = _workbook.CreateCellStyle();

                //Make sure we can output a date value with slashes instead of dashes.
                HSSFDataFormat df = new HSSFDataFormat(_workbook.Workbook);
                _dateStyle.DataFormat = df.GetFormat("yyyy/mm/dd hh:mm:ss");

                UpdateTableStylesAndFonts();
            }

            /// <summary>
            /// Applies the chosen style and sets the row height to the data font size plus 2
            /// points, giving 12 points for size 10. Header rows also use the data font size here,
            /// not HeaderFontSize.
            /// </summary>
            public void SetCellStyle(ICell cellToSet, CellStyles styleToUse)
            {
                switch (styleToUse)
                {
                    case CellStyles.Header:
                        cellToSet.CellStyle = _headerStyle;
                        cellToSet.Row.HeightInPoints = _dataFontSize + 2;
                        break;
                    case CellStyles.Date:
                        cellToSet.CellStyle = _dateStyle;
                        cellToSet.Row.HeightInPoints = _dataFontSize + 2;
                        break;
                    case CellStyles.Data:
                        cellToSet.CellStyle = _dataStyle;
                        cellToSet.Row.HeightInPoints = _dataFontSize + 2;
                        break;
                    case CellStyles.Hyperlink:
                        cellToSet.CellStyle = _hyperlinkStyle;
                        cellToSet.Row.HeightInPoints = _dataFontSize + 2;
                        break;
                }
            }

            /// <summary>
            /// Pushes the stored bold flag, font names and sizes into the NPOI fonts and rebinds
            /// them to their styles. It does nothing before SetWorkbook. Date cells share the data
            /// font, and hyperlink cells use the data font name and size in blue underline.
            /// </summary>
            internal void UpdateTableStylesAndFonts()
            {
                if (_workbook != null)
                {
                    // Style the header cells.
                    if (_useBoldFontInTableHeader)
                    {
                        _headerFont.Boldweight = (short)FontBoldWeight.Bold;
                    }
                    else
                    {
                        _headerFont.Boldweight = (short)FontBoldWeight.Normal;
                    }

                    _headerFont.FontName = _headerFontName;
                    _headerFont.FontHeightInPoints = _headerFontSize;
                    _headerStyle.SetFont(_headerFont);

                    _dataFont.FontName = _dataFontName;
                    _dataFont.FontHeightInPoints = _dataFontSize;
                    _dataStyle.SetFont(_dataFont);
                    _dateStyle.SetFont(_dataFont);

                    _hyperlinkFont.FontName = _dataFontName;
                    _hyperlinkFont.FontHeightInPoints = _dataFontSize;
                    _hyperlinkFont.Underline = NPOI.SS.UserModel.FontUnderlineType.Single;
                    _hyperlinkFont.Color = HSSFColor.Blue.Index;
                    _hyperlinkStyle.SetFont(_hyperlinkFont);
                }
            }
        }

        /// <summary>
        /// Writes the workbook through CloseDocument, so disposing alone is enough to produce the
        /// file.
        /// </summary>
        public void Dispose()
        {
            CloseDocument();
        }
    }
}
