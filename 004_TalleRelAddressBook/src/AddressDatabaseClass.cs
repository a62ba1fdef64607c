/*
 * Wraps one embedded Firebird connection for an address book store. Connect opens it, first
 * creating the database file from a schema script embedded in the assembly when the file is
 * missing, and every public method runs its commands over that same connection, so Connect must
 * succeed first. Books live in ADDRESSBOOK and addresses in ADDRESSES, linked by BID.
 * SelectedBookID is shared state: GetAllAddresses reads it to refill AddressBookDataTable, and
 * AddNewAddress stores it as the new row's BID. RemoveAddressBook, AddNewAddress and UpdateAddress
 * each run in their own local transaction, committed in their finally blocks.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Configuration;

using FirebirdSql.Data.FirebirdClient;


namespace TalleRel.AddressBook
{
    public class AddressDatabaseClass
    {
        /// <summary>
        /// Set only by Connect and then reused by every public method, which never opens a
        /// connection of its own.
        /// </summary>
        private FbConnection _dbConnection;

        // Selected Book ID
        public string SelectedBookID = "0";

         /// <summary>
         /// Null until GetAllAddresses runs. Each call to it replaces this with a new table holding
         /// the selected book's addresses, newest AID first.
         /// </summary>
         public DataTable AddressBookDataTable;

        // Connect to database
        public ConnectionState Connect(string databaseFilePath)
        {
            try
            {
                FbConnectionStringBuilder _strCon = new FbConnectionStringBuilder();

                _strCon.DataSource = "localhost";
                _strCon.Database = databaseFilePath;
                _strCon.UserID = "SYSDBA";
                _strCon.Password = "masterkey";
                _strCon.Charset = "UTF8"; 
                // With pooling off, each FbConnection opened from this string is a fresh
                // attachment to the file rather than one taken from a pool.
                _strCon.Pooling = false;
                _strCon.Dialect = 3;
                _strCon.ServerType = FbServerType.Embedded;         
                // When the FirebirdClientLibrary app setting is present and non-empty, it
                // overrides which native client library the provider loads. Otherwise the
                // provider's default is used.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["FirebirdClientLibrary"]))
                    _strCon.ClientLibrary = ConfigurationManager.AppSettings["FirebirdClientLibrary"];

                // A missing file is created and filled with the schema before the first open, so a
                // new path yields a ready, empty database. An existing file is opened as it is.
                if (!File.Exists(databaseFilePath))
                    CreateDatabase(_strCon.ToString());

             
                _dbConnection = new FbConnection(_strCon.ToString());

                _dbConnection.Open();

                // Returns the state after Open. A failed open throws instead of returning a state.
                return _dbConnection.State;
            }
            catch
            {
                throw;
            }
        }

        // Creates an empty address book database from the schema shipped in this assembly
        private static void CreateDatabase(string connectionString)
        {
            // The file is created first. The resource script is then run statement by statement
            // over a separate connection, which is closed before Connect opens its own.
            FbConnection.CreateDatabase(connectionString);
            string schema;
            using (StreamReader reader = new StreamReader(typeof(AddressDatabaseClass).Assembly.GetManifestResourceStream("TalleRel.AddressBook.AddressBook.sql")))
                schema = reader.ReadToEnd();

            using (FbConnection connection = new FbConnection(connectionString))
            {
                connection.Open();
                // The script is split at every semicolon, lines starting with -- are dropped from
                // each piece, and blank pieces are skipped. For example, "CREATE TABLE X (A
                // INT);\n-- end\n" gives one statement, because the trailing piece becomes empty.
                foreach (string statement in schema.Split(';'))
                {
                    string sql = string.Join("\n", statement.Split('\n').Where(line => !line.TrimStart().StartsWith("--")));
                    if (sql.Trim().Length > 0)
                        new FbCommand(sql, connection).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// searchText becomes the whole WHERE condition exactly as written, with no parameters, so
        /// it must be a complete Firebird boolean expression such as LASTNAME = 'Smith'. Results
        /// span all books, newest AID first.
        /// </summary>
        public DataTable GetSearchAddresses(string searchText)
        {
            try
            {
                string _strSQL ="SELECT * FROM ADDRESSES WHERE " + searchText + " ORDER BY AID DESC";
                FbCommand fbCommand = new FbCommand(_strSQL, _dbConnection);
                FbDataAdapter adapter = new FbDataAdapter(fbCommand );

                DataTable addressTable = new DataTable();
                adapter.Fill(addressTable);
                return addressTable;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a table with the matching row, or an empty table with the ADDRESSES columns when
        /// no AID matches.
        /// </summary>
        public DataTable GetSelectedAddress(string addressId)
        {
            try
            {
                string _strSQL = "SELECT * FROM ADDRESSES WHERE AID=@addressId";
                FbCommand fbCommand = new FbCommand(_strSQL, _dbConnection);
                fbCommand.Parameters.Add("@addressId", addressId);

                FbDataAdapter adapter = new FbDataAdapter(fbCommand);

                DataTable addressTable = new DataTable();
                adapter.Fill(addressTable);
                return addressTable;
            }
            catch
            {
                throw;
            }
        }

        public void GetAllAddresses()
        {
            try
            {
                // Filters to rows whose BID equals SelectedBookID. With the default "0", these are
                // the addresses stored under book 0.
                FbCommand fbCommand = new FbCommand("SELECT * FROM ADDRESSES WHERE BID=@selectedBid ORDER BY AID DESC", _dbConnection);
                fbCommand.Parameters.Add("@selectedBid", SelectedBookID);
                
                FbDataAdapter adapter = new FbDataAdapter(fbCommand);

                AddressBookDataTable = new DataTable();
                adapter.Fill(AddressBookDataTable);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts a book and returns its generated BID, read from the output parameter that
        /// RETURNING BID fills.
        /// </summary>
        public int AddAddressBook(string bookName)
        {
            try
            {


                string _strSQL = "INSERT INTO ADDRESSBOOK(BOOK_NAME) VALUES(@bookName) returning BID";
               
                FbParameter sqlParam = new FbParameter("@BID", FbDbType.Integer);
                sqlParam.Direction = ParameterDirection.Output;
                sqlParam.SourceColumn = "BID";
               
                FbCommand fbCommand = new FbCommand(_strSQL, _dbConnection);
                fbCommand.Parameters.Add("@bookName", bookName);               
                fbCommand.Parameters.Add(sqlParam);
                fbCommand.ExecuteNonQuery();
                return  (int) sqlParam.Value;
            }
            catch
            {
                throw;
            }
        }

        public void UpdateAddressBook(string bookName, string bookId)
        {
            try
            {
                string _strSQL ="UPDATE ADDRESSBOOK SET BOOK_NAME = @bookName WHERE BID=@bookId";

                FbCommand fbCommand = new FbCommand(_strSQL, _dbConnection);
                fbCommand.Parameters.Add("@bookName", bookName);
                fbCommand.Parameters.Add("@bookId", bookId);
                fbCommand.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Lists every book, newest BID first.
        /// </summary>
        public DataTable GetAllAddressBooks()
        {
            try
            {
                FbCommand fbCommand = new FbCommand("SELECT * FROM ADDRESSBOOK ORDER BY BID DESC", _dbConnection);
                FbDataAdapter adapter = new FbDataAdapter(fbCommand);

                DataTable returnValue = new DataTable();
                adapter.Fill(returnValue);
                return returnValue;
            }
            catch
            {
                throw;
            }
        }

        // Adds one parameter per comma-separated value and returns the parameter names for an IN list
        private static string AddListParameters(FbCommand command, string prefix, string valueList)
        {
            // For example, valueList "12, 15" with prefix "@aid" adds @aid0="12" and @aid1="15"
            // and returns "@aid0,@aid1". An empty list still yields one parameter, with an empty
            // value.
            string[] values = valueList.Split(',');
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = prefix + i;
                command.Parameters.Add(names[i], values[i].Trim());
            }
            return string.Join(",", names);
        }

        public void RemoveAddress(string aidList)
        {
            try
            {              
               // The command is created empty so that AddListParameters can attach its parameters
               // before the SQL text that names them exists.
               FbCommand fbCommand = new FbCommand();
               string _strSQL = "DELETE FROM ADDRESSES WHERE AID IN(" + AddListParameters(fbCommand, "@aid", aidList) + ")";
              
               fbCommand.CommandText = _strSQL;
               fbCommand.Connection = _dbConnection;
               fbCommand.ExecuteNonQuery();                   
            }
            catch
            {
                throw;
            }
        }

        public void RemoveAddressBook(string bidList)
        {
            // Start a local transaction
            FbCommand fbCommand = null;
            // The books' addresses are deleted before the books themselves, inside one
            // transaction, so either both deletes persist or neither does.
            FbTransaction fbTransaction = _dbConnection.BeginTransaction();

            try
            {
                fbCommand = new FbCommand();
                string _strSQL = "delete from addresses where bid in(" + AddListParameters(fbCommand, "@bid", bidList) + ")";
                fbCommand.CommandText = _strSQL;
                fbCommand.Connection = _dbConnection;
                fbCommand.Transaction = fbTransaction;
                fbCommand.ExecuteNonQuery();

                // Execute the DELETE command
                fbCommand = new FbCommand();
                // A second command gets its own @bid parameters. The names repeat those of the
                // first command without conflict, since each command has its own parameter
                // collection.
                _strSQL = "delete from addressbook where bid in (" + AddListParameters(fbCommand, "@bid", bidList) + ")";
                fbCommand.CommandText = _strSQL;
                fbCommand.Connection = _dbConnection;
                fbCommand.Transaction = fbTransaction;
                fbCommand.ExecuteNonQuery();
            }
            catch
            {
                fbTransaction.Rollback();
                // Setting the transaction to null after rollback keeps the finally block from
                // committing it.
                fbTransaction = null;
                throw;
            }
            finally
            {
                fbCommand.Dispose();

                if (fbTransaction != null)
                    fbTransaction.Commit();
            }
        }

        /// <summary>
        /// Runs the given text as-is, with no parameters, and discards any result rows.
        /// </summary>
        public void ExecuteSql(string sqlCommandText)
        {
            try
            {
                FbCommand fbCommand = new FbCommand(sqlCommandText, _dbConnection);
                fbCommand.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        public void UpdateStatus(string status, string addressId)
        {
            try
            {
                string _strSQL = "UPDATE ADDRESSES SET STATUS=@status WHERE AID=@addressId";

                FbCommand fbCommand = new FbCommand(_strSQL, _dbConnection);
                fbCommand.Parameters.Add("@status", status);
                fbCommand.Parameters.Add("@addressId", addressId);
                fbCommand.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        public int AddNewAddress(string firstName, string lastName, string company, string address1, string address2, string address3, string address4, string city, string state, string zipcode, string country, string phoneNumber, string email, string status)
        {
            // Start a local transaction
            FbTransaction fbTransaction = _dbConnection.BeginTransaction();
            FbCommand fbCommand = null;
            // The row is stored under SelectedBookID, and RETURNING AID fills the output parameter
            // that is read at the end.
            string _strSQL = "INSERT INTO ADDRESSES(FIRSTNAME, LASTNAME, COMPANY, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, CITY, STATE, ZIPCODE, COUNTRY, PHONENUMBER, EMAIL,STATUS,BID)";
            _strSQL += " values (@firstName ,@lastName ,@company ,@address1 ,@address2,@address3,@address4 ,@city,@state ,@zipcode ,@country ,@phoneNumber ,@email ,@status,@selectedBid )";
            _strSQL +="  returning AID";

            FbParameter sqlParam = new FbParameter("@AID", FbDbType.Integer);
            sqlParam.Direction = ParameterDirection.Output;
            sqlParam.SourceColumn = "AID";
            try
            {
                fbCommand = new FbCommand(_strSQL, _dbConnection, fbTransaction);
                fbCommand.Parameters.Add("@firstName", firstName);
                fbCommand.Parameters.Add("@lastName", lastName);
                fbCommand.Parameters.Add("@company", company);
                fbCommand.Parameters.Add("@address1", address1);
                fbCommand.Parameters.Add("@address2", address2);
                fbCommand.Parameters.Add("@address3", address3);
                fbCommand.Parameters.Add("@address4", address4);
                fbCommand.Parameters.Add("@city", city);
                fbCommand.Parameters.Add("@state", state);
                fbCommand.Parameters.Add("@zipcode", zipcode);
                fbCommand.Parameters.Add("@country", country);
                fbCommand.Parameters.Add("@phoneNumber", phoneNumber);
                fbCommand.Parameters.Add("@email", email);
                fbCommand.Parameters.Add("@status", status);
                fbCommand.Parameters.Add("@selectedBid", SelectedBookID);
                fbCommand.Parameters.Add(sqlParam);
              

               

                // Execute the INSERT command
                int intInserted = fbCommand.ExecuteNonQuery();

                // Determine if something was wrong (if the INSERT command didn't return 1;
                // FirebirdClient 10 counts no rows for an INSERT ... RETURNING and gives -1)
                if (intInserted != 1 && intInserted != -1)
                    throw new Exception("Address book INSERT command returned " + intInserted.ToString() + ".");

                // This is the generated AID of the new row.
                return (int)sqlParam.Value;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Make sure we free the resources used for the command
                fbCommand.Dispose();

                if (fbTransaction != null)
                    fbTransaction.Commit();
            }
        }

        /// <summary>
        /// Updates every column except AID and BID of the row matching selectedAid. Returns the
        /// number of affected rows, which is 0 when no row matches.
        /// </summary>
        public int UpdateAddress(string firstName, string lastName, string company, string address1, string address2, string address3, string address4, string city, string state, string zipcode, string country, string phoneNumber, string email, string selectedAid, string status)
        {
            // Start a local transaction
            FbTransaction fbTransaction = _dbConnection.BeginTransaction();
            FbCommand fbCommand = null;

            string _strSQL = "UPDATE ADDRESSES SET FIRSTNAME=@firstName";
            _strSQL += ",LASTNAME=@lastName ,COMPANY=@company ,ADDRESS1=@address1,ADDRESS2=@address2,ADDRESS3=@address3,ADDRESS4=@address4,CITY=@city,STATE=@state,ZIPCODE=@zipcode";
            _strSQL += ",COUNTRY=@country,PHONENUMBER=@phoneNumber,EMAIL=@email,status=@status WHERE AID=@selectedAid";

            try
            {
                fbCommand = new FbCommand(_strSQL, _dbConnection, fbTransaction);
                fbCommand.Parameters.Add("@firstName", firstName);
                fbCommand.Parameters.Add("@lastName", lastName);
                fbCommand.Parameters.Add("@company", company);
                fbCommand.Parameters.Add("@address1", address1);
                fbCommand.Parameters.Add("@address2", address2);
                fbCommand.Parameters.Add("@address3", address3);
                fbCommand.Parameters.Add("@address4", address4);
                fbCommand.Parameters.Add("@city", city);
                fbCommand.Parameters.Add("@state", state);
                fbCommand.Parameters.Add("@zipcode", zipcode);
                fbCommand.Parameters.Add("@country", country);
                fbCommand.Parameters.Add("@phoneNumber", phoneNumber);
                fbCommand.Parameters.Add("@email", email);
                fbCommand.Parameters.Add("@status", status);
                fbCommand.Parameters.Add("@selectedAid", selectedAid);             
             
                return  fbCommand.ExecuteNonQuery(); 
            }
            catch
            {
                throw;
            }
            finally
            {              
                fbCommand.Dispose();

                if (fbTransaction != null)
                    fbTransaction.Commit();
            }
        }
    }
}
