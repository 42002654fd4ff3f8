/*
 * Facade over an injected customer adapter. Each method forwards its DTO to the adapter method of
 * the same name and returns the result unchanged. Customer, employer, phone, email and address
 * operations each use their own request and response DTO types. Nothing is validated, cached or
 * logged here.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI.Customer;

namespace calbetro.SharedCode.Services
{
    public class CustomerService
    {
        private readonly ICustomerAdapter _adapter;

        public CustomerService(ICustomerAdapter adapter)
        {
            // The adapter is stored without a null check, so a null one fails only on the first
            // call.
            _adapter = adapter;
        }

        /// <summary>
        /// Searches return dedicated found-DTOs, while adds and changes return response DTOs.
        /// </summary>
        public FoundDto FindCustomer(SearchDto input)
        {
            return _adapter.FindCustomer(input);
        }

        public ResponseDto AddCustomer(DataDto input)
        {
            return _adapter.AddCustomer(input);
        }

        public ResponseDto ChangeCustomer(DataDto input)
        {
            return _adapter.ChangeCustomer(input);
        }

        /// <summary>
        /// Employer, phone, email and address calls use their own DTO pairs rather than the
        /// customer DataDto.
        /// </summary>
        public EmployerResponseDto AddEmployer(EmployerDataDto input)
        {
            return _adapter.AddEmployer(input);
        }

        public PhoneResponseDto AddPhone(PhoneDataDto input)
        {
            return _adapter.AddPhone(input);
        }

        public PhoneResponseDto ChangePhone(PhoneDataDto input)
        {
            return _adapter.ChangePhone(input);
        }

        public EmailResponseDto ChangeEmail(EmailDataDto input)
        {
            return _adapter.ChangeEmail(input);
        }

        public AddressResponseDto AddAddress(AddressDataDto input)
        {
            return _adapter.AddAddress(input);
        }

        public AddressResponseDto ChangeAddress(AddressDataDto input)
        {
            return _adapter.ChangeAddress(input);
        }

        public FoundAddressResponseDto FindAddress(SearchAddressDataDto input)
        {
            return _adapter.FindAddress(input);
        }
    }
}
