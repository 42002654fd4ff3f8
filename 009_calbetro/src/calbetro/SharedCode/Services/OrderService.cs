/*
 * Facade over an injected order adapter. Each method forwards its DTO to the adapter method of the
 * same name and returns the result unchanged. It covers orders, flags, shipment, delivery, payment
 * and state updates, number lookups, MM and ZD documents, and kit assembly. The class keeps no
 * state besides the adapter and applies no validation, so every rule lives in the adapter.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI.Order;

namespace calbetro.SharedCode.Services
{
    public class OrderService
    {
        private readonly IOrderAdapter _adapter;

        public OrderService(IOrderAdapter adapter)
        {
            _adapter = adapter;
        }

        public ResponseDto AddOrder(DataDto input)
        {
            return _adapter.AddOrder(input);
        }

        public FlagResponseDto SetFlag(FlagDataDto input)
        {
            return _adapter.SetFlag(input);
        }

        /// <summary>
        /// GetFlag takes the same FlagDataDto as SetFlag, so one request type serves both reading
        /// and writing a flag.
        /// </summary>
        public FlagResponseDto GetFlag(FlagDataDto input)
        {
            return _adapter.GetFlag(input);
        }

        public ShipmentResponseDto SetShipmentNumber(ShipmentDataDto input)
        {
            return _adapter.SetShipmentNumber(input);
        }

        public ShipmentResponseDto SetOrderDelivery(SetOrderDeliveryDataDto input)
        {
            return _adapter.SetOrderDelivery(input);
        }

        public PaymentResponseDto SetPayment(PaymentDataDto input)
        {
            return _adapter.SetPayment(input);
        }

        public SetDeliveryPointResponseDto SetDeliveryPoint(SetDeliveryPointDataDto input)
        {
            return _adapter.SetDeliveryPoint(input);
        }

        public StateResponseDto SetState(StateDataDto input)
        {
            return _adapter.SetState(input);
        }

        public CheckResponseDto CheckOrder(CheckDataDto input)
        {
            return _adapter.CheckOrder(input);
        }

        public NumberResponseDto GetOrderNumber(NumberDataDto input)
        {
            return _adapter.GetOrderNumber(input);
        }

        public NumberInvoiceResponseDto GetInvoiceNumber(NumberDataDto input)
        {
            return _adapter.GetInvoiceNumber(input);
        }

        public MMResponseDto AddMM(MMDataDto input)
        {
            return _adapter.AddMM(input);
        }

        /// <summary>
        /// AddZD uses the same MMDataDto and MMResponseDto as AddMM. Only the adapter method
        /// differs.
        /// </summary>
        public MMResponseDto AddZD(MMDataDto input)
        {
            return _adapter.AddZD(input);
        }

        public ZdResultDto AddZdLines(ZdLinesDto input)
        {
            return _adapter.AddZdLines(input);
        }

        /// <summary>
        /// AddZdLines and AppendZdLines both return ZdResultDto but take different request types.
        /// </summary>
        public ZdResultDto AppendZdLines(ZdAppendDto input)
        {
            return _adapter.AppendZdLines(input);
        }

        public ZdListResponseDto GetZdList(ZdListRequestDto input)
        {
            return _adapter.GetZdList(input);
        }

        /// <summary>
        /// The Invoice namespace is written out because the Order namespace imported above has its
        /// own ResponseDto.
        /// </summary>
        public webAPI.Invoice.ResponseDto AssembleSets(AssembleSetsDataDto input)
        {
            return _adapter.AssembleSets(input);
        }

        public CanAssembleKitsResult CanAssembleKits(CanAssembleKitsRequest input)
        {
            return _adapter.CanAssembleKits(input);
        }

        public AssembleKitsDirectResult AssembleKitsDirect(AssembleKitsDirectRequest input)
        {
            return _adapter.AssembleKitsDirect(input);
        }
    }
}
