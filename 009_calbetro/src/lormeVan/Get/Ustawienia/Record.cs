namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// One entry of an ERP dictionary (warehouse, price level, group, state ...) as the settings
    /// screens bind it to their combo boxes: DisplayMember "Name", ValueMember "Id" (or the
    /// shop's key, "SKU").
    /// </summary>
    public class Record
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string SKU { get; set; }
    }
}
