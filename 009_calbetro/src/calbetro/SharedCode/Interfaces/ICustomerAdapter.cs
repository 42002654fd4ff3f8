using calbetro.SharedCode.webAPI.Customer;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for customers, their addresses, phones and e-mails; CustomerService hands each call on to it.
    /// </summary>
    public interface ICustomerAdapter
    {
        FoundDto FindCustomer(SearchDto input);

        ResponseDto AddCustomer(DataDto input);

        ResponseDto ChangeCustomer(DataDto input);

        EmployerResponseDto AddEmployer(EmployerDataDto input);

        PhoneResponseDto AddPhone(PhoneDataDto input);

        PhoneResponseDto ChangePhone(PhoneDataDto input);

        EmailResponseDto ChangeEmail(EmailDataDto input);

        AddressResponseDto AddAddress(AddressDataDto input);

        AddressResponseDto ChangeAddress(AddressDataDto input);

        FoundAddressResponseDto FindAddress(SearchAddressDataDto input);
    }
}
