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
        public sealed class pl
        {
            public static readonly pl elc = new pl();

            // Status 0 stands for every status.
            internal bool enl(int status) { return status == 0; }
            internal bool enm(int status) { return status == 0; }
            internal bool enn(int status) { return status > 0; }
            internal bool eno(int status) { return status > 0; }

            internal string enp(dok d) { return d.PlatnoscTekst; }
            internal string enq(IGrouping<string, dok> g) { return g.Key; }
            internal string enr(Payment p) { return p.payment_Name; }
            internal StoredGroup<string, Payment> ens(IGrouping<string, dok> g, IEnumerable<Payment> rows) { return new StoredGroup<string, Payment> { Group = g, Rows = rows }; }
            internal bool enu(StoredGroup<string, Payment> x) { return !x.Rows.Any(); }

            internal string env(dok d) { return d.Dok_DostawaTekst; }
            internal string enw(IGrouping<string, dok> g) { return g.Key; }
            internal string enx(Delivery d) { return d.delivery_Name; }
            internal StoredGroup<string, Delivery> eny(IGrouping<string, dok> g, IEnumerable<Delivery> rows) { return new StoredGroup<string, Delivery> { Group = g, Rows = rows }; }
            internal bool enz(StoredGroup<string, Delivery> x) { return !x.Rows.Any(); }

            internal string eoa(dok d) { return d.ZrodloDokumentu; }
            internal string eob(IGrouping<string, dok> g) { return g.Key; }
            internal string eoc(Source s) { return s.source_Name; }
            internal StoredGroup<string, Source> eod(IGrouping<string, dok> g, IEnumerable<Source> rows) { return new StoredGroup<string, Source> { Group = g, Rows = rows }; }
            internal bool eoe(StoredGroup<string, Source> x) { return !x.Rows.Any(); }

            internal long eof(dok d) { return d.IdKontaSprzedajacego; }
            internal long eog(IGrouping<long, dok> g) { return g.Key; }
            internal long eoh(LoginAllegro l) { return l.login_Id; }
            internal StoredGroup<long, LoginAllegro> eoi(IGrouping<long, dok> g, IEnumerable<LoginAllegro> rows) { return new StoredGroup<long, LoginAllegro> { Group = g, Rows = rows }; }
            internal bool eoj(StoredGroup<long, LoginAllegro> x) { return !x.Rows.Any(); }
            internal LoginAllegro eok(StoredGroup<long, LoginAllegro> x) { return new LoginAllegro { login_Id = x.Group.Key, login_Name = x.Group.First().SellerInfo }; }

            internal bool eol(int status) { return status > 0; }
            // The shipping cost comes in as a service line.
            internal bool eom(dok_line l) { return l.CzyUsluga; }
            internal bool eoo(int status) { return status > 0; }
        }

        // The load as a whole.
        public sealed class po
        {
            public LoadParameters load;

            internal Payment epu(StoredGroup<string, Payment> x) { return new Payment { payment_Name = x.Group.Key, payment_Setting = load.IdUstawienia }; }
            internal Delivery epv(StoredGroup<string, Delivery> x) { return new Delivery { delivery_Name = x.Group.Key, delivery_Setting = load.IdUstawienia }; }
            internal Source epw(StoredGroup<string, Source> x) { return new Source { source_Name = x.Group.Key, source_ShopId = x.Group.First().ZrodloDokumentuId, source_Sklep = load.IdUstawienia }; }
            // The default sub-warehouse.
            internal bool epx(magazyny_kolejnosc m) { return m.mag_MagazynId == load.uProdukty.SubMagazyn; }
        }

        // The shop's fetch of this load.
        public sealed class pp
        {
            public po epy;
            public ixraLio.Eksport.zamowienia.Dane dane;
            public DateTime dateOrder;
        }

        // A status given by name on the command line.
        public sealed class ps
        {
            public pp eqd;
            public string state;
        }

        // An order id asked for that the shop did not return.
        public sealed class pt
        {
            public int o;

            internal bool eqe(dok d) { return d.Id == o; }
        }

        // One fetched order.
        public sealed class pu
        {
            public pp eqf;
            public dok zamowienie;

            internal bool eqg(Source s) { return s.source_ShopId == zamowienie.ZrodloDokumentuId; }
            internal bool eqh(Source s) { return s.source_Name == zamowienie.ZrodloDokumentu; }
            // Status maps of type 3 give the ERP status of an order, those of type 1 the one of
            // an order under completion (as GetMapaStatusERP in s_zam.ExportParameters.cs reads them).
            internal bool eqi(status_mapa m) { return m.statm_StatusSklep == zamowienie.Status && m.statm_Typ == 3; }
            internal bool eqj(status_mapa m) { return m.statm_StatusSklep == zamowienie.Status && m.statm_Typ == 1; }
            internal bool eqk(int status) { return status == zamowienie.Status; }
            internal bool eql(magazyny_kolejnosc m) { return m.mag_MagazynId.ToString() == zamowienie.Dok_Magazyn; }
        }

        // The stored source of one order.
        public sealed class pv
        {
            public Source checkSource;

            internal bool eqm(string source) { return source == checkSource.source_Name; }
        }

        // One order line checked against the local stock.
        public sealed class pw
        {
            public dok_line l;

            internal bool eqn(Reservation r) { return r.SKU == l.Symbol; }
            internal bool eqo(Reservation r) { return r.SKU == l.Symbol; }
        }

        // One linked server.
        public sealed class px
        {
            public linked_server s;
        }

        // One line missing locally, checked in a linked database.
        public sealed class py
        {
            public DropShippingOrder l2;

            internal bool eqp(WFMAG.CheckTowar c) { return c.SKU == l2.SKU; }
            internal bool eqq(DropShippingOrder d) { return d.SKU == l2.SKU; }
            internal bool eqr(Reservation r) { return r.SKU == l2.SKU; }
            internal bool eqs(Reservation r) { return r.SKU == l2.SKU; }
        }

        // One database of the multi-database stock setting.
        public sealed class pr
        {
            public string dbName;
            public int magId;

            internal bool eqb(magazyny_kolejnosc m) { return m.mag_NazwaMagazynu.Contains(dbName); }
            internal bool eqc(magazyny_kolejnosc m) { return m.mag_MagazynId == magId; }
        }

        // One line of the part split off to a linked database.
        public sealed class qa
        {
            public dok_line nline;

            internal bool eqt(DropShippingOrder d) { return d.SKU == nline.Symbol; }
        }

        // One line of the part that stays.
        public sealed class pq
        {
            public dok_line nline;

            internal bool epz(DropShippingOrder d) { return d.SKU == nline.Symbol; }
        }
    }
}
