/*
 * XML serialization shape for one product of the Alstor/Stovaris catalog feed, binding each child
 * element to a property of the same camel-case name. All values except the photo arrive as
 * unparsed text. Numeric and currency handling is left to whoever consumes the objects.
 */
using Chilkat;


using Newtonsoft.Json;

using System;
using System.Net.Http;
using System.Xml.Serialization;

namespace ixraLio.objekty.online
{
    namespace Alstor.Stovaris.DuzyXML
    {
        /// <summary>
        /// AnonymousType marks this as an inline type under its parent catalog element. With no
        /// XmlElement attributes, element names in the feed must match the property names exactly,
        /// including case, or the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class katalogProduktowProdukt
        {

            private string kodAlstorField;

            private string nazwaProduktuField;

            private string opisProduktuField;

            private string eanField;

            private string producentField;

            private string kodProducentaField;

            /// <summary>
            /// Stock, net purchase price, gross suggested retail price and weight are all strings.
            /// For example, a price text like "12,50" is kept as written, so converting it needs a
            /// culture that uses a comma.
            /// </summary>
            private string stanMagazynowyField;

            private string cenaZakupuNettoField;

            private string cenaSrpBruttoField;

            /// <summary>
            /// Currency is stored per product as text; nothing here converts prices between
            /// currencies.
            /// </summary>
            private string walutaField;

            private string wagaProduktuField;

            /// <summary>
            /// Typed as object, so XmlSerializer does not read it as text. Without an xsi:type hint
            /// it yields an array of the element's XML nodes, and a caller must inspect those nodes
            /// to get the image value.
            /// </summary>
            private object zdjecieField;

            public string kodAlstor
            {
                get
                {
                    return this.kodAlstorField;
                }
                set
                {
                    this.kodAlstorField = value;
                }
            }

            public string nazwaProduktu
            {
                get
                {
                    return this.nazwaProduktuField;
                }
                set
                {
                    this.nazwaProduktuField = value;
                }
            }

            public string opisProduktu
            {
                get
                {
                    return this.opisProduktuField;
                }
                set
                {
                    this.opisProduktuField = value;
                }
            }

            public string ean
            {
                get
                {
                    return this.eanField;
                }
                set
                {
                    this.eanField = value;
                }
            }

            public string producent
            {
                get
                {
                    return this.producentField;
                }
                set
                {
                    this.producentField = value;
                }
            }

            public string kodProducenta
            {
                get
                {
                    return this.kodProducentaField;
                }
                set
                {
                    this.kodProducentaField = value;
                }
            }

            public string stanMagazynowy
            {
                get
                {
                    return this.stanMagazynowyField;
                }
                set
                {
                    this.stanMagazynowyField = value;
                }
            }

            public string cenaZakupuNetto
            {
                get
                {
                    return this.cenaZakupuNettoField;
                }
                set
                {
                    this.cenaZakupuNettoField = value;
                }
            }

            public string cenaSrpBrutto
            {
                get
                {
                    return this.cenaSrpBruttoField;
                }
                set
                {
                    this.cenaSrpBruttoField = value;
                }
            }

            public string waluta
            {
                get
                {
                    return this.walutaField;
                }
                set
                {
                    this.walutaField = value;
                }
            }

            public string wagaProduktu
            {
                get
                {
                    return this.wagaProduktuField;
                }
                set
                {
                    this.wagaProduktuField = value;
                }
            }


            /// <summary>
            /// The getter returns whatever XmlSerializer stored, so check its runtime type before
            /// casting.
            /// </summary>
            public object zdjecie
            {
                get
                {
                    return this.zdjecieField;
                }
                set
                {
                    this.zdjecieField = value;
                }
            }

        }
    }
}
