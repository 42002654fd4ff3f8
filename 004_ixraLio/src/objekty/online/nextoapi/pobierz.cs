/*
 * Fetches XML from the Nexto API by POSTing form credentials with an xmlType selector, and writes
 * the response text to a file in the system default encoding. GetKat asks for the category tree
 * and GetFile for the product list, and GetCheck runs GetKat into a temporary file as a connection
 * test. A failure shows as a false return with the exception message in ErrMsg.
 */
using System;
using System.Text;

namespace ixraLio.objekty.online.nextoapi
{
    public class pobierz
    {
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        /// <summary>
        /// Login and password come from the settings store under fixed value names and go into the
        /// body of every request.
        /// </summary>
        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LNexto", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PNexto", true, Conn);
        }

        public bool GetKat(string _fileOut)
        {
            bool result = true;
            string xml = string.Empty;

            try
            {
                // Login and password are URL encoded, in the body's encoding, before going into the form body.
                xml = new webserwis() { Kodowanie = Encoding.Default }.POST("https://www.nextoapi.pl/apinexto/download_xml.req", string.Format("api_id={0}&pass={1}&xmlType=CATEGORIES_TREE", System.Web.HttpUtility.UrlEncode(login, Encoding.Default), System.Web.HttpUtility.UrlEncode(pwd, Encoding.Default)));

                // Whatever text comes back is saved as is; only an exception from the request or
                // from the write makes the method return false.
                System.IO.File.WriteAllText(_fileOut, xml, Encoding.Default);
            }
            catch (Exception _err)
            {
                // errMsg is set only in this catch, so after a success it may still hold an
                // earlier failure's message.
                errMsg = _err.Message;
                result = false;
            }
            finally
            {
                xml = string.Empty;
            }

            return result;
        }

        public bool GetFile(string _fileOut)
        {
            bool result = true;
            string xml = string.Empty;

            try
            {
                xml = new webserwis() { Kodowanie = Encoding.Default }.POST("https://www.nextoapi.pl/apinexto/download_xml.req", string.Format("api_id={0}&pass={1}&xmlType=PRODUCTS_LIST", System.Web.HttpUtility.UrlEncode(login, Encoding.Default), System.Web.HttpUtility.UrlEncode(pwd, Encoding.Default)));

                System.IO.File.WriteAllText(_fileOut, xml, Encoding.Default);
            }
            catch (Exception _err)
            {
                errMsg = _err.Message;
                result = false;
            }
            finally
            {
                xml = string.Empty;
            }

            return result;
        }

        public bool GetCheck()
        { 
            // Checks by downloading the category tree into a temporary file, which is then
            // deleted.
            string fileOut = System.IO.Path.GetTempFileName();
            try
            {
                return GetKat(fileOut);
            }
            finally
            {
                // A delete that fails with an IOException is swallowed, so the check still returns
                // GetKat's own result.
                try { System.IO.File.Delete(fileOut); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
