using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// One dictionary entry (producer, unit, tax, variant, attribute and others) as it is kept on
    /// the shop side. Id and ParentId stay null until the shop assigns them.
    /// </summary>
    public class DictionaryShop
    {
        /// <summary>
        /// Identyfikator producenta w sklepie internetowym
        /// </summary>
        public long? Id { get; set; } = null;
        /// <summary>
        /// Nazwa producenta w sklepie internetowym
        /// </summary>
        [Required, MinLength(3)]
        public string Name { get; set; }
        /// <summary>
        /// Atrybut symbol w sklepie internetowym
        /// </summary>
        [Required, MinLength(3)]
        public string SKU { get; set; }
        /// <summary>
        /// Identyfikator parenta w sklepie internetowym, stosowany do atrybutow
        /// </summary>
        public long? ParentId { get; set; } = null;
        /// <summary>
        /// Atrybut symbol produktu nadrzędnego w sklepie internetowym, stosowany do atrybutow
        /// </summary>
        public string ParentSKU { get; set; } = string.Empty;
        /// <summary>
        /// Typ słownika, jeśli jednostka miary to wystarczy wprowadzić jej symbol do pola SKU
        /// </summary>
        public TypDictionary Typ { get; set; }
        /// <summary>
        /// Data aktualizacji
        /// </summary>
        public DateTime? Updated { get; set; } = DateTime.Now;
        /// <summary>
        /// Informacje dodatkowe
        /// </summary>
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// Czy element jest aktualny
        /// </summary>
        public bool IsUpdated { get; set; } = true;
        /// <summary>
        /// Czy usunąc element
        /// </summary>
        public bool Remove { get; set; }
        /// <summary>
        /// Typ słownika, JSON
        /// </summary>
        public string Json { get; set; }

        /// <summary>
        /// Lookup of dictionary types by numeric Id. The list is static and mutable, so any change
        /// made at run time is seen by every caller in the process.
        /// </summary>
        public static List<ShopStatus> lTypes = new List<ShopStatus>()
        {
            new ShopStatus(){ Id = 1, Name = "Producent"},
            new ShopStatus(){ Id = 2, Name = "Wariant"},
            new ShopStatus(){ Id = 3, Name = "Jednostka miary"},
            new ShopStatus(){ Id = 4, Name = "Podatki"},
            new ShopStatus(){ Id = 5, Name = "Gabaryty"},
            new ShopStatus(){ Id = 6, Name = "Grupa wariantów"},
            new ShopStatus(){ Id = 7, Name = "Wartości wariantów"},
            new ShopStatus(){ Id = 8, Name = "Promocje"},
            new ShopStatus(){ Id = 9, Name = "Produkty"},
            new ShopStatus(){ Id = 10, Name = "Stoki"},
            new ShopStatus(){ Id = 11, Name = "Sklepy"},
            new ShopStatus(){ Id = 12, Name = "Magazyny"},
            new ShopStatus(){ Id = 13, Name = "Waluta"},
            new ShopStatus(){ Id = 14, Name = "Kategorie"},
            new ShopStatus(){ Id = 15, Name = "Produkty nieistnięjące"},
            new ShopStatus(){ Id = 16, Name = "Zestawy"},
            new ShopStatus(){ Id = 17, Name = "Produkty do producenta"},
            new ShopStatus(){ Id = 18, Name = "Atrybuty"},
            new ShopStatus(){ Id = 19, Name = "Wartości atrybutów"},
            new ShopStatus(){ Id = 20, Name = "Pola dodatkowe"},
            new ShopStatus(){ Id = 21, Name = "Wartości pól dodatkowych"},
        };
    }
}
