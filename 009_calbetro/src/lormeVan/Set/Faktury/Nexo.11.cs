using InsERT;
using InsERT.Moria;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Urzadzenia;
using InsERT.Mox.Product;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;



using lormeVan.Set.Connection;
using bralaVik;
using lormeVan.Set.Zamowienia;

namespace lormeVan.Set.Faktury
{
    internal partial class Nexo : IFaktura
    {
    }
}
