namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// A product parameter (feature) of the ERP as the shop settings screen lists it for the
    /// extra-field tables: the feature's id and ERP key stay hidden, its name and description can
    /// be edited.
    /// </summary>
    public class ProductParametr
    {
        public int Cecha_ID { get; set; }

        public string Cecha_ERP { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        public string Opis { get; set; } = string.Empty;
    }
}
