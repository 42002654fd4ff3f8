namespace calbetro.SharedCode.webAPI.Customer
{
    /// <summary>
    /// Request of the web service's AddEmployer call; this program only hands it on to the ERP
    /// adapter (ICustomerAdapter).
    /// </summary>
    public class EmployerDataDto
    {
    }
}
