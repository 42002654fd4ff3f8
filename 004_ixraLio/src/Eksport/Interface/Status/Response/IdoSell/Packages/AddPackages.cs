/*
 * IdoSell reply to adding packages: for each event id, one result per package, holding any error
 * as a code and text plus the assigned deliveryPackageId.
 */
namespace ixraLio.Eksport.Interface.Status.Response.IdoSell.Packages
{
    public class AddPackages
    {
        public Result[] results { get; set; }
    }

    public class Result
    {
        public string eventId { get; set; }
        public Packagesresult[] packagesResults { get; set; }
    }

    public class Packagesresult
    {
        public Errors errors { get; set; }
        public int deliveryPackageId { get; set; }
    }

    public class Errors
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

}
