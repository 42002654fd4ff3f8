namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Marketing flags and extra attributes for a product. Every flag starts false.
    /// </summary>
    public class ProduktNa
    {
        /// <summary>
        /// Flag for removing the stock option.
        /// </summary>
        public bool RemoveStockOption { get; set; }
        /// <summary>
        /// Flag for changing the product's tax.
        /// </summary>
        public bool ChangeTaxProduct { get; set; }
        /// <summary>
        /// Lokalizacja na magazynie
        /// </summary>
        public string Lokalizacja { get; set; }
        /// <summary>
        /// Atrybut ktory mowi czy produkt ma istniec w mapowaniu magazynow
        /// </summary>
        public bool WysylajStanNaMagazyny { get; set; }
        /// <summary>
        /// Karta startowa
        /// </summary>
        public bool p_Start { get; set; }
        /// <summary>
        /// Wyprzedaż
        /// </summary>
        public bool p_Wyprzedaz { get; set; }
        /// <summary>
        /// Zapowiedz
        /// </summary>
        public bool p_Zapowiedz { get; set; }
        /// <summary>
        /// Bestseller
        /// </summary>
        public bool p_BestSeller { get; set; }
        /// <summary>
        /// Promocja hurtowa
        /// </summary>
        public bool p_PromocjaHurt { get; set; }
        /// <summary>
        /// Promocja
        /// </summary>
        public bool p_Promocja { get; set; }
        /// <summary>
        /// Nowość
        /// </summary>
        public bool p_Nowosc { get; set; }
        /// <summary>
        /// Dostawa gratis
        /// </summary>
        public bool p_DostawaGratis { get; set; }
        /// <summary>
        /// Czy towar jest gracjonowany
        /// </summary>
        public bool p_Negocjuj { get; set; }
        /// <summary>
        /// Wybor spedytora
        /// </summary>
        public string p_WyborSpedytora { get; set; }

        /// <summary>
        /// Pole dodatkowe przypisane do stanu 
        /// </summary>
        public string PoleDodatkowe1 { get; set; }
        /// <summary>
        /// Pole dodatkowe przypisane do stanu 
        /// </summary>
        public string PoleDodatkowe2 { get; set; }

        /// <summary>
        /// Pole do przechowywania informacji czy mają być akutalizowane informacje na temat podatków dla wariantu
        /// </summary>
        public string PoleDodatkowe3 { get; set; }

        /// <summary>
        /// Pole do przechowywania informacji czy mają być akutalizowane informacje na temat podatków dla wariantu
        /// </summary>
        public string PoleDodatkowe4 { get; set; }

        /// <summary>
        /// Kraj pochodzenai towaru
        /// </summary>
        public string Pochodzenie { get; set; }

        /// <summary>
        /// Kod CN towaru
        /// </summary>
        public string KodCN { get; set; }

        /// <summary>
        /// Lokalizacja, KodCN and RemoveStockOption are not set here. The two strings start as null
        /// and the flag as false.
        /// </summary>
        public ProduktNa()
        {
            this.p_Start = false;
            this.p_Wyprzedaz = false;
            this.p_Zapowiedz = false;
            this.p_BestSeller = false;
            this.p_PromocjaHurt = false;
            this.p_Promocja = false;
            this.p_Nowosc = false;
            this.p_DostawaGratis = false;
            this.p_Negocjuj = false;
            this.WysylajStanNaMagazyny = false;
            this.p_WyborSpedytora = string.Empty;
            this.ChangeTaxProduct = false;
            this.PoleDodatkowe1 = string.Empty;
            this.PoleDodatkowe2 = string.Empty;
            this.PoleDodatkowe3 = string.Empty;
            this.PoleDodatkowe4 = string.Empty;
            this.Pochodzenie = string.Empty;
        }
    }
}
