namespace calbetro.SharedCode.webAPI.Order
{
    /// <summary>
    /// An order sent to the web service (api/Order/add) in a session; RemoveOrder withdraws the
    /// order Id instead.
    /// </summary>
    public class DataDto
    {
        public string SessionId { get; set; } = string.Empty;

        public Dane dane { get; set; } = new Dane();
    }

    public class Dane
    {
        public int Id { get; set; }

        public bool RemoveOrder { get; set; }
    }

    public class ResponseDto
    {
        public bool Result { get; set; }

        public string Msg { get; set; } = string.Empty;
    }

    /// <summary>
    /// Request of the web service's SetOrderDelivery call; this program only hands it on to the
    /// ERP adapter (IOrderAdapter).
    /// </summary>
    public class SetOrderDeliveryDataDto
    {
    }
}

namespace calbetro.SharedCode.webAPI.Order.Dokumenty
{
    // The order documents of the MM and ZD requests and their lines, handed on to the ERP adapter.

    public class Dokument
    {
    }

    public class LiniaMM
    {
    }
}

namespace calbetro.SharedCode.webAPI.Order.Opcje
{
    // The settings of the MM and ZD requests, handed on to the ERP adapter.

    public class OptionMM
    {
    }

    public class MM
    {
    }
}
