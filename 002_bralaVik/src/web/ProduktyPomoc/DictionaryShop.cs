using System;

namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// A shop's dictionary entry (category, producer, attribute...) as the product download hands
    /// it on: the shop's id and name, the ERP symbol and its parent.
    /// </summary>
    public class DictionaryShop
    {
        public long? Id { get; set; }
        public string Name { get; set; }
        public string SKU { get; set; }
        public long? ParentId { get; set; }
        public string ParentSKU { get; set; }
        public ixraLio.Eksport.Interface.Produkt.TypDictionary Typ { get; set; }
        public DateTime? Updated { get; set; }
        public string AdditionalInformation { get; set; }
        public bool IsUpdated { get; set; }
        public bool Remove { get; set; }
    }
}
