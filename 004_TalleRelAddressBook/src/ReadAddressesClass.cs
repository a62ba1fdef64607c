/*
 * Loads address data from a delimited text file or an Excel workbook into a DataTable whose
 * columns come from the file's header row. The two static methods are independent: text files go
 * through TextFieldParser, and workbooks through an OLE DB provider on Windows only.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using Microsoft.VisualBasic.FileIO;

namespace TalleRel.AddressBook
{
    public class ReadAddressesClass
    {
        public static DataTable ReadFromCSVTextFile(string filePath, string delimiter)
        {
            DataTable outTable = new DataTable();

            try
            {
                using (TextFieldParser parser = new TextFieldParser(filePath))
                {
                    // Quoted fields may contain the delimiter, so "Smith, John" stays one field
                    // when the delimiter is a comma.
                    parser.SetDelimiters(new string[] { delimiter });
                    parser.HasFieldsEnclosedInQuotes = true;
                    // Read columns from CSV file
                    string[] columns = parser.ReadFields();
                    // Each header becomes a string column that accepts nulls.
                    foreach (string column in columns)
                    {
                        DataColumn datacolumn = new DataColumn(column);
                        datacolumn.AllowDBNull = true;
                        outTable.Columns.Add(datacolumn);
                    }
                    while (!parser.EndOfData)
                    {
                        string[] fields = parser.ReadFields();
                        for (int i = 0; i < fields.Length; i++)
                        {
                            // Set empty fields to null so they will be null in the database.
                            if (fields[i].Equals(string.Empty))
                                fields[i] = null;
                        }
                        // Values are added by position. A row with more fields than header columns
                        // makes Rows.Add throw, and a row with fewer leaves the remaining columns
                        // empty.
                        outTable.Rows.Add(fields);
                    }
                }
            }
            catch(Exception)
            {
               throw;
            }

            return outTable;
        }
        
        public static DataTable ReadFromExcelFile(string fileName, bool is2007Format)
        {
            // Mono has no OLE DB: its OleDbConnection throws, and again when finalized, which ends the process.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                throw new PlatformNotSupportedException("Excel workbooks are read through the OLE DB providers of Windows (ACE, Jet), which this system does not have.");

             string conStr = null;
            
            // is2007Format selects the ACE provider. Otherwise the Jet provider is used with
            // IMEX=1, which reads mixed-type columns as text. HDR=Yes makes the first row the
            // column names in both cases.
            if (is2007Format)
                conStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;HDR=Yes;\"";
            else
                conStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1';";


            using (OleDbConnection conn = new OleDbConnection(conStr))
            {
                conn.Open();

                // Only the worksheet named Sheet1 is read, so a workbook without that sheet fails
                // here.
                using (OleDbDataAdapter adapter = new OleDbDataAdapter("select * from [Sheet1$]", conn))
                {
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    return dt;
                }
            }
        }     
    }
}
