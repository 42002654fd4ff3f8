/*
 * Checks Mentat login data by calling the getStatusList SOAP operation. The key sent is the MD5 of
 * login and password concatenated, computed with the project's MD5 string extension and placed
 * into a hand-built SOAP envelope. The login counts as valid only when the reply carries a
 * non-empty status list.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Mentat : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public bool Sprawdz()
        {
            try
            {
                // Login comes first and password second, with no separator; swapping the order
                // would change the hash and so the key.
                string s1 = Wejscie.Login + Wejscie.Pwd;

                string msg = string.Format(@"<soapenv:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:men=""http://stodola.mentat.com.pl/mentat_ws.php"">
   <soapenv:Header/>
   <soapenv:Body>
      <men:getStatusList soapenv:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">
         <key xsi:type=""xsd:string"">{0}</key>
      </men:getStatusList>
   </soapenv:Body>
</soapenv:Envelope>", ixraLio.ExtensionMethods.StringExtensions.MD5(s1));
                ixraLio.Eksport.Shops.MentatSOAP ms = new ixraLio.Eksport.Shops.MentatSOAP();
                var d = ms.DoRequest<ixraLio.Eksport.Shops.Definitions.MentatSOAP.GetStatusList.Envelope>(Wejscie.Url, "getStatusList", msg);

                if (d != null)
                {
                    if (d.Body?.getStatusListResponse?.@return != null)
                    {
                        if (d.Body?.getStatusListResponse?.@return?.Count > 0)
                        {
                            return true;
                        }
                    }

                }
                // Reached for a null reply, a missing return element or an empty status list.
                ErrMsg = "Sprawdź popraność danych do logowania";
                return false;
            }
            catch
            {
            }

            return false;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new List<bralaVik.Helpers.New.EventLogHelper>();
    }
}
