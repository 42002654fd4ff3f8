// Stand-in for the maker's calbetro.WSDL.IAI_AddOrders client (a generated proxy of IAI-Shop's
// order service that the first commit names but does not hold): the order type that the NokiaSO
// reader takes as a parameter and does not read.

namespace calbetro.WSDL.IAI_AddOrders
{
    public class orderType
    {
    }
}
