/*
 * Describes one shipping-list record as flat XML attributes for XmlSerializer, carrying document,
 * order and waybill numbers side by side; it holds values only and converts none of them. Several
 * properties are written under Polish names that differ from the C# names, such as Akcja for
 * Action and Komunikat for Msg.
 */
using System;

namespace ixraLio.ERP.wyslij.listy
{
    /// <summary>
    /// Serializable matters only to runtime serializers such as binary formatting; XmlSerializer
    /// ignores it and relies on the public read-write properties.
    /// </summary>
    [Serializable]
    public class list
    {
        private string dokument;  //numer dokumentu w lormeVan, np. WZ/1/2010
        private string erpNumber;  //numer WZ
        private long orderId;   //id zamówienia
        private string dok_Id; //id dokumentu przewozowego
        private string orderShopNumber; //numer zamówienia, np. z Allegro
        private string numer;  //numer listy przewozowego
        /// <summary>
        /// The shipping date is kept as text, so no parsing or culture formatting happens here and
        /// the attribute holds exactly what was assigned.
        /// </summary>
        private string data;  //data wysyłki listu przewozowego
        /// <summary>
        /// GUID, OuterID, Separator and Msg start as empty strings, so they are always written as
        /// empty attributes, while the other string fields stay null and are left out until set.
        /// </summary>
        private string gUID = string.Empty;
        private string outerID = string.Empty;
        private string spedytor;  //firma spedycyjna
        private string separator = string.Empty;
        private bool odebrano;
        private string action;
        private string msg = string.Empty;
        private int status;

        [System.Xml.Serialization.XmlAttribute("Dokument")]
        public string Dokument
        {
            get { return dokument; }
            set { dokument = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ERPNumber")]
        public string ERPNumber
        {
            get { return erpNumber; }
            set { erpNumber = value; }
        }

        /// <summary>
        /// OrderId and Status are value types and are always written, as 0 when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OrderId")]
        public long OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Dok_Id")]
        public string Dok_Id
        {
            get { return dok_Id; }
            set { dok_Id = value; }
        }


        [System.Xml.Serialization.XmlAttribute("OrderShopNumber")]
        public string OrderShopNumber
        {
            get { return orderShopNumber; }
            set { orderShopNumber = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Numer")]
        public string Numer
        {
            get { return numer; }
            set { numer = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Data")]
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        [System.Xml.Serialization.XmlAttribute("GUID")]
        public string GUID
        {
            get { return gUID; }
            set { gUID = value; }
        }

        [System.Xml.Serialization.XmlAttribute("OuterID")]
        public string OuterID
        {
            get { return outerID; }
            set { outerID = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Spedytor")]
        public string Spedytor
        {
            get { return spedytor; }
            set { spedytor = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Separator")]
        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        /// <summary>
        /// Odebrano is a plain bool here, so false and never-set cannot be told apart in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Odebrano")]
        public bool Odebrano
        {
            get { return odebrano; }
            set { odebrano = value; }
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

        [System.Xml.Serialization.XmlAttribute("Status")]
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
