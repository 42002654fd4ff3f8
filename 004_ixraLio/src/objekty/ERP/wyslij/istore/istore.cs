/*
 * Classes that XmlSerializer turns into a
 * products/product/variants_edit/variant_edit/properties/property tree. Produkty holds product
 * entries, each product holds variant_edit entries, and each variant_edit holds property
 * name/value pairs. Untyped ArrayLists carry the children, so each XmlArrayItem names the one type
 * the serializer writes for them.
 */
using System.Collections;
using System.Xml.Serialization;

namespace ixraLio.objekty.ERP.wyslij.istore
{
    public class product
    {
        private int id = 0;
        private ArrayList wariant = new ArrayList();
        private string cena_brutto = "0";


        [XmlElement("id")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Assigning Wariant appends the assigned object as one more entry instead of replacing the
        /// list, so Wariant = v adds v; the getter returns the live list for direct Add calls.
        /// </summary>
        [XmlArray("variants_edit"), XmlArrayItem("variant_edit", typeof(variant_edit))]
        public ArrayList Wariant
        {
            get { return wariant; }
            set { this.wariant.Add(value); }
        }

        [XmlElement("price_brutto")]
        public string Cena_brutto
        {
            get { return cena_brutto; }
            set { cena_brutto = value; }
        }
    }

    public class Produkty
    {
        private ArrayList produkt = new ArrayList();

        /// <summary>
        /// Same append-on-set rule as product.Wariant: setting Produkt adds one entry.
        /// </summary>
        [XmlArray("products"), XmlArrayItem("product", typeof(product))]
        public ArrayList Produkt
        {
            get { return produkt; }
            set { this.produkt.Add(value); }
        }
    }

    public class variant_edit
    {
        private string variant_id = "";
        private ArrayList atrybut = new ArrayList();
        /// <summary>
        /// New variants default to inactive ("N") and an empty quantity.
        /// </summary>
        private string variant_active = "N";
        private string variant_quantity = "";

        [XmlElement("variant_id")]
        public string Wariant_id
        {
            get { return variant_id; }
            set { variant_id = value; }
        }

        [XmlArray("properties"), XmlArrayItem("property", typeof(property))]
        public ArrayList Atrybut
        {
            get { return atrybut; }
            set { atrybut.Add(value); }
        }

        [XmlElement("variant_active")]
        public string Variant_active
        {
            get { return variant_active; }
            set { variant_active = value; }
        }

        [XmlElement("variant_quantity")]
        public string Variant_quantity
        {
            get { return variant_quantity; }
            set { variant_quantity = value; }
        }
    }

    public class property
    {
        private string nazwa = string.Empty;
        private string wartosc = string.Empty;

        [XmlElement("name")]
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        /// <summary>
        /// The value is written as the text content of the property element, beside its name child
        /// element.
        /// </summary>
        [XmlText]
        public string Wartosc
        {
            get { return wartosc; }
            set { wartosc = value; }
        }
    }
}
