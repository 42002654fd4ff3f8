// Stand-in for the maker's calbetro.WSDL.IAI_SetProductsPictures client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetProductsPictures",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_SetProductsPictures
{
    public partial class authenticateType
    {
    }

    public partial class identType
    {
    }

    public partial class paramsType
    {
    }

    public partial class pictureType
    {
    }

    public partial class productIdentType
    {
    }

    public partial class productPictureType
    {
    }

    public partial class requestType
    {
    }

    public partial class settingsType
    {
    }

    public partial class sourceType
    {
    }
}
