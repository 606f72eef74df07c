/*
 * Builds a workbook in memory with EPPlus and writes nothing to disk until Save is called. Callers
 * add sheets, then fill and style cells by sheet number, row and column. The private Sheet helper
 * maps the 0-based sheet number onto the worksheet collection.
 */
using System.Drawing;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace WelsaTro
{
    /// <summary>
    /// An .xlsx workbook: sheets are counted from 0, rows and columns from 1.
    /// </summary>
    public class TGMTexcel
    {
        private readonly string m_path;
        private readonly ExcelPackage m_package = new ExcelPackage();

        public TGMTexcel(string path)
        {
            m_path = path;
        }

        private ExcelWorksheet Sheet(int sheet)
        {
            // Adding 1 turns the caller's 0-based number into the index used here, so sheet 0 is
            // the first sheet added.
            return m_package.Workbook.Worksheets[sheet + 1];
        }

        public void AddSheet(string name)
        {
            m_package.Workbook.Worksheets.Add(name);
        }

        public void AddRow(int sheet, int row, string[] values)
        {
            // Fills one row starting at column 1: {"a","b"} at row 3 lands in A3 and B3. An empty
            // array writes nothing.
            for (int i = 0; i < values.Length; i++)
            {
                Sheet(sheet).Cells[row, i + 1].Value = values[i];
            }
        }

        public void SetAutoFitContent(int sheet, int column)
        {
            // Widths are measured from the cells' current content, so call this after the rows are
            // written.
            Sheet(sheet).Column(column).AutoFit();
        }

        public void SetFormat(int sheet, int row, int column, Color background, Color fontColor, bool bold)
        {
            ExcelRange cell = Sheet(sheet).Cells[row, column];
            // EPPlus needs a fill pattern set before it accepts a background colour.
            cell.Style.Fill.PatternType = ExcelFillStyle.Solid;
            cell.Style.Fill.BackgroundColor.SetColor(background);
            cell.Style.Font.Color.SetColor(fontColor);
            cell.Style.Font.Bold = bold;
        }

        /// <summary>
        /// Draws thin borders round every cell of the range.
        /// </summary>
        public void DrawTable(int sheet, int fromRow, int fromColumn, int toRow, int toColumn)
        {
            Border border = Sheet(sheet).Cells[fromRow, fromColumn, toRow, toColumn].Style.Border;
            border.Top.Style = border.Bottom.Style = border.Left.Style = border.Right.Style = ExcelBorderStyle.Thin;
        }

        /// <summary>
        /// Writes the file, making its folder first when it is missing.
        /// </summary>
        public void Save()
        {
            // GetFullPath gives a bare file name the working directory as its folder, so
            // CreateDirectory is never handed an empty string.
            string folder = Path.GetDirectoryName(Path.GetFullPath(m_path));
            Directory.CreateDirectory(folder);
            m_package.SaveAs(new FileInfo(m_path));
        }
    }
}
