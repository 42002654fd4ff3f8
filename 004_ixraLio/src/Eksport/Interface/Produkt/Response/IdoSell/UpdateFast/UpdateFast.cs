/*
 * Result of a quick product update, nested as results.productsResults with one entry per product
 * id.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.UpdateFast
{
    public class UpdateFast
    {
        public Results results { get; set; }
    }

    public class Results
    {
        public Productsresult[] productsResults { get; set; }
    }

    public class Productsresult
    {
        /// <summary>
        /// Faults and details are untyped, so reading them means inspecting raw JSON values;
        /// UpdateFull types its faults instead.
        /// </summary>
        public object[] faults { get; set; }
        public int productId { get; set; }
        public object sizeId { get; set; }
        public object productSizeCodeExternal { get; set; }
        public object[] productResultDetails { get; set; }
    }
}
