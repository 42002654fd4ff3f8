namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "createPackageManual" call: a parcel number sent by the given courier for
    /// the order, with its pickup date (Unix timestamp).
    /// </summary>
    public class CreatePackageManual : BaseLinkerRequestBaseClass<Responses.Get.PackageStatus>
    {
        public int order_id { get; set; }

        public string courier_code { get; set; }

        public string package_number { get; set; }

        public int pickup_date { get; set; }

        public CreatePackageManual() : base("createPackageManual")
        {
        }
    }
}
