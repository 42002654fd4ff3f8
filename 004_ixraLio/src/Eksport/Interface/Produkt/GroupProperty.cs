using ixraLio.Eksport.Interface.Status;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// An attribute group and its attributes, each with its own values.
    /// </summary>
    public class grupy
    {
        /// <summary>
        /// Identyfikator grupy atrybutów
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Nazwa grupy atrybutów
        /// </summary>
        public string nazwa { get; set; }
        /// <summary>
        /// Grupa zawierajaca atrybut
        /// </summary>
        public List<atrybuty> atrybut { get; set; }
    }

    /// <summary>
    /// One attribute inside a group, together with its values.
    /// </summary>
    public class atrybuty
    {
        /// <summary>
        /// Identyfikator atrybutu
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Nazwa atrybutu
        /// </summary>
        public string nazwa { get; set; }
        /// <summary>
        /// Wartosci atrybutów
        /// </summary>
        public List<atrybuty_wartosci> wartosci { get; set; }
    }

    /// <summary>
    /// One attribute value. The atrybut field holds the id of the attribute it belongs to.
    /// </summary>
    public class atrybuty_wartosci
    {
        /// <summary>
        /// Identyfikator wartości atrybutu
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Nazwa wartości atrybutu
        /// </summary>
        public string nazwa { get; set; }
        /// <summary>
        /// Identyfikator atrybutu
        /// </summary>
        public int atrybut { get; set; }
    }
}
