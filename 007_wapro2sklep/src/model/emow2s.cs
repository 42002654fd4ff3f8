/*
 * Sets up an Entity Framework 6 context that binds to a database through a caller-supplied
 * connection string and exposes one DbSet per mapped entity type, such as queues, waybills,
 * packing, printers, deliveries, payments, shipping, marketplaces, app users and settings, tags,
 * documents and many further sets. The constructor holds the only logic: the base context receives
 * the connection string, the string is written again onto the underlying connection, and database
 * initialization is switched off so Entity Framework neither creates nor checks the schema. Every
 * set is a virtual property with a public getter and setter over a private field. Entity Framework
 * fills these fields through the setters while the context is built. Callers then query or stage
 * changes through the properties and persist them with SaveChanges on the same instance.
 */
using System.Data.Entity;
using wapro2sklep.model;
using ixraLio.Model;

namespace wapro2sklep.model
{
    public partial class emow2s:DbContext
    {
        #region POLA PRYWATNE
        /// <summary>
        /// Backing fields for the sets declared in this region. Each starts as null and gets its
        /// DbSet only through the matching property setter, which Entity Framework calls while the
        /// base constructor runs.
        /// </summary>
        private DbSet<queue> queues;
        private DbSet<BSW_Config> bsw_config;
        private DbSet<DeliveryMap> deliveriesMap;
        private DbSet<waybill_state> waybill_states;
        private DbSet<waybill> waybills;
        /// <summary>
        /// The property over this field is named Packing while the entity type is Pack. Only the
        /// generic type argument decides which entity the set maps; the property and field names
        /// play no part in that.
        /// </summary>
        private DbSet<Pack> packing;
        private DbSet<Printer> printers;
        private DbSet<DeliveryUser> deliveryusers;
        /// <summary>
        /// Field, property and type names follow no single scheme here (distributors_map,
        /// distributor_maps, distributor_map). When adding or renaming a set, point the getter and
        /// the setter at the same field by hand, since nothing checks the pairing.
        /// </summary>
        private DbSet<distributor_map> distributors_map;
        private DbSet<Shipping> shipping;
        private DbSet<MarketPlace> marketPlace;
        private DbSet<AppAccess> appaccess;
        private DbSet<AppSetting> appsettings;
        private DbSet<AppUser> appusers;
        private DbSet<AppMenu> appmenus;
        private DbSet<CacheShop> cacheshop;
        private DbSet<Tag> tags;
        private DbSet<ShopStateMap> shopStateMaps;
        private DbSet<linked_server> linkedServers;

        #endregion
        /// <summary>
        /// The connection string is required, so the context cannot be created without naming its
        /// database. The string goes to the DbContext base constructor, which builds the lazy
        /// internal context and assigns the set properties before this body runs.
        /// </summary>
        public emow2s(string connectionString)
            : base(connectionString)
        {
            // Writes the same string onto the provider connection exposed by Database.Connection,
            // so that object carries exactly the caller's text. The connection is not opened here;
            // Entity Framework opens it on the first query or SaveChanges.
            this.Database.Connection.ConnectionString = connectionString;
            // Passing null removes any database initializer for this context type. The first query
            // or SaveChanges therefore neither creates the database nor compares the model with
            // the schema, so the tables must already exist and match the entity classes. The
            // setting is static per context type, so every construction simply reapplies the same
            // value.
            Database.SetInitializer<emow2s>(null);
        }

