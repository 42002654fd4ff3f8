/*
 * Checks a web host's FTP/SFTP and MySQL access by uploading small PHP probes and reading their
 * XML replies over HTTP, and installs a webservice package by unpacking a zip, rewriting its files
 * and uploading them. Each remote method builds its own ftpconnect from the Helpers.FTP settings,
 * so no connection state is shared between calls. CheckFTP and CheckDB share one path: write a PHP
 * script to a temp file, upload it into path, fetch it from httpPath through GetHttp, parse the
 * koperta envelope, then delete the uploaded script. SetInstall generates web credentials with
 * CreateRandomHex and passes them, with the database settings, to RegexInstall. It then patches
 * each unpacked line with HeadFile and the RegexInstall rules before uploading it. GetHttp and
 * SetInstall unlock the Chilkat bundle first and report "LockComponent" when that fails.
 */
using Chilkat;
using ixraLio.Eksport.Install.Helpers;
using ixraLio.objekty;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ixraLio.Eksport.Install
{
    public class Install
    {
        /// <summary>
        /// Result of a check: Error tells success or failure, and Message holds "OK" on success or
        /// a description of what failed.
        /// </summary>
        public class Status
        {
            public bool Error { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Adds the web user and password that SetInstall generates, so the caller can show or
        /// store them.
        /// </summary>
        public class StatusInstall : Status
        {
            public string User { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Outcome of GetHttp: the numeric status, its status text and the response body; Error is
        /// false only for status 200.
        /// </summary>
        public class HttpStatus
        {
            public int HttpCode { get; set; }
            public bool Error { get; set; }
            public string Message { get; set; }
            public string Content { get; set; }
        }

        /// <summary>
        /// Fetches url as a string using the system's IE proxy settings and treats only status 200
        /// as success; any other code, including other 2xx codes, sets Error. When the bundle
        /// unlock fails no request is made, HttpCode stays 0 and Message is "LockComponent".
        /// </summary>
        public static Install.HttpStatus GetHttp(string url)
        {
            // Error starts true, so every path that does not reach a 200 response reports failure.
            Install.HttpStatus result = new Install.HttpStatus
            {
                Error = true,
                Message = string.Empty,
                Content = string.Empty
            };

            Chilkat.Global global = new Global();
            if (global.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
            {
                using (Http http = new Http())
                {
                    http.UseIEProxy = true;
                    result.Content = http.QuickGetStr(url);
                    if (http.LastStatus == 200)
                    {
                        result.Error = false;
                    }
                    else
                    {
                        result.Error = true;
                    }
                    // HttpCode and Message are filled for both outcomes, so callers such as
                    // CheckFTP can put the status text into their own error messages.
                    result.HttpCode = http.LastStatus;
                    result.Message = http.LastStatusText;
                }
            }
            else
            {
                result.Message = "LockComponent";
            }

            return result;
        }

        /// <summary>
        /// Tests only the FTP/SFTP login against the root directory "/" and makes no HTTP request.
        /// Success means TestPolaczenia returned at least one entry; an empty result counts as
        /// failure and the message carries fTP.Error.
        /// </summary>
        public static Install.Status CheckOnlyFTP(Helpers.FTP uFTP)
        {
            string fileName = "testFTP.php";
            string tmpFileName = Path.GetTempFileName();
            string content = string.Format("<?php{0}header('Content-type: text/xml');{0}echo '<?xml version=\"1.0\" encoding=\"UTF-8\"?>';{0}echo '<koperta>';{0}echo '<komunikat>Ok</komunikat>';{0}echo '</koperta>';?>", Environment.NewLine);
            File.WriteAllText(tmpFileName, content);

            Install.Status result = new Install.Status
            {
                Error = true,
                Message = string.Empty
            };

            ftpconnect fTP = new objekty.ftpconnect();
            fTP.Host = uFTP.Host;
            fTP.Password = uFTP.Pwd;
            fTP.User = uFTP.User;
            fTP.Katalog_img = "/";
            fTP.Port = uFTP.Port;
            fTP.UsePasive = uFTP.Pasive;
            // Only the exact, case-sensitive value "SFTP" switches to SFTP; any other Type,
            // including null, means plain FTP, and SSL is turned off in every case.
            if (uFTP.Type == "SFTP")
            {
                fTP.UseSFTP = true;
            }
            else
            {
                fTP.UseSFTP = false;
            }
            fTP.UseSSL = false;

            if (fTP.TestPolaczenia().Count<string>() > 0)
            {
                result.Error = false;
                result.Message = "OK";
            }
            else
            {
                result.Error = true;
                result.Message = "Błąd *" + fileName + "*. Opis błędu: " + fTP.Error;
            }

            return result;
        }

        /// <summary>
        /// Checks that path on the FTP server is the directory served at httpPath: it uploads a PHP
        /// probe there, requests it over HTTP and expects the XML envelope koperta with komunikat
        /// "Ok". The probe URL is httpPath + "/testFTP.php", so a trailing slash in httpPath
        /// produces a double slash in the URL.
        /// </summary>
        public static Install.Status CheckFTP(Helpers.FTP uFTP, string path, string httpPath)
        {
            string fileName = "testFTP.php";
            string tmpFileName = Path.GetTempFileName();
            // The probe echoes a fixed XML envelope, so a good reply shows both that the upload
            // landed in the served directory and that PHP runs there; PHP source returned
            // unexecuted fails to parse and ends in the catch below.
            string content = string.Format("<?php{0}header('Content-type: text/xml');{0}echo '<?xml version=\"1.0\" encoding=\"UTF-8\"?>';{0}echo '<koperta>';{0}echo '<komunikat>Ok</komunikat>';{0}echo '</koperta>';?>", Environment.NewLine);
            File.WriteAllText(tmpFileName, content);

            Install.Status result = new Install.Status
            {
                Error = true,
                Message = string.Empty
            };

            ftpconnect fTP = new objekty.ftpconnect();
            fTP.Host = uFTP.Host;
            fTP.Password = uFTP.Pwd;
            fTP.User = uFTP.User;
            fTP.Katalog_img = path;
            fTP.Port = uFTP.Port;
            fTP.UsePasive = uFTP.Pasive;
            if (uFTP.Type == "SFTP")
            {
                fTP.UseSFTP = true;
            }
            else
            {
                fTP.UseSFTP = false;
            }
            fTP.UseSSL = false;

            if (fTP.UploadImg(tmpFileName, "", fileName))
            {
                Install.HttpStatus checkHttp = GetHttp(string.Format("{0}/{1}", httpPath, fileName));
                if (!checkHttp.Error)
                {
                    try
                    {
                        // The XPath "/koperta" is absolute, so it finds an element only when the
                        // document root is koperta; any other root gives null, and the next line
                        // then throws into the catch, whose exception message becomes the result.
                        XElement eLogin = XDocument.Parse(checkHttp.Content).Root.XPathSelectElement("/koperta");

                        // The komunikat text is lower-cased before comparing, so "OK" and "ok"
                        // pass as well; a missing komunikat element gives the generic "Error".
                        if (eLogin.Element("komunikat") != null && eLogin.Element("komunikat").Value.ToString().ToLower() == "ok")
                        {
                            result.Error = false;
                            result.Message = "OK";
                        }
                        else
                        {
                            result.Error = true;
                            result.Message = "Error";
                        }
                    }
                    catch (Exception exception)
                    {
                        result.Error = true;
                        result.Message = exception.Message;
                    }
                }
                else
                {
                    result.Error = true;
                    result.Message = "Błąd odczytywanie pliku: *" + fileName + "*. Opis błędu: " + checkHttp.Message;
                }
                // The probe is deleted whenever the upload succeeded, whatever the HTTP or XML
                // outcome.
                fTP.Delete(fileName);
            }
            else
            {
                result.Error = true;
                result.Message = "Błąd podczas wgrywania pliku: *" + fileName + "*. Opis błędu: " + fTP.Error;
            }
            return result;
        }

        /// <summary>
        /// Escapes a value for a PHP single-quoted literal: backslashes are doubled first, then
        /// each single quote gets a backslash. The order matters: escaping quotes first would have
        /// their new backslash doubled, turning it's into it\\'s, which closes the PHP string
        /// early. Null stays null.
        /// </summary>
        internal static string PhpQuote(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Runs the given SQL statements against the MySQL database from uDB through a generated
        /// PHP script that connects with PDO, executes each statement and reports failures as XML.
        /// The script is uploaded into path and called through httpPath. It succeeds when the
        /// connection worked and every reported error number is empty, 0, 1060 or 1061.
        /// </summary>
        public static Install.Status CheckDB(Helpers.FTP uFTP, Helpers.DB uDB, string path, string httpPath, string[] queries)
        {
            string fileName = "testDB.php";
            string exec = "echo '<errors>';";
            foreach (string q in queries)
            {
                string query = q;
                // Each $$prefiks$$ becomes the table prefix; with Prefix "ab_", "CREATE TABLE
                // $$prefiks$$log" becomes "CREATE TABLE ab_log".
                query = query.Replace("$$prefiks$$", uDB.Prefix);

                // Environment.NewLine sequences are turned into spaces so each statement fits on
                // one line inside the PHP literal. Each statement gets its own exec call, and a
                // falsy result writes an error element with errorInfo's driver code and text, so
                // one failing statement does not stop the rest. A result of 0 affected rows is
                // falsy too; errorInfo then has no driver code and the number attribute is empty,
                // which the reader below skips.
                exec += string.Format("{0}$stmt = $Conn->exec('{1}');{0}if (!$stmt) {{{0}$arr = $Conn->errorInfo();{0}echo '<error number=\"'.$arr[1].'\" msg=\"'.$arr[2].'\" />';{0}}}{0}",
                    Environment.NewLine,
                    PhpQuote(query.Replace(Environment.NewLine, " "))
                    );
            }
            exec += "echo '</errors>';";

            string tmpFileName = Path.GetTempFileName();
            // Placeholders: {1} user, {2} password, {3} schema, {4} host, {5} port, {6} the
            // statements. The statements run inside the try, so a failed connection skips them and
            // writes err and message instead of error 0.
            string content = string.Format("<?php{0}header('Content-type: text/xml');{0}echo '<?xml version=\"1.0\" encoding=\"UTF-8\"?>';{0}echo '<koperta>';{0}$connStr = 'mysql:host={4};port={5};dbname={3}';{0}try{{\t$Conn = new PDO($connStr,'{1}','{2}');{0}$Conn->setAttribute(PDO::MYSQL_ATTR_USE_BUFFERED_QUERY, true);{0}{6}{0}echo '<error>0</error>';{0}echo '<message>OK</message>';{0}}}catch (Exception $e){{{0}echo '<err>'.$e->getCode().'</err>';{0}echo '<message>'.$e->getMessage().'</message>';}}{0}echo '</koperta>';{0}?>",
                Environment.NewLine,
                PhpQuote(uDB.User),
                PhpQuote(uDB.Password),
                PhpQuote(uDB.Schema),
                PhpQuote(uDB.Host),
                uDB.Port,
                exec);
            File.WriteAllText(tmpFileName, content);

            Install.Status result = new Install.Status
            {
                Error = true,
                Message = string.Empty
            };

            ftpconnect fTP = new objekty.ftpconnect();
            fTP.Host = uFTP.Host;
            fTP.Password = uFTP.Pwd;
            fTP.User = uFTP.User;
            fTP.Katalog_img = path;
            fTP.Port = uFTP.Port;
            fTP.UsePasive = uFTP.Pasive;
            if (uFTP.Type == "SFTP")
            {
                fTP.UseSFTP = true;
            }
            else
            {
                fTP.UseSFTP = false;
            }
            fTP.UseSSL = false;

            if (fTP.UploadImg(tmpFileName, "", fileName))
            {
                Install.HttpStatus checkHttp = GetHttp(string.Format("{0}/{1}", httpPath, fileName));
                try
                {
                    if (!checkHttp.Error)
                    {
                        // A top-level err element means the PDO connection itself threw, and the
                        // text of its message element becomes the result.
                        if (XDocument.Parse(checkHttp.Content).Root.XPathSelectElement("/koperta/err") != null)
                        {
                            XElement descErr = XDocument.Parse(checkHttp.Content).Root.XPathSelectElement("/koperta/message");
                            result.Error = true;
                            result.Message = descErr.Value.ToString();
                        }
                        else
                        {
                            // Only error elements inside errors are read, so the success marker
                            // error 0 written directly under koperta is not part of this loop. The
                            // first number other than 0, 1060 or 1061 returns at once with its
                            // msg: an entry with number 1061 is accepted, one with 1234 ends the
                            // check.
                            foreach (XElement eErr in XDocument.Parse(checkHttp.Content).Root.XPathSelectElements("/koperta/errors/error"))
                            {
                                string numberErr = eErr.Attribute("number") != null ? eErr.Attribute("number").Value.ToString() : string.Empty;
                                string msgErr = eErr.Attribute("msg") != null ? eErr.Attribute("msg").Value.ToString() : string.Empty;
                                if (numberErr != string.Empty)
                                {
                                    if (numberErr != "0" && numberErr != "1060" && numberErr != "1061")
                                    {
                                        result.Error = true;
                                        result.Message = "Błąd podczas aktualizacji bazy danych." + Environment.NewLine + msgErr;
                                        return result;
                                    }
                                }
                            }
                            result.Error = false;
                            result.Message = "OK";
                        }
                    }
                    else
                    {
                        result.Error = true;
                        result.Message = "Błąd podczas odczytywania pliku: *" + fileName + "*. Opis błędu: " + checkHttp.Message;
                    }


                }
                catch
                {
                    // Any exception while parsing or reading the reply, including a body that is
                    // not XML at all, is reported as an XML syntax error.
                    result.Error = true;
                    result.Message = "Błąd składni XML w pliku SQL.";
                }

                fTP.Delete(fileName);
            }
            else
            {
                result.Error = true;
                result.Message = "Błąd podczas wgrywania pliku: *" + fileName + "*. Opis błędu: " + fTP.Error;
            }

            return result;
        }

        /// <summary>
        /// Returns 32 uppercase hex characters from 16 bytes of the platform cryptographic
        /// generator, two per byte because of the X2 format; byte 10 becomes "0A".
        /// </summary>
        private static string CreateRandomHex()
        {
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] randomBytes = new byte[16];
                rng.GetBytes(randomBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < randomBytes.Length; i++)
                {
                    sb.Append(randomBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }

        private static string HeadFile(string linia)
        {
            linia =
                "<?php " + Environment.NewLine +
                string.Format("/*{0}*/", "*".PadLeft(62, Convert.ToChar("*"))) + Environment.NewLine +
                string.Format("/*          {0}*/", string.Format("shop-connector.example © {0}", DateTime.Now.Year.ToString()).PadRight(52, Convert.ToChar(" "))) + Environment.NewLine +
                string.Format("/*          {0}*/", "https://www.shop-connector.example".PadRight(52, Convert.ToChar(" "))) + Environment.NewLine +
                string.Format("/*          {0}*/", "e-mail: info@shop-connector.example".PadRight(52, Convert.ToChar(" "))) + Environment.NewLine +
                string.Format("/*          {0}: {1}*/", "produkt", "shop-connector.example".PadRight(43, Convert.ToChar(" "))) + Environment.NewLine +
                string.Format("/*          {0}: {1}*/", "data", DateTime.Now.ToShortDateString().PadRight(46, Convert.ToChar(" "))) + Environment.NewLine +
                string.Format("/*          {0}: {1}*/", "godz", DateTime.Now.ToLongTimeString().PadRight(46, Convert.ToChar(" "))) + Environment.NewLine +
                string.Format("/*{0}*/", "*".PadLeft(62, Convert.ToChar("*"))) + Environment.NewLine;
            return linia;
        }

        /// <summary>
        /// Installs the webservice package: generates a web login and password, unpacks
        /// zipFileBytes in memory, rewrites each file's lines and uploads each file under path in
        /// its directory inside the package. Error stays true unless every file entry uploaded, and
        /// an upload failure returns at once, leaving earlier files on the server. The generated
        /// credentials go into the result before any step can fail, so they are present whatever
        /// the outcome.
        /// </summary>
        public static Install.StatusInstall SetInstall(Helpers.FTP uFTP, Helpers.DB uDB, string path, string httpPah, byte[] zipFileBytes)
        {
            Install.StatusInstall result = new Install.StatusInstall
            {
                Error = true,
                Message = string.Empty
            };

            ftpconnect fTP = new objekty.ftpconnect();
            fTP.Host = uFTP.Host;
            fTP.Password = uFTP.Pwd;
            fTP.User = uFTP.User;
            fTP.Katalog_img = path;
            fTP.Port = uFTP.Port;
            fTP.UsePasive = uFTP.Pasive;
            if (uFTP.Type == "SFTP")
            {
                fTP.UseSFTP = true;
            }
            else
            {
                fTP.UseSFTP = false;
            }
            fTP.UseSSL = false;

            RegexInstall riMem = new RegexInstall();
            // User takes characters 0-7 and password characters 8-15 of two separate random
            // values, giving 8 hex characters each, such as "3F9A0C1B".
            riMem.Ustaw_webUser = CreateRandomHex().Substring(0, 8).Replace("+", "").Replace("-", "");
            riMem.Ustaw_webPwd = CreateRandomHex().Substring(8, 8).Replace("+", "").Replace("-", "");

            result.Password = riMem.Ustaw_webPwd;
            result.User = riMem.Ustaw_webUser;
            riMem.Ustaw_dbHost = uDB.Host;
            riMem.Ustaw_dbSchema = uDB.Schema;
            riMem.Ustaw_dbPwd = uDB.Password;
            riMem.Ustaw_dbUser = uDB.User;
            riMem.Ustaw_dbPrefiks = uDB.Prefix;
            riMem.ustaw_dbPort = uDB.Port.ToString();

            // RewriteBase is the URL path after the host. With the scheme removed, the first
            // '/'-separated part is the host, and removing it leaves the rest: "host/shop/ws"
            // gives "/shop/ws", and a bare host gives an empty string.
            string[] arr = httpPah.Replace("http://", string.Empty).Replace("https://", string.Empty).Split(Convert.ToChar("/"));
            riMem.ustaw_RewriteBase = httpPah.Replace("http://", string.Empty).Replace("https://", string.Empty).Replace(arr[0], string.Empty);
            // Stworz is called only after every Ustaw value is assigned and before Kolekcja is
            // enumerated in the file loop.
            riMem.Stworz();

            Chilkat.Global global = new Chilkat.Global();
            if (global.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
            {
                using (Chilkat.Zip zip = new Chilkat.Zip())
                {
                    if (zip.OpenFromMemory(zipFileBytes))
                    {
                        int iCount = zip.NumEntries;
                        Chilkat.ZipEntry entry = null;

                        // Entries are visited in archive order; directory entries produce no
                        // upload, since each file carries its own directory in fileDir.
                        for (int i = 0; i <= iCount - 1; i++)
                        {
                            entry = zip.GetEntryByIndex(i);
                            if (!entry.IsDirectory)
                            {
                                string fileName = Path.GetFileName(entry.FileName);
                                // Removing "webserwis" makes the upload directory relative to the
                                // package's webserwis folder: entry "webserwis/inc/a.php" gives
                                // the directory part of "/inc/a.php" and the file name "a.php".
                                string fileDir = Path.GetDirectoryName(entry.FileName.Replace("webserwis", string.Empty));

                                string tmpName = Path.GetTempFileName().ToString();
                                string tmpName2 = Path.GetTempFileName().ToString();

                                // The entry is decoded as UTF-8 text and written to one temp file,
                                // then read line by line into a second temp file, which is the one
                                // uploaded.
                                string fileContent = entry.UnzipToString(2, "utf-8");

                                File.WriteAllText(tmpName, fileContent);

                                using (StreamReader reader = File.OpenText(tmpName))
                                {
                                    using (TextWriter writer = new StreamWriter(tmpName2))
                                    {
                                        string linia = reader.ReadLine();
                                        while (linia != null)
                                        {
                                            //uzupełnienie headera dla plików php
                                            if (Regex.IsMatch(linia, "(<\\?php)") && fileName.Contains(".php"))
                                            {
                                                // The regex has already confirmed that "<?php" is
                                                // present, so tagIdx cannot be -1. Only the tag is
                                                // replaced and the text around it is kept: "<?php
                                                // echo 1;" becomes the HeadFile output followed by "
                                                // echo 1;". Each line holding the tag in a .php file
                                                // gets its own banner.
                                                int tagIdx = linia.IndexOf("<?php", StringComparison.Ordinal);
                                                linia = linia.Substring(0, tagIdx) + HeadFile(linia) + linia.Substring(tagIdx + 5);
                                            }
                                            //uzupełnienie danych
                                            foreach (zamiana zRecord in riMem.Kolekcja)
                                            {
                                                // For every rule whose Plik equals this file name
                                                // and whose pattern matches anywhere in the line,
                                                // the whole line becomes zRecord.Replace, not just
                                                // the matched text. Rules run in Kolekcja order on
                                                // the current line, so a later rule sees an earlier
                                                // rule's output, and all rules see the banner added
                                                // above.
                                                Regex r = new Regex(zRecord.Regex, RegexOptions.Singleline);
                                                if (fileName == zRecord.Plik && r.IsMatch(linia))
                                                {
                                                    linia = zRecord.Replace;
                                                }
                                            }
                                            writer.WriteLine(linia);
                                            linia = reader.ReadLine();
                                        }
                                        writer.Close();
                                    }
                                    reader.Close();
                                }
                                // On failure this entry's temp files are deleted and the method
                                // returns with Error still true and fTP.Error in the message.
                                if (!fTP.UploadImg(tmpName2, fileDir, fileName))
                                {
                                    File.Delete(tmpName);
                                    File.Delete(tmpName2);
                                    result.Message = "Błąd podczas wgrywania pliku: *" + fileName + "*. Opis błędu: " + fTP.Error;
                                    return result;
                                }

                                File.Delete(tmpName);
                                File.Delete(tmpName2);
                            }
                        }
                        // Reached only after every file entry uploaded; an archive with no file
                        // entries also ends here as success.
                        result.Error = false;
                        result.Message = "OK";
                    }
                    else
                    {
                        // OpenFromMemory failed, for instance on bytes that are not a zip archive;
                        // Chilkat's LastErrorText becomes the message.
                        result.Message = zip.LastErrorText;
                    }
                }
            }
            else
            {
                // Same unlock-failure text as GetHttp, so callers can recognise it from either
                // method.
                result.Message = "LockComponent";
            }
            return result;
        }
    }
}
