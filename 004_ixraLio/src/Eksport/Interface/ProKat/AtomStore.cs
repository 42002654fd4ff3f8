using System;
using System.Collections.Generic;
using ixraLio.objekty;
using bralaVik.Helpers.New;
using calbetro.WSDL.AtomApiService;

namespace ixraLio.Eksport.Interface.ProKat
{
    class AtomStore : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }


        public string ErrMsg { get; set; }

        /// <summary>
        /// Builds one product element. The code comes from the first entry and every entry adds a
        /// category_id, so the list is treated as a single product. For example, Symbol "A1" with
        /// categories 5 and 7 gives
        /// &lt;code&gt;A1&lt;/code&gt;&lt;category_id&gt;5&lt;/category_id&gt;&lt;category_id&gt;7&lt;/category_id&gt;.
        /// The code is XML-escaped; category values are concatenated without escaping.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            this.ErrMsg = string.Empty;
            bool retBool = false;

            string xml;
            xml = "<products><product>";

            bool first = true;

            foreach (var produktWkategorii in ProduktyWkategorii)
            {
                if (first)
                {
                    xml += "<code>" + System.Security.SecurityElement.Escape(produktWkategorii.Symbol) + "</code>";
                    first = false;
                }
                xml += "<category_id>" + produktWkategorii.Kategoria + "</category_id>";
            }
            xml += "</product></products>";

            using (var client = new AtomApiServicePortTypeClient())
            {
                var endpoint = new System.ServiceModel.EndpointAddress(new Uri(Wejscie.Url), Array.Empty<System.ServiceModel.Channels.AddressHeader>());
                ((System.ServiceModel.ClientBase<AtomApiServicePortType>)(client)).Endpoint.Address = endpoint;
                string response = client.SetProducts(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, new message { xml = xml });
                // Success is "ok" in any letter case, and any other text becomes ErrMsg. Nothing
                // in this method catches exceptions, so service errors reach the caller.
                if (response.ToLower() == "ok")
                {
                    retBool = true;
                }
                else
                {
                    ErrMsg = response;
                    retBool = false;
                }
            }
            return retBool;
        }
    }
}
