/*
 * Describes one product stock record, which XmlSerializer writes as a single element with
 * attributes. Three nullable values, the two stock levels and Odebrano, each pair a hidden typed
 * property with a string twin that carries the attribute, so a missing value leaves the attribute
 * out and an empty attribute reads back as null. Two flags, CzyMaAtrubuty and CzyAtrybut, accept
 * only their first assignment.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.ERP.wyslij.stany
{
    [Serializable]
    public class produkt
    {
        /// <summary>
        /// ShopWarehouse has neither an XML attribute mapping nor XmlIgnore, so XmlSerializer
        /// writes it as a child element rather than an attribute.
        /// </summary>
        private int? shopWarehouse;
        public int? ShopWarehouse
        {
            get { return shopWarehouse; }
            set { shopWarehouse = value; }
        }
        private string id;
        private string magazyn;
        private decimal ilosc;
        private decimal iloscAll;
        /// <summary>
        /// XmlSerializer takes no nullable value types as attributes, so these go out through the
        /// text properties below, and an empty value leaves the attribute out.
        /// </summary>
        private decimal? stanFizyczny;
        private decimal? stanWirtualny;
        private bool? odebrano;
        private string action;
        private string msg = string.Empty;
        private bool mag_Glowny;
        /// <summary>
        /// Cena and CenaZakupu are kept as text and default to "0", so they are always written even
        /// when unset.
        /// </summary>
        private string cena = "0";
        private string cenaZakupu = "0";
        private string nazwaMagazynu = string.Empty;
        private string symbolMagazynu = string.Empty;
        private string symbol = string.Empty;
        private string kluczObcy = string.Empty;
        private string idSklepu = string.Empty;
        private bool? czyMaAtrubuty;
        private bool? czyAtrybut;
        private string atrybutId = string.Empty;

        [System.Xml.Serialization.XmlAttribute("Produkt")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Magazyn")]
        public string Magazyn
        {
            get { return magazyn; }
            set { magazyn = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Ilosc")]
        public decimal Ilosc
        {
            get { return ilosc; }
            set { ilosc = value; }
        }

        [System.Xml.Serialization.XmlAttribute("IloscAll")]
        public decimal IloscAll
        {
            get { return iloscAll; }
            set { iloscAll = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the typed value out of the XML; StanFizycznyXml below reads and writes
        /// the same field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal? StanFizyczny
        {
            get { return stanFizyczny; }
            set { stanFizyczny = value; }
        }

        [System.Xml.Serialization.XmlAttribute("StanFizyczny")]
        public string StanFizycznyXml
        {
            // Formatting with the invariant culture keeps a dot as the decimal point, so 12.5 is
            // written as 12.5 even on a machine that uses a comma; a null value yields null and
            // the attribute is omitted.
            get { return stanFizyczny?.ToString(System.Globalization.CultureInfo.InvariantCulture); }
            // An empty string sets null, and a missing attribute never calls this setter, so the
            // field stays null; other text must parse as an invariant decimal, so a comma counts
            // as a group separator rather than a decimal point and non-numeric text throws
            // FormatException.
            set { stanFizyczny = string.IsNullOrEmpty(value) ? (decimal?)null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? StanWirtualny
        {
            get { return stanWirtualny; }
            set { stanWirtualny = value; }
        }

        [System.Xml.Serialization.XmlAttribute("StanWirtualny")]
        public string StanWirtualnyXml
        {
            get { return stanWirtualny?.ToString(System.Globalization.CultureInfo.InvariantCulture); }
            // Same conversion as StanFizycznyXml, applied to stanWirtualny.
            set { stanWirtualny = string.IsNullOrEmpty(value) ? (decimal?)null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool? Odebrano
        {
            get { return odebrano; }
            set { odebrano = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Odebrano")]
        public string OdebranoXml
        {
            // XmlConvert writes true or false in lower case; a null Odebrano returns null, so the
            // attribute is omitted.
            get { return odebrano.HasValue ? System.Xml.XmlConvert.ToString(odebrano.Value) : null; }
            // XmlConvert.ToBoolean accepts true, false, 1 and 0, so an attribute of 1 reads back
            // as true; other text throws FormatException.
            set { odebrano = string.IsNullOrEmpty(value) ? (bool?)null : System.Xml.XmlConvert.ToBoolean(value); }
        }

        [System.Xml.Serialization.XmlAttribute("Akcja")]
        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Komunikat")]
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Mag_Glowny")]
        public bool Mag_Glowny
        {
            get { return mag_Glowny; }
            set { mag_Glowny = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Cena")]
        public string Cena
        {
            get { return cena; }
            set { cena = value; }
        }

        [System.Xml.Serialization.XmlAttribute("CenaZakupu")]
        public string CenaZakupu
        {
            get { return cenaZakupu; }
            set { cenaZakupu = value; }
        }

        [System.Xml.Serialization.XmlAttribute("NazwaMagazynu")]
        public string NazwaMagazynu
        {
            get { return nazwaMagazynu; }
            set { nazwaMagazynu = value; }
        }

        [System.Xml.Serialization.XmlAttribute("SymbolMagazynu")]
        public string SymbolMagazynu
        {
            get { return symbolMagazynu; }
            set { symbolMagazynu = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Symbol")]
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        [System.Xml.Serialization.XmlAttribute("KluczObcy")]
        public string KluczObcy
        {
            get { return kluczObcy; }
            set { kluczObcy = value; }
        }

        [System.Xml.Serialization.XmlAttribute("IdSklepu")]
        public string IdSklepu
        {
            get { return idSklepu; }
            set { idSklepu = value; }
        }

        /// <summary>
        /// The getter reports false until a value is set, and XmlSerializer always writes this
        /// bool, so an unset flag appears as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CzyMaAtrubuty")]
        public bool CzyMaAtrubuty
        {
            get { return czyMaAtrubuty.GetValueOrDefault(); }
            // Only the first assignment sticks: once the field holds a value, later sets are
            // ignored, so setting true and then false leaves true.
            set
            {
                if (czyMaAtrubuty == null)
                {
                    czyMaAtrubuty = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute("CzyAtrybut")]
        public bool CzyAtrybut
        {
            get { return czyAtrybut.GetValueOrDefault(); }
            // Same first-assignment rule as CzyMaAtrubuty: a second set never changes the stored
            // value.
            set
            {
                if (czyAtrybut == null)
                {
                    czyAtrybut = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute("AtrybutId")]
        public string AtrybutId
        {
            get { return atrybutId; }
            set { atrybutId = value; }
        }
    }
}
