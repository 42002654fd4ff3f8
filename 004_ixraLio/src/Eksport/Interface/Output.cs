/*
 * Carries the results of an export run: an XML document, category data, an order list and product
 * outputs. The constructor gives every member a fresh empty instance, so consumers can add to them
 * directly.
 */
using ixraLio.Eksport.Interface.Kategorie;
using ixraLio.Eksport.Interface.Produkt;
using System.Collections.Generic;
using System.Xml;

namespace ixraLio.Eksport.Interface
{
    public class output
    {
        public XmlDocument xmlDoc { get; set; }
        public Kategoria Kategoria { get; set; }
        public bralaVik.web.zamowienia ListaZam { get; set; }
        public List<ProduktOutPut> Produkty { get; set; }
        public output()
        {
            xmlDoc = new XmlDocument();
            Kategoria = new Kategoria();
            ListaZam = new bralaVik.web.zamowienia();
            Produkty = new List<ProduktOutPut>();
        }
    }
}
