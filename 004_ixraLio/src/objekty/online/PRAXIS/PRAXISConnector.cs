/*
 * Reads a product XML file from disk and turns it into a list of records. PrzetworzProduktyDuzy
 * deserializes the whole file into a Subskrypcja root object with XmlSerializer and returns that
 * object's Record entries as a new list. SubskrypcjaRecord describes one record. Each child
 * element is bound to a property with exactly the same name, Polish letters included, so renaming
 * a property breaks the binding. The only exception is JM, which carries an explicit element name.
 */
using ixraLio.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using ixraLio.objekty.online.PRAXIS;

namespace ixraLio.objekty.online.PRAXIS
{
    class PRAXISConnector
    {
        /// <summary>
        /// Nothing is caught here, so a missing file or malformed XML reaches the caller as an
        /// exception. FileStream(path, FileMode.Open) asks for read and write access, so the file
        /// must be writable and not held open by another writer. If Record is null, ToList throws
        /// ArgumentNullException.
        /// </summary>
        public List<ixraLio.objekty.online.PRAXIS.DuzyXML.SubskrypcjaRecord> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ixraLio.objekty.online.PRAXIS.DuzyXML.Subskrypcja));
            using (FileStream inputStream = new FileStream(_file, FileMode.Open))
            {
                var products = (ixraLio.objekty.online.PRAXIS.DuzyXML.Subskrypcja)serializer.Deserialize(inputStream);
                // ToList copies the entries into a new list, so the caller can add to it or remove
                // from it without touching the deserialized object.
                return products.Record.ToList();


            }
        }
    }
}


namespace ixraLio.objekty.online.PRAXIS.DuzyXML
{
    /// <summary>
    /// AnonymousType = true means this class maps an element declared inline, with no XML type name
    /// of its own. Without XmlElement attributes, the serializer matches elements by property name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SubskrypcjaRecord
    {

        private string zDJĘCIE_MALField;

        private string zDJĘCIEField;

        private string pRODUCENTField;

        private string kOD_PRODUKTUField;

        private string nAZWA_PRODUKTUField;

        private string cENNIK_WALUTAField;

        private string jmField;

        /// <summary>
        /// The quantity is kept as text, so any value, even an empty or non-numeric one, loads
        /// without error. The caller has to parse it.
        /// </summary>
        private string dOSTĘPNA_ILOŚĆField;

        private string iNDEKSField;

        private string oPIS_PRODUKTUField;

        private string kATEGORIAField;

        /// <summary>
        /// An object-typed member receives an untyped element as an XmlNode array, or null when the
        /// element is absent, so readers must walk the nodes themselves.
        /// </summary>
        private object pLANOWANE_DOSTAWYField;

        public string ZDJĘCIE_MAL
        {
            get
            {
                return this.zDJĘCIE_MALField;
            }
            set
            {
                this.zDJĘCIE_MALField = value;
            }
        }

        public string ZDJĘCIE
        {
            get
            {
                return this.zDJĘCIEField;
            }
            set
            {
                this.zDJĘCIEField = value;
            }
        }

        public string PRODUCENT
        {
            get
            {
                return this.pRODUCENTField;
            }
            set
            {
                this.pRODUCENTField = value;
            }
        }

        public string KOD_PRODUKTU
        {
            get
            {
                return this.kOD_PRODUKTUField;
            }
            set
            {
                this.kOD_PRODUKTUField = value;
            }
        }

        public string NAZWA_PRODUKTU
        {
            get
            {
                return this.nAZWA_PRODUKTUField;
            }
            set
            {
                this.nAZWA_PRODUKTUField = value;
            }
        }

        public string CENNIK_WALUTA
        {
            get
            {
                return this.cENNIK_WALUTAField;
            }
            set
            {
                this.cENNIK_WALUTAField = value;
            }
        }

        /// <summary>
        /// "J.M." contains dots and is not a valid C# identifier, so the element name is given here
        /// and mapped to the JM property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("J.M.")]
        public string JM
        {
            get
            {
                return this.jmField;
            }
            set
            {
                this.jmField = value;
            }
        }

        public string DOSTĘPNA_ILOŚĆ
        {
            get
            {
                return this.dOSTĘPNA_ILOŚĆField;
            }
            set
            {
                this.dOSTĘPNA_ILOŚĆField = value;
            }
        }

        public string INDEKS
        {
            get
            {
                return this.iNDEKSField;
            }
            set
            {
                this.iNDEKSField = value;
            }
        }

        public string OPIS_PRODUKTU
        {
            get
            {
                return this.oPIS_PRODUKTUField;
            }
            set
            {
                this.oPIS_PRODUKTUField = value;
            }
        }

        public string KATEGORIA
        {
            get
            {
                return this.kATEGORIAField;
            }
            set
            {
                this.kATEGORIAField = value;
            }
        }

        public object PLANOWANE_DOSTAWY
        {
            get
            {
                return this.pLANOWANE_DOSTAWYField;
            }
            set
            {
                this.pLANOWANE_DOSTAWYField = value;
            }
        }
    }
}
