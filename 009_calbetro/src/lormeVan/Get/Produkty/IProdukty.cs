using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace lormeVan.Get.Produkty
{
    /// <summary>
    /// Reads an ERP's products for the products screen (w_produkty.zaladujDane): the caller sets
    /// ConnStr, evLog and Wlasciwosci, then Produkty(konfig) returns the rows, or null with ErrMsg
    /// set when the reading fails.
    /// </summary>
    public interface IProdukty
    {
        string ErrMsg { get; set; }
        string ConnStr { get; set; }
        Properties Wlasciwosci { get; set; }
        EventLogHelper evLog { get; set; }
        List<ProductViewModel> Produkty(string sql);
        string getZnacznik(string znacznik);
    }
}
