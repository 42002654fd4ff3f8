/*
 * Sends changes to the ERP web service's orders and reads an order's flag. Each public method
 * builds a request object carrying the session id from Conn, and Post sends it to a resource under
 * UrlAPI and keeps the request's error text in ErrMsg. Wynik then turns the answer into true or
 * false plus a message. Conn must hold the session id as a string before any call, because every
 * method casts it.
 */
using System;
using bralaVik.ERP.Dokumenty;
using calbetro.SharedCode;
using calbetro.SharedCode.webAPI.Order;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// The orders of the ERP web service (program 7): Conn holds the session id that
    /// Connection.WebAPI opened, UrlAPI the service's address; each change is one POST to the
    /// service's order side (OrderService.GetFlag, SetFlag, SetShipmentNumber).
    /// </summary>
    internal class WebAPI : IZamowienia
    {
        /// <summary>
        /// Passed unchanged with every request; nothing in the class changes it.
        /// </summary>
        private int timeout = 30;

        public object Conn { get; set; }

        public object Trans { get; set; }

        public string UrlAPI { get; set; } = string.Empty;

        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();

        public string ErrMsg { get; set; } = string.Empty;

        public int GetFlag(int dokId)
        {
            FlagResponseDto res = Post<FlagResponseDto>("api/Order/GetFlag", new FlagDataDto()
            {
                SessionId = (string)Conn,
                Order = dokId
            });
            // No answer and an answer whose Result is false both give 0.
            return res != null && res.Result ? res.Id : 0;
        }

        public bool ZmienFlage(int dokId, int status, int idUstawienia, int idUzytkownika, string dostawa, string platnosc, int flaga, string opis, ref string msg)
        {
            FlagResponseDto res = Post<FlagResponseDto>("api/Order/SetFlag", new FlagDataDto()
            {
                SessionId = (string)Conn,
                Order = dokId,
                Flag = flaga,
                Pracownik = idUzytkownika,
                Description = opis ?? string.Empty
            });
            return Wynik(res, ref msg);
        }

        public bool ZmienNumerPrzesylki(SetPaczka paczka, ref string msg)
        {
            // Date is the local time of this call, not a time taken from paczka.
            ShipmentResponseDto res = Post<ShipmentResponseDto>("api/Order/SetShipmentNumber", new ShipmentDataDto()
            {
                SessionId = (string)Conn,
                OrderId = paczka.DokId,
                TrackingNumber = paczka.NumerPaczki ?? string.Empty,
                Date = DateTime.Now,
                IdProgramu = paczka.IdProgramu,
                CarrierId = paczka.DostawcaId,
                CarrierName = paczka.Dostawca ?? string.Empty,
                EmoUser = paczka.EmoUser ?? string.Empty,
                FlagId = paczka.FlagId,
                FieldCarrier = paczka.PoleSpedytor ?? string.Empty,
                FieldPackage = paczka.PolePaczki ?? string.Empty
            });
            return Wynik(res, ref msg);
        }

        /// <summary>
        /// A failed change keeps the service's message (or the HTTP answer when it sent none) in
        /// ErrMsg and msg.
        /// </summary>
        private bool Wynik(FlagResponseDto res, ref string msg)
        {
            if (res != null && res.Result)
            {
                msg = res.Msg;
                return true;
            }
            // Post has just put the request's error text into ErrMsg. The service's own message
            // wins over that text, and the fixed text is used only when both are empty.
            if (res != null && !string.IsNullOrEmpty(res.Msg))
                ErrMsg = res.Msg;
            else if (string.IsNullOrEmpty(ErrMsg))
                ErrMsg = "Brak odpowiedzi z usługi ERP.";
            msg = ErrMsg;
            return false;
        }

        private T Post<T>(string resource, object body) where T : class
        {
            T res = lormeVan.Set.Connection.WebAPIRequest.Post<T>(Conn, UrlAPI, timeout, resource, body, out string errMsg);
            // Every call overwrites ErrMsg with what this request reported, so ErrMsg reflects
            // only the latest request.
            ErrMsg = errMsg;
            return res;
        }

        public void Dispose()
        {
        }
    }
}
