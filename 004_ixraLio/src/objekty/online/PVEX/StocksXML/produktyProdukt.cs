/*
 * Maps one stock record for XmlSerializer, with text fields nazwa, kategoria, model and stan and
 * numeric fields cena, ilosc and vat; PVEXConnector.SerializeStocksXML returns a list of these.
 * Most members are value types, so a missing element leaves zero instead of null. An absent cena
 * or ilosc therefore cannot be told apart from a real zero.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PVEX.StocksXML {

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class produktyProdukt {

        /// <remarks/>
        private string nazwaField;

        /// <remarks/>
        private string kategoriaField;

        /// <remarks/>
        private string modelField;

        /// <remarks/>
        private decimal cenaField;

        /// <remarks/>
        private string stanField;

        /// <remarks/>
        private ushort iloscField;

        /// <remarks/>
        private byte vatField;


        /// <remarks/>
        public string nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        /// <remarks/>
        public string kategoria
        {
            get
            {
                return this.kategoriaField;
            }
            set
            {
                this.kategoriaField = value;
            }
        }

        /// <remarks/>
        public string model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <remarks/>
        public decimal cena
        {
            // cena is a decimal parsed with XML number rules, so the text must use a dot as the
            // decimal separator; a comma makes deserialization fail.
            get
            {
                return this.cenaField;
            }
            set
            {
                this.cenaField = value;
            }
        }

        /// <remarks/>
        public string stan
        {
            get
            {
                return this.stanField;
            }
            set
            {
                this.stanField = value;
            }
        }

        /// <remarks/>
        public ushort ilosc
        {
            // ilosc is a ushort, so only whole numbers from 0 to 65535 load. A negative,
            // fractional or larger quantity makes the whole file fail.
            get
            {
                return this.iloscField;
            }
            set
            {
                this.iloscField = value;
            }
        }

        /// <remarks/>
        public byte vat
        {
            // vat is a byte holding whole numbers from 0 to 255, so a fractional rate such as 8.5
            // fails to load.
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }
    }
}
