/*
 * Plain data holders for Ateneum product data: a recursive category tree and three shapes for CSV
 * rows (price list, full product row and extended parameters), each row keyed by an integer
 * Identyfikator. No logic runs here, and the only link between records shown in this file is the
 * Hash string carried by both the category node and the full product row.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace ixraLio.objekty.online.Ateneum
{
    /// <summary>
    /// Recursive category node: a tree of any depth is built by putting child nodes of the same
    /// type into Dzieci.
    /// </summary>
    public class AteneumKategorieDefinicja
    {
        public int Id { get; set; }
        /// <summary>
        /// relacja z ksiazki
        /// </summary>
        public string Hash { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        /// <summary>
        /// Left null unless assigned, so code walking the tree has to handle both a null and an
        /// empty list at leaf nodes.
        /// </summary>
        public List<AteneumKategorieDefinicja> Dzieci { get; set; }
    }

    class AteneumCennikCSVDefinicja
    {
        public int Identyfikator { get; set; }
        public decimal CenaSugerowanaBrutto { get; set; }
        public decimal CenaZakupuBrutto { get; set; }
        public int StawkaVat { get; set; }
    }

    class AteneumDuzyCSVDefinicja
    {
        public int Identyfikator { get; set; }
        public string EAN { get; set; }
        public string ISBN { get; set; }
        public string Tytul { get; set; }
        public string Autor { get; set; }
        public string Wydawnictwo { get; set; }
        public string OpisWydania { get; set; }
        /// <summary>
        /// Year is kept as text, like most descriptive fields, so no numeric parsing happens when a
        /// row is mapped to this class.
        /// </summary>
        public string RokWydania { get; set; }
        public string Charakterystyka { get; set; }
        public decimal CenaDetalicznaNetto { get; set; }
        public int StawkaVat { get; set; }
        public decimal CenaDetalicznaBrutto { get; set; }
        public string KategoriaPoziom1 { get; set; }
        public string KategoriaPoziom2 { get; set; }
        public string KategoriaPoziom3 { get; set; }
        public string AdresZdjecia { get; set; }
        /// <summary>
        /// relacja z kategorii
        /// </summary>
        public string Hash { get; set; }
    }

    /// <summary>
    /// Every column except Identyfikator is a string, including the premiere date, page count and
    /// dimensions, so values pass through unconverted.
    /// </summary>
    class AteneumParametryCSVDefinicja
    {
        public int Identyfikator { get; set; }
        public string Wydawnictwo { get; set; }
        public string Autor { get; set; }
        public string RokWydania { get; set; }
        public string DataPremiery { get; set; }
        public string Seria { get; set; }
        public string Przedmiot { get; set; }
        public string Klasa { get; set; }
        public string NrDopuszczenia { get; set; }
        public string Oprawa { get; set; }
        public string Format { get; set; }
        public string IloscStron { get; set; }
        public string Producent { get; set; }
        public string Material { get; set; }
        public string Wymiary { get; set; }
        public string LiczbaElementow { get; set; }
        public string GrupaWiekowa { get; set; }
        public string Opakowanie { get; set; }
    }
}
