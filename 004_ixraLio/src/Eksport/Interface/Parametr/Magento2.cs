/*
 * Writes a single product parameter to a Magento 2 shop as a product attribute. Dokladnie() opens
 * an authorised connection from Wejscie and looks up the product by Wejscie.Parametr.Symbol. It
 * then hands off to Dodaj, which finds or creates the attribute and its option and sets the
 * attribute on the product through SetSimpleVariant. Szybko and Pobierz only log an Info entry and
 * return false or null.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using ixraLio.Exceptions;
using PhoneNumbers;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Magento2 : IParametr
    {
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        public Magento2()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }
        public bool Dokladnie()
        {
            // Authorisation parameters must be set before ForceAuthorizationIfNecessary, which is
            // given Wejscie.Url.
            var Conn = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            //Sprawdzenie czy istnieje produkt w magento
            var Produkt = Interface.Zamowienia.Magento2.GetProdukt(Conn, Wejscie.Parametr.Symbol);            
            // HTML is stripped from the value before it is compared with option labels and sent.
            // Wejscie.Parametr must be set, or reading Symbol throws.
            return Dodaj(Conn, Wejscie.Parametr.Symbol, Wejscie.Parametr.Nazwa, Interface.Produkt.Magento2.StripHTML(Wejscie.Parametr.Wartosc), Produkt, Wejscie.Parametr.TypeParametr);
        }

        /// <summary>
        /// Returns the result of SetSimpleVariant when something is sent. When no option id is
        /// found and typeParametr is not "text", nothing is sent and the method returns true.
        /// </summary>
        private bool Dodaj(ixraLio.Eksport.Shops.Magento2 conn,  string sku, string name, string wartosc, Interface.Zamowienia.Serialize.Magento.JSON.Products.Product produktId, string typeParametr)
        {
            bool ret = true;
            Interface.Produkt.Magento2.AttrItem AttributeItem = null;
            int valueId = 0;

            // The lookup uses the trimmed, lower-cased name as attribute_code, so " Kolor " is
            // looked up as "kolor".
            AttributeItem = Produkt.Magento2.GetAttributes(conn, name.Trim().ToLower(), "attribute_code");
            //sprawdzenie czy cecha istnieje
            if (AttributeItem != null)
            {
                foreach (Interface.Produkt.Magento2.AttrOption attrOpitonValue in AttributeItem.options)
                {
                    // Labels must match the trimmed value exactly, including case. A null option
                    // value becomes 0 through GetValueOrDefault, which the code treats the same as
                    // no match.
                    if (attrOpitonValue.label == wartosc.Trim())
                    {
                        valueId = attrOpitonValue.value.GetValueOrDefault();
                        break;
                    }
                }
            }

            //Jezeli nie znaleziono cechy produktu to ja dodajemy
            if (AttributeItem == null || valueId == 0)
            {
                // A missing attribute is created together with the value. An existing attribute
                // without this value gets the value added under its attribute_id, with the name
                // passed through UsunZnaki. The returned item's options are scanned again to find
                // the new option id.
                AttributeItem = AttributeItem == null ? Produkt.Magento2.SetAttributes(conn, name.Trim(), wartosc.Trim(), true, typeParametr) : Produkt.Magento2.SetAttributesValue(conn, Produkt.Magento2.UsunZnaki(name.Trim(), true, true, true), wartosc.Trim(), AttributeItem.attribute_id);

                if (AttributeItem != null)
                {
                    foreach (Interface.Produkt.Magento2.AttrOption attrOpitonValue in AttributeItem.options)
                    {
                        if (attrOpitonValue.label == wartosc.Trim())
                        {
                            valueId = attrOpitonValue.value.GetValueOrDefault();
                            break;
                        }
                    }
                }
            }

            // An option-based attribute is set by its option id. For typeParametr "text" with no
            // option found, the raw value string is sent instead. In both cases the attribute code
            // is the lower-cased name after UsunZnaki.
            if (valueId > 0)
            {                
                //Ustawianie cechy na aktualnie sprawdzanym elemecie SKU
                ret = Produkt.Magento2.SetSimpleVariant(conn, produktId, sku, new List<Interface.Produkt.Magento2.Custom_attributesCode>() { new Interface.Produkt.Magento2.Custom_attributesCode() { attribute_code = Produkt.Magento2.UsunZnaki(name.Trim().ToLower(), true, true, true), value = valueId } });
            }
            else if (typeParametr == "text")
            {
                //Ustawianie cechy na aktualnie sprawdzanym elemecie SKU
                ret = Produkt.Magento2.SetSimpleVariant(conn, produktId, sku, new List<Interface.Produkt.Magento2.Custom_attributesCode>() { new Interface.Produkt.Magento2.Custom_attributesCode() { attribute_code = Produkt.Magento2.UsunZnaki(name.Trim().ToLower(), true, true, true), value = wartosc } });
            }

            return ret;
        }

        public bool Dokladnie(List<ERP.web.ParametrHelper> parametry)
        {
            var Conn = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            bool ret = true;
            List<Task> k = new List<Task>();

            foreach (var item in parametry)
            {

                Task task = new Task(() =>
                {
                });

                task.Start();
                k.Add(task);

            }
            // Blocks until every task started in the loop has finished, then returns ret, which is
            // still true.
            Task.WaitAll(k.ToArray());
            return ret;
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return false;
        }

        public List<ixraLio.Eksport.Interface.Parametr.Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return null;
        }
    }
}
