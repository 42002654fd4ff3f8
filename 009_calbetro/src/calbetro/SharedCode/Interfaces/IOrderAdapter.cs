using calbetro.SharedCode.webAPI.Order;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for customer orders, their flags, shipments and payments, MM and ZD documents, kit assembly; OrderService hands each call on to it.
    /// </summary>
    public interface IOrderAdapter
    {
        ResponseDto AddOrder(DataDto input);

        FlagResponseDto SetFlag(FlagDataDto input);

        FlagResponseDto GetFlag(FlagDataDto input);

        ShipmentResponseDto SetShipmentNumber(ShipmentDataDto input);

        ShipmentResponseDto SetOrderDelivery(SetOrderDeliveryDataDto input);

        PaymentResponseDto SetPayment(PaymentDataDto input);

        SetDeliveryPointResponseDto SetDeliveryPoint(SetDeliveryPointDataDto input);

        StateResponseDto SetState(StateDataDto input);

        CheckResponseDto CheckOrder(CheckDataDto input);

        NumberResponseDto GetOrderNumber(NumberDataDto input);

        NumberInvoiceResponseDto GetInvoiceNumber(NumberDataDto input);

        MMResponseDto AddMM(MMDataDto input);

        MMResponseDto AddZD(MMDataDto input);

        ZdResultDto AddZdLines(ZdLinesDto input);

        ZdResultDto AppendZdLines(ZdAppendDto input);

        ZdListResponseDto GetZdList(ZdListRequestDto input);

        webAPI.Invoice.ResponseDto AssembleSets(AssembleSetsDataDto input);

        CanAssembleKitsResult CanAssembleKits(CanAssembleKitsRequest input);

        AssembleKitsDirectResult AssembleKitsDirect(AssembleKitsDirectRequest input);
    }
}
