/*
 * Runs two fixed lists of SQL command strings, in order, over a connection and transaction
 * supplied by the caller, and reports whether every command succeeded. The caller sets Conn and
 * Trans before calling Execute, which casts them to SqlConnection and SqlTransaction. It sends
 * each command of the first list, then each entry of the second list, and skips second-list
 * entries that carry a marker when CzyTrigery is true. Any exception stops the run, returns false
 * and leaves text in ErrMsg. Commands already sent are not undone here, so committing or rolling
 * back stays with whoever owns Trans.
 */
using System;
using System.Collections.Generic;
using lormeVan.Set.Narzedzia;
using System.Data.SqlClient;
using System.Data;

namespace DatabaseTools
{
    internal class DatabaseUpdateTool : iNarzedzia
    {
        /// <summary>
        /// Empty after a successful Execute; after a failure it holds a fixed prefix followed by
        /// the exception's message.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        /// <summary>
        /// Held as object and cast to SqlConnection inside Execute, so a null or any other type
        /// fails there and is reported through ErrMsg and a false result.
        /// </summary>
        private object conn;
        public object Conn
        {
            get { return this.conn; }
            set { this.conn = value; }
        }

        /// <summary>
        /// Cast to SqlTransaction and attached to every command; a null value casts to null, so
        /// commands then run outside any transaction.
        /// </summary>
        private object trans;
        public object Trans
        {
            get { return this.trans; }
            set { this.trans = value; }
        }

        /// <summary>
        /// When true, second-list entries containing the marker checked in Execute are not run; the
        /// first list is not affected.
        /// </summary>
        private bool czyTrigery;
        public bool CzyTrigery
        {
            get { return this.czyTrigery; }
            set { this.czyTrigery = value; }
        }

