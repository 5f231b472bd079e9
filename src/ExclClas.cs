using System.IO;
using ClosedXML.Excel;

namespace CALDAVIA
{
    /// <summary>
    /// Writes an Excel workbook through ClosedXML; a sheet is handed out as an object, as the
    /// callers keep it.
    /// </summary>
    public class ExclClas
    {
        private XLWorkbook workBook;

        public void OpenExcel()
        {
            workBook = new XLWorkbook();
        }
        public object OpenNewWorkSheet()
        {
            if (workBook == null) return null;
            return workBook.Worksheets.Add("Лист" + (workBook.Worksheets.Count + 1));
        }
        public void SetValue(object sheet, string cell, string value)
        {
            // Text stays text, so "0001" is not turned into the number 1.
            ((IXLWorksheet)sheet).Cell(cell).SetValue(value).DataType = XLDataType.Text;
        }
        public void SetWidth(object sheet, string columns, double width)
        {
            ((IXLWorksheet)sheet).Columns(columns).Width = width;
        }
        public void InsertRow(object sheet, string range)
        {
            ((IXLWorksheet)sheet).Range(range).InsertRowsAbove(1);
        }
        public void SaveAsWorkBook(string fileName)
        {
            // Like Excel's SaveAs, a name without an extension gets the workbook's own one.
            if (Path.GetExtension(fileName) == "") fileName += ".xlsx";
            workBook.SaveAs(fileName);
        }
        public void CloseExcel()
        {
            if (workBook != null) workBook.Dispose();
            workBook = null;
        }
    }
}
