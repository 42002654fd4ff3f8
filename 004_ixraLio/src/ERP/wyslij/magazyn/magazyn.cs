/*
 * Describes one warehouse with Id, Nazwa and Widok as XML attributes.
 */
using System;

namespace ixraLio.ERP.wyslij.magazyn
{
    [Serializable]
    public class magazyn
    {
        

        private int id;
        private string nazwa;
        private int widok;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, which this explicit one
        /// provides.
        /// </summary>
        public magazyn() { }

        [System.Xml.Serialization.XmlAttribute("Id")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Nazwa")]
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        /// <summary>
        /// Widok is an int, so it is written as 0 when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Widok")]
        public int Widok
        {
            get { return widok; }
            set { widok = value; }
        }
    }
}
