/*
 * Accumulates order lines and per-warehouse net and gross totals, checks whether a short kit can
 * be covered by assembling it from components, and declares the data carriers used by the order
 * endpoints. WarehouseMM is filled through Dodaj and DodajMagazyn, which merge repeated keys by
 * summing. It is then read back through Pobierz, PobierzMagazyny and PobierzMagazynyGlowne. Its
 * OneToOne flag decides whether entries from different document numbers stay apart, so it must be
 * set before the first add. KitAssembleEvaluator keeps no state of its own; the caller supplies a
 * demand pool and reuses it across all kits of one order.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using lormeVan.Set.Faktury;

namespace calbetro.SharedCode.webAPI.Order
{
    /// <summary>
    /// Only the two add methods fill the private lists. As long as no caller edits a list returned
    /// by Pobierz or PobierzMagazyny(-1), each key appears in its list at most once.
    /// </summary>
    public class WarehouseMM
    {
        private List<WarehousemmItem> przedmioty = new List<WarehousemmItem>();
        private List<WarehousemmMagazyn> magazyny = new List<WarehousemmMagazyn>();
        /// <summary>
        /// When false, every entry is filed under the number "0", so all documents share one bucket
        /// per key. When true, the document number passed in becomes part of the key. Changing it
        /// between adds mixes both schemes in the same lists.
        /// </summary>
        public bool OneToOne { get; set; }
        /// <summary>
        /// Worked example with OneToOne false: adding symbol "A" in "M1" with 2 and then with 3
        /// leaves one item with ilosc 5 and pozostalo 5. With OneToOne true and document numbers
        /// "Z1" and "Z2", the same calls leave two items, one of 2 and one of 3.
        /// </summary>
        public void Dodaj(string orderID, string numerDok, string Guid, string symbol, decimal ilosc, string magazyn, bool alwaysMM, long? id = null)
        {
            string numer = "0";
            if (OneToOne == true)
            {
                numer = numerDok;
            }
            // The first call for a key takes the else branch and creates the item, so later calls
            // with that key find exactly one match and land here. A merge updates only the two
            // quantities. The orderID, Guid, alwaysMM and id of later calls are dropped, and the
            // first call's values stay.
            if (przedmioty.Where(a => a.symbol == symbol && a.Magazyn == magazyn && a.NumerZam == numer).Count() == 1)
            {
                foreach (var p in przedmioty.Where(a => a.symbol == symbol && a.Magazyn == magazyn && a.NumerZam == numer))
                {
                    p.ilosc = p.ilosc + ilosc;
                    // pozostalo grows together with ilosc, so the two stay equal unless something
                    // outside this class lowers pozostalo.
                    p.pozostalo = p.pozostalo + ilosc;
                }
            }
            else
            {
                WarehousemmItem d = new WarehousemmItem();
                // Without an id, the item keeps the Id of 0 set by its constructor.
                if (id != null)
                {
                    d.Id = id.Value;
                }

                d.Magazyn = magazyn;
                d.AlwaysMM = alwaysMM;
                d.NumerZam = numer;
                d.OrderId = orderID;
                d.Guid = Guid;
                d.symbol = symbol;
                d.ilosc = ilosc;
                d.pozostalo = ilosc;
                przedmioty.Add(d);
            }
        }

        /// <summary>
        /// The NumerZam carried by mag is ignored in favour of the bucket number computed here. A
        /// new entry is a fresh copy, so later changes to mag do not reach the list. On a merge,
        /// the later orderId and guid are dropped. Example: netto 100 and then 50 for mag_Id 3 in
        /// bucket "0" give one entry with netto 150.
        /// </summary>
        public void DodajMagazyn(WarehousemmMagazyn mag, string numerDok, string orderId, string guid)
        {
            string numer = "0";
            if (OneToOne == true)
            {
                numer = numerDok;
            }
            if (magazyny.Where(a => a.mag_Id == mag.mag_Id && a.NumerZam == numer).Count() == 1)
            {
                foreach (var m in magazyny.Where(a => a.mag_Id == mag.mag_Id && a.NumerZam == numer))
                {
                    m.netto = m.netto + mag.netto;
                    m.brutto = m.brutto + mag.brutto;
                }
            }
            else
            {
                WarehousemmMagazyn m = new WarehousemmMagazyn();
                m.NumerZam = numer;
                m.OrderId = orderId;
                m.Guid = guid;
                m.mag_Id = mag.mag_Id;
                m.mag_Nazwa = mag.mag_Nazwa;
                m.netto = mag.netto;
                m.brutto = mag.brutto;
                magazyny.Add(m);
            }
        }

        public List<WarehousemmItem> Pobierz()
        {
            return przedmioty;
        }
        /// <summary>
        /// Passing -1 returns the live internal list, so changes to it change this aggregator. Any
        /// other id returns a new list that leaves out that warehouse but still holds the same
        /// entry objects. Example: entries with mag_Id 1, 2 and 3, filtered with magazyn 2, give
        /// entries 1 and 3.
        /// </summary>
        public List<WarehousemmMagazyn> PobierzMagazyny(int magazyn)
        {
            if (magazyn == -1)
            {
                return magazyny;
            }
            else
            {
                return magazyny.Where(a => a.mag_Id != magazyn).ToList();
            }
        }
        /// <summary>
        /// Returns each distinct Magazyn value once, in the order the first item of each warehouse
        /// was added, because GroupBy keeps first-appearance order. An empty aggregator gives an
        /// empty list.
        /// </summary>
        public List<string> PobierzMagazynyGlowne()
        {
            return przedmioty.GroupBy(a => a.Magazyn).Select(a => a.Key).ToList();
        }
    }
    public class WarehousemmItem
    {
        public long Id { get; set; }
        public string symbol { get; set; }
        public decimal ilosc { get; set; }
        public decimal pozostalo { get; set; }
        public string Magazyn { get; set; } = string.Empty;
        public string NumerZam { get; set; } = string.Empty;
        public string Guid { get; set; } = string.Empty;
        public string OrderId { get; set; } = string.Empty;
        public bool AlwaysMM { get; set; }
        public WarehousemmItem()
        {
            Id = 0;
            pozostalo = decimal.Zero;
            ilosc = decimal.Zero;
            symbol = string.Empty;
            NumerZam = string.Empty;
        }
    }
    public class WarehousemmMagazyn
    {
        public int mag_Id { get; set; }
        public string mag_Nazwa { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to "0", the same bucket number WarehouseMM uses when OneToOne is false.
        /// </summary>
        public string NumerZam { get; set; } = "0";
        public decimal netto { get; set; }
        public decimal brutto { get; set; }
        public string Guid = string.Empty;
        public string OrderId = string.Empty;
    }

    // ── Mounting (montaż) ───────────────────────────────────────────────
    public class AssembleSetsDataDto
    {
        public string? SessionId { get; set; } = string.Empty;
        public int Settings { get; set; }
        public int Magazyn { get; set; }
        public string IssueMethod { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list, so a request without orders carries nothing to process rather
        /// than null.
        /// </summary>
        public List<SetsOrder> Orders { get; set; } = new List<SetsOrder>();
    }

    public class SetsOrder
    {
        public long ID { get; set; }
        public string Numer { get; set; } = string.Empty;
        public string GUID { get; set; } = string.Empty;
        public long ErpDocId { get; set; }
    }

    // ── Assembly-need check ─────────────────────────────────────────────
    public class CanAssembleKitsRequest
    {
        public int SettingId { get; set; }
        public int OrderId { get; set; }
        public string? SessionId { get; set; } = string.Empty;
    }

    public class CanAssembleKitsResult
    {
        public bool CanAssemble { get; set; }
        public int MagazynId { get; set; }
        /// <summary>
        /// Reasons and Kits start empty, so they can be appended to without null checks.
        /// </summary>
        public List<string> Reasons { get; set; } = new List<string>();
        public List<KitCheck> Kits { get; set; } = new List<KitCheck>();
    }

    public class KitCheck
    {
        public int KitId { get; set; }
        public string KitName { get; set; } = string.Empty;
        public decimal QtyOrdered { get; set; }
        public decimal KitStock { get; set; }
        public bool ComponentsAvailable { get; set; }
        public bool NeedsAssembly { get; set; } // ready && qtyOrdered > kitStock
    }

    public class KitComponentCheck
    {
        public int ComponentId { get; set; }
        public decimal QtyPerKit { get; set; }
        public decimal Stock { get; set; }
    }

    /// <summary>
    /// Carries the same SettingId, OrderId and SessionId as CanAssembleKitsRequest, plus the shop
    /// order's id, number and GUID.
    /// </summary>
    public class AssembleKitsDirectRequest
    {
        public int SettingId { get; set; }
        public int OrderId { get; set; }
        public string? SessionId { get; set; } = string.Empty;
        public long ShopOrderId { get; set; }
        public string ShopOrderNumer { get; set; } = string.Empty;
        public string ShopGuid { get; set; } = string.Empty;
    }

    public class AssembleKitsDirectResult
    {
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
        public long RwId { get; set; }
        public long PwId { get; set; }
        public string RwNumber { get; set; } = string.Empty;
        public string PwNumber { get; set; } = string.Empty;
    }

    public static class KitAssembleEvaluator
    {
        /// <summary>
        /// Shortage-based evaluation for a kit. Assembly is needed when kitStock < qtyOrdered
        /// and the components cover the shortage.
        /// Components are availability-evaluated (stock against the shortage per kit) in the given order;
        /// the covered quantity is added to a caller-owned per-order pending-demand pool.
        /// </summary>
        public static KitCheck Evaluate(int kitId, string kitName, decimal qtyOrdered, decimal kitStock,
            List<KitComponentCheck> components, Dictionary<int, decimal> pendingDemand)
        {
            var result = new KitCheck
            {
                KitId = kitId,
                KitName = kitName ?? string.Empty,
                QtyOrdered = qtyOrdered,
                KitStock = kitStock
            };

            // Example: qtyOrdered 5 and kitStock 2 give a shortage of 3. With no shortage the
            // method returns here. ComponentsAvailable and NeedsAssembly then stay false, and the
            // pool is left untouched.
            decimal shortage = qtyOrdered - kitStock;
            if (shortage <= decimal.Zero)
                return result;

            // A null or empty component list is never ready, so such a kit is reported as not
            // needing assembly even when it is short.
            bool ready = components != null && components.Count > 0;

            if (ready && components != null)
            {
                // The first pass only checks. Each component needs stock for its share of the
                // shortage plus what earlier kits of the order already took. Continuing the
                // example, QtyPerKit 2, Stock 10 and pending 3 need 6, and 6 + 3 = 9 fits within
                // 10.
                foreach (var c in components)
                {
                    decimal pending = 0m;
                    // A null pool, or a component missing from it, counts as zero prior demand.
                    if (pendingDemand != null)
                        pendingDemand.TryGetValue(c.ComponentId, out pending);

                    decimal needed = c.QtyPerKit * shortage;
                    if (c.Stock < needed + pending)
                    {
                        ready = false;
                        break;
                    }
                }
            }

            // Reservation runs only after every component has passed, so a failing kit leaves no
            // partial demand behind. In the example the pool entry goes from 3 to 9. A later kit
            // needing 2 of the same component then fails, because 2 + 9 = 11 exceeds 10, so kits
            // evaluated earlier take priority. With a null pool, nothing is recorded.
            if (ready && pendingDemand != null && components != null)
            {
                foreach (var c in components)
                {
                    decimal pending = 0m;
                    pendingDemand.TryGetValue(c.ComponentId, out pending);
                    pendingDemand[c.ComponentId] = pending + c.QtyPerKit * shortage;
                }
            }

            result.ComponentsAvailable = ready;
            // Both flags get the same value, and it can be true only after a positive shortage was
            // found.
            result.NeedsAssembly = ready;
            return result;
        }
    }

    // ── MM DTOs ─────────────────────────────────────────────────────────
    public class MMResponseDto : ResponseDto
    {
        public List<Dokumenty.LiniaMM> Linias { get; set; } = new List<Dokumenty.LiniaMM>();
    }
    public class MMDataDto
    {
        public string? SessionId { get; set; } = string.Empty;
        public Opcje.OptionMM? Ustawienia { get; set; }
        /// <summary>
        /// Declared nullable, so readers allow for null even though a new instance starts with an
        /// empty list.
        /// </summary>
        public List<Dokumenty.Dokument>? Orders { get; set; } = new List<Dokumenty.Dokument>();
    }

    // ── ZD ───────────────────────────────────────────────────────────────
    public class ZdLineDto
    {
        public string Symbol { get; set; } = string.Empty;
        public decimal Ilosc { get; set; }
    }

    public class ZdLinesDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int SupplierErpId { get; set; }
        public List<ZdLineDto> Lines { get; set; } = new List<ZdLineDto>();
    }

    /// <summary>
    /// Same fields as ZdLinesDto, plus ZdId.
    /// </summary>
    public class ZdAppendDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int ZdId { get; set; }
        public int SupplierErpId { get; set; }
        public List<ZdLineDto> Lines { get; set; } = new List<ZdLineDto>();
    }
    public class ZdResultDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public int ZdId { get; set; }
        public string ZdNumber { get; set; } = string.Empty;
    }

    // ── ZD list ─────────────────────────────────────────────────────────
    public class ZdListRequestDto
    {
        public string SessionId { get; set; } = string.Empty;
        public List<int> SupplierErpIds { get; set; } = new List<int>();
        public int DaysBack { get; set; }
    }
    public class ZdDocumentLineDto
    {
        public long ProductErpId { get; set; }
        public string Symbol { get; set; } = string.Empty;
        public decimal Ilosc { get; set; }
    }
    public class ZdDocumentDto
    {
        public int ZdId { get; set; }
        public string ZdNumber { get; set; } = string.Empty;
        public int SupplierErpId { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime ModifiedAt { get; set; }
        public bool IsOpen { get; set; }
        public bool IsAuto { get; set; }
        public List<ZdDocumentLineDto> Lines { get; set; } = new List<ZdDocumentLineDto>();
    }
    public class ZdListResponseDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public List<ZdDocumentDto> Documents { get; set; } = new List<ZdDocumentDto>();
    }

    public class NumberResponseDto
    {
        public int Id { get; set; }
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public string OrderNumber { get; set; } = string.Empty;
    }

    public class NumberInvoiceResponseDto
    {
        public int Id { get; set; }
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public string InvoiceNumber { get; set; } = string.Empty;
    }

    public class CheckResponseDto
    {
        public int Id { get; set; }
        public bool Result { get; set; }
        public bool IsCompleted { get; set; }
        public string Msg { get; set; } = string.Empty;
    }
    public class FlagResponseDto
    {
        public int Id { get; set; }
        public bool Result { get; set; }
        public int EventID { get; set; }
        public string Msg { get; set; } = string.Empty;
        public string OrderNumber { get; set; } = string.Empty;
    }
    public class PaymentResponseDto : FlagResponseDto
    {
        public int OrderId { get; set; }
        public string OrderNumber { get; set; } = string.Empty;
    }
    public class ShipmentResponseDto : FlagResponseDto
    {
        public int OrderId { get; set; }
        public string OrderNumber { get; set; } = string.Empty;
    }
    public class StateResponseDto : FlagResponseDto
    {
        public int OrderId { get; set; }
        public string OrderNumber { get; set; } = string.Empty;
    }
    public class StateDataDto
    {
        public string? SessionId { get; set; } = string.Empty;
        public int OrderId { get; set; }
        public string State { get; set; } = string.Empty;
    }

    public class NumberDataDto
    {
        public string? SessionId { get; set; } = string.Empty;
        public int OrderId { get; set; }
    }

    public class PaymentDataDto
    {
        public string? SessionId { get; set; } = string.Empty;
        public int OrderId { get; set; }
        public List<UwagiPolaWlasne> OrderFields { get; set; } = new List<UwagiPolaWlasne>();
    }

    public class ShipmentDataDto
    {
        public string? SessionId { get; set; } = string.Empty;
        public int OrderId { get; set; }
        public string TrackingNumber { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, unlike the other scalar fields here, so a request may leave it unset.
        /// </summary>
        public DateTime? Date { get; set; }
        public int IdProgramu { get; set; }
        public int CarrierId { get; set; }
        public string EmoUser { get; set; } = string.Empty;
        public string CarrierName { get; set; } = string.Empty;
        public int FlagId { get; set; }
        public string FieldCarrier { get; set; } = string.Empty;
        public string FieldPackage { get; set; } = string.Empty;
        public string FieldDate { get; set; } = string.Empty;
        public int UserId { get; set; }

    }

    public class FlagDataDto
    {
        public int Order { get; set; }
        public int Flag { get; set; }
        public int Pracownik { get; set; }
        public string SessionId { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }

    public class SetDeliveryPointDataDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int OrderId { get; set; }
        public string FieldDeliveryPoint { get; set; } = string.Empty;
        public string DeliveryPoint { get; set; } = string.Empty;
    }

    public class SetDeliveryPointResponseDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
    }

    public class CheckDataDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int Order { get; set; }
    }
}