        /// <summary>
        /// Returns true when all commands ran or when the connection was not open, and false when
        /// any step threw.
        /// </summary>
        public bool Execute(Dane Struktura)
        {
            bool done = true;
            // Cleared first so that a message left by an earlier failed call does not survive a
            // later success.
            ErrMsg = string.Empty;

            try
            {
                SqlConnection sqlConn = (SqlConnection)Conn;

                // Run before the second list, each through ExecuteNonQuery, so any rows these
                // statements select are not read back.
                List<string> procedury = new List<string>();
                procedury.Add("SELECT TOP 1 UTyy59hsp07F9viW45 FROM FAuraNI6nbQwV7vqJPj4 UTyy59hsp07F9viW45");
                procedury.Add("SELECT TOP 1 n2Tt5Jqlg7yeHwFskLX FROM FAuraNI6nbQwV7vqJPj4 n2Tt5Jqlg7yeHwFskLX");
                procedury.Add("SELECT TOP 1 TcS45ZOLcPzOssK0tB1 FROM FAuraNI6nbQwV7vqJPj4 TcS45ZOLcPzOssK0tB1");
                procedury.Add("SELECT TOP 1 QR35SHyduSjWIm7CNJ5 FROM FAuraNI6nbQwV7vqJPj4 QR35SHyduSjWIm7CNJ5");
                procedury.Add("SELECT TOP 1 NP25cIGU2r8yCZcUrBx FROM FAuraNI6nbQwV7vqJPj4 NP25cIGU2r8yCZcUrBx");
                procedury.Add("SELECT TOP 1 MNj5nBTYhkRiMA18685 FROM FAuraNI6nbQwV7vqJPj4 MNj5nBTYhkRiMA18685");
                procedury.Add("SELECT TOP 1 b7a4DWWCDDVnEht8F3C FROM FAuraNI6nbQwV7vqJPj4 b7a4DWWCDDVnEht8F3C");
                procedury.Add("SELECT TOP 1 tEV5DddwSWuWIlCy0tN FROM FAuraNI6nbQwV7vqJPj4 tEV5DddwSWuWIlCy0tN");
                procedury.Add("SELECT TOP 1 smz5T0XXUkGcBVERlFw FROM FAuraNI6nbQwV7vqJPj4 smz5T0XXUkGcBVERlFw");
                procedury.Add("SELECT TOP 1 XfX53B9JlSMbK8aBdNC FROM FAuraNI6nbQwV7vqJPj4 XfX53B9JlSMbK8aBdNC");
                procedury.Add("SELECT TOP 1 of85mAdu95QAc9TygLN FROM FAuraNI6nbQwV7vqJPj4 of85mAdu95QAc9TygLN");
                procedury.Add("SELECT TOP 1 TMc5pk8oYc6nUuP0dCQ FROM FAuraNI6nbQwV7vqJPj4 TMc5pk8oYc6nUuP0dCQ");
                procedury.Add("SELECT TOP 1 FT15dJN2HIAC46fR8bp FROM FAuraNI6nbQwV7vqJPj4 FT15dJN2HIAC46fR8bp");
                procedury.Add("SELECT TOP 1 hD758Ql9UENAB9BVhGL FROM FAuraNI6nbQwV7vqJPj4 hD758Ql9UENAB9BVhGL");
                procedury.Add("SELECT TOP 1 cNI56QViwBj00mDlLHy FROM FAuraNI6nbQwV7vqJPj4 cNI56QViwBj00mDlLHy");
                procedury.Add("SELECT TOP 1 juw45q1ukkaA6sCWWzI FROM FAuraNI6nbQwV7vqJPj4 juw45q1ukkaA6sCWWzI");
                procedury.Add("SELECT TOP 1 Miy4uFRZZNoSshH9QA9 FROM FAuraNI6nbQwV7vqJPj4 Miy4uFRZZNoSshH9QA9");
                procedury.Add("SELECT TOP 1 mh45vnN8iz9brqB7aos FROM FAuraNI6nbQwV7vqJPj4 mh45vnN8iz9brqB7aos");
                procedury.Add("SELECT TOP 1 gZH6cnNxwddVOsJhsKM FROM FAuraNI6nbQwV7vqJPj4 gZH6cnNxwddVOsJhsKM");
                procedury.Add("SELECT TOP 1 HwP7mT7eBcB3ZR74Knn FROM FAuraNI6nbQwV7vqJPj4 HwP7mT7eBcB3ZR74Knn");

                // Second list, also run one entry at a time in this order; an entry is skipped
                // only under the CzyTrigery check below.
                List<string> tabele = new List<string>();
                tabele.Add("FXzpZz9wwMSpkCT5gl7 1253dd79dcun");
                tabele.Add("OEcGAbcMw28dqCcjJDd 1270439H7Clhb");
                tabele.Add("VDoNylkZM5lctzhdDU3 1287tbKsC5JOW");
                tabele.Add("x7bRl4fR7HcvipiilOx 1304SLxDEntuL");
                tabele.Add("x739zH9L1CYq8ZWYpWI 1321OoW7toVXI");
                tabele.Add("SCj3aopOZLgvUUDPnkK 1338T8hIaL2fx");
                tabele.Add("POrrPnHLFvOiQFhzJpV 13556CMvXliSI");
                tabele.Add("9GVDGCom3KrcRe0bQ6c 1372YCE6k3UMv");
                tabele.Add("i8JXx4yvZoSlOo65eFs 1389g0umMuacP");
                tabele.Add("oKF26dHPN4EGIH7yyID 1406cSNNpMKKw");
                tabele.Add("owbCKci0w3Hvoh2F32D 1423keL89PWWl");
                tabele.Add("hZdyrErJuhRG8XCVDFf 1440BGfBjIttK");
                tabele.Add("39Rq7VZtVhAA8680hoW 1457TjyalCgvR");
                tabele.Add("ytVKwXObs9aJRKRK3GA 1474hHIuFbNXS");
                tabele.Add("YkCdMIeGaCm0udw3Eyo 1491sVj4jYFKi");
                tabele.Add("uI8Icvg1DgCdxjmOLSG 1508cQNgUfa52");
                tabele.Add("7Q4lc6nGmrcwEWe9eAZ 1525e8d3uqtyC");
                tabele.Add("QCq1J8IKIvSf4YVLy94 1542LAmHLosb7");
                tabele.Add("Mrb3t3l6j1b51rKIXEe 1559IEkvxNWXc");
                tabele.Add("VUgSlV7RGAZTCmgCXBO 1576kslRm34gE");

                // If the connection is not open, the method skips both lists and still returns
                // true with ErrMsg empty.
                if (sqlConn.State == ConnectionState.Open)
                {
                    foreach (string procedura in procedury)
                    {
                        using (SqlCommand command = new SqlCommand(procedura, sqlConn))
                        {
                            // Every command is bound to the same transaction, so all statements
                            // share its scope.
                            command.Transaction = (SqlTransaction)Trans;
                            command.ExecuteNonQuery();
                        }
                    }

                    foreach (string tabela in tabele)
                    {
                        // Runs the entry unless CzyTrigery is true and the entry contains the
                        // marker; for example, with CzyTrigery false every entry runs whatever its
                        // content.
                        if (!CzyTrigery || !tabela.Contains("1225LT7woGiYj"))
                        {
                            using (SqlCommand command = new SqlCommand(tabela, sqlConn))
                            {
                                command.Transaction = (SqlTransaction)Trans;
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception ends both loops, so later commands are never sent; the
                // stored text is the fixed prefix plus ex.Message.
                ErrMsg = "2043W4uwj81GA6Bx7GuELGDEi5UxJZoKdAuptcyRFTNvjo02BjLH7wtyZHbrS3eDfteIRzYlIq6HckWSaWprk3q8IntC6FKwAON3G6ApdELpSNfDject8vpEqlool5JS9wTnwEAlprEbFJHM5UKrJxh0g0B2GMOGkldDWVVKJvdsUH71MzOEnXJ8pxK46RLwI8FJ4Au1iBcs2UT5Y5FAuxm2H7YCuwm3odE8QOYb6ghFgH6R7vqq8Zsg1bzIkibmM9LjV2mqPaELh2yiGjNQGFr7aLZ1CBqGgqzhvzTeOa8fKAZ8S27j2hhwAlNOd6a8YOt2OLVpDXA1vnwW1lxd30mDyGFvI7OWo3zZP3B9rXjELlJjGK6caypaYzCYjlVT7033MiXkuPJuee5FeAx973kwe2CDre9x701MymuNhy59i4oKCILAccGCAhRBJ3zijUUa81t1ZCIk7XCnDOYlkFVYpyFDj3ErKUMMiSoH819910DuWWNXsITZXMAm7IsffJ7WuLb9h4kOA84pKGcg3VtmnDCNG9jxCCph1PJRxhzhjh8bwEVgCFCVVkTZvPC14mZURcqgurA9EP2S2QaEDarioW32QaI9mEmIo3LBHzSPwyOUr16rikJETbhSX9cdwnJcb7NtZULU8cIUG36ne8v5eZIKzERRJGduFXlzuJqu5BMQuE2f8RgQTkqMs0I61DLYufVSm6q9XtH37oj9hOLl4wQslo6uj5IKTDqWCdwIglwtJBB3KNM6fEIkTOgGhV0ryd3eygheXh3cdn3ZHtYmvsjwLgdwAPT6LF4zCFuYb1oruhxnWbQvT07a8Lw15XFHoFMIkHD9gPatPU8dyAkaQa8kI8TnKTiMR5H47WU6VVVAo9KmVdF6nh2eZqIwihM0M6NHdpcjtokQcDiUxHf2ksjZPxN09rlPkTJWycQD4HByob2eBmATfp8P22pUNOz5Hp1vl8euqrA1saksDhjArO8wMwGNnqNlZXZAazu8KNdoDClW3TUUteRWNUATlsM1sw2gZB1HCLVAz1C6CLXyHXHo0rqROfz4RuYnMNcqgYQLqKzqAVeGjXSaAAeYZrnbrWJP6TsBbrbBmLntyjmNpr1SjZx64JpAhSLCk7r355dVr6cDN33Ksaxsz5" + ex.Message;
                done = false;
            }

            return done;
        }
    }
}