        /// <summary>
        /// Every public set follows this pattern. It is virtual so a test double or proxy can
        /// override it. It has a setter so the DbContext constructor can assign the set it creates;
        /// without a setter Entity Framework would not initialize it, and the getter would return
        /// the null field.
        /// </summary>
        public virtual DbSet<queue> Queues { get { return queues; } set { queues = value; } }
        /// <summary>
        /// Adding an entity through this or any set only stages it in this context's change
        /// tracker. Nothing reaches the database until SaveChanges is called on the same emow2s
        /// instance.
        /// </summary>
        public virtual DbSet<BSW_Config> BSW_Configs { get { return bsw_config; } set { bsw_config = value; } }
        public virtual DbSet<DeliveryMap> DeliveryMaps { get { return deliveriesMap; } set { deliveriesMap = value; } }
        public virtual DbSet<waybill_state> Waybill_states { get { return waybill_states; } set { waybill_states = value; } }
        /// <summary>
        /// Waybills and Waybill_states share this context's one change tracker, so related rows
        /// from both sets can be staged together and written by a single SaveChanges call.
        /// </summary>
        public virtual DbSet<waybill> Waybills { get { return waybills; } set { waybills = value; } }
        public virtual DbSet<Pack> Packing { get { return packing; } set { packing = value; } }
        /// <summary>
        /// Find on this or any set first looks at entities this context already tracks, including
        /// unsaved ones, and queries the database only when the key is not found there.
        /// </summary>
        public virtual DbSet<Printer> Printers { get { return printers; } set { printers = value; } }
        public virtual DbSet<DeliveryUser> DeliveryUsers { get { return deliveryusers; } set { deliveryusers = value; } }
        /// <summary>
        /// The lowercase name is only the member callers use. In Entity Framework 6 the mapping is
        /// derived from the entity type distributor_map, so renaming this property does not change
        /// which table is read.
        /// </summary>
        public virtual DbSet<distributor_map> distributor_maps { get { return distributors_map; } set { distributors_map = value; } }
        public virtual DbSet<Shipping> Shippings { get { return shipping; } set { shipping = value; } }
        /// <summary>
        /// LINQ queries over a set such as MarketPlaces are translated to SQL and run only when
        /// enumerated, not when written. The Local property instead lists only entities this
        /// context already tracks, without querying.
        /// </summary>
        public virtual DbSet<MarketPlace> MarketPlaces { get { return marketPlace; } set { marketPlace = value; } }
        public virtual DbSet<AppAccess> AppAccesses { get { return appaccess; } set { appaccess = value; } }
        public virtual DbSet<AppSetting> AppSettings { get { return appsettings; } set { appsettings = value; } }
        /// <summary>
        /// The set instance assigned here belongs to this context. Queries through it fail once the
        /// context is disposed, so a set should not be kept or reused beyond the lifetime of its
        /// emow2s.
        /// </summary>
        public virtual DbSet<AppUser> AppUsers { get { return appusers; } set { appusers = value; } }
        public virtual DbSet<AppMenu> AppMenus { get { return appmenus; } set { appmenus = value; } }
        public virtual DbSet<CacheShop> CacheShops { get { return cacheshop; } set { cacheshop = value; } }
        /// <summary>
        /// A DbContext does not support concurrent operations, so one emow2s instance and its sets
        /// serve one unit of work on one thread at a time.
        /// </summary>
        public virtual DbSet<Tag> Tags { get { return tags; } set { tags = value; } }
        public virtual DbSet<ShopStateMap> ShopStateMaps { get { return shopStateMaps; } set { shopStateMaps = value; } }
        public virtual DbSet<linked_server> linked_servers { get { return linkedServers; } set { linkedServers = value; } }
        /// <summary>
        /// This property sits with the first group but reads and writes _documents_maps, which is
        /// declared in the region below. Member order does not matter in C#, so the pairing works
        /// across the region boundary.
        /// </summary>
        public virtual DbSet<documents_map> documents_maps { get { return _documents_maps; } set { _documents_maps = value; } }

#region Ewolucyjne
/// <summary>
/// Backing field for documents_maps, declared at the head of this region although its property
/// stands above.
/// </summary>
private DbSet<documents_map> _documents_maps;
/// <summary>
/// From here on, each property is mostly followed directly by its underscore-prefixed field. Many
/// properties, like this one, share the name of their entity type. C# allows this: inside
/// DbSet&lt;&gt; the name is read as the type, and in member access it is read as the property.
/// </summary>
public virtual DbSet<allegro_aukcje> allegro_aukcje
{
    // Returns the stored field unchanged; the getter creates nothing, so it yields null if no set
    // was ever assigned.
    get
        {
            return this._allegro_aukcje;
        }
    // Accepts any value, including a fake set or null, without validation; the value is what every
    // later read of the property returns.
    set
        {
            this._allegro_aukcje = value;
        }
}
private DbSet<allegro_aukcje> _allegro_aukcje;
public virtual DbSet<allegro_aukcje_trans> allegro_aukcje_trans
{
    get
        {
            return this._allegro_aukcje_trans;
        }
    set
        {
            this._allegro_aukcje_trans = value;
        }
}
private DbSet<allegro_aukcje_trans> _allegro_aukcje_trans;
public virtual DbSet<allegro_cenniki> allegro_cenniki
{
    get
        {
            return this._allegro_cenniki;
        }
    set
        {
            this._allegro_cenniki = value;
        }
}
private DbSet<allegro_cenniki> _allegro_cenniki;
public virtual DbSet<allegro_cenniki_ustawienia> allegro_cenniki_ustawienia
{
    get
        {
            return this._allegro_cenniki_ustawienia;
        }
    set
        {
            this._allegro_cenniki_ustawienia = value;
        }
}
private DbSet<allegro_cenniki_ustawienia> _allegro_cenniki_ustawienia;
/// <summary>
/// Reassigning a set, for example with a fake in tests, changes only what this property returns.
/// The model Entity Framework built from the entity types stays as it was, since it is cached per
/// context type.
/// </summary>
public virtual DbSet<allegro_kategorie> allegro_kategorie
{
    get
        {
            return this._allegro_kategorie;
        }
    set
        {
            this._allegro_kategorie = value;
        }
}
private DbSet<allegro_kategorie> _allegro_kategorie;
public virtual DbSet<allegro_kategorie_mapa> allegro_kategorie_mapa
{
    get
        {
            return this._allegro_kategorie_mapa;
        }
    set
        {
            this._allegro_kategorie_mapa = value;
        }
}
private DbSet<allegro_kategorie_mapa> _allegro_kategorie_mapa;
public virtual DbSet<allegro_koszt> allegro_koszt
{
    get
        {
            return this._allegro_koszt;
        }
    set
        {
            this._allegro_koszt = value;
        }
}
private DbSet<allegro_koszt> _allegro_koszt;
public virtual DbSet<allegro_pola> allegro_pola
{
    get
        {
            return this._allegro_pola;
        }
    set
        {
            this._allegro_pola = value;
        }
}
private DbSet<allegro_pola> _allegro_pola;
public virtual DbSet<allegro_pola_dodatkowe> allegro_pola_dodatkowe
{
    get
        {
            return this._allegro_pola_dodatkowe;
        }
    set
        {
            this._allegro_pola_dodatkowe = value;
        }
}
private DbSet<allegro_pola_dodatkowe> _allegro_pola_dodatkowe;
/// <summary>
/// The entity types behind these sets enter the model because the properties are found by
/// reflection. Removing a property drops its type from the model unless another mapped entity or
/// the model configuration still reaches it.
/// </summary>
public virtual DbSet<allegro_pola_dodatkowe_wartosci> allegro_pola_dodatkowe_wartosci
{
    get
        {
            return this._allegro_pola_dodatkowe_wartosci;
        }
    set
        {
            this._allegro_pola_dodatkowe_wartosci = value;
        }
}
private DbSet<allegro_pola_dodatkowe_wartosci> _allegro_pola_dodatkowe_wartosci;
public virtual DbSet<allegro_produkty> allegro_produkty
{
    get
        {
            return this._allegro_produkty;
        }
    set
        {
            this._allegro_produkty = value;
        }
}
private DbSet<allegro_produkty> _allegro_produkty;
public virtual DbSet<allegro_produkty_kategorie> allegro_produkty_kategorie
{
    get
        {
            return this._allegro_produkty_kategorie;
        }
    set
        {
            this._allegro_produkty_kategorie = value;
        }
}
private DbSet<allegro_produkty_kategorie> _allegro_produkty_kategorie;
public virtual DbSet<allegro_produkty_pola_wartosci> allegro_produkty_pola_wartosci
{
    get
        {
            return this._allegro_produkty_pola_wartosci;
        }
    set
        {
            this._allegro_produkty_pola_wartosci = value;
        }
}
private DbSet<allegro_produkty_pola_wartosci> _allegro_produkty_pola_wartosci;
public virtual DbSet<allegro_szablony> allegro_szablony
{
    get
        {
            return this._allegro_szablony;
        }
    set
        {
            this._allegro_szablony = value;
        }
}
private DbSet<allegro_szablony> _allegro_szablony;
public virtual DbSet<allegro_szablony_aukcje> allegro_szablony_aukcje
{
    get
        {
            return this._allegro_szablony_aukcje;
        }
    set
        {
            this._allegro_szablony_aukcje = value;
        }
}
private DbSet<allegro_szablony_aukcje> _allegro_szablony_aukcje;
public virtual DbSet<allegro_wirtualne> allegro_wirtualne
{
    get
        {
            return this._allegro_wirtualne;
        }
    set
        {
            this._allegro_wirtualne = value;
        }
}
private DbSet<allegro_wirtualne> _allegro_wirtualne;
/// <summary>
/// Reading a set property never touches the database. Only enumerating a query, calling Find or
/// Load, or calling SaveChanges does.
/// </summary>
public virtual DbSet<allegro_wirtualne_zestawy> allegro_wirtualne_zestawy
{
    get
        {
            return this._allegro_wirtualne_zestawy;
        }
    set
        {
            this._allegro_wirtualne_zestawy = value;
        }
}
private DbSet<allegro_wirtualne_zestawy> _allegro_wirtualne_zestawy;
public virtual DbSet<atrybuty> atrybuty
{
    get
        {
            return this._atrybuty;
        }
    set
        {
            this._atrybuty = value;
        }
}
private DbSet<atrybuty> _atrybuty;
public virtual DbSet<atrybuty_produkty> atrybuty_produkty
{
    get
        {
            return this._atrybuty_produkty;
        }
    set
        {
            this._atrybuty_produkty = value;
        }
}
private DbSet<atrybuty_produkty> _atrybuty_produkty;
public virtual DbSet<cechy> cechy
{
    get
        {
            return this._cechy;
        }
    set
        {
            this._cechy = value;
        }
}
private DbSet<cechy> _cechy;
public virtual DbSet<cechy_produkty> cechy_produkty
{
    get
        {
            return this._cechy_produkty;
        }
    set
        {
            this._cechy_produkty = value;
        }
}
private DbSet<cechy_produkty> _cechy_produkty;
public virtual DbSet<cechy_wartosci> cechy_wartosci
{
    get
        {
            return this._cechy_wartosci;
        }
    set
        {
            this._cechy_wartosci = value;
        }
}
private DbSet<cechy_wartosci> _cechy_wartosci;
public virtual DbSet<sl_cechy> sl_cechy
{
    get
        {
            return this._sl_cechy;
        }
    set
        {
            this._sl_cechy = value;
        }
}
private DbSet<sl_cechy> _sl_cechy;
public virtual DbSet<clr_produkty> clr_produkty
{
    get
        {
            return this._clr_produkty;
        }
    set
        {
            this._clr_produkty = value;
        }
}
private DbSet<clr_produkty> _clr_produkty;
public virtual DbSet<config> config
{
    get
        {
            return this._config;
        }
    set
        {
            this._config = value;
        }
}
private DbSet<config> _config;
public virtual DbSet<config_pola> config_pola
{
    get
        {
            return this._config_pola;
        }
    set
        {
            this._config_pola = value;
        }
}
private DbSet<config_pola> _config_pola;
public virtual DbSet<czas_realizacji> czas_realizacji
{
    get
        {
            return this._czas_realizacji;
        }
    set
        {
            this._czas_realizacji = value;
        }
}
private DbSet<czas_realizacji> _czas_realizacji;
public virtual DbSet<czas_typ> czas_typ
{
    get
        {
            return this._czas_typ;
        }
    set
        {
            this._czas_typ = value;
        }
}
private DbSet<czas_typ> _czas_typ;
/// <summary>
/// Remove on a set marks a tracked entity for deletion, and the DELETE runs only at SaveChanges. An
/// entity this context does not yet track has to be attached first, or Remove throws.
/// </summary>
public virtual DbSet<dok_usuniete> dok_usuniete
{
    get
        {
            return this._dok_usuniete;
        }
    set
        {
            this._dok_usuniete = value;
        }
}
private DbSet<dok_usuniete> _dok_usuniete;
public virtual DbSet<eksport_faktur> eksport_faktur
{
    get
        {
            return this._eksport_faktur;
        }
    set
        {
            this._eksport_faktur = value;
        }
}
private DbSet<eksport_faktur> _eksport_faktur;
public virtual DbSet<EventLog> EventLog
{
    get
        {
            return this._EventLog;
        }
    set
        {
            this._EventLog = value;
        }
}
private DbSet<EventLog> _EventLog;
public virtual DbSet<filtr> filtr
{
    get
        {
            return this._filtr;
        }
    set
        {
            this._filtr = value;
        }
}
private DbSet<filtr> _filtr;
public virtual DbSet<flaga_wejscie> flaga_wejscie
{
    get
        {
            return this._flaga_wejscie;
        }
    set
        {
            this._flaga_wejscie = value;
        }
}
private DbSet<flaga_wejscie> _flaga_wejscie;
public virtual DbSet<handlowcy> handlowcy
{
    get
        {
            return this._handlowcy;
        }
    set
        {
            this._handlowcy = value;
        }
}
private DbSet<handlowcy> _handlowcy;
public virtual DbSet<kategorie> kategorie
{
    get
        {
            return this._kategorie;
        }
    set
        {
            this._kategorie = value;
        }
}
private DbSet<kategorie> _kategorie;
public virtual DbSet<kategorie_cechy> kategorie_cechy
{
    get
        {
            return this._kategorie_cechy;
        }
    set
        {
            this._kategorie_cechy = value;
        }
}
private DbSet<kategorie_cechy> _kategorie_cechy;
public virtual DbSet<kategorie_prowizja> kategorie_prowizja
{
    get
        {
            return this._kategorie_prowizja;
        }
    set
        {
            this._kategorie_prowizja = value;
        }
}
private DbSet<kategorie_prowizja> _kategorie_prowizja;
public virtual DbSet<kontrahenci> kontrahenci
{
    get
        {
            return this._kontrahenci;
        }
    set
        {
            this._kontrahenci = value;
        }
}
private DbSet<kontrahenci> _kontrahenci;
public virtual DbSet<language> language
{
    get
        {
            return this._language;
        }
    set
        {
            this._language = value;
        }
}
private DbSet<language> _language;
public virtual DbSet<language_sklep> language_sklep
{
    get
        {
            return this._language_sklep;
        }
    set
        {
            this._language_sklep = value;
        }
}
private DbSet<language_sklep> _language_sklep;
public virtual DbSet<lokalizacje> lokalizacje
{
    get
        {
            return this._lokalizacje;
        }
    set
        {
            this._lokalizacje = value;
        }
}
private DbSet<lokalizacje> _lokalizacje;
public virtual DbSet<magazyny_kolejnosc> magazyny_kolejnosc
{
    get
    {
        return this._magazyny_kolejnosc;
    }
    set
    {
        this._magazyny_kolejnosc = value;
    }
}
private DbSet<magazyny_kolejnosc> _magazyny_kolejnosc;
public virtual DbSet<parametry> parametry
{
    get
        {
            return this._parametry;
        }
    set
        {
            this._parametry = value;
        }
}
private DbSet<parametry> _parametry;
public virtual DbSet<platnosci_mapa> platnosci_mapa
{
    get
        {
            return this._platnosci_mapa;
        }
    set
        {
            this._platnosci_mapa = value;
        }
}
private DbSet<platnosci_mapa> _platnosci_mapa;
public virtual DbSet<producent> producent
{
    get
        {
            return this._producent;
        }
    set
        {
            this._producent = value;
        }
}
private DbSet<producent> _producent;
/// <summary>
/// A query over this set with AsNoTracking returns entities the context does not track. Changes
/// made to those objects are not written by SaveChanges.
/// </summary>
public virtual DbSet<produkty> produkty
{
    get
        {
            return this._produkty;
        }
    set
        {
            this._produkty = value;
        }
}
private DbSet<produkty> _produkty;
public virtual DbSet<produkty_powiazane> produkty_powiazane
{
    get
        {
            return this._produkty_powiazane;
        }
    set
        {
            this._produkty_powiazane = value;
        }
}
private DbSet<produkty_powiazane> _produkty_powiazane;
public virtual DbSet<produkty_sklep> produkty_sklep
{
    get
        {
            return this._produkty_sklep;
        }
    set
        {
            this._produkty_sklep = value;
        }
}
private DbSet<produkty_sklep> _produkty_sklep;
public virtual DbSet<produkty_zdjecia> produkty_zdjecia
{
    get
        {
            return this._produkty_zdjecia;
        }
    set
        {
            this._produkty_zdjecia = value;
        }
}
private DbSet<produkty_zdjecia> _produkty_zdjecia;
public virtual DbSet<produkty_zmiana> produkty_zmiana
{
    get
        {
            return this._produkty_zmiana;
        }
    set
        {
            this._produkty_zmiana = value;
        }
}
private DbSet<produkty_zmiana> _produkty_zmiana;
/// <summary>
/// Add stages the entity as Added together with any new related entities reachable from it, and all
/// of them are inserted by the same SaveChanges call.
/// </summary>
public virtual DbSet<sklepy> sklepy
{
    get
        {
            return this._sklepy;
        }
    set
        {
            this._sklepy = value;
        }
}
private DbSet<sklepy> _sklepy;
public virtual DbSet<sklepy_ustawienia> sklepy_ustawienia
{
    get
        {
            return this._sklepy_ustawienia;
        }
    set
        {
            this._sklepy_ustawienia = value;
        }
}
private DbSet<sklepy_ustawienia> _sklepy_ustawienia;
public virtual DbSet<sklepy_zdjecie> sklepy_zdjecie
{
    get
        {
            return this._sklepy_zdjecie;
        }
    set
        {
            this._sklepy_zdjecie = value;
        }
}
private DbSet<sklepy_zdjecie> _sklepy_zdjecie;
public virtual DbSet<sl_czas_realizacji> sl_czas_realizacji
{
    get
        {
            return this._sl_czas_realizacji;
        }
    set
        {
            this._sl_czas_realizacji = value;
        }
}
private DbSet<sl_czas_realizacji> _sl_czas_realizacji;
public virtual DbSet<sl_engine> sl_engine
{
    get
        {
            return this._sl_engine;
        }
    set
        {
            this._sl_engine = value;
        }
}
private DbSet<sl_engine> _sl_engine;
public virtual DbSet<sl_uwagi> sl_uwagi
{
    get
        {
            return this._sl_uwagi;
        }
    set
        {
            this._sl_uwagi = value;
        }
}
private DbSet<sl_uwagi> _sl_uwagi;
public virtual DbSet<stany> stany
{
    get
        {
            return this._stany;
        }
    set
        {
            this._stany = value;
        }
}
private DbSet<stany> _stany;
public virtual DbSet<statusy> statusy
{
    get
        {
            return this._statusy;
        }
    set
        {
            this._statusy = value;
        }
}
private DbSet<statusy> _statusy;
public virtual DbSet<uwagi> uwagi
{
    get
        {
            return this._uwagi;
        }
    set
        {
            this._uwagi = value;
        }
}
private DbSet<uwagi> _uwagi;
public virtual DbSet<wersja> wersja
{
    get
        {
            return this._wersja;
        }
    set
        {
            this._wersja = value;
        }
}
private DbSet<wersja> _wersja;
public virtual DbSet<wyslane> wyslane
{
    get
        {
            return this._wyslane;
        }
    set
        {
            this._wyslane = value;
        }
}
private DbSet<wyslane> _wyslane;
/// <summary>
/// By default, SaveChanges writes the staged changes of every set on this context in one
/// transaction. A failing row in one set rolls back the rows of all other sets in that call.
/// </summary>
public virtual DbSet<zamowienia> zamowienia
{
    get
        {
            return this._zamowienia;
        }
    set
        {
            this._zamowienia = value;
        }
}
private DbSet<zamowienia> _zamowienia;
public virtual DbSet<zdjecia_w_sklepie> zdjecia_w_sklepie
{
    get
        {
            return this._zdjecia_w_sklepie;
        }
    set
        {
            this._zdjecia_w_sklepie = value;
        }
}
private DbSet<zdjecia_w_sklepie> _zdjecia_w_sklepie;
public virtual DbSet<spedytorzy> spedytorzy
{
    get
        {
            return this._spedytorzy;
        }
    set
        {
            this._spedytorzy = value;
        }
}
private DbSet<spedytorzy> _spedytorzy;
/// <summary>
/// Documents maps the Document type, while documents_maps and Document_Processings map other types.
/// Each set covers only its own entity type, even where the names look related.
/// </summary>
public virtual DbSet<Document> Documents
{
    get
        {
            return this._Documents;
        }
    set
        {
            this._Documents = value;
        }
}
private DbSet<Document> _Documents;
public virtual DbSet<update_warehouse> update_warehouse
{
    get
        {
            return this._update_warehouse;
        }
    set
        {
            this._update_warehouse = value;
        }
}
private DbSet<update_warehouse> _update_warehouse;
/// <summary>
/// Deliveries and Payments declare both properties first and their fields _Deliveries and _Payments
/// after them. This placement has no effect on how they bind.
/// </summary>
public virtual DbSet<Delivery> Deliveries
{
    get
        {
            return this._Deliveries;
        }
    set
        {
            this._Deliveries = value;
        }
}
public virtual DbSet<Payment> Payments
{
    get
        {
            return this._Payments;
        }
    set
        {
            this._Payments = value;
        }
}
/// <summary>
/// Backing fields for the Deliveries and Payments properties above.
/// </summary>
private DbSet<Delivery> _Deliveries;
private DbSet<Payment> _Payments;
public virtual DbSet<PaymentMap> PaymentMaps
{
    get
        {
            return this._PaymentMaps;
        }
    set
        {
            this._PaymentMaps = value;
        }
}
private DbSet<PaymentMap> _PaymentMaps;
public virtual DbSet<PaymentType> PaymentTypes
{
    get
        {
            return this._PaymentTypes;
        }
    set
        {
            this._PaymentTypes = value;
        }
}
private DbSet<PaymentType> _PaymentTypes;
public virtual DbSet<LoginAllegro> LoginAllegros
{
    get
        {
            return this._LoginAllegros;
        }
    set
        {
            this._LoginAllegros = value;
        }
}
private DbSet<LoginAllegro> _LoginAllegros;
public virtual DbSet<statusy_flaga> statusy_flaga
{
    get
        {
            return this._statusy_flaga;
        }
    set
        {
            this._statusy_flaga = value;
        }
}
private DbSet<statusy_flaga> _statusy_flaga;
public virtual DbSet<zamowienia_lines> zamowienia_lines
{
    get
        {
            return this._zamowienia_lines;
        }
    set
        {
            this._zamowienia_lines = value;
        }
}
private DbSet<zamowienia_lines> _zamowienia_lines;
public virtual DbSet<status_mapa> status_mapa
{
    get
        {
            return this._status_mapa;
        }
    set
        {
            this._status_mapa = value;
        }
}
private DbSet<status_mapa> _status_mapa;
public virtual DbSet<opis> opis
{
    get
        {
            return this._opis;
        }
    set
        {
            this._opis = value;
        }
}
private DbSet<opis> _opis;
public virtual DbSet<status_program> status_program
{
    get
        {
            return this._status_program;
        }
    set
        {
            this._status_program = value;
        }
}
private DbSet<status_program> _status_program;
/// <summary>
/// Here the set name is plural over the singular type, as in most of the first group, while most
/// sets in this region reuse the type name exactly. A set's name therefore cannot be inferred from
/// its type and has to be looked up.
/// </summary>
public virtual DbSet<Document_Processing> Document_Processings
{
    get
        {
            return this._Document_Processings;
        }
    set
        {
            this._Document_Processings = value;
        }
}
private DbSet<Document_Processing> _Document_Processings;
public virtual DbSet<statusy_produktu> statusy_produktu
{
    get
        {
            return this._statusy_produktu;
        }
    set
        {
            this._statusy_produktu = value;
        }
}
private DbSet<statusy_produktu> _statusy_produktu;
public virtual DbSet<wzorce_wydruku_mapa> wzorce_wydruku_mapa
{
    get
        {
            return this._wzorce_wydruku_mapa;
        }
    set
        {
            this._wzorce_wydruku_mapa = value;
        }
}
private DbSet<wzorce_wydruku_mapa> _wzorce_wydruku_mapa;
public virtual DbSet<Source> Sources
{
    get
        {
            return this._Sources;
        }
    set
        {
            this._Sources = value;
        }
}
private DbSet<Source> _Sources;
/// <summary>
/// When one set appears inside a query on another, both must come from this same context instance.
/// A LINQ query mixing sets from two emow2s instances makes Entity Framework throw when it runs.
/// </summary>
public virtual DbSet<tax_map> tax_maps
{
    get
        {
            return this._tax_maps;
        }
    set
        {
            this._tax_maps = value;
        }
}
private DbSet<tax_map> _tax_maps;
public virtual DbSet<permanent_error> permanent_errors
{
    get
        {
            return this._permanent_errors;
        }
    set
        {
            this._permanent_errors = value;
        }
}
private DbSet<permanent_error> _permanent_errors;
/// <summary>
/// The property is named status_Message while the entity type is status_msg. Callers use the
/// property name; the type name is what the model maps.
/// </summary>
public virtual DbSet<status_msg> status_Message
{
    get
        {
            return this._status_Message;
        }
    set
        {
            this._status_Message = value;
        }
}
/// <summary>
/// Backing field for status_Message, named after the property rather than after the status_msg
/// type.
/// </summary>
private DbSet<status_msg> _status_Message;
public virtual DbSet<documents_export> documents_export
{
    get
        {
            return this._documents_export;
        }
    set
        {
            this._documents_export = value;
        }
}
private DbSet<documents_export> _documents_export;
/// <summary>
/// Singular names such as additional_field and documents_export are still whole sets: each gives
/// access to every row of its entity type, not to a single record.
/// </summary>
public virtual DbSet<additional_field> additional_field
{
    get
        {
            return this._additional_field;
        }
    set
        {
            this._additional_field = value;
        }
}

private DbSet<additional_field> _additional_field;

/// <summary>
/// kategorie_mapa and kategorie_mapa_produkty are separate sets. Deleting through one removes rows
/// from the other only if the model defines a cascading relation between their entity types.
/// </summary>
public virtual DbSet<kategorie_mapa> kategorie_mapa
{
    get
        {
            return this._kategorie_mapa;
        }
    set
        {
            this._kategorie_mapa = value;
        }
}
private DbSet<kategorie_mapa> _kategorie_mapa;
public virtual DbSet<kategorie_mapa_produkty> kategorie_mapa_produkty
{
    get
        {
            return this._kategorie_mapa_produkty;
        }
    set
        {
            this._kategorie_mapa_produkty = value;
        }
}
private DbSet<kategorie_mapa_produkty> _kategorie_mapa_produkty;
/// <summary>
/// Like most sets in this region, the property reuses its entity type's name, WebAPI. Its backing
/// field is named WebAPIs without the underscore prefix used by its neighbours.
/// </summary>
public virtual DbSet<WebAPI> WebAPI
{
    get
    {
        return this.WebAPIs;
    }
    set
    {
        this.WebAPIs = value;
    }
}
/// <summary>
/// Field behind the WebAPI property. It is the one field in this region that breaks the
/// underscore-plus-property-name pattern, so searching for _WebAPI will not find it.
/// </summary>
private DbSet<WebAPI> WebAPIs;

#endregion
    }
}
