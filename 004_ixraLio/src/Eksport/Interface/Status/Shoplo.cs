/*
 * Status adapter for the Shoplo shop engine: the constructor connects through ShoploConnector and
 * creates fresh input and output, and callers fill Wejscie.Status before sending. The three send
 * methods route into ZmienStatus, which PUTs the status id and note to the order's endpoint and
 * copies the connector's error text into ErrMsg on failure. The GET methods build lookup lists or
 * DataSets; only GETstatus queries the shop, placing a fixed id-0 entry ahead of the statuses it
 * returns.
 */
using System.Collections.Generic;
using System.Data;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;

namespace ixraLio.Eksport.Interface.Status
{
    internal class Shoplo : ShoploConnectableWithInput, IStatus
    {
        private output wyjscie;
        private string errMsg;

        public output Wyjscie
        {
            get
            {
                return wyjscie;
            }
            set
            {
                wyjscie = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }

        /// <summary>
        /// Unlike the constructor in ProKat/Shoplo.cs, this one does not set ErrMsg, so it stays
        /// null until a failed call or GETczasRealizacji assigns it.
        /// </summary>
        public Shoplo() 
        {
            ShoploConnector.Connect();
            this.Wejscie = new Eksport.Interface.input();
            this.Wyjscie = new output();
        }

        public List<ShopStatus> GETTags() 
        {
            List<ShopStatus> tagi = new List<ShopStatus>();
            tagi.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Ponowna próba wysyłania komunikatu" });
            return tagi;
        }

        public bool Wyslij()
        {
            // When the input marks BezStatusu, nothing is sent and the call counts as success;
            // WyslijKoniec and WyslijFlaga have no such check.
            return (Wejscie.Status.BezStatusu) ? true : ZmienStatus(); 
        }
        public bool WyslijKoniec()
        {
            return ZmienStatus();
        }

        public bool WyslijFlaga()
        {
            return ZmienStatus();
        }

        /// <summary>
        /// The only failure signal is a null reply from the PUT, and any non-null dictionary counts
        /// as success. For example, an OrderId of 15 targets orders/15.
        /// </summary>
        private bool ZmienStatus()
        {
            bool isOk = true;

            if (ShoploConnector.ShoploPutRequest<Dictionary<string, object>>("orders/" + Wejscie.Status.OrderId, new Orders()
            {
                order = new Orders.Order()
                {
                    order_status = Wejscie.Status.Id,
                    order_notes = Wejscie.Status.Komunikat
                }
            }) == null)
            {
                isOk = false;
                ErrMsg = ShoploConnector.ErrorMsg;
            }

            return isOk;
        }

        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> statuses = new List<ShopStatus>();

            statuses.Add(new ShopStatus() { Id = 0, Name = "Ponowna próba wysyłania statusu", SKU = string.Empty });

            // If the request fails, the list still holds the id-0 entry, so callers get one item
            // and the error text in ErrMsg.
            Statuses statusy = ShoploConnector.ShoploGetRequest<Statuses>("order_statuses", false);
            if (statusy == null)
            {
                ErrMsg = ShoploConnector.ErrorMsg;
            } else {
                foreach (ixraLio.objekty.ShopEngines.Shoplo.Responses.Status status in statusy.order_statuses) 
                {
                    statuses.Add(new ShopStatus() { Id = status.id, Name = status.name, SKU = string.Empty });
                }
            }

            return statuses;
        }
        public DataSet GETczasRealizacji()
        {
            // ErrMsg is set on every call, and the returned table has its id and Nazwa columns but
            // no rows.
            ErrMsg = "Moduł Shoplo nie ma listy statusów";
            DataTable dTcZASy = new DataTable("czasy");
            dTcZASy.Columns.Add(new DataColumn("id", typeof(int)) { AllowDBNull = false });
            dTcZASy.Columns.Add(new DataColumn("Nazwa", typeof(string)) { AllowDBNull = false });

            return new DataSet() { Tables = { dTcZASy } };
        }

        public DataSet GETDostepnoscProduktow()
        {
            DataSet dostepne = new DataSet();
            DataTable ListaDostepnosc = new DataTable("Dostepnosci");
            DataColumn kolumna = new DataColumn("Id", typeof(int));
            kolumna.AllowDBNull = false;
            ListaDostepnosc.Columns.Add(kolumna);
            kolumna = new DataColumn("Nazwa", typeof(string));
            kolumna.AllowDBNull = false;
            ListaDostepnosc.Columns.Add(kolumna);

            DataRow wiersz = ListaDostepnosc.NewRow();
            wiersz["Id"] = 0;
            wiersz["Nazwa"] = "Tutaj brak dostępności";
            ListaDostepnosc.Rows.Add(wiersz);
            // AcceptChanges marks the single placeholder row as unchanged, so it will not show up
            // as an added row in later change tracking.
            ListaDostepnosc.AcceptChanges();

            dostepne.Tables.Add(ListaDostepnosc);

            return dostepne;
        }
        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> statuses = new List<ShopStatus>();

            return statuses;
        }
    }
}
