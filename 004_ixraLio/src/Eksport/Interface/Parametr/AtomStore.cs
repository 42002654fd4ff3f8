/*
 * Sends a product's parameters to the AtomApiService SOAP service. Only the list overload of
 * Dokladnie does any work: it opens a client on Wejscie.Url, folds the ParametrHelper items into a
 * single-product XML document, posts it with Wejscie.Login and Wejscie.Pwd through SetProducts,
 * and treats an "ok" reply as success. The other members add a Critical entry to evLog and return
 * false or an empty list. Failures are reported through evLog rather than thrown, so callers read
 * evLog after a false result.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    class AtomStore : IParametr
    {
        /// <summary>
        /// Collects one entry per failed call; the constructor creates it so the Add calls never
        /// run on null.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        public input Wejscie{ get; set; }
        public output Wyjscie { get; set; }

        public AtomStore() {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }
        public bool Dokladnie()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Critical });
            return false;
        }

        /// <summary>
        /// All items are treated as one product, because only the first item's Symbol becomes the
        /// product code.
        /// </summary>
        public bool Dokladnie(List<ERP.web.ParametrHelper> parametry)
        {
            bool result = false;
            // Declared outside the try so the catch can tag the log entry with the SKU reached so
            // far; it stays empty if the failure came before the first item.
            string symbol = string.Empty;
            try
            {
                // The using block disposes the client when the call ends, whether it succeeded or
                // threw.
                using(calbetro.WSDL.AtomApiService.AtomApiServicePortTypeClient atom = new calbetro.WSDL.AtomApiService.AtomApiServicePortTypeClient())
                {
                    atom.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Wejscie.Url));
                    string xml = string.Empty;

                    foreach (var item in parametry)
                    {
                        // An empty xml string marks the first pass, so the header is written only
                        // once. For example, Symbol "A&B" is written as "A&amp;B" inside code.
                        if(string.IsNullOrEmpty(xml))
                        {
                            symbol = item.Symbol;
                            xml = string.Format("<products><product><code>{0}</code><attributes>", System.Security.SecurityElement.Escape(item.Symbol));
                        }
                        // Items without a name or without a value are skipped, so they never reach
                        // the shop.
                        if(!string.IsNullOrEmpty(item.Parametr) && !string.IsNullOrEmpty(item.Wartosc))
                        {
                            // CDATA keeps characters such as < and & in names and values from
                            // breaking the XML.
                            xml += "<attribute><name><![CDATA[" + item.Parametr + "]]></name><value><![CDATA[" + item.Wartosc + "]]></value></attribute>";
                        }
                    }
                    xml += "</attributes></product></products>";
                    string wiadomosc = atom.SetProducts(new calbetro.WSDL.AtomApiService.auth
                    {
                        login = Wejscie.Login,
                        password = Wejscie.Pwd
                    },
                    new calbetro.WSDL.AtomApiService.message
                    {
                        xml = xml
                    });
                    // ToLower makes "OK" and "Ok" count as success too; any other reply text is
                    // logged as the error message.
                    if (wiadomosc.ToLower() == "ok")
                    {
                        result = true;
                    }
                    else
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = wiadomosc, ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Error });
                        result = false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Error_M entries also carry the stack trace and the SKU being built.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = ex.Message, ShopId = Wejscie.IdUstawienia, SKU = symbol, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Error_M });
                result = false;
            }
            return result;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = "Nie zaimplementowano!", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Critical });
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper { ErrMsg = "Eksport parametrów metodą szybką nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Critical });
            return false;
        }
    }
}
