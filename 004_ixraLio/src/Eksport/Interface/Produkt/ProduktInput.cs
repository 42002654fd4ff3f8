using ixraLio.Eksport.Interface.ProKat;
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Everything sent to a shop for one product. Variants refer back to their parent through
    /// RodzicAtrybutu, so walking the graph without care can loop for ever.
    /// </summary>
    public class ProduktInput
    {
        /// <summary>
        /// Właściwości produktu
        /// </summary>
        public Properties Wlasciwosci { get; set; }
        /// <summary>
        /// Ceny poszczególnych stron
        /// </summary>
        public List<GroupPrice> Prices { get; set; }
        /// <summary>
        /// Cena produktu
        /// </summary>
        public Price Cena { get; set; }
        /// <summary>
        /// Atrybuty produktu
        /// </summary>
        public ProduktNa AtrybutyProduktu { get; set; }
        /// <summary>
        /// Opis produktu
        /// </summary>
        public Description Opis { get; set; }
        /// <summary>
        /// Stan produktu
        /// </summary>
        public Stock Stan { get; set; }

        /// <summary>
        /// Atrybut
        /// </summary>
        public Atrybut Atrybut { get; set; }

        /// <summary>
        /// Typ produktu
        /// 1 - fizyczny
        /// 2 - atrybut
        /// 3 - wirtualny
        /// </summary>
        public TypProduktu Typ { get; set; }
        /// <summary>
        /// Lista slowników konfiguracji produktu ze strony jednostki jednostki macierzystej (nadrzędnej sklepu) UOM2
        /// </summary>
        public List<UomOption> UomOptions { get; set; } = new List<UomOption>();
        /// <summary>
        /// Do ktorych kategorii produkt ma byc przypisany
        /// </summary>
        public List<ProKat.ProKat> ProduktyWKategorii { get; set; }
        /// <summary>
        /// Zdjecia produktu
        /// </summary>
        public List<zdjecie> ProduktyZdjecia { get; set; }
        /// <summary>
        /// Produkty pozostałych atrybutów
        /// </summary>
        public List<ProduktInput> PowiazaneAtrybutyProduktowe { get; set; }
        
        /// <summary>
        /// Rodzic atrybutu
        /// </summary>
        public ProduktInput RodzicAtrybutu { get; set; }

        /// <summary>
        /// The numeric values are part of the contract with the shops and must not be renumbered.
        /// Zestaw = 4 marks a bundle and is not listed in the Typ summary above.
        /// </summary>
        public enum TypProduktu
        {
            Produkt = 1,
            Atrybut = 2,
            Wirtualny = 3,
            Zestaw = 4
        }

        /// <summary>
        /// Creates every nested object and list so exporters can fill fields without null checks.
        /// Prices, Opis and the UomOptions contents are left null or empty.
        /// </summary>
        public ProduktInput()
        {
            AtrybutyProduktu = new ProduktNa();
            Cena = new Price();
            Stan = new Stock();
            Wlasciwosci = new Properties();
            Atrybut = new Atrybut();
            ProduktyWKategorii = new List<ProKat.ProKat>();
            ProduktyZdjecia = new List<zdjecie>();
            PowiazaneAtrybutyProduktowe = new List<ProduktInput>();
        }
    }
}
