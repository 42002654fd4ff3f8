namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// One entry of a settings list (warehouses, price levels, statuses, sales channels ...): its id
    /// and name, and for a shop channel its SKU.
    /// </summary>
    public class Record
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string SKU { get; set; }
    }
}
