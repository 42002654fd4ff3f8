using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.web;
using lormeVan.Set.Zamowienia;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    // The scopes and filters that Zaladunek (s_zam.LoadOrders.cs) reads its state and lambdas from.
    public partial class s_zam
    {
        // A group of fetched orders with the stored rows that carry the same key.
        public class StoredGroup<TKey, TRow>
        {
            public IGrouping<TKey, dok> Group;
            public IEnumerable<TRow> Rows;
        }

        // Filters and keys that use no state of the load.
        public sealed class LoadFilters
        {
            public static readonly LoadFilters Instance = new LoadFilters();

            // Status 0 stands for every status.
            internal bool IsEveryStatus(int status) { return status == 0; }
            internal bool IsEveryStatusToFetch(int status) { return status == 0; }
            internal bool IsSpecificStatus(int status) { return status > 0; }
            internal bool IsSpecificStatusToAdd(int status) { return status > 0; }

            internal string PaymentNameOfOrder(dok d) { return d.PlatnoscTekst; }
            internal string PaymentGroupKey(IGrouping<string, dok> g) { return g.Key; }
            internal string StoredPaymentName(Payment p) { return p.payment_Name; }
            internal StoredGroup<string, Payment> PairPaymentGroup(IGrouping<string, dok> g, IEnumerable<Payment> rows) { return new StoredGroup<string, Payment> { Group = g, Rows = rows }; }
            internal bool HasNoStoredPayment(StoredGroup<string, Payment> x) { return !x.Rows.Any(); }

            internal string DeliveryNameOfOrder(dok d) { return d.Dok_DostawaTekst; }
            internal string DeliveryGroupKey(IGrouping<string, dok> g) { return g.Key; }
            internal string StoredDeliveryName(Delivery d) { return d.delivery_Name; }
            internal StoredGroup<string, Delivery> PairDeliveryGroup(IGrouping<string, dok> g, IEnumerable<Delivery> rows) { return new StoredGroup<string, Delivery> { Group = g, Rows = rows }; }
            internal bool HasNoStoredDelivery(StoredGroup<string, Delivery> x) { return !x.Rows.Any(); }

            internal string SourceNameOfOrder(dok d) { return d.ZrodloDokumentu; }
            internal string SourceGroupKey(IGrouping<string, dok> g) { return g.Key; }
            internal string StoredSourceName(Source s) { return s.source_Name; }
            internal StoredGroup<string, Source> PairSourceGroup(IGrouping<string, dok> g, IEnumerable<Source> rows) { return new StoredGroup<string, Source> { Group = g, Rows = rows }; }
            internal bool HasNoStoredSource(StoredGroup<string, Source> x) { return !x.Rows.Any(); }

            internal long SellerAccountIdOfOrder(dok d) { return d.IdKontaSprzedajacego; }
            internal long SellerAccountGroupKey(IGrouping<long, dok> g) { return g.Key; }
            internal long StoredLoginId(LoginAllegro l) { return l.login_Id; }
            internal StoredGroup<long, LoginAllegro> PairLoginGroup(IGrouping<long, dok> g, IEnumerable<LoginAllegro> rows) { return new StoredGroup<long, LoginAllegro> { Group = g, Rows = rows }; }
            internal bool HasNoStoredLogin(StoredGroup<long, LoginAllegro> x) { return !x.Rows.Any(); }
            internal LoginAllegro NewLoginFromGroup(StoredGroup<long, LoginAllegro> x) { return new LoginAllegro { login_Id = x.Group.Key, login_Name = x.Group.First().SellerInfo }; }

            internal bool IsSpecificRemoveStatus(int status) { return status > 0; }
            // The shipping cost comes in as a service line.
            internal bool IsServiceLine(dok_line l) { return l.CzyUsluga; }
            internal bool IsSpecificUpdateOnlyStatus(int status) { return status > 0; }
        }

        // The load as a whole.
        public sealed class LoadScope
        {
            public LoadParameters load;

            internal Payment NewPaymentFromGroup(StoredGroup<string, Payment> x) { return new Payment { payment_Name = x.Group.Key, payment_Setting = load.IdUstawienia }; }
            internal Delivery NewDeliveryFromGroup(StoredGroup<string, Delivery> x) { return new Delivery { delivery_Name = x.Group.Key, delivery_Setting = load.IdUstawienia }; }
            internal Source NewSourceFromGroup(StoredGroup<string, Source> x) { return new Source { source_Name = x.Group.Key, source_ShopId = x.Group.First().ZrodloDokumentuId, source_Sklep = load.IdUstawienia }; }
            // The default sub-warehouse.
            internal bool IsDefaultSubWarehouse(magazyny_kolejnosc m) { return m.mag_MagazynId == load.uProdukty.SubMagazyn; }
        }

        // The shop's fetch of this load.
        public sealed class OrderFetchScope
        {
            public LoadScope loadScope;
            public ixraLio.Eksport.zamowienia.Dane dane;
            public DateTime dateOrder;
        }

        // A status given by name on the command line.
        public sealed class StateScope
        {
            public OrderFetchScope fetchScope;
            public string state;
        }

        // An order id asked for that the shop did not return.
        public sealed class MissingOrderScope
        {
            public int o;

            internal bool IsRequestedOrder(dok d) { return d.Id == o; }
        }

        // One fetched order.
        public sealed class OrderItemScope
        {
            public OrderFetchScope fetchScope;
            public dok zamowienie;

            internal bool IsSourceOfOrderById(Source s) { return s.source_ShopId == zamowienie.ZrodloDokumentuId; }
            internal bool IsSourceOfOrderByName(Source s) { return s.source_Name == zamowienie.ZrodloDokumentu; }
            // Status maps of type 3 give the ERP status of an order, those of type 1 the one of
            // an order under completion (as GetMapaStatusERP in s_zam.ExportParameters.cs reads them).
            internal bool IsErpStatusMapOfOrder(status_mapa m) { return m.statm_StatusSklep == zamowienie.Status && m.statm_Typ == 3; }
            internal bool IsCompletionStatusMapOfOrder(status_mapa m) { return m.statm_StatusSklep == zamowienie.Status && m.statm_Typ == 1; }
            internal bool IsOrderStatus(int status) { return status == zamowienie.Status; }
            internal bool IsOrderWarehouse(magazyny_kolejnosc m) { return m.mag_MagazynId.ToString() == zamowienie.Dok_Magazyn; }
        }

        // The stored source of one order.
        public sealed class SourceScope
        {
            public Source checkSource;

            internal bool IsStoredSourceName(string source) { return source == checkSource.source_Name; }
        }

        // One order line checked against the local stock.
        public sealed class LineScope
        {
            public dok_line l;

            internal bool IsReservationOfLine(Reservation r) { return r.SKU == l.Symbol; }
            internal bool IsReservationOfLineToRecord(Reservation r) { return r.SKU == l.Symbol; }
        }

        // One linked server.
        public sealed class LinkedServerScope
        {
            public linked_server s;
        }

        // One line missing locally, checked in a linked database.
        public sealed class LinkedLineScope
        {
            public DropShippingOrder l2;

            internal bool IsCheckItemOfLine(WFMAG.CheckTowar c) { return c.SKU == l2.SKU; }
            internal bool IsReceiptLineOfLine(DropShippingOrder d) { return d.SKU == l2.SKU; }
            internal bool IsLinkedReservationOfLine(Reservation r) { return r.SKU == l2.SKU; }
            internal bool IsLinkedReservationOfLineToRecord(Reservation r) { return r.SKU == l2.SKU; }
        }

        // One database of the multi-database stock setting.
        public sealed class DatabaseScope
        {
            public string dbName;
            public int magId;

            internal bool IsWarehouseOfDatabase(magazyny_kolejnosc m) { return m.mag_NazwaMagazynu.Contains(dbName); }
            internal bool IsWarehouseWithId(magazyny_kolejnosc m) { return m.mag_MagazynId == magId; }
        }

        // One line of the part split off to a linked database.
        public sealed class SplitLineScope
        {
            public dok_line nline;

            internal bool IsReceiptLineOfSplitLine(DropShippingOrder d) { return d.SKU == nline.Symbol; }
        }

        // One line of the part that stays.
        public sealed class RestLineScope
        {
            public dok_line nline;

            internal bool IsReceiptLineOfRestLine(DropShippingOrder d) { return d.SKU == nline.Symbol; }
        }
    }
}
