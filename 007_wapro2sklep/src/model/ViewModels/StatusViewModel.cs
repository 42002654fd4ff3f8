namespace wapro2sklep.model.ViewModels
{
    /// <summary>
    /// The delivery-time assignment a stock row carries (w_produkty.ExportWarehouse.StatusViewModel):
    /// the delivery time and the assignment id that ZaladujStany joins to lViewCzas.
    /// </summary>
    public class StatusViewModel
    {
        public int slcz_Id { get; set; }
        public int slcz_CzasPrzypisanieId { get; set; }
    }
}
