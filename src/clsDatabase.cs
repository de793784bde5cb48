/*
 * Wraps SQL Server access for the application's records: information rows, their parent/child
 * relations, hyperlinks, pictures, documents, score data and change logs. It also has two helpers
 * that work on Jet OLE DB database files. Almost every method opens its own SqlConnection from the
 * instance's connection string and runs one or a few statements. On an exception it shows a
 * MessageBox and returns a sentinel such as false, -1, "" or an empty DataSet instead of throwing.
 * Composite methods such as CopyInformation, CreateConceptFromIdea and DeleteInformation chain the
 * smaller helpers, each on its own connection and with no shared transaction, so a failure partway
 * leaves the earlier steps committed. Many queries read frmLogin.ProjectID and frmLogin.UserID,
 * which must hold valid values before those calls.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace PRIRAVEL
{
    /// <summary>
    /// An instance holds only a connection string. Its methods keep no other state between calls,
    /// so separate instances behave alike unless that string is changed.
    /// </summary>
    class clsDatabase
    {
        /// <summary>
        /// Read from the application settings each time an instance is created. Replacing it on one
        /// instance redirects that instance's SQL Server calls, which read it through
        /// DbConnectionString or directly. The Copy...Links, Pictures and Documents methods run
        /// their inserts through a fresh instance, and that instance starts again from the settings
        /// value.
        /// </summary>
        public string ConnectionString = Properties.Settings.Default.SqlConnectionString;

        /// <summary>
        /// Return current database connectionstring
        /// </summary>
        /// <returns>String containing current connectionstring</returns>
        public string DbConnectionString()
        {
            return ConnectionString;
        }
        /// <summary>
        /// Execute a given string containing SQL commands
        /// </summary>
        /// <param name="SQL">String containing SQL</param>
        /// <returns>True for success, false for fault</returns>
        public bool ExecuteSQLCommand(string SQL)
        {
            // The whole SQL text runs as one ExecuteNonQuery, so a batch of several statements is
            // sent at once. Any exception, from opening to execution, is reported together with
            // the SQL and turned into false. Callers learn only success or failure, never the row
            // count or the error itself.
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                // The command was built on conSQLServer, so opening its Connection opens that same
                // connection.
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                // On success these calls end the connection before returning. On the exception
                // path the using declaration disposes it.
                myCommand.Dispose();
                conSQLServer.Close();
                conSQLServer.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // The SQL text is appended to the message, so any literal values built into the
                // statement appear in the dialog.
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return false;
            }
        }
        /// <summary>
        /// Runs one batch with its "@Name", value pairs and returns the rows of its result (empty for
        /// a statement without rows). On failure the error is shown and null is returned.
        /// </summary>
        public DataTable RunSQL(string SQL, params object[] NameValue)
        {
            // Named "Result", like the tables the Fill-based methods below produce.
            DataTable Result = new DataTable("Result");
            try
            {
                using (SqlConnection conn = new SqlConnection(DbConnectionString()))
                using (SqlCommand cmd = new SqlCommand(SQL, conn))
                {
                    // NameValue alternates name and value. For example, RunSQL(sql, "@Id", 7,
                    // "@Name", "x") adds @Id = 7 and @Name = "x". An odd count makes NameValue[i +
                    // 1] throw IndexOutOfRangeException, and a non-string name throws
                    // InvalidCastException. Both end in the catch with a null result.
                    for (int i = 0; i < NameValue.Length; i += 2)
                        cmd.Parameters.AddWithValue((string)NameValue[i], NameValue[i + 1]);
                    // Parameters are attached before the connection opens, so a malformed pair
                    // list fails without any round trip to the server.
                    conn.Open();
                    // A statement that returns no result set, such as an INSERT or UPDATE, gives
                    // FieldCount 0. Load is skipped then, and Result stays an empty table with no
                    // columns.
                    using (SqlDataReader dr = cmd.ExecuteReader())
                        if (dr.FieldCount > 0)
                            Result.Load(dr);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this message leaves out the SQL text. Callers must
                // test for null, which is distinct from an empty but valid table.
                MessageBox.Show(ex.Message, "Database Error");
                return null;
            }
            return Result;
        }
        /// <summary>
        /// Execute a given string containing SQL commands questing for an scalar returnvalue
        /// </summary>
        /// <param name="SQL">String containing SQL</param>
        /// <returns>Intger scalar value</returns>
        public int ExecuteScalarSQLCommand(string SQL)
        {
            // -1 is both the failure value and what comes back when the scalar itself is -1, so
            // callers cannot tell these apart.
            int Result = -1;

            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                myCommand.Connection.Open();
                // The unboxing cast needs the first column of the first row to be exactly an
                // Int32. A bigint or decimal value throws InvalidCastException. A NULL value
                // (DBNull) or no row at all also throws, and every such case ends as -1. The
                // INSERT...SELECT batches below end with CAST(scope_identity() AS int), whose int
                // result passes this cast, while SCOPE_IDENTITY alone returns numeric(38,0).
                Result = (int)myCommand.ExecuteScalar();
                myCommand.Dispose();
                conSQLServer.Close();
                conSQLServer.Dispose();
                return Result;
            }
            catch (Exception ex)
            {
                MessageBox.Show("ExecuteScalarSQLCommand Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return Result;
            }
        }
        /// <summary>
        /// Get newest information based on time of input
        /// </summary>
        /// <param name="Procestrin">Which process are we to search in</param>
        /// <param name="UserID">Input contains ID for user</param>
        /// <returns>RowGUID for newest input in the process step</returns>
        public long GetNewestInformation(string Procestrin, string UserID)
        {
            string SQL = "";

            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                // Sorting by RowGUID descending puts the highest id for this step and creator in
                // row 0, and that row is taken as the newest. "Newest" therefore follows id order,
                // not a time column.
                SQL = "SELECT RowGUID FROM Information WHERE Procestrin=@Procestrin AND OprettetAf=@UserID ORDER BY RowGUID DESC";
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                // Both values are sent as the strings given; CreateConceptFromIdea, for instance,
                // passes Procestrin as "3".
                myCommand.Parameters.AddWithValue("@Procestrin", Procestrin);
                myCommand.Parameters.AddWithValue("@UserID", UserID);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet Result = new DataSet();
                adapter.Fill(Result, "Result");
                // With no matching row, Rows[0] throws, and the method reports it and returns -1.
                // Convert.ToUInt32 also throws for a negative id or one above 4294967295, which
                // likewise ends as -1. An accepted value is widened to long.
                ulong retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                myCommand.Dispose();
                adapter.Dispose();
                Result.Dispose();
                conSQLServer.Dispose();
                return (long)retnr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }
        /// <summary>
        /// Create a new relation
        /// </summary>
        /// <param name="ParentID">Parent GUID</param>
        /// <param name="ChildID">Child GUID</param>
        /// <returns>True for success, false for fault</returns>
        public bool CreateRelation(long ParentID, long ChildID)
        {
            string SQL = "";
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();

                // The pair is looked up first, so calling CreateRelation twice with the same
                // ParentID and ChildID leaves a single row. A relation that already exists still
                // counts as success.
                SQL = "SELECT * FROM InformationTilknytning WHERE ParentID=" + ParentID.ToString() + " AND ChildID=" + ChildID.ToString();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet Result = new DataSet();
                adapter.Fill(Result, "Result");

                if (Result.Tables["Result"].Rows.Count == 0)
                {
                    // The insert goes through ExecuteSQLCommand on a second connection while
                    // conSQLServer is still open. That method shows its own error message, and its
                    // false result is passed straight on. The creation time is the local clock
                    // formatted as yyyy-MM-dd HH:mm:ss, and the creator is frmLogin.UserID.
                    SQL = "INSERT INTO InformationTilknytning (ParentID,ChildID,Oprettet,OprettetAf) VALUES (" + ParentID.ToString() + "," + ChildID.ToString() + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ")";
                    if (!ExecuteSQLCommand(SQL)) return false;
                }
                // When the insert fails, these calls are skipped, and the using declaration closes
                // the connection instead.
                myCommand.Dispose();
                adapter.Dispose();
                Result.Dispose();
                conSQLServer.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return false;
            }
        }
        /// <summary>
        /// Return the number of records found in database
        /// </summary>
        /// <param name="SQL">SQL query</param>
        /// <returns>Number of records found. -1 on fault</returns>
        public long GetRecordCount(string SQL)
        {
            // Counts nothing itself: it returns the first column of the first row of whatever
            // query it is given, such as a SELECT COUNT(*). A query that returns no rows makes
            // Rows[0] throw, and -1 comes back after a message.
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet Result = new DataSet();
                adapter.Fill(Result, "Result");
                // Convert.ToUInt32 throws OverflowException for negative or very large values. Any
                // value returned therefore lies between 0 and 4294967295, and -1 always means
                // failure.
                ulong retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                myCommand.Dispose();
                adapter.Dispose();
                Result.Dispose();
                conSQLServer.Dispose();
                return (long)retnr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }
        /// <summary>
        /// Return the number of records found in database
        /// </summary>
        /// <param name="SQL">SQL query</param>
        /// <returns>Number of records found. -1 on fault</returns>
        public int GetRecordCountInt(string SQL)
        {
            // Works like GetRecordCount but converts with Convert.ToInt32. A negative first value
            // passes through, so a genuine -1 looks like a failure, and values above 2147483647
            // fail.
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet Result = new DataSet();
                adapter.Fill(Result, "Result");
                int retnr = System.Convert.ToInt32(Result.Tables["Result"].Rows[0][0]);
                myCommand.Dispose();
                adapter.Dispose();
                Result.Dispose();
                conSQLServer.Dispose();
                return retnr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }
        /// <summary>
        /// Check for a relation between two InformationTabs
        /// </summary>
        /// <returns>True if the two entries are related via from InformationTilknytning</returns>
        public bool Related(string SQL)
        {
            // SQL runs as given, and any returned row counts as a relation. Errors also yield
            // false after a message, so false alone does not prove the rows are unrelated.
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet Result = new DataSet();
                bool retnr = false;
                adapter.Fill(Result, "Result");
                if (Result.Tables["Result"].Rows.Count != 0)
                {
                    retnr = true;
                }
                else
                {
                    retnr = false;
                }

                myCommand.Dispose();
                adapter.Dispose();
                Result.Dispose();
                conSQLServer.Dispose();
                return retnr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return false;
            }
        }
        /// <summary>
        /// Get information based on the ProcessName
        /// </summary>
        /// <param name="ProcessStep">Name of the process step</param>
        /// <returns>Database id for the process step - in all cases except if an error occur. In that case -1 is returned</returns>
        public long GetProcesStepID(string ProcessStep)
        {
            // The name is passed as a parameter, and a null name is sent as an empty string.
            string SQL = "SELECT Procestrin FROM Procestrin WHERE Navn=@Navn";
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                myCommand.Parameters.AddWithValue("@Navn", ProcessStep ?? "");
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet Result = new DataSet();
                long retnr = -1;

                adapter.Fill(Result, "Result");
                // An unknown name returns -1 with no message, while a database error returns -1
                // after one. GetScoreDefinitions adds its own message for the silent case.
                if (Result.Tables["Result"].Rows.Count > 0)
                {
                    // Convert.ToUInt32 throws for ids outside 0..4294967295, which ends in the
                    // catch and -1.
                    retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                }

                myCommand.Dispose();
                adapter.Dispose();
                Result.Dispose();
                conSQLServer.Dispose();
                return retnr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }
        /// <summary>
        /// Get information based on the Navn-field from Kontakt
        /// </summary>
        /// <param name="Navn">Name of the Contakt</param>
        /// <returns>Database id for the Contakt - in all cases except if an error occur. In that case -1 is returned</returns>
        public long GetContactID(string Navn)
        {
            // The name is passed as a parameter, and null is sent as an empty string.
            string SQL = "SELECT RowGUID FROM Kontakt WHERE Navn=@Navn";
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                myCommand.Parameters.AddWithValue("@Navn", Navn ?? "");
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet Result = new DataSet();
                long retnr = -1;

                adapter.Fill(Result, "Result");
                // When several contacts share a name, the first row the server returns is used;
                // there is no ORDER BY. An unknown name gives -1 without a message.
                if (Result.Tables["Result"].Rows.Count > 0)
                {
                    retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                }

                myCommand.Dispose();
                adapter.Dispose();
                Result.Dispose();
                conSQLServer.Dispose();
                return retnr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }
        /// <summary>
        /// Get Score definitions based on the ProcessName
        /// </summary>
        /// <param name="ProcessStep">Name of the process step</param>
        /// <param name="ProcessStepNum">Number of the process step</param>
        /// <returns>Dataset containing answer. Empty dataset if fault occur</returns>
        public DataSet GetScoreDefinitions(string ProcessStep, long ProcessStepNum)
        {
            DataSet ds;
            long pNo = -1;

            // A non-empty ProcessStep wins and is resolved to its id; only an empty string makes
            // ProcessStepNum count. A null ProcessStep also takes the name branch and is looked up
            // as "". Example: ("", 3) queries ScoreSetup with Procestrin = 3, while ("X", 3)
            // ignores the 3.
            if (ProcessStep != "")
            {
                pNo = GetProcesStepID(ProcessStep);
                if (pNo < 0)
                {
                    // An unknown name returns a DataSet with no tables, the same shape as the
                    // error case below. Callers must check that Tables["Result"] is not null
                    // before reading rows.
                    MessageBox.Show("Undefinded process step [" + ProcessStep + "]");
                    return new DataSet();
                }
            }
            else
            {
                pNo = ProcessStepNum;
            }

            string SQL = "SELECT * FROM ScoreSetup WHERE Procestrin=" + pNo.ToString();
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                ds = new DataSet();

                // On success the "Result" table exists even when it has zero rows.
                adapter.Fill(ds, "Result");

                myCommand.Dispose();
                adapter.Dispose();
                conSQLServer.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return new DataSet();
            }
        }
        /// <summary>
        /// Get Score information from database for an apecific row
        /// </summary>
        /// <param name="InformationID">GUID information for a base information entry</param>
        /// <returns>Dataset containing answer. Empty dataset if fault occur</returns>
        public DataSet GetInformationScore(long InformationID)
        {
            DataSet ds;
            // InformationID is a long, so the text built here holds only its digits.
            string SQL = "SELECT * FROM InformationScore WHERE InformationID=" + InformationID.ToString();
            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                ds = new DataSet();
                adapter.Fill(ds, "Result");

                myCommand.Dispose();
                adapter.Dispose();
                conSQLServer.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                // On failure the DataSet has no tables. A successful query with no matches instead
                // has an empty "Result" table.
                return new DataSet();
            }
        }
        /// <summary>
        /// Get process step for a given GUID
        /// </summary>
        /// <param name="InformationID">GUID for information</param>
        /// <returns>Processtep ID. -1 on fault</returns>
        public long GetProcessStep(long InformationID)
        {
            // -1 means either no such row or a failure, and only a failure shows a message.
            string SQL = "SELECT Procestrin FROM Information WHERE RowGUID=" + InformationID.ToString();
            long Result = -1;

            try
            {
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet ds = new DataSet();

                adapter.Fill(ds, "Result");
                if (ds.Tables["Result"].Rows.Count > 0)
                {
                    // Convert.ToUInt32 throws for negative or very large step ids, which ends in
                    // the catch with -1.
                    Result = System.Convert.ToUInt32(ds.Tables["Result"].Rows[0][0]);
                }

                myCommand.Dispose();
                adapter.Dispose();
                conSQLServer.Dispose();
                return Result;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return Result;
            }
        }
        /// <summary>
        /// Get dataset based on a given SQL command
        /// </summary>
        /// <param name="SQL">The SQL statement</param>
        /// <returns>DataSet containg the answer. Throws an exeption with an empty dataset in case of an error</returns>
        public DataSet GetDataSet(string SQL)
        {
            DataSet ds;
            // Only opening the connection is guarded. An error from Fill, such as invalid SQL,
            // reaches the caller as an exception.
            string strConn = DbConnectionString();
            using SqlConnection conSQLServer = new SqlConnection();

            try
            {
                conSQLServer.ConnectionString = strConn;
                conSQLServer.Open();
            } 
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // The returned DataSet has no tables, so ds.Tables["Result"] is null. Callers such
                // as CreateIdeaFromInput then fail inside their own try on their first row access.
                return new DataSet();
            }

            using SqlDataAdapter adapter = new SqlDataAdapter(SQL, conSQLServer);
            ds = new DataSet();
            // Each result set of the batch becomes a table: the first is named "Result" and any
            // further ones "Result1", "Result2" and so on.
            adapter.Fill(ds, "Result");

            conSQLServer.Dispose();

            return ds;
        }

        /// <summary>
        /// Get datatable based on a given SQL command
        /// </summary>
        /// <param name="SQL">The SQL statement</param>
        /// <param name="TableName">Resukting tablename</param>
        /// <returns>DataTable containg the answer. Throws an exeption with an empty dataset in case of an error</returns>
        public DataTable GetDataTable(string SQL, string TableName)
        {
            DataSet ds;
            string strConn = DbConnectionString();
            using SqlConnection conSQLServer = new SqlConnection();

            try
            {
                conSQLServer.ConnectionString = strConn;
                // As in GetDataSet, only the open is guarded, and an error from Fill reaches the
                // caller.
                conSQLServer.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // An open failure returns a DataTable with no columns and no rows.
                return new DataTable();
            }

            using SqlDataAdapter adapter = new SqlDataAdapter(SQL, conSQLServer);
            ds = new DataSet();
            // TableName names the first result table; further result sets get TableName1,
            // TableName2 and so on.
            adapter.Fill(ds, TableName);

            conSQLServer.Dispose();

            // A query that yields no result set creates no table, so this returns null.
            return ds.Tables[TableName];
        }

        /// <summary>
        /// Get the GUID for an information record either next information or first information, dependt on Direction
        /// </summary>
        /// <param name="InformationID">Current InformationID</param>
        /// <param name="ProcessName">What process is the information stored under</param>
        /// <param name="direction">0 for first information entry, any other fot continuation of the current information</param>
        /// <returns>GUID or 0 for success, -1 for fault, any other database error</returns>
        public long GetSeekInformationID(long InformationID, string ProcessName, int direction)
        {
            string SQL = "";
            try
            {
                // 0 is returned when nothing matches or when direction is none of 0, 1 and -1.
                // Only an exception gives -1.
                long retnr = 0;
    
                // An unknown ProcessName gives -1 here, and the queries below then look for
                // Procestrin = -1.
                long ProcessStepID = GetProcesStepID(ProcessName);

                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                // direction 0 picks the lowest RowGUID in the step for frmLogin.ProjectID.
                if (direction == 0)
                {
                    SQL = "SELECT RowGUID FROM Information WHERE Procestrin = " + ProcessStepID.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString()  +  " ORDER BY RowGUID ASC";
                    SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                    SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                    DataSet Result = new DataSet();

                    adapter.Fill(Result, "Result");
                    if (Result.Tables["Result"].Rows.Count > 0)
                    {
                        // Convert.ToUInt32 throws for ids outside 0..4294967295, ending in the
                        // catch with -1.
                        retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                    }
                    myCommand.Dispose();
                    adapter.Dispose();
                }

                // direction 1 moves to the next higher RowGUID and wraps to the lowest when the
                // current row is last. Example: with ids 5, 9 and 12 in the step, 9 gives 12. From
                // 12 nothing is higher, so the fallback query returns 5.
                if (direction == 1)
                {
                    SQL = "SELECT RowGUID FROM Information WHERE RowGUID > " + InformationID.ToString() + " AND Procestrin = " + ProcessStepID.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString() + " ORDER BY RowGUID ASC";
                    SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                    SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                    DataSet Result = new DataSet();

                    adapter.Fill(Result, "Result");
                    if (Result.Tables["Result"].Rows.Count > 0)
                    {
                        retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                    }
                    else
                    {
                        // The fallback drops the RowGUID condition and keeps the step and project
                        // filters.
                        SQL = "SELECT RowGUID FROM Information WHERE Procestrin = " + ProcessStepID.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString() + " ORDER BY RowGUID ASC";
                        myCommand = new SqlCommand(SQL, conSQLServer);
                        adapter = new SqlDataAdapter(myCommand);
                        Result = new DataSet();

                        adapter.Fill(Result, "Result");
                        if (Result.Tables["Result"].Rows.Count > 0)
                        {
                            retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                        }
                        myCommand.Dispose();
                        adapter.Dispose();
                    }

                    myCommand.Dispose();
                    adapter.Dispose();
                }

                // direction -1 mirrors this in descending order: with the same ids, 9 gives 5, and
                // 5 wraps to 12.
                if (direction == -1)
                {
                    SQL = "SELECT RowGUID FROM Information WHERE RowGUID < " + InformationID.ToString() + " AND Procestrin = " + ProcessStepID.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString() + " ORDER BY RowGUID DESC";
                    SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                    SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                    DataSet Result = new DataSet();

                    adapter.Fill(Result, "Result");
                    if (Result.Tables["Result"].Rows.Count > 0)
                    {
                        retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                    }
                    else
                    {
                        SQL = "SELECT RowGUID FROM Information WHERE Procestrin = " + ProcessStepID.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString() + " ORDER BY RowGUID DESC";
                        myCommand = new SqlCommand(SQL, conSQLServer);
                        adapter = new SqlDataAdapter(myCommand);
                        Result = new DataSet();

                        adapter.Fill(Result, "Result");
                        if (Result.Tables["Result"].Rows.Count > 0)
                        {
                            retnr = System.Convert.ToUInt32(Result.Tables["Result"].Rows[0][0]);
                        }
                        myCommand.Dispose();
                        adapter.Dispose();
                    }
                    myCommand.Dispose();
                    adapter.Dispose();
                }
                // All branches share the single connection opened above; each query builds its own
                // command and adapter.
                conSQLServer.Dispose();
                return retnr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }

        /// <summary>
        /// Get document name for file based on information row and document headline
        /// </summary>
        /// <param name="InformationID">Information row RowGUID for file</param>
        /// <param name="DocumentHeadline">Headline for document row</param>
        /// <returns>Document name based on informationID and Documentheadline</returns>
        public string GetDocumentName(long InformationID, string DocumentHeadline)
        {
            // InformationID is built into the text, while the headline goes in as a parameter. The
            // filnavn of the first matching row is returned.
            string SQL = "SELECT filnavn FROM Dokumenter WHERE InformationID = " + InformationID.ToString() + " AND Overskrift = @Overskrift";
            try
            {
                string Result = "";
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                myCommand.Parameters.AddWithValue("@Overskrift", DocumentHeadline ?? "");
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet ds = new DataSet();

                adapter.Fill(ds, "Result");
                // "" is returned both when no row matches and after a failure, so callers cannot
                // tell these apart.
                if (ds.Tables["Result"].Rows.Count > 0)
                {
                    Result = System.Convert.ToString(ds.Tables["Result"].Rows[0][0]);
                }

                myCommand.Dispose();
                adapter.Dispose();
                ds.Dispose();
                conSQLServer.Dispose();
                return Result;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return "";
            }
        }
        /// <summary>
        /// Get hyperlink based on information row and link headline
        /// </summary>
        /// <param name="InformationID">Information row RowGUID for link</param>
        /// <param name="DocumentHeadline">Headline for hyperlink row</param>
        /// <returns>Hyperlink based on informationID and headline</returns>
        public string GetHyperlink(long InformationID, string DocumentHeadline)
        {
            // Same pattern as GetDocumentName, reading Link from Hyperlinks instead of filnavn
            // from Dokumenter.
            string SQL = "SELECT Link FROM Hyperlinks WHERE InformationID = " + InformationID.ToString() + " AND Overskrift = @Overskrift";
            try
            {
                string Result = "";
                using SqlConnection conSQLServer = new SqlConnection(DbConnectionString());
                conSQLServer.Open();
                SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
                myCommand.Parameters.AddWithValue("@Overskrift", DocumentHeadline ?? "");
                SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                DataSet ds = new DataSet();

                adapter.Fill(ds, "Result");
                // "" covers no match, a DBNull Link (Convert.ToString gives "") and a failure.
                if (ds.Tables["Result"].Rows.Count > 0)
                {
                    Result = System.Convert.ToString(ds.Tables["Result"].Rows[0][0]);
                }

                myCommand.Dispose();
                adapter.Dispose();
                ds.Dispose();
                conSQLServer.Dispose();
                return Result;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return "";
            }
        }
        /// <summary>
        /// Get current information index based on filter selection
        /// </summary>
        /// <param name="Step">The current step in process</param>
        /// <returns>Settings current index for given step. -1 for error</returns>
        public int GetInformationIndex(int Step)
        {
            string strConn = DbConnectionString();
            using SqlConnection conSQLServer = new SqlConnection();
            SqlCommand myCommand;
            SqlDataAdapter adapter;
            DataSet ds;
            int retnr = -1;
            // Only the open is guarded. A missing Runtime table or IndexStep column throws to the
            // caller.
            try
            {
                conSQLServer.ConnectionString = strConn;
                conSQLServer.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return -1;
            }

            myCommand = new SqlCommand("SELECT * FROM Runtime", conSQLServer);
            adapter = new SqlDataAdapter(myCommand);
            ds = new DataSet();
            adapter.Fill(ds, "Result");
            // Only the first row of Runtime is read. An empty table, or any Step other than 1, 2
            // or 3, gives -1. A DBNull in the chosen column makes Convert.ToInt32 throw
            // InvalidCastException, which reaches the caller.
            if (ds.Tables["Result"].Rows.Count > 0)
            {
                switch (Step)
                {
                    case 1:
                        retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["IndexStep1"]);
                        break;
                    case 2:
                        retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["IndexStep2"]);
                        break;
                    case 3:
                        retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["IndexStep3"]);
                        break;
                }
            }

            myCommand.Dispose();
            adapter.Dispose();
            ds.Dispose();
            conSQLServer.Dispose();

            return retnr;
        }
        /// <summary>
        /// Deletes in a fixed order: relations where the row is the parent, its KlasseTilknytning
        /// links, its KontaktTilknytning links, then the Information row itself. Each statement
        /// runs on its own connection through ExecuteSQLCommand. The first failure stops the
        /// sequence with -1 and leaves earlier deletions in place. On success the id itself is
        /// returned.
        /// </summary>
        public long DeleteInformation(long InformationID)
        {
            string SQL = "";

            try
            {
                SQL = "DELETE FROM InformationTilknytning WHERE ParentID=" + InformationID.ToString();
                if (!ExecuteSQLCommand(SQL)) return -1;

                SQL = "DELETE FROM KlasseTilknytning WHERE InformationID=" + InformationID.ToString();
                if (!ExecuteSQLCommand(SQL)) return -1;

                SQL = "DELETE FROM KontaktTilknytning WHERE InformationID=" + InformationID.ToString();
                if (!ExecuteSQLCommand(SQL)) return -1;

                SQL = "DELETE FROM Information WHERE RowGUID=" + InformationID.ToString();
                if (!ExecuteSQLCommand(SQL)) return -1;

                return InformationID;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }

        /// <summary>
        /// Returns LinkID on success even when no row had that RowGUID, because ExecuteSQLCommand
        /// reports only whether the statement ran.
        /// </summary>
        public long DeleteHyperlink(long LinkID)
        {
            string SQL = "";

            try
            {
                SQL = "DELETE FROM Hyperlinks WHERE RowGUID=" + LinkID.ToString();
                if (!ExecuteSQLCommand(SQL)) return -1;

                return LinkID;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }

        /// <summary>
        /// The Klasse row is removed before its KlasseTilknytning links. If the second statement
        /// fails, -1 comes back with the class already deleted. On success ClassID is returned.
        /// </summary>
        public long DeleteClass(long ClassID)
        {
            string SQL = "";

            try
            {
                SQL = "DELETE FROM Klasse WHERE RowGUID=" + ClassID.ToString();
                if (!ExecuteSQLCommand(SQL)) return -1;

                SQL = "DELETE FROM KlasseTilknytning WHERE KlasseID=" + ClassID.ToString();
                if (!ExecuteSQLCommand(SQL)) return -1;

                return ClassID;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }


        /// <summary>
        /// Removes the Dokumenter row for InformationID and headline, then the file
        /// {InformationID}_{DocName} in the dokumenter folder under the application's start-up
        /// path. Returns 1 on success, or -1 after a message.
        /// </summary>
        public long DeleteDocument(long InformationID, string DocName)
        {
            string SQL = "";
            try
            {
                // EscapeQuotes doubles quotes so the headline fits inside the quoted literal. A
                // null name becomes "" first, so no exception comes from it.
                SQL = "DELETE FROM Dokumenter WHERE InformationID=" + InformationID.ToString() + " AND Overskrift='" + EscapeQuotes(DocName ?? "") + "'";
                if (!ExecuteSQLCommand(SQL)) return -1;
                string DocumentFolder = Path.GetFullPath(Application.StartupPath + "\\dokumenter\\");
                // Example: InformationID 42 and DocName "plan.pdf" give
                // ...\dokumenter\42_plan.pdf. GetFullPath resolves any ".." segments, so the
                // prefix test below compares the real target.
                string DocumentPath = Path.GetFullPath(DocumentFolder + InformationID.ToString() + "_" + DocName);
                // A name that resolves outside the folder, such as "..\..\x.txt", skips the file
                // deletion. The database row is already gone by then, and the result is still 1.
                if (DocumentPath.StartsWith(DocumentFolder, StringComparison.OrdinalIgnoreCase))
                {
                    // File.Delete does not throw when the file is absent, so a row without a file
                    // still yields 1. A locked file throws and yields -1 after the row was already
                    // deleted.
                    File.Delete(DocumentPath);
                }

                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }

        /// <summary>
        /// Only the Billeder row is removed; no picture file is touched. Returns 1 on success, or
        /// -1 after a message.
        /// </summary>
        public long DeletePicture(long InformationID, string PictureName)
        {
            string SQL = "";
            try
            {
                SQL = "DELETE FROM Billeder WHERE InformationID=" + InformationID.ToString() + " AND Overskrift='" + EscapeQuotes(PictureName ?? "") + "'";
                if (!ExecuteSQLCommand(SQL)) return -1;

                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }
        /// <summary>
        /// Get nest or previous information based on their respective GUID
        /// </summary>
        /// <param name="CurrentInformation">Current information id</param>
        /// <param name="Direction">Seek direction. Negativ for previous. Positiv for next</param>
        /// <param name="Responsible">In the event of a project the responsible is used to filter the navigation</param>
        /// <returns>Retuns the new information GUID</returns>
        public long SeekInformation(long CurrentInformation, int Direction, string Responsible, int ActTab)
        {
            string strConn = DbConnectionString();
            using SqlConnection conSQLServer = new SqlConnection();
            SqlCommand myCommand;
            SqlDataAdapter adapter;
            DataSet ds;
            string SQL = "";
            // -1 is returned when the open fails, when the current row is not found, or when
            // Direction is 0.
            long retnr = -1;

            int ProcessStep = 0;

            // Only the open is guarded; every later query error reaches the caller as an
            // exception.
            try
            {
                conSQLServer.ConnectionString = strConn;
                conSQLServer.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }

            SQL = "SELECT * FROM Information WHERE RowGUID=" + CurrentInformation.ToString();
            myCommand = new SqlCommand(SQL, conSQLServer);
            adapter = new SqlDataAdapter(myCommand);
            ds = new DataSet();
            adapter.Fill(ds, "Result");
            if (ds.Tables["Result"].Rows.Count > 0)
            {
                // The step of the current row defines the set being browsed, so navigation stays
                // inside that step and frmLogin.ProjectID.
                ProcessStep = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["ProcesTrin"]);
                myCommand.Dispose();
                adapter.Dispose();
                ds.Dispose();

                // Next means the smallest higher RowGUID; when there is none, it wraps to the
                // smallest in the set. With ActTab 4, only rows with a non-empty Attribut16 count.
                // A non-empty Responsible also requires Attribut2 to equal it.
                if (Direction > 0)
                {
                    SQL = "SELECT * FROM Information WHERE Procestrin = " + ProcessStep.ToString() + " AND RowGUID > " + CurrentInformation.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString();
                    if (ActTab == 4)
                    {
                        SQL = SQL + " AND Attribut16 <> ''";
                    }
                    // A null Responsible also passes this test, so it adds the filter and compares
                    // Attribut2 with "".
                    if (Responsible != "")
                    {
                        SQL = SQL + " AND Attribut2 = @Responsible";
                    }
                    SQL = SQL + " ORDER BY RowGUID";
                    myCommand = new SqlCommand(SQL, conSQLServer);
                    // The parameter is added in every case; when the filter was left out, the
                    // query just does not refer to it.
                    myCommand.Parameters.AddWithValue("@Responsible", Responsible ?? "");
                    adapter = new SqlDataAdapter(myCommand);
                    ds = new DataSet();
                    adapter.Fill(ds, "Result");
                    if (ds.Tables["Result"].Rows.Count > 0)
                    {
                        // Convert.ToInt32 limits the result to the int range, and a larger RowGUID
                        // throws to the caller.
                        retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["RowGUID"]);
                    }
                    else
                    {
                        myCommand.Dispose();
                        adapter.Dispose();
                        ds.Dispose();
                        SQL = "SELECT * FROM Information WHERE Procestrin = " + ProcessStep.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString();
                        if (ActTab == 4)
                        {
                            SQL = SQL + " AND Attribut16 <> ''";
                        }
                        if (Responsible != "")
                        {
                            SQL = SQL + " AND Attribut2 = @Responsible";
                        }
                        SQL = SQL + " ORDER BY RowGUID";
                        myCommand = new SqlCommand(SQL, conSQLServer);
                        myCommand.Parameters.AddWithValue("@Responsible", Responsible ?? "");
                        adapter = new SqlDataAdapter(myCommand);
                        ds = new DataSet();
                        adapter.Fill(ds, "Result");
                        if (ds.Tables["Result"].Rows.Count > 0)
                        {
                            retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["RowGUID"]);
                        }

                    }

                }

                // Previous means the largest lower RowGUID, wrapping to the largest in the set.
                // With ids 5, 9 and 12 and no filters: from 5 it returns 12, and from 12 it
                // returns 9.
                if (Direction < 0)
                {
                    SQL = "SELECT * FROM Information WHERE Procestrin = " + ProcessStep.ToString() + " AND RowGUID < " + CurrentInformation.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString();
                    if (ActTab == 4)
                    {
                        SQL = SQL + " AND Attribut16 <> ''";
                    }
                    if (Responsible != "")
                    {
                        SQL = SQL + " AND Attribut2 = @Responsible";
                    }
                    SQL = SQL + " ORDER BY RowGUID DESC";
                    myCommand = new SqlCommand(SQL, conSQLServer);
                    myCommand.Parameters.AddWithValue("@Responsible", Responsible ?? "");
                    adapter = new SqlDataAdapter(myCommand);
                    ds = new DataSet();
                    adapter.Fill(ds, "Result");
                    if (ds.Tables["Result"].Rows.Count > 0)
                    {
                        retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["RowGUID"]);
                    }
                    else
                    {
                        myCommand.Dispose();
                        adapter.Dispose();
                        ds.Dispose();
                        SQL = "SELECT * FROM Information WHERE Procestrin = " + ProcessStep.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString();
                        if (ActTab == 4)
                        {
                            SQL = SQL + " AND Attribut16 <> ''";
                        }
                        if (Responsible != "")
                        {
                            SQL = SQL + " AND Attribut2 = @Responsible";
                        }
                        SQL = SQL + " ORDER BY RowGUID DESC";
                        myCommand = new SqlCommand(SQL, conSQLServer);
                        myCommand.Parameters.AddWithValue("@Responsible", Responsible ?? "");
                        adapter = new SqlDataAdapter(myCommand);
                        ds = new DataSet();
                        adapter.Fill(ds, "Result");
                        if (ds.Tables["Result"].Rows.Count > 0)
                        {
                            retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["RowGUID"]);
                        }

                    }
                }


            }

            // These dispose whichever command, adapter and DataSet were created last; the using
            // declaration also disposes the connection.
            myCommand.Dispose();
            adapter.Dispose();
            ds.Dispose();
            conSQLServer.Dispose();


            return retnr;

        }

        /// <summary>
        /// Get the first information of a given process step and responsibel
        /// </summary>
        /// <param name="ProcesTrin">Current process step</param>
        /// <param name="Responsible">Responsible</param>
        /// <returns>GUID for first input. -1 on error or empty DB</returns>
        public long SeekFirstInformation(int ProcesTrin, string Responsible)
        {
            string strConn = DbConnectionString();
            using SqlConnection conSQLServer = new SqlConnection();
            string SQL = "";
            long retnr = -1;

            // The message for an open failure shows an empty SQL, since no query is built yet.
            try
            {
                conSQLServer.ConnectionString = strConn;
                conSQLServer.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }

            SQL = "SELECT * FROM Information WHERE Procestrin = " + ProcesTrin.ToString() + " AND ProjectID=" + frmLogin.ProjectID.ToString();
            // Same rule as SeekInformation: "" means no filter, while null filters on Attribut2 =
            // "".
            if (Responsible != "")
            {
                SQL = SQL + " AND Attribut2 = @Responsible";
            }
            SQL = SQL + " ORDER BY RowGUID";

            using SqlCommand myCommand = new SqlCommand(SQL, conSQLServer);
            myCommand.Parameters.AddWithValue("@Responsible", Responsible ?? "");
            using SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
            using DataSet ds = new DataSet();
            // Query errors are not caught here and reach the caller. The using declarations
            // dispose the command, adapter and DataSet on both paths.
            adapter.Fill(ds, "Result");


            if (ds.Tables["Result"].Rows.Count > 0)
            {
                // Returns the lowest RowGUID for the step in frmLogin.ProjectID, or -1 when none
                // matches.
                retnr = System.Convert.ToInt32(ds.Tables["Result"].Rows[0]["RowGUID"]);
            }

            return retnr;
        }
        /// <summary>
        /// Creates an Information row at process step value 2 in the current project. It copies
        /// only Overskrift and Beskrivelse from InputRowGUID and sets GreenIdea, BlueIdea and
        /// RedIdea to 0. Returns the new RowGUID, or -1 after a message if anything fails,
        /// including a missing source row.
        /// </summary>
        public long CreateIdeaFromInput(long InputRowGUID)
        {
            int retnr;
            string SQL = "";
            try
            {
                SQL = "SELECT * FROM Information WHERE RowGUID = " + InputRowGUID.ToString();
                DataSet ds = GetDataSet(SQL);

                string Overskrift = "";
                string Beskrivelse = "";

                // DBNull fields become "", so the insert never sends NULL for these two columns. A
                // missing source row, or an empty DataSet from GetDataSet, throws here and ends in
                // the catch.
                if (ds.Tables["Result"].Rows[0]["Overskrift"] != DBNull.Value) Overskrift = ds.Tables["Result"].Rows[0]["Overskrift"].ToString();
                if (ds.Tables["Result"].Rows[0]["Beskrivelse"] != DBNull.Value) Beskrivelse = ds.Tables["Result"].Rows[0]["Beskrivelse"].ToString();

                using (SqlConnection conSQLServer = new SqlConnection(ConnectionString))
                using (SqlCommand myCommand = conSQLServer.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO Information (ProjectID,Procestrin,Overskrift,Beskrivelse,Oprettet,OprettetAf,GreenIdea,BlueIdea,RedIdea) VALUES\r\n" +
                                                                "(@ProjectID,@Procestrin,@Overskrift,@Beskrivelse,@Oprettet,@OprettetAf,0,0,0)";
                    // The values go in as parameters. Procestrin is fixed at 2, and Oprettet is
                    // the local time sent as a datetime rather than as text.
                    myCommand.Parameters.AddWithValue("@ProjectID", frmLogin.ProjectID);
                    myCommand.Parameters.AddWithValue("@Procestrin", 2);
                    myCommand.Parameters.AddWithValue("@Overskrift", Overskrift);
                    myCommand.Parameters.AddWithValue("@Beskrivelse", Beskrivelse);
                    myCommand.Parameters.AddWithValue("@Oprettet", DateTime.Now);
                    myCommand.Parameters.AddWithValue("@OprettetAf", frmLogin.UserID);
                    conSQLServer.Open();
                    myCommand.ExecuteNonQuery();

                    // The same command is reused, and its parameters stay attached, so @OprettetAf
                    // still filters this lookup. The highest RowGUID created by this user is taken
                    // as the new row. This depends on ids increasing and on no other insert by the
                    // same user in between.
                    myCommand.CommandText = "select top(1) RowGUID from Information where OprettetAf=@OprettetAf order by RowGUID desc";
                    // The unboxing cast needs RowGUID to be an int column; any other type throws
                    // into the catch.
                    retnr = (int)myCommand.ExecuteScalar();
                }

            }
            catch (Exception ex)
            {
                // SQL still holds the SELECT of the source row here, since the insert text lives
                // only in the command.
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
            return retnr;
        }
        /// <summary>
        /// Creates a row at process step value 3 that copies Overskrift, Beskrivelse and Attribut2
        /// from the source. It then carries the source's GreenIdea, BlueIdea and RedIdea flags over
        /// as values in Attribut7, Attribut8 and Attribut9 of the new row. Returns the new RowGUID,
        /// or -1 after a message.
        /// </summary>
        public long CreateConceptFromIdea(long InputRowGUID)
        {
            string SQL = "";
            long retnr = -1;
            try
            {
                SQL = "SELECT * FROM Information WHERE RowGUID = " + InputRowGUID.ToString();
                DataSet ds = GetDataSet(SQL);

                string Overskrift = "";
                string Beskrivelse = "";
                string Kontakt = "";

                if (ds.Tables["Result"].Rows[0]["Overskrift"] != DBNull.Value) Overskrift = ds.Tables["Result"].Rows[0]["Overskrift"].ToString();
                if (ds.Tables["Result"].Rows[0]["Beskrivelse"] != DBNull.Value) Beskrivelse = ds.Tables["Result"].Rows[0]["Beskrivelse"].ToString();
                if (ds.Tables["Result"].Rows[0]["Attribut2"] != DBNull.Value) Kontakt = ds.Tables["Result"].Rows[0]["Attribut2"].ToString();

                SQL = "INSERT INTO Information (ProjectID,Procestrin,Overskrift,Beskrivelse,Attribut2,Oprettet,OprettetAf,GreenIdea,BlueIdea,RedIdea) VALUES (";
                // Text values pass through EscapeQuotes, and the creation time is the local clock
                // formatted as yyyy-MM-dd HH:mm:ss.
                SQL = SQL + frmLogin.ProjectID.ToString() + ",3,'" + EscapeQuotes(Overskrift) + "','" + EscapeQuotes(Beskrivelse) + "','" + EscapeQuotes(Kontakt) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ",0,0,0)";
                if (!ExecuteSQLCommand(SQL)) return -1;

                // The new id is the highest RowGUID at step "3" created by this user, as found by
                // GetNewestInformation. If that lookup fails, it returns -1, and the updates below
                // then use -1 as the target id.
                retnr = GetNewestInformation("3", frmLogin.UserID.ToString());

                // The source row is read a second time for its flags. A DBNull flag is skipped,
                // and a true flag triggers its update.
                DataSet ds1 = GetDataSet("SELECT * FROM Information WHERE RowGUID=" + InputRowGUID.ToString());
                if (ds1.Tables["Result"].Rows[0]["GreenIdea"] != DBNull.Value)
                {
                    if (System.Convert.ToBoolean(ds1.Tables["Result"].Rows[0]["GreenIdea"]))
                    {
                        // The three updates run in the order green, blue, red and write the same
                        // columns, so when several flags are set, the last one wins. With
                        // GreenIdea and RedIdea both true, the row ends with Attribut7 'C',
                        // Attribut8 890 and Attribut9 140. Their bool results are ignored, so a
                        // failing update only shows its message.
                        SQL = "UPDATE Information SET";
                        SQL = SQL + " Attribut7='G', Attribut8 = 690, Attribut9=140";
                        SQL = SQL + " WHERE RowGUID = " + retnr.ToString();
                        ExecuteSQLCommand(SQL);
                    }
                }

                if (ds1.Tables["Result"].Rows[0]["BlueIdea"] != DBNull.Value)
                {
                    if (System.Convert.ToBoolean(ds1.Tables["Result"].Rows[0]["BlueIdea"]))
                    {
                        SQL = "UPDATE Information SET";
                        SQL = SQL + " Attribut7='E',Attribut8 = 790, Attribut9=140";
                        SQL = SQL + " WHERE RowGUID = " + retnr.ToString();
                        ExecuteSQLCommand(SQL);
                    }
                }

                if (ds1.Tables["Result"].Rows[0]["RedIdea"] != DBNull.Value)
                {
                    if (System.Convert.ToBoolean(ds1.Tables["Result"].Rows[0]["RedIdea"]))
                    {
                        SQL = "UPDATE Information SET";
                        SQL = SQL + " Attribut7='C',Attribut8 = 890, Attribut9=140";
                        SQL = SQL + " WHERE RowGUID = " + retnr.ToString();
                        ExecuteSQLCommand(SQL);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
            return retnr;
        }
        /// <summary>
        /// Duplicates row RowGUID with every listed column unchanged, including Oprettet and
        /// OprettetAf, then sets the copy's Procestrin to 4. Returns the new RowGUID, or -1 after a
        /// message.
        /// </summary>
        public long CreateDesignFromConcept(long RowGUID)
        {
            int retnr = -1;
            string SQL = "";
            try
            {
                // The batch's second statement returns the new identity as an int through
                // ExecuteScalarSQLCommand. If RowGUID does not exist, no row is inserted and
                // scope_identity() is NULL. The scalar helper then reports the failed cast and
                // returns -1.
                SQL = "INSERT INTO Information ([ProjectID],[Procestrin],[IndexNo],[Overskrift],[Beskrivelse],[Billedfil],[Attribut1],[Attribut2],[Attribut3],[Attribut4],[Attribut5],[Attribut6],[Attribut7],[Attribut8],[Attribut9],[Attribut10],[GreenIdea],[BlueIdea],[RedIdea],[Oprettet],[OprettetAf],[SidstRedigeret],[SidstRedigeretAf],[Attribut11],[Attribut12],[Attribut13],[Attribut14],[Attribut15],[Attribut16],[Attribut17],[Attribut18],[Attribut19],[Attribut20])\r\n" +
                                         "SELECT  [ProjectID],[Procestrin],[IndexNo],[Overskrift],[Beskrivelse],[Billedfil],[Attribut1],[Attribut2],[Attribut3],[Attribut4],[Attribut5],[Attribut6],[Attribut7],[Attribut8],[Attribut9],[Attribut10],[GreenIdea],[BlueIdea],[RedIdea],[Oprettet],[OprettetAf],[SidstRedigeret],[SidstRedigeretAf],[Attribut11],[Attribut12],[Attribut13],[Attribut14],[Attribut15],[Attribut16],[Attribut17],[Attribut18],[Attribut19],[Attribut20]\r\n" +
                                         "FROM Information WHERE RowGUID = " + RowGUID.ToString() + "; SELECT CAST(scope_identity() AS int)";
                retnr = (this.ExecuteScalarSQLCommand(SQL));
                // The bool result of this update is ignored; a failure only shows the message from
                // ExecuteSQLCommand.
                this.ExecuteSQLCommand("UPDATE [Information] SET [Procestrin]=4 WHERE RowGUID = " + retnr.ToString());
            }
            catch (Exception ex)
            {
                // Both helpers catch their own exceptions, so this catch sees only errors raised
                // outside them.
                MessageBox.Show("Error CreateDesignFromConcept: " + ex.Message, "Database Error");
                return -1;
            }
            return retnr;
        }

        /// <summary>
        /// Log a specific change (insertion, update or delete) in the changes table
        /// </summary>
        /// <param name="ItemType">3 concepts, 4 Designs</param>
        /// <param name="ItemRowGUID">RowGUID in the database</param>
        /// <param name="Description">Current change</param>
        /// <returns>1 on success, otherwise -1</returns>
        public long LogChangeInformation(int ItemType, long ItemRowGUID, string Description)
        {
            string SQL = "";
            try
            {
                // ItemType and ItemRowGUID are numbers built into the text, and Description is
                // quote-escaped. A null Description throws in EscapeQuotes and returns -1 after a
                // message.
                SQL = "INSERT INTO Changes (ItemType,ItemRowGUID,Beskrivelse,Oprettet,OprettetAf) VALUES (" + ItemType.ToString() + "," + ItemRowGUID.ToString() + ",'" + EscapeQuotes(Description) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ")";
                if (!ExecuteSQLCommand(SQL)) return -1;
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }
        }
        /// <summary>
        /// Copies each Hyperlinks row of FromRowGUID to ToRowGUID, keeping Overskrift and Link and
        /// stamping the current time and frmLogin.UserID. Each insert runs on its own connection. A
        /// failed insert shows its message, and the loop goes on to the next row.
        /// </summary>
        public void CopyInformationLinks(long FromRowGUID, long ToRowGUID)
        {
            string SQL = "";
            try
            {
                // The inserts use a new instance, which takes its connection string from the
                // settings, not from this instance's ConnectionString field.
                clsDatabase db = new clsDatabase();
                SQL = "SELECT * FROM Hyperlinks WHERE InformationID = " + FromRowGUID.ToString();
                // If GetDataSet could not open a connection, the DataSet has no tables, and the
                // row count access throws into the catch below.
                DataSet ds = GetDataSet(SQL);
                int Recs = ds.Tables["Result"].Rows.Count;
                int p = 0;
                // Recs counts down while p indexes rows upward, so rows are copied in query order;
                // with 3 rows, p takes 0, 1 and 2.
                while (Recs > 0)
                {
                    SQL = "INSERT INTO Hyperlinks (Overskrift,Link,InformationID,Oprettet,OprettetAf) VALUES (";
                    SQL = SQL + "'" + EscapeQuotes(System.Convert.ToString(ds.Tables["Result"].Rows[p]["Overskrift"])) + "','" + EscapeQuotes(System.Convert.ToString(ds.Tables["Result"].Rows[p]["Link"])) + "'," + ToRowGUID.ToString() + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ")";
                    db.ExecuteSQLCommand(SQL);
                    p++;
                    Recs = Recs - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return;
            }
        }
        /// <summary>
        /// Same pattern as CopyInformationLinks for Billeder rows, copying only Overskrift and
        /// stamping a new time and creator.
        /// </summary>
        public void CopyInformationPictures(long FromRowGUID, long ToRowGUID)
        {
            string SQL = "";
            try
            {
                // As in CopyInformationLinks, the inserts use a fresh instance built from the
                // settings connection string.
                clsDatabase db = new clsDatabase();
                SQL = "SELECT * FROM Billeder WHERE InformationID = " + FromRowGUID.ToString();
                DataSet ds = GetDataSet(SQL);
                int Recs = ds.Tables["Result"].Rows.Count;
                int p = 0;
                while (Recs > 0)
                {

                    SQL = "INSERT INTO Billeder (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    SQL = SQL + "'" + EscapeQuotes(System.Convert.ToString(ds.Tables["Result"].Rows[p]["Overskrift"])) + "'";
                    SQL = SQL + "," + ToRowGUID.ToString();
                    SQL = SQL + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    SQL = SQL + "," + frmLogin.UserID.ToString() + ")";
                    db.ExecuteSQLCommand(SQL);
                    p++;
                    Recs = Recs - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return;
            }
        }
        /// <summary>
        /// Copies only the Dokumenter rows with their Overskrift. No file in the dokumenter folder
        /// is copied, and filnavn is not carried over.
        /// </summary>
        public void CopyInformationDocuments(long FromRowGUID, long ToRowGUID)
        {
            string SQL = "";
            try
            {
                clsDatabase db = new clsDatabase();
                SQL = "SELECT * FROM Dokumenter WHERE InformationID = " + FromRowGUID.ToString();
                DataSet ds = GetDataSet(SQL);
                int Recs = ds.Tables["Result"].Rows.Count;
                int p = 0;
                while (Recs > 0)
                {

                    SQL = "INSERT INTO Dokumenter (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    SQL = SQL + "'" + EscapeQuotes(System.Convert.ToString(ds.Tables["Result"].Rows[p]["Overskrift"])) + "'";
                    SQL = SQL + "," + ToRowGUID.ToString();
                    SQL = SQL + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    SQL = SQL + "," + frmLogin.UserID.ToString() + ")";
                    db.ExecuteSQLCommand(SQL);
                    p++;
                    Recs = Recs - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return;
            }
        }
        /// <summary>
        /// Returns the ScoreValue of the first ScoreTilknytning row for the pair, "" when there is
        /// none, and the string "-1" after a message on failure. A DBNull ScoreValue also becomes
        /// "" through Convert.ToString, so "" means either missing or empty.
        /// </summary>
        public string GetScoreValue(long InformationID, long ScoreID)
        {
            string SQL = "";
            try
            {
                SQL = "SELECT * FROM ScoreTilknytning WHERE ScoreID =" + ScoreID.ToString() + " AND InformationID=" + InformationID.ToString();
                // GetDataSet lets query errors through as exceptions, and those end in the catch
                // below.
                DataSet ds = GetDataSet(SQL);
                if (ds.Tables["Result"].Rows.Count > 0)
                {
                    return System.Convert.ToString(ds.Tables["Result"].Rows[0]["ScoreValue"]);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return "-1";
            }
        }

        /// <summary>
        /// Opens an OLE DB connection with the Jet 4.0 provider to the file DatabaseName and fills
        /// "Result" from SQL. An open failure shows the message and returns a DataSet with no
        /// tables. Query errors reach the caller.
        /// </summary>
        public DataSet GetDataSetFromClientDatabase(string SQL, string DatabaseName)
        {
            DataSet ds;
            // The Jet 4.0 provider is only available to 32-bit processes; in a 64-bit process Open
            // fails and the empty DataSet comes back.
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0; Data source=" + DatabaseName;
            using OleDbConnection conClientDatabase = new OleDbConnection(strConn);

            try
            {
                conClientDatabase.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return new DataSet();
            }

            OleDbDataAdapter adapter = new OleDbDataAdapter(SQL, conClientDatabase);
            ds = new DataSet();
            adapter.Fill(ds, "Result");

            conClientDatabase.Dispose();

            return ds;
        }

        /// <summary>
        /// Returns 0 on success and -1 on failure, a different convention from the bool of
        /// ExecuteSQLCommand.
        /// </summary>
        public int ExecuteSQLCommandOnExternalDatabase(string SQL, string DatabaseName)
        {
            try
            {
                using OleDbConnection conExternalDatabase = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data source=" + DatabaseName);
                OleDbCommand myCommand = new OleDbCommand(SQL, conExternalDatabase);
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
                conExternalDatabase.Close();
                conExternalDatabase.Dispose();
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return -1;
            }
        }

        
        /// <summary>
        /// Duplicates the Information row with all listed columns, Procestrin included. It then
        /// copies the row's child relations, hyperlinks, pictures and documents to the copy.
        /// Returns the new RowGUID, or -1 after a message.
        /// </summary>
        public long CopyInformation(long RowGUID)
        {
            int retnr = -1;
            string SQL = "";
            try
            {
                SQL = "INSERT INTO Information ([ProjectID],[Procestrin],[IndexNo],[Overskrift],[Beskrivelse],[Billedfil],[Attribut1],[Attribut2],[Attribut3],[Attribut4],[Attribut5],[Attribut6],[Attribut7],[Attribut8],[Attribut9],[Attribut10],[GreenIdea],[BlueIdea],[RedIdea],[Oprettet],[OprettetAf],[SidstRedigeret],[SidstRedigeretAf],[Attribut11],[Attribut12],[Attribut13],[Attribut14],[Attribut15],[Attribut16],[Attribut17],[Attribut18],[Attribut19],[Attribut20])\r\n" +
                                              "SELECT  [ProjectID],[Procestrin],[IndexNo],[Overskrift],[Beskrivelse],[Billedfil],[Attribut1],[Attribut2],[Attribut3],[Attribut4],[Attribut5],[Attribut6],[Attribut7],[Attribut8],[Attribut9],[Attribut10],[GreenIdea],[BlueIdea],[RedIdea],[Oprettet],[OprettetAf],[SidstRedigeret],[SidstRedigeretAf],[Attribut11],[Attribut12],[Attribut13],[Attribut14],[Attribut15],[Attribut16],[Attribut17],[Attribut18],[Attribut19],[Attribut20]\r\n" +
                                              "FROM Information WHERE RowGUID = " + RowGUID.ToString() + "; SELECT CAST(scope_identity() AS int)";
                retnr = this.ExecuteScalarSQLCommand(SQL);
                // -1 here means no copy was created, so nothing else is copied.
                if (retnr < 0) return -1;

                SQL = "SELECT * FROM InformationTilknytning WHERE ParentID = " + RowGUID.ToString();
                DataSet ds = GetDataSet(SQL);
                int Recs = ds.Tables["Result"].Rows.Count;
                int p = 0;
                while (Recs > 0)
                {
                    // Each child of the source becomes a child of the copy with the same ChildID,
                    // time-stamped now for frmLogin.UserID. Rows where the source is the child are
                    // not read here. A failed insert shows its message and the loop continues.
                    SQL = "INSERT INTO InformationTilknytning (ParentID,ChildID,Oprettet,OprettetAf) VALUES (" + retnr.ToString() + "," + ds.Tables["Result"].Rows[p]["ChildID"].ToString() + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ")";
                    ExecuteSQLCommand(SQL);
                    p++;
                    Recs = Recs - 1;
                }
                // These helpers catch their own errors, so a failure in one does not stop the
                // others or change the returned id.
                CopyInformationLinks(RowGUID, retnr);
                CopyInformationPictures(RowGUID, retnr);
                CopyInformationDocuments(RowGUID, retnr);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\nSQL:" + SQL, "Database Error");
                return -1;
            }

            return retnr;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a Transact-SQL string literal:
        /// "it's" becomes "it''s". A null DataString throws NullReferenceException, which the
        /// calling methods catch and report.
        /// </summary>
        public string EscapeQuotes(string DataString)
        {
            return DataString.Replace("'", "''");
        }
    }
}
