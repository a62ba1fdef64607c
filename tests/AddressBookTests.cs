/*
 * Exercises the address book's database class from start to finish, and then the CSV reader. The
 * first test connects to a new temporary database file and adds a book. It then selects the book
 * and adds, lists, searches, updates and removes addresses, checking what each call returns. The
 * second test writes a small CSV file and checks the table read from it.
 */
using System;
using System.Data;
using System.IO;
using TalleRel.AddressBook;
using Xunit;

namespace Galaxy.Tests
{
    public class AddressBookTests
    {
        [Fact]
        public void BookAndAddressesAreCreatedReadUpdatedAndRemoved()
        {
            // The GUID in the name gives each run its own database file, so Connect has to create
            // it, and File.Exists confirms that.
            string path = Path.Combine(Path.GetTempPath(), "addressbook-" + Guid.NewGuid().ToString("N") + ".fdb");
            var book = new AddressDatabaseClass();
            Assert.Equal(ConnectionState.Open, book.Connect(path));
            Assert.True(File.Exists(path));

            int bid = book.AddAddressBook("Customers");
            DataTable books = book.GetAllAddressBooks();
            // GetAllAddressBooks puts the book's name in column 0 and its ID in column 1.
            Assert.Equal("Customers", books.Rows[0][0]);
            Assert.Equal(bid, Convert.ToInt32(books.Rows[0][1]));

            // SelectedBookID takes the ID as a string. It is set before any address is added or
            // listed.
            book.SelectedBookID = bid.ToString();
            int first = book.AddNewAddress("Ann", "Lee", "Acme", "1 Main St", "", "", "", "Springfield", "IL", "62701", "US", "555", "ann@example.com", "Verified");
            int second = book.AddNewAddress("Bob", "Ray", "", "2 Oak Ave", "", "", "", "Portland", "OR", "97201", "US", "", "", "");
            book.GetAllAddresses();
            Assert.Equal(2, book.AddressBookDataTable.Rows.Count);
            // The second address is the first row of the listed table.
            Assert.Equal(second, Convert.ToInt32(book.AddressBookDataTable.Rows[0]["AID"]));
            // the Ship To search's two-line filter reads a found row's names and AID by position
            object[] found = book.GetSearchAddresses("UPPER (LASTNAME) like '%RAY%'").Rows[0].ItemArray;
            // GetSearchAddresses takes a SQL condition as given. Matching the upper-cased last
            // name against RAY finds only Bob.
            Assert.Equal(new object[] { "Bob", "Ray", second }, new[] { found[1], found[2], found[15] });

            // UpdateAddress returns the count of rows it changed, 1 for an existing AID. The AID
            // goes in as a string after the phone and email fields.
            Assert.Equal(1, book.UpdateAddress("Bob", "Ray", "Ray Co", "3 Elm St", "", "", "", "Portland", "OR", "97202", "US", "", "", second.ToString(), "Unverified"));
            DataRow updated = book.GetSelectedAddress(second.ToString()).Rows[0];
            Assert.Equal("3 Elm St", updated["ADDRESS1"]);
            Assert.Equal("Ray Co", updated["COMPANY"]);

            // RemoveAddress takes the AID as a string. After the list is read again, only Bob's
            // row is left.
            book.RemoveAddress(first.ToString());
            book.GetAllAddresses();
            Assert.Single(book.AddressBookDataTable.Rows);

            // an address that is not there is updated nowhere and found nowhere
            Assert.Equal(0, book.UpdateAddress("X", "", "", "", "", "", "", "", "", "", "", "", "", "99999", ""));
            Assert.Empty(book.GetSelectedAddress("99999").Rows);
        }

        [Fact]
        public void CsvImportReadsHeaderQuotesAndEmptyFields()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "Name,Address,City\n\"Lee, Ann\",1 Main St,\nBob,,Portland\n");
            // The header line names the columns, and the quoted "Lee, Ann" stays one field in
            // spite of its comma. An empty field reads back as DBNull, whether it ends the line or
            // sits in the middle.
            DataTable table = ReadAddressesClass.ReadFromCSVTextFile(path, ",");
            Assert.Equal(new[] { "Name", "Address", "City" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("Lee, Ann", table.Rows[0]["Name"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["City"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Address"]);
        }
    }
}
