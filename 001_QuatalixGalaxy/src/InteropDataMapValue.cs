/*
 * Parses and rebuilds a colon-separated "number:title:formula" datamap string for one spreadsheet
 * column. AssignValues splits the string, turns the number into a column letter, unescapes "%3A"
 * in the title, and HTML-decodes and re-encodes the formula before rebuilding FullDatamapString.
 * The UpdateColumnTitle overloads open an Excel connection, read row 1 of that column into a
 * title, and rebuild the string with that title. Errors in each parsing or Excel step are
 * swallowed, so fields keep whatever value they last had.
 */
using System;
using System.Web;

using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel; 
                     

namespace Quatalix.Galaxy
{
    internal class InteropDataMapValue
    {
        public int ColumnNumber { get; set; }
        public string ColumnNumberString { get; set; }
        public string ColumnLetter { get; set; }
        public string ColumnTitle { get; set; }

        /// <summary>
        /// Raw third field; the UpdateColumnTitle overloads rebuild FullDatamapString from it
        /// unencoded, while AssignValues uses EncodedFormula.
        /// </summary>
        string formula { get; set; }
        public string DecodedFormula { get; set; }
        public string EncodedFormula { get; set; }

        public string FullDatamapString { get; set; }

        public InteropDataMapValue(string datamapString)
        {
            AssignValues(datamapString);
        }
        public void UpdateColumnTitle()
        {
            ExcelInteropConnection eic = new ExcelInteropConnection(true);

            if (eic.SuccessfulConnection)
            {
                try
                {
                    if (!eic.IsEditing)
                        ColumnTitle = "Column " + ColumnLetter + " (" + eic.xlWorksheet.get_Range(ColumnLetter + "1", ColumnLetter + "1").get_Value(XlRangeValueDataType.xlRangeValueDefault) + ")";


                    // The title's colons become "%3A" so they are not read as field separators.
                    // This rebuild runs even while editing, unlike the other overload.
                    FullDatamapString = ColumnNumberString + ":" + ColumnTitle.Replace(":", "%3A") + ":" + formula;
                }
                catch {}
            }

            eic = null;
        }
        public string UpdateColumnTitle(string datamapString)
        {
            AssignValues(datamapString);

            ExcelInteropConnection eic = new ExcelInteropConnection(true);

            if (eic.SuccessfulConnection)
            {
                try
                {
                    if (!eic.IsEditing)
                    {
                        string columnTitle = "Column " + ColumnLetter + " (" + Convert.ToString(eic.xlWorksheet.get_Range(ColumnLetter + "1", ColumnLetter + "1").Value2) + ")";
                        // Drops an empty "()" when the header cell is blank, so "Column C ()"
                        // becomes "Column C ".
                        ColumnTitle = columnTitle.Replace("()","");

                        FullDatamapString = ColumnNumberString + ":" + ColumnTitle.Replace(":", "%3A") + ":" + formula;
                    }
                }
                catch { }
            }
            
            eic = null;
            return ColumnTitle;
        }
        public string GetHtmlEncodeFormula()
        {
            EncodedFormula = HttpUtility.HtmlEncode(formula);
            return EncodedFormula;
        }
        public string GetHtmlDecodeFormula()
        {
            // Decodes the current DecodedFormula again, not formula, so repeated calls unwrap one
            // more level of encoding each time.
            DecodedFormula = HttpUtility.HtmlDecode(DecodedFormula.Replace("&#39;","'").Replace("&amp;#39;","'"));
            return DecodedFormula;
        }
        public int AssignValues(string datamapString)
        {
            ColumnNumber = 0;
            ColumnNumberString = "";
            ColumnLetter = "";
            ColumnTitle = "";
            formula = "";

            DecodedFormula = "";
            EncodedFormula = "";

            FullDatamapString = datamapString;

            // A string with no colon after its first character keeps every field empty and
            // FullDatamapString unchanged.
            if (datamapString.IndexOf(":") > 0)
            {

                string[] datamapStringDetails = datamapString.Split(':');

                try
                {
                    // A non-numeric first field throws here, leaving ColumnNumber 0 and
                    // ColumnNumberString and ColumnLetter empty.
                    ColumnNumber = Convert.ToInt32(datamapStringDetails[0]);
                    ColumnNumberString = datamapStringDetails[0];
                    ColumnLetter = ExcelInteropConnection.ExcelColumnIndexToName(ColumnNumber);
                }
                catch
                {
                }

                try
                {
                    ColumnTitle = datamapStringDetails[1].Replace("%3A", ":");
                }
                catch
                {}

                try 
                {
                    // Split cuts on every colon, so a raw colon in the formula truncates it. Only
                    // escaped "%3A" colons survive.
                    formula = datamapStringDetails[2];
                    // "&amp;" and "&#39;" are replaced before HtmlDecode, so double-encoded text
                    // like "&amp;lt;" becomes "<". "%3A" turns back into ":".
                    DecodedFormula = HttpUtility.HtmlDecode(formula.Replace("&amp;", "&").Replace("&#39;", "'").Replace("%3A",":"));
                    // Colons are escaped again before encoding so the rebuilt string still splits
                    // into three fields.
                    EncodedFormula = HttpUtility.HtmlEncode(DecodedFormula.Replace(":","%3A"));

                    FullDatamapString = ColumnNumberString + ":" + ColumnTitle.Replace(":", "%3A") + ":" + EncodedFormula;
                }
                catch
                {}
            }
            // Returns 0 when no column number could be parsed.
            return ColumnNumber;
        }

    }
}
