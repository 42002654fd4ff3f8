using System.Collections.Generic;
using lormeVan.Set.Zamowienia;

namespace lormeVan.Set.PZ
{
    /// <summary>
    /// Receipt of drop-shipped goods in an ERP (PZ documents), and the B2B exchange between a
    /// source and a destination company, as Fabryka.GetPZ hands it out.
    /// </summary>
    public interface IPZ
    {
        ConnectionInfo SourceConnectionInfo { get; set; }

        ConnectionInfo DestinationConnectionInfo { get; set; }

        string ErrMsg { get; set; }

        object Conn { get; set; }

        object Trans { get; set; }

        Connection.Wejcie Dane { get; set; }

        List<Message> AddPZ(List<DropShippingOrder> orders, bool groupByOrder);

        List<Message> B2BPZ(List<DropShippingOrder> orders, Dane dane);
    }
}
