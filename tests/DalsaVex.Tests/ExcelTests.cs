using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DalsaVex;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace DalsaVex.Tests
{
    public class ExcelTests
    {
        static HSSFWorkbook ReadBack(string path)
        {
            using (var stream = File.OpenRead(path))
                return new HSSFWorkbook(stream);
        }

        static DataTable Documents()
        {
            var docs = new DataTable("Docs");
            docs.Columns.Add("Name", typeof(string));
            docs.Columns.Add("Path", typeof(string));
            docs.Columns.Add("Size", typeof(decimal));
            docs.Columns.Add("Pages", typeof(int));
            docs.Columns.Add("Saved", typeof(DateTime));
            docs.Columns.Add("Hidden", typeof(string));
            for (int i = 1; i <= 3; i++)
                docs.Rows.Add("doc" + i, "C:\\archive\\doc" + i + ".msg\\", i * 1.5m, i, new DateTime(2020, 1, i), "x");
            docs.ExtendedProperties[Excel.PropertyTypes.ExportFields] = new List<string> { "Path", "Size", "Pages", "Saved" };
            docs.ExtendedProperties[Excel.PropertyTypes.FieldNames] = new Dictionary<string, string> { { "Path", "Document" } };
            docs.ExtendedProperties[Excel.PropertyTypes.Hyperlinks] = new Dictionary<string, Excel.HyperlinkStyle> { { "Path", new Excel.HyperlinkStyle("Path", "Name", Excel.HyperlinkFormat.AbsolutPath) } };
            docs.ExtendedProperties[Excel.PropertyTypes.TableStyle] = new Excel.TableStyle("Docs") { CreateHeader = true, CreateHeaderOnNewSheet = true, HeaderFontSize = 12 };
            return docs;
        }

        [Fact]
        public void WritesADataSetToAWorkbook()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            var plain = new DataTable("Plain");
            plain.Columns.Add("A", typeof(int));
            plain.Columns.Add("B", typeof(string));
            plain.Rows.Add(7, " seven ");
            var set = new DataSet();
            set.Tables.Add(Documents());
            set.Tables.Add(plain);

            using (var excel = new Excel(path, "Report"))
            {
                excel.UseSeparateSheetForEachTable = true;
                excel.MaxRowCountPerSheet = 3;
                excel.Company = "Lormezo";
                excel.Author = "anna";
                excel.Title = "Search result";
                excel.AppendData(set);
            }

            HSSFWorkbook book = ReadBack(path);
            Assert.Equal("Lormezo", book.DocumentSummaryInformation.Company);
            Assert.Equal("anna", book.SummaryInformation.Author);
            Assert.Equal("Search result", book.SummaryInformation.Title);
            Assert.Equal(new[] { "Report 1", "Report 2", "Report 3" }, new[] { book.GetSheetName(0), book.GetSheetName(1), book.GetSheetName(2) });

            // Tables go last to first: "Plain" first, all columns as text, no header row.
            ISheet first = book.GetSheetAt(0);
            Assert.Equal("7", first.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal("seven", first.GetRow(1).GetCell(1).StringCellValue);

            ISheet docs = book.GetSheetAt(1);
            IRow header = docs.GetRow(0);
            Assert.Equal("Document", header.GetCell(0).StringCellValue);
            Assert.Equal("Size", header.GetCell(1).StringCellValue);
            Assert.Equal(4, header.LastCellNum);
            Assert.True(book.GetFontAt(header.GetCell(0).CellStyle.FontIndex).IsBold);

            IRow row = docs.GetRow(1);
            Assert.Equal("doc1", row.GetCell(0).StringCellValue);
            Assert.Equal("C:\\archive\\doc1.msg", row.GetCell(0).Hyperlink.Address);
            Assert.Equal(1.5, row.GetCell(1).NumericCellValue);
            Assert.Equal(1, row.GetCell(2).NumericCellValue);
            Assert.Equal(new DateTime(2020, 1, 1), row.GetCell(3).DateCellValue);

            // Three rows per sheet: header and two rows, then the third row on a new sheet under a header.
            ISheet overflow = book.GetSheetAt(2);
            Assert.Equal("Document", overflow.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("doc3", overflow.GetRow(1).GetCell(0).StringCellValue);
        }

        [Fact]
        public void SharedSheetDefaultHeaderAndRelativeLinks()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            var links = new DataTable("Links");
            links.Columns.Add("File", typeof(string)).Caption = "Attachment";
            links.Columns.Add("Note", typeof(string));
            links.Columns.Add("Web", typeof(string));
            links.Columns.Add("Rate", typeof(double));
            links.Columns.Add("Read", typeof(bool));
            links.Rows.Add("C:/out/a.pdf", DBNull.Value, "http://127.0.0.1/a", 0.25, true);
            links.ExtendedProperties[Excel.PropertyTypes.ExportFields] = new List<string> { "File", "Note", "Web", "Rate", "Read" };
            links.ExtendedProperties[Excel.PropertyTypes.Hyperlinks] = new Dictionary<string, Excel.HyperlinkStyle> {
                { "File", new Excel.HyperlinkStyle("File", Excel.HyperlinkFormat.RelativePath) },
                { "Web", new Excel.HyperlinkStyle("Web", Excel.HyperlinkFormat.URL) } };

            // A table that a data adapter filled belongs to the adapter's DataSet, and stays there.
            var filled = new DataSet();
            filled.Tables.Add(links);
            var excel = new Excel(path, "Sheet") { CreateTableHeader = true };
            excel.AppendData(links);
            Assert.Same(filled, links.DataSet);
            var more = new DataTable("More");
            more.Columns.Add("X", typeof(string));
            more.Rows.Add("y");
            excel.AppendData(more);
            excel.CloseDocument();

            ISheet sheet = ReadBack(path).GetSheetAt(0);
            Assert.Equal("Attachment", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal(".\\a.pdf", sheet.GetRow(1).GetCell(0).Hyperlink.Address);
            Assert.Equal("C:/out/a.pdf", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal(CellType.Blank, sheet.GetRow(1).GetCell(1).CellType);
            Assert.Equal("http://127.0.0.1/a", sheet.GetRow(1).GetCell(2).Hyperlink.Address);
            Assert.Equal(0.25, sheet.GetRow(1).GetCell(3).NumericCellValue);
            Assert.True(sheet.GetRow(1).GetCell(4).BooleanCellValue);
            // The second table continues on the same sheet below the first.
            Assert.Equal("X", sheet.GetRow(2).GetCell(0).StringCellValue);
            Assert.Equal("y", sheet.GetRow(3).GetCell(0).StringCellValue);

            Assert.Throws<ArgumentNullException>(() => new Excel().AppendData(new DataSet()));
        }
    }
}
