namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// One entry of an ERP dictionary (warehouse, price level, group, state ...) as the settings
    /// screens bind it to their combo boxes: DisplayMember "Name" or "Display", ValueMember "Id"
    /// or "Value" (or the shop's key, "SKU").
    /// </summary>
    public class Record
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string SKU { get; set; }

        /// <summary>
        /// The entry as most of the screens' lists bind it: DisplayMember "Display" shows Name,
        /// ValueMember "Value" selects by Id.
        /// </summary>
        public string Display => Name;

        public int? Value => Id;
    }
}
