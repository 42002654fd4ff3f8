using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public partial class produkty : Produkt
    {
    }
}
