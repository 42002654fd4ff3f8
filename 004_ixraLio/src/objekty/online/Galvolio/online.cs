/*
 * Wraps a product-list call: the constructor reads a login and password via rejestry.GetRejestry,
 * and GetProducts forwards to GetProductsXML. GetProductsXML sends the login and password as a
 * two-element parameter array to getListProduct on a new Library_Api2_MainService. A non-empty
 * result counts as success. An exception is caught and its message is stored in ErrMsg, so callers
 * should read ErrMsg after a false return.
 */
using System;
using ixraLio.pl.waw.galvolio.b2b;
using System.Linq;

namespace ixraLio.objekty.online.Galvolio
{
    class online
    {
        private string errMsg;
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }


        private string getProductsLink = string.Empty;
        private string getPicturesLink = string.Empty;

        private string login = string.Empty;
        private string password = string.Empty;


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "loginGalvolio", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "passwordGalvolio", true, Conn);
        }


        public bool GetProducts(string _file)
        {
            return GetProductsXML(_file);
        }

        public bool GetProductsXML(string _file)
        {
            try
            {
                var soap = new Library_Api2_MainService();//przez SOAPa

                object[] parameters = new object[] { this.login, this.password };

                // Success is judged only by the item count. An empty result returns false without
                // touching ErrMsg, so ErrMsg may still hold a message from an earlier call.
                var results = soap.getListProduct(parameters);
                //count > 0 - udane połączenie
                if (results.Count() > 0)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            var ret = true;
            string file = System.IO.Path.GetTempFileName();

            var soap2 = new Library_Api2_MainService();


            System.IO.File.Delete(file);
            return ret;
        }
    }
}
