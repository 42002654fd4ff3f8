/*
 * Runs SQL Server checks and a first-time install through DataNew.ModelERP contexts. GetPath and
 * the instance SprawdzenieBazy use the connection string given to the constructor, while the
 * static SprawdzenieBazy takes its own. The instance methods report errors by setting ErrMsg
 * rather than throwing. Install runs a script over a separate master connection, fills path
 * placeholders from the data file location that GetPath finds, and records the outcome in
 * FirstInstall and ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Transactions;

namespace ixraLio.objekty.baza
{
    public class data
    {
        /// <summary>
        /// Used by GetPath and the instance SprawdzenieBazy; Install reaches it only through
        /// GetPath.
        /// </summary>
        private readonly string ConnStr;

        public string Path { get; set; }
        public string App { get; set; }
        public bool FirstInstall { get; set; }
        public string ErrMsg { get; set; }

        public data(string connStr)
        {
            ConnStr = connStr;
        }

        public string GetPath()
        {
            // Returns the file name from the first sysfiles row of the database ConnStr opens; no
            // row, an empty value or an error yields an empty string, and an error also leaves its
            // message in ErrMsg.
            string query = "Select TOP 1 filename from sysfiles";
            string retString = string.Empty;

            try
            {
                using (DataNew.ModelERP db = new DataNew.ModelERP(ConnStr))
                {
                    var pathOpt = db.Database.SqlQuery<string>(query)
                        .FirstOrDefault();

                    if (!string.IsNullOrEmpty(pathOpt))
                    {
                        retString = pathOpt;
                    }
                }
            }
            catch (Exception err)
            {
                ErrMsg = err.Message;
            }

            return retString;

        }


        /// <summary>
        /// True when a database with that name exists on the server; a count of 0, a null name
        /// (bound as DBNull, which matches no row) or an error all give false, and an error also
        /// sets ErrMsg.
        /// </summary>
        public bool SprawdzenieBazy(string _dbname)
        {
            string query = "Select Count(1) from sys.databases Where name=@name";
            bool retbool = false;

            int retkod = 0;
            try
            {
                using (DataNew.ModelERP db = new DataNew.ModelERP(ConnStr))
                {
                    var kodOpt = db.Database.SqlQuery<int?>(query, new SqlParameter("@name", (object)_dbname ?? DBNull.Value))
                        .FirstOrDefault();

                    if (kodOpt != null)
                    {
                        retkod = kodOpt ?? 0;
                    }
                }
            }
            catch (Exception err)
            {
                ErrMsg = err.Message;
            }


            if (retkod == 0)
            {
                retbool = false;
            }
            else
            {
                retbool = true;
            }
            return retbool;

        }

        /// <summary>
        /// Same check against any given connection string, but errors are swallowed and read as
        /// false.
        /// </summary>
        public static bool SprawdzenieBazy(string ConnStr, string dbName)
        {
            bool retbool = false;

            int retkod = 0;
            string query = "Select Count(1) from sys.databases Where name=@name";
            try
            {
                using (DataNew.ModelERP db = new DataNew.ModelERP(ConnStr))
                {
                    var kodOpt = db.Database.SqlQuery<int?>(query, new SqlParameter("@name", (object)dbName ?? DBNull.Value))
                        .FirstOrDefault();

                    if (kodOpt != null)
                    {
                        retkod = kodOpt ?? 0;
                    }
                }
            }
            catch
            {

            }


            if (retkod == 0)
            {
                retbool = false;
            }
            else
            {
                retbool = true;
            }
            return retbool;

        }

        /// <summary>
        /// Instaluje bazę startową
        /// </summary>
        /// <param name="_queries">Skrypt w formie stringa zawierajacy zapytania sql rozdzielone '#'</param>
        /// <param name="ConnStrMaster">Connection dla master</param>
        public void Install(string _queries, string ConnStrMaster)
        {
            ErrMsg = string.Empty;
            try
            {
                using (var dbM = new DataNew.ModelERP(ConnStrMaster))
                {
                    // Suppress runs the script outside any ambient transaction, so each batch
                    // takes effect as it executes and batches already run stay applied whether or
                    // not Complete is reached.
                    using (TransactionScope transM = new TransactionScope(TransactionScopeOption.Suppress,
                    new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
                    {
                        dbM.Database.Connection.Open();

                        // GetPath reads through ConnStr, not the master connection, so the
                        // directory comes from the constructor's database; if that path is empty
                        // or invalid, FileInfo throws, ErrMsg is set and both placeholders stay
                        // empty.
                        string pathString = GetPath();
                        string pathString2 = string.Empty;
                        string pathString3 = string.Empty;

                        try
                        {
                            var fileinfo = new System.IO.FileInfo(pathString);
                            pathString2 = pathString3 = fileinfo.Directory.ToString();
                        }
                        catch (Exception err)
                        {
                            ErrMsg = err.Message;
                        }

                        // Both {0} and {1} in the script become that directory, so literal braces
                        // in it must be doubled or string.Format throws into the outer catch. Then
                        // every uppercase GO, even inside a word, and every # split batches, e.g.
                        // "CREATE TABLE T(a int)\nGO\nSELECT 1" becomes two batches.
                        var queries = string.Format(_queries, pathString2, pathString3)
                            .Replace("GO", "#")
                            .Split(System.Convert.ToChar("#"));

                        try
                        {
                            foreach (var queryString in queries)
                            {
                                dbM.Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.DoNotEnsureTransaction, queryString);
                            }
                            // Only when every batch ran is the install marked done and the
                            // scope completed.
                            FirstInstall = true;
                            transM.Complete();
                        }
                        catch (Exception err)
                        {
                            // A failing batch stops the loop: batches before it remain applied,
                            // FirstInstall keeps its previous value and the scope is not
                            // completed.
                            ErrMsg = "Błąd podczas wykonywania zapytań inicjalizujących bazę danych. Opis: " + err.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the batch loop, such as opening the master connection, mark the
                // install as not done and are written to the Windows event log under the source
                // named by App; if logging itself fails, ErrMsg ends up holding that logging error
                // instead.
                FirstInstall = false;
                ErrMsg = ex.Message;
                //Zapis do eventLoga
                try
                {
                    EventLog logger = new EventLog();
                    logger.Source = App;
                    logger.WriteEntry("Wystapił błąd podczas instalacji bazy." + ex.Message, EventLogEntryType.Error);
                }
                catch (Exception err)
                {
                    ErrMsg = err.Message;
                }
            }
        }
    }
}
