/*
 * Defines the Entity Framework context for the ELRALIN database. Each constructor registers a
 * license with Entity Framework Extensions, turns off database initialization and then chooses a
 * connection. The DbSet properties expose the mapped entity types. OnModelCreating sets decimal
 * precision, non-Unicode and fixed-length string columns, and the foreign keys and cascade-delete
 * rules. Many of those relationships hang off sklepy and sl_dystrybutor, so one delete there can
 * remove a wide tree of dependent rows. Entity Framework builds that model once per context type
 * and caches it, so instances from either constructor share the same mapping.
 */
namespace ixraLio.Data.ELRALIN
{
    using System.Data.Entity;

    /// <summary>
    /// Because it derives from DbContext, each instance tracks the entities it loads and writes
    /// pending changes on SaveChanges. The license registration and the initializer call run again
    /// on every construction.
    /// </summary>
    public class ELRALINModel : DbContext
    {
        /// <summary>
        /// "name=" makes Entity Framework require an entry called ELRALINModel in the application
        /// configuration. If that entry is missing, it throws instead of falling back to a
        /// connection by convention.
        /// </summary>
        public ELRALINModel() : base("name=ELRALINModel")
        {
            // Passes the name and key held by ZZZKey to Entity Framework Extensions before the
            // context does any work, so that library's operations on this context find a
            // registered license. The second constructor repeats the same call.
            Z.EntityFramework.Extensions.LicenseManager.AddLicense(ZZZKey.licenseName, ZZZKey.licenseKey);
            // Passing null turns off database initialization for this context type. Entity
            // Framework then won't create or migrate the database or check the model against the
            // schema, so the tables must already exist in the shape configured below. The setting
            // is static per type, so calling it again only reaffirms it.
            Database.SetInitializer<ELRALINModel>(null);
        }
        /// <summary>
        /// Uses DbContext's parameterless base constructor, which sets up a connection by Entity
        /// Framework's naming conventions, and then replaces that connection's string with
        /// connString. The connection object from convention is kept, so connString must be in that
        /// connection type's format.
        /// </summary>
        public ELRALINModel(string connString)
        {
            Z.EntityFramework.Extensions.LicenseManager.AddLicense(ZZZKey.licenseName, ZZZKey.licenseKey);
            Database.SetInitializer<ELRALINModel>(null);
            // This runs before any query, so the connection is first opened with connString rather
            // than the string chosen by convention.
            this.Database.Connection.ConnectionString = connString;
        }

        /// <summary>
        /// Each DbSet gives query and add access to one entity type, and virtual lets a derived
        /// context override it. With this DbContext API, table names come from the entity classes
        /// and their mapping, not from these property names. Spellings such as atrybuties or
        /// nazwies therefore don't change which table is read.
        /// </summary>
        public virtual DbSet<CacheShop> CacheShops { get; set; }
        public virtual DbSet<atrybuty> atrybuties { get; set; }
        public virtual DbSet<atrybuty_lang> atrybuty_lang { get; set; }
        public virtual DbSet<atrybuty_nazwa> atrybuty_nazwa { get; set; }
        public virtual DbSet<atrybuty_nazwa_lang> atrybuty_nazwa_lang { get; set; }
        public virtual DbSet<zamowienia_adres> zamowienia_adreses { get; set; }
        public virtual DbSet<dystrybutor_assembly> dystrybutor_assembly { get; set; }
        public virtual DbSet<dystrybutor_branza> dystrybutor_branza { get; set; }
        public virtual DbSet<dystrybutor_plik> dystrybutor_plik { get; set; }
        public virtual DbSet<dystrybutor_plik_assembly> dystrybutor_plik_assembly { get; set; }
        public virtual DbSet<dystrybutor_pole> dystrybutor_pole { get; set; }
        public virtual DbSet<dystrybutor_pole_pomoc> dystrybutor_pole_pomoc { get; set; }
        public virtual DbSet<dystrybutor_rabat> dystrybutor_rabat { get; set; }
        public virtual DbSet<dystrybutor_sklep> dystrybutor_sklep { get; set; }
        public virtual DbSet<dystrybutor_status> dystrybutor_status { get; set; }
        public virtual DbSet<error> errors { get; set; }
        public virtual DbSet<EventLog> EventLogs { get; set; }
        public virtual DbSet<istore_atrybuty> istore_atrybuty { get; set; }
        public virtual DbSet<istore_atrybuty_wartosci> istore_atrybuty_wartosci { get; set; }
        public virtual DbSet<istore_warianty> istore_warianty { get; set; }
        public virtual DbSet<kategorie> kategories { get; set; }
        public virtual DbSet<kategorie_iStore> kategorie_iStore { get; set; }
        public virtual DbSet<kategorie_Marza> kategorie_Marza { get; set; }
        public virtual DbSet<kategorie_Prowizyjne> kategorie_Prowizyjne { get; set; }
        public virtual DbSet<kategorie_Sklepu> kategorie_Sklepu { get; set; }
        public virtual DbSet<kopia> kopias { get; set; }
        public virtual DbSet<kur> kurs { get; set; }
        public virtual DbSet<language> languages { get; set; }
        public virtual DbSet<log_kategorie> log_kategorie { get; set; }
        public virtual DbSet<log_produkty> log_produkty { get; set; }
        public virtual DbSet<lokalizacje> lokalizacjes { get; set; }
        public virtual DbSet<marza> marzas { get; set; }
        public virtual DbSet<marza_szablon> marza_szablon { get; set; }
        public virtual DbSet<message> messages { get; set; }
        public virtual DbSet<nazwy> nazwies { get; set; }
        public virtual DbSet<nazwy_lang> nazwy_lang { get; set; }
        public virtual DbSet<parametry> parametries { get; set; }
        public virtual DbSet<parametry_Wartosci> parametry_Wartosci { get; set; }
        public virtual DbSet<pliki> plikis { get; set; }
        public virtual DbSet<producent> producents { get; set; }
        public virtual DbSet<producent_sklep> producent_sklep { get; set; }
        public virtual DbSet<produkty> produkties { get; set; }
        public virtual DbSet<produkty_Ceny> produkty_Ceny { get; set; }
        public virtual DbSet<produkty_Eksport> produkty_Eksport { get; set; }
        public virtual DbSet<produkty_Kategoria> produkty_Kategoria { get; set; }
        public virtual DbSet<produkty_Komplet> produkty_Komplet { get; set; }
        public virtual DbSet<produkty_Parametr> produkty_Parametr { get; set; }
        public virtual DbSet<produkty_poziom> produkty_poziom { get; set; }
        public virtual DbSet<produkty_Rozmiary> produkty_Rozmiary { get; set; }
        public virtual DbSet<produkty_sklep> produkty_sklep { get; set; }
        public virtual DbSet<produkty_w_sklepie> produkty_w_sklepie { get; set; }
        public virtual DbSet<produkty_wlasne> produkty_wlasne { get; set; }
        public virtual DbSet<produkty_Zdjecia> produkty_Zdjecia { get; set; }
        public virtual DbSet<produkty_zmiana> produkty_zmiana { get; set; }
        public virtual DbSet<sklepy> sklepies { get; set; }
        public virtual DbSet<sklepy_ustawienia> sklepy_ustawienia { get; set; }
        public virtual DbSet<sklepy_zdjecie> sklepy_zdjecie { get; set; }
        public virtual DbSet<sl_czas_realizacji> sl_czas_realizacji { get; set; }
        public virtual DbSet<sl_dystrybutor> sl_dystrybutor { get; set; }
        public virtual DbSet<sl_engine> sl_engine { get; set; }
        public virtual DbSet<sl_jednostki> sl_jednostki { get; set; }
        public virtual DbSet<sl_kolory> sl_kolory { get; set; }
        public virtual DbSet<sl_pliki> sl_pliki { get; set; }
        public virtual DbSet<sl_poziom> sl_poziom { get; set; }
        public virtual DbSet<sl_rozmiary> sl_rozmiary { get; set; }
        public virtual DbSet<sl_sklep_status> sl_sklep_status { get; set; }
        public virtual DbSet<vat> vats { get; set; }
        public virtual DbSet<vat_lang> vat_lang { get; set; }
        public virtual DbSet<wersja> wersjas { get; set; }
        public virtual DbSet<wielkosci> wielkoscis { get; set; }
        public virtual DbSet<wielkosci_wartosci> wielkosci_wartosci { get; set; }
        public virtual DbSet<wykluczenia> wykluczenias { get; set; }
        public virtual DbSet<zamowienia> zamowienia { get; set; }
        /// <summary>
        /// Document and Document_Processing rows each point at a sklepy row through the one-way
        /// relationships near the end of OnModelCreating, with cascade on. Deleting that sklepy row
        /// removes them too.
        /// </summary>
        public virtual DbSet<Document> Documents { get; set; }
        public virtual DbSet<Document_Processing> Documents_Processing { get; set; }
        public virtual DbSet<changed_Options> changeds_Options { get; set; }
        public virtual DbSet<zamowienia_lines> zamowienia_linies { get; set; }
        public virtual DbSet<image> images { get; set; }
        public virtual DbSet<statusy> statusy { get; set; }
        public virtual DbSet<delivery_cost> delivery_costs { get; set; }
        public virtual DbSet<sl_delivery> sl_deliveries { get; set; }
        public virtual DbSet<sl_payment> sl_payments { get; set; }
        public virtual DbSet<dystrybutor_order> dystrybutor_orders { get; set; }
        public virtual DbSet<Payment> Payments { get; set; }
        public virtual DbSet<Payments_Map> Payments_Maps { get; set; }
        public virtual DbSet<Separation> Separations { get; set; }
        public virtual DbSet<Source> Sources { get; set; }
        public virtual DbSet<Delivery> Deliveries { get; set; }
        public virtual DbSet<AI_Opisy> AI_Opisys { get; set; }

        /// <summary>
        /// Entity Framework calls this once per context type, when it first builds the model, and
        /// then caches the result. Every instance shares these settings, and changes here only take
        /// effect in a fresh process. Each relationship is set up from one end only. Configuring
        /// the same navigation pair again from the other end with different settings makes model
        /// building fail.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Fixes EAN's store type as nvarchar and its length at int.MaxValue. Fluent settings
            // override attributes on the property, so the model puts no practical length limit on
            // EAN.
            modelBuilder.Entity<AI_Opisy>()
                .Property(e => e.EAN)
                .HasColumnType("nvarchar")
                .HasMaxLength(int.MaxValue);

            // decimal(19,4) allows 15 digits before the point and 4 after, so the largest value is
            // 999,999,999,999,999.9999 and a fifth decimal place is not kept. allegro_aukcje has
            // no DbSet above, but Entity<T>() adds it and the other allegro_* types to the model.
            // They can still be reached through Set<T>() and navigation properties.
            modelBuilder.Entity<allegro_aukcje>()
                .Property(e => e.au_Cena)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_aukcje>()
                .Property(e => e.au_Koszt)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_aukcje>()
                .Property(e => e.au_VAT)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_aukcje>()
                .Property(e => e.au_AktCena)
                .HasPrecision(19, 4);

            // au_Sprzedaz uses (15,2), unlike the other au_ amounts: 13 digits before the point
            // and 2 after. A value such as 1234.5678 keeps only two decimals here.
            modelBuilder.Entity<allegro_aukcje>()
                .Property(e => e.au_Sprzedaz)
                .HasPrecision(15, 2);

            // WithRequired makes aut_Aukcja non-nullable. No WillCascadeOnDelete call is made, so
            // Entity Framework's convention for required relationships turns cascade delete on.
            // Deleting an allegro_aukcje row also deletes its allegro_aukcje_trans rows.
            modelBuilder.Entity<allegro_aukcje>()
                .HasMany(e => e.allegro_aukcje_trans)
                .WithRequired(e => e.allegro_aukcje)
                .HasForeignKey(e => e.aut_Aukcja);

            // Optional relationships don't cascade by default, and WillCascadeOnDelete() turns
            // cascading on. Deleting an allegro_aukcje row deletes the allegro_szablony_aukcje
            // rows whose szp_Aukcja points at it. Rows with a null szp_Aukcja are untouched.
            modelBuilder.Entity<allegro_aukcje>()
                .HasMany(e => e.allegro_szablony_aukcje)
                .WithOptional(e => e.allegro_aukcje)
                .HasForeignKey(e => e.szp_Aukcja)
                .WillCascadeOnDelete();

            modelBuilder.Entity<allegro_cenniki>()
                .HasMany(e => e.allegro_kategorie_mapa)
                .WithOptional(e => e.allegro_cenniki)
                .HasForeignKey(e => e.akm_Cennik)
                .WillCascadeOnDelete();

            modelBuilder.Entity<allegro_cenniki>()
                .HasMany(e => e.allegro_cenniki_ustawienia)
                .WithRequired(e => e.allegro_cenniki)
                .HasForeignKey(e => e.cenp_Cennik);

            modelBuilder.Entity<allegro_koszt>()
                .Property(e => e.ak_Od)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_koszt>()
                .Property(e => e.ak_Do)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_koszt>()
                .Property(e => e.ak_Koszt)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_pola_dodatkowe>()
                .HasMany(e => e.allegro_pola_dodatkowe_wartosci)
                .WithRequired(e => e.allegro_pola_dodatkowe)
                .HasForeignKey(e => e.pdw_Pole);

            modelBuilder.Entity<allegro_produkty>()
                .Property(e => e.ap_KupTeraz)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_produkty>()
                .HasMany(e => e.allegro_produkty_pola_wartosci)
                .WithRequired(e => e.allegro_produkty)
                .HasForeignKey(e => e.apw_Produkt);

            // HasOptional paired with WithRequired is a one-to-zero-or-one relationship, which
            // Entity Framework keys on the primary key itself. The dependent row's key doubles as
            // its foreign key, so no HasForeignKey is given. The same pattern recurs below for
            // atrybuty, istore_atrybuty, istore_atrybuty_wartosci, istore_warianty, language,
            // nazwy and vat.
            modelBuilder.Entity<allegro_produkty_kategorie>()
                .HasOptional(e => e.allegro_produkty_kategorie1)
                .WithRequired(e => e.allegro_produkty_kategorie2);

            // IsUnicode(false) maps sz_Wartosc to a non-Unicode column. Characters outside the
            // database's code page can't be stored as given, and query parameters for this column
            // are sent as non-Unicode. The same applies to every IsUnicode(false) column below.
            modelBuilder.Entity<allegro_szablony>()
                .Property(e => e.sz_Wartosc)
                .IsUnicode(false);

            // allegro_kategorie_mapa depends on both allegro_cenniki (akm_Cennik) and
            // allegro_szablony (akm_Szablon), with cascade on for each. Deleting a row on either
            // side removes the map rows that name it.
            modelBuilder.Entity<allegro_szablony>()
                .HasMany(e => e.allegro_kategorie_mapa)
                .WithOptional(e => e.allegro_szablony)
                .HasForeignKey(e => e.akm_Szablon)
                .WillCascadeOnDelete();

            // allegro_szablony_aukcje likewise has two cascading parents: allegro_szablony here
            // and allegro_aukcje above.
            modelBuilder.Entity<allegro_szablony>()
                .HasMany(e => e.allegro_szablony_aukcje)
                .WithOptional(e => e.allegro_szablony)
                .HasForeignKey(e => e.szp_Szablon)
                .WillCascadeOnDelete();

            modelBuilder.Entity<allegro_wirtualne>()
                .Property(e => e.aw_Cena)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_wirtualne>()
                .Property(e => e.aw_Opis)
                .IsUnicode(false);

            modelBuilder.Entity<allegro_wirtualne>()
                .HasMany(e => e.allegro_wirtualne_zestawy)
                .WithOptional(e => e.allegro_wirtualne)
                .HasForeignKey(e => e.awz_Wirtualne)
                .WillCascadeOnDelete();

            modelBuilder.Entity<allegro_wirtualne_zestawy>()
                .Property(e => e.awz_Mnoznik)
                .HasPrecision(19, 4);

            modelBuilder.Entity<atrybuty>()
                .HasOptional(e => e.atrybuty1)
                .WithRequired(e => e.atrybuty2);

            // Required with the default cascade, so deleting an atrybuty row deletes its
            // atrybuty_lang rows. Those rows also depend on language through the required
            // atrLang_Lang, so deleting either parent removes them.
            modelBuilder.Entity<atrybuty>()
                .HasMany(e => e.atrybuty_lang)
                .WithRequired(e => e.atrybuty)
                .HasForeignKey(e => e.atrLang_Atrybut);

            modelBuilder.Entity<atrybuty_nazwa>()
                .HasMany(e => e.atrybuty_nazwa_lang)
                .WithRequired(e => e.atrybuty_nazwa)
                .HasForeignKey(e => e.atrnLang_Atrybut);

            // dyst_Branza is optional and no cascade is set, so deleting a dystrybutor_branza row
            // does not delete sl_dystrybutor rows. Entity Framework sets dyst_Branza to null on
            // the rows it is tracking. Rows it hasn't loaded are left to the database's own
            // foreign-key rule.
            modelBuilder.Entity<dystrybutor_branza>()
                .HasMany(e => e.sl_dystrybutor)
                .WithOptional(e => e.dystrybutor_branza)
                .HasForeignKey(e => e.dyst_Branza);

            modelBuilder.Entity<error>()
                .Property(e => e.e_Query)
                .IsUnicode(false);

            modelBuilder.Entity<EventLog>()
                .Property(e => e.ev_Msg)
                .IsUnicode(false);

            modelBuilder.Entity<istore_atrybuty>()
                .HasOptional(e => e.istore_atrybuty1)
                .WithRequired(e => e.istore_atrybuty2);

            modelBuilder.Entity<istore_atrybuty>()
                .HasMany(e => e.istore_atrybuty_wartosci)
                .WithOptional(e => e.istore_atrybuty)
                .HasForeignKey(e => e.iatrw_Atrybut)
                .WillCascadeOnDelete();

            modelBuilder.Entity<istore_atrybuty_wartosci>()
                .HasOptional(e => e.istore_atrybuty_wartosci1)
                .WithRequired(e => e.istore_atrybuty_wartosci2);

            modelBuilder.Entity<istore_warianty>()
                .HasOptional(e => e.istore_warianty1)
                .WithRequired(e => e.istore_warianty2);

            // (15,2) allows 13 digits before the point and 2 after. A kat_Marza of 12.345 keeps
            // only two decimals.
            modelBuilder.Entity<kategorie>()
                .Property(e => e.kat_Marza)
                .HasPrecision(15, 2);

            modelBuilder.Entity<kategorie>()
                .Property(e => e.kat_MarzaAllegro)
                .HasPrecision(15, 2);

            modelBuilder.Entity<kategorie>()
                .Property(e => e.kat_Waga)
                .HasPrecision(15, 2);

            // All five dependents configured for kategorie below cascade on delete: four through
            // an explicit WillCascadeOnDelete(), and kategorie_Sklepu through the
            // required-relationship convention. kategorie rows are themselves cascade dependents
            // of both sklepy and sl_dystrybutor, so deleting either of those reaches down through
            // kategorie.
            modelBuilder.Entity<kategorie>()
                .HasMany(e => e.kategorie_Marza)
                .WithOptional(e => e.kategorie)
                .HasForeignKey(e => e.katm_Kategoria)
                .WillCascadeOnDelete();

            modelBuilder.Entity<kategorie>()
                .HasMany(e => e.kategorie_Sklepu)
                .WithRequired(e => e.kategorie)
                .HasForeignKey(e => e.kato_Kategoria);

            modelBuilder.Entity<kategorie>()
                .HasMany(e => e.log_kategorie)
                .WithOptional(e => e.kategorie)
                .HasForeignKey(e => e.lk_Kategoria)
                .WillCascadeOnDelete();

            modelBuilder.Entity<kategorie>()
                .HasMany(e => e.marza_szablon)
                .WithOptional(e => e.kategorie)
                .HasForeignKey(e => e.szm_Kategoria)
                .WillCascadeOnDelete();

            modelBuilder.Entity<kategorie>()
                .HasMany(e => e.produkty_Kategoria)
                .WithOptional(e => e.kategorie)
                .HasForeignKey(e => e.pk_Kategoria)
                .WillCascadeOnDelete();

            modelBuilder.Entity<kategorie_Marza>()
                .Property(e => e.katm_Od)
                .HasPrecision(15, 2);

            modelBuilder.Entity<kategorie_Marza>()
                .Property(e => e.katm_Do)
                .HasPrecision(15, 2);

            modelBuilder.Entity<kategorie_Marza>()
                .Property(e => e.katm_Marza)
                .HasPrecision(15, 2);

            // (15,4) leaves 11 digits before the point and 4 after. A kurs_Kurs of 4.12345 is held
            // to four decimals.
            modelBuilder.Entity<kur>()
                .Property(e => e.kurs_Kurs)
                .HasPrecision(15, 4);

            // All four *_lang collections on language are required, so by convention deleting a
            // language row deletes its atrybuty_lang, atrybuty_nazwa_lang, nazwy_lang and vat_lang
            // rows.
            modelBuilder.Entity<language>()
                .HasMany(e => e.atrybuty_lang)
                .WithRequired(e => e.language)
                .HasForeignKey(e => e.atrLang_Lang);

            modelBuilder.Entity<language>()
                .HasMany(e => e.atrybuty_nazwa_lang)
                .WithRequired(e => e.language)
                .HasForeignKey(e => e.atrnLang_Lang);

            modelBuilder.Entity<language>()
                .HasOptional(e => e.language1)
                .WithRequired(e => e.language2);

            modelBuilder.Entity<language>()
                .HasMany(e => e.nazwy_lang)
                .WithRequired(e => e.language)
                .HasForeignKey(e => e.nazLang_Lang);

            modelBuilder.Entity<language>()
                .HasMany(e => e.vat_lang)
                .WithRequired(e => e.language)
                .HasForeignKey(e => e.vatLang_Lang);

            modelBuilder.Entity<log_kategorie>()
                .Property(e => e.lk_ErrMsg)
                .IsUnicode(false);

            modelBuilder.Entity<log_produkty>()
                .Property(e => e.lpro_ErrMsg)
                .IsUnicode(false);

            modelBuilder.Entity<marza>()
                .Property(e => e.mar_CenaOd)
                .HasPrecision(15, 2);

            modelBuilder.Entity<marza>()
                .Property(e => e.mar_CenaDo)
                .HasPrecision(15, 2);

            modelBuilder.Entity<marza>()
                .Property(e => e.mar_Marza)
                .HasPrecision(15, 2);

            modelBuilder.Entity<message>()
                .Property(e => e.mes_Text)
                .IsUnicode(false);

            modelBuilder.Entity<nazwy>()
                .HasMany(e => e.nazwy_lang)
                .WithRequired(e => e.nazwy)
                .HasForeignKey(e => e.nazLang_Nazwy);

            modelBuilder.Entity<nazwy>()
                .HasOptional(e => e.nazwy1)
                .WithRequired(e => e.nazwy2);

            // IsFixedLength together with IsUnicode(false) gives a fixed-length, non-Unicode
            // character column. The database pads shorter values with trailing spaces up to the
            // column length, so values read back can carry spaces that were never written. The
            // same applies to parw_SK and pz_SK.
            modelBuilder.Entity<parametry>()
                .Property(e => e.par_SK)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<parametry>()
                .HasMany(e => e.parametry_Wartosci)
                .WithOptional(e => e.parametry)
                .HasForeignKey(e => e.parw_Parametr)
                .WillCascadeOnDelete();

            modelBuilder.Entity<parametry_Wartosci>()
                .Property(e => e.parw_Wartosc)
                .IsUnicode(false);

            modelBuilder.Entity<parametry_Wartosci>()
                .Property(e => e.parw_SK)
                .IsFixedLength()
                .IsUnicode(false);

            // The cascades chain: deleting a parametry row removes its parametry_Wartosci rows,
            // and through this rule their produkty_Parametr rows. parametry rows in turn cascade
            // from sklepy through par_Sklep.
            modelBuilder.Entity<parametry_Wartosci>()
                .HasMany(e => e.produkty_Parametr)
                .WithOptional(e => e.parametry_Wartosci)
                .HasForeignKey(e => e.pp_Wartosc)
                .WillCascadeOnDelete();

            // Deleting a producent row deletes its produkty rows. sklepy cascades to producents,
            // so deleting a sklepy row reaches produkty through producent rows, even though the
            // direct p_Sklep link doesn't cascade.
            modelBuilder.Entity<producent>()
                .HasMany(e => e.produkties)
                .WithOptional(e => e.producent)
                .HasForeignKey(e => e.p_Producent)
                .WillCascadeOnDelete();

            // Precision differs by field. p_VAT, p_Marza and p_Oplata keep 2 decimals. p_CenaSRP
            // and p_CenaStala keep 4, with 11 digits before the point. p_Waga keeps 3, with 12
            // digits before the point.
            modelBuilder.Entity<produkty>()
                .Property(e => e.p_VAT)
                .HasPrecision(15, 2);

            modelBuilder.Entity<produkty>()
                .Property(e => e.p_CenaSRP)
                .HasPrecision(15, 4);

            modelBuilder.Entity<produkty>()
                .Property(e => e.p_Waga)
                .HasPrecision(15, 3);

            modelBuilder.Entity<produkty>()
                .Property(e => e.p_Marza)
                .HasPrecision(15, 2);

            modelBuilder.Entity<produkty>()
                .Property(e => e.p_Oplata)
                .HasPrecision(15, 2);

            modelBuilder.Entity<produkty>()
                .Property(e => e.p_CenaStala)
                .HasPrecision(15, 4);

            // Unlike log_kategorie under kategorie, log_produkty is optional and doesn't cascade.
            // Deleting a produkty row only nulls lpro_Produkt on the log rows Entity Framework is
            // tracking.
            modelBuilder.Entity<produkty>()
                .HasMany(e => e.log_produkty)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.lpro_Produkt);

            modelBuilder.Entity<produkty>()
                .HasMany(e => e.produkty_Ceny)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.pc_Produkt)
                .WillCascadeOnDelete();

            // One-to-zero-or-one with a shared key. A produkty_Eksport row takes its primary key
            // from its produkty row, so it can only be inserted for an existing produkty key.
            // Deleting that produkty row deletes it.
            modelBuilder.Entity<produkty>()
                .HasOptional(e => e.produkty_Eksport)
                .WithRequired(e => e.produkty)
                .WillCascadeOnDelete();

            // pk_Produkt doesn't cascade, so deleting a produkty row leaves its produkty_Kategoria
            // rows, with pk_Produkt nulled where they are tracked. Deleting the kategorie row on
            // the other side does remove them.
            modelBuilder.Entity<produkty>()
                .HasMany(e => e.produkty_Kategoria)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.pk_Produkt);

            modelBuilder.Entity<produkty>()
                .HasMany(e => e.produkty_Zdjecia)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.pz_Produkt)
                .WillCascadeOnDelete();

            modelBuilder.Entity<produkty>()
                .HasMany(e => e.produkty_Komplet)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.pkompl_Produkt)
                .WillCascadeOnDelete();

            modelBuilder.Entity<produkty>()
                .HasMany(e => e.produkty_Rozmiary)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.pr_Produkt)
                .WillCascadeOnDelete();

            modelBuilder.Entity<produkty>()
                .HasMany(e => e.produkty_w_sklepie)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.pks_Produkt)
                .WillCascadeOnDelete();

            // Same shared-key pattern as produkty_Eksport: there is at most one produkty_wlasne
            // per produkty row, and it is removed with that row.
            modelBuilder.Entity<produkty>()
                .HasOptional(e => e.produkty_wlasne)
                .WithRequired(e => e.produkty)
                .WillCascadeOnDelete();

            modelBuilder.Entity<produkty>()
                .HasMany(e => e.produkty_zmiana)
                .WithOptional(e => e.produkty)
                .HasForeignKey(e => e.pcz_Produkt)
                .WillCascadeOnDelete();

            // (18,4) allows 14 digits before the point. The pc_Old* fields use the same precision
            // as pc_Cena and pc_Dostepnosc, so copying a current value into them loses no digits.
            modelBuilder.Entity<produkty_Ceny>()
                .Property(e => e.pc_Cena)
                .HasPrecision(18, 4);

            modelBuilder.Entity<produkty_Ceny>()
                .Property(e => e.pc_Dostepnosc)
                .HasPrecision(18, 4);

            modelBuilder.Entity<produkty_Ceny>()
                .Property(e => e.pc_CenaBezKompletu)
                .HasPrecision(18, 4);

            modelBuilder.Entity<produkty_Ceny>()
                .Property(e => e.pc_OldCena)
                .HasPrecision(18, 4);

            modelBuilder.Entity<produkty_Ceny>()
                .Property(e => e.pc_OldDostepnosc)
                .HasPrecision(18, 4);

            // produkty_poziom depends on produkty_Ceny (ppoz_ProduktCena) and on sl_poziom
            // (ppoz_Poziom), with cascade on for both. It goes away when either parent is deleted.
            // Deleting a produkty row reaches it through the produkty_Ceny cascade.
            modelBuilder.Entity<produkty_Ceny>()
                .HasMany(e => e.produkty_poziom)
                .WithOptional(e => e.produkty_Ceny)
                .HasForeignKey(e => e.ppoz_ProduktCena)
                .WillCascadeOnDelete();

            modelBuilder.Entity<produkty_Eksport>()
                .Property(e => e.pe_Cena)
                .HasPrecision(18, 4);

            modelBuilder.Entity<produkty_Eksport>()
                .Property(e => e.pe_Dostepnosc)
                .HasPrecision(18, 4);

            modelBuilder.Entity<produkty_poziom>()
                .Property(e => e.ppoz_Cena)
                .HasPrecision(18, 4);

            modelBuilder.Entity<produkty_Rozmiary>()
                .Property(e => e.pr_Ilosc)
                .HasPrecision(15, 2);

            modelBuilder.Entity<produkty_Rozmiary>()
                .Property(e => e.pr_Cena)
                .HasPrecision(15, 2);

            modelBuilder.Entity<produkty_Rozmiary>()
                .Property(e => e.pr_OldIlosc)
                .HasPrecision(15, 2);

            // psk_Cena at (15,4) has 11 digits before the point, while psk_Ilosc at (19,4) has 15.
            // A value that fits psk_Ilosc may not fit psk_Cena.
            modelBuilder.Entity<produkty_sklep>()
                .Property(e => e.psk_Cena)
                .HasPrecision(15, 4);

            modelBuilder.Entity<produkty_sklep>()
                .Property(e => e.psk_Ilosc)
                .HasPrecision(19, 4);

            modelBuilder.Entity<produkty_wlasne>()
                .Property(e => e.pw_Opis)
                .IsUnicode(false);

            modelBuilder.Entity<produkty_Zdjecia>()
                .Property(e => e.pz_SK)
                .IsFixedLength()
                .IsUnicode(false);

            // Within the sklepy HasMany calls, only marza_szablon, produkties and wielkoscis are
            // optional without cascade. Their rows stay, with the key nulled where tracked. Every
            // other dependent of sklepy cascades, either through an explicit call or because it is
            // required. Entity Framework applies that cascade to dependents it has loaded and
            // leaves the rest to the database's foreign-key rules.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.allegro_aukcje)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.au_Sklep)
                .WillCascadeOnDelete();

            // Required, so cascade comes from convention rather than an explicit call. The same
            // holds below for dystrybutor_sklep, kategorie_iStore and producent_sklep.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.allegro_pola_dodatkowe)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.pd_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.allegro_produkty)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.ap_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.allegro_produkty_kategorie)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.aprokat_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.dystrybutor_pole)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.dystp_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.dystrybutor_rabat)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.dystr_Sklep)
                .WillCascadeOnDelete();

            // dystrybutor_sklep is required from both sklepy (dysts_Sklep) and sl_dystrybutor
            // (dysts_Dystrybutor). Both relationships cascade by convention, so a row goes when
            // either parent is deleted.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.dystrybutor_sklep)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.dysts_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.dystrybutor_status)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.dyss_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.EventLogs)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.ev_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.istore_atrybuty)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.iatr_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.istore_warianty)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.ivar_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.kategories)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.kat_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.kategorie_iStore)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.ki_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.lokalizacjes)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.lokal_SklepId)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.marzas)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.mar_Sklep)
                .WillCascadeOnDelete();

            // marza_szablon doesn't cascade from sklepy through szm_Sklep. It does cascade from
            // kategorie through szm_Kategoria, and kategorie cascades from sklepy. A sklepy delete
            // therefore still removes marza_szablon rows whose kategorie belongs to that sklepy
            // row.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.marza_szablon)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.szm_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.parametries)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.par_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.plikis)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.pl_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.producents)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.pro_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.producent_sklep)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.producent_Sklep1);

            // p_Sklep doesn't cascade. Deleting a sklepy row nulls p_Sklep on tracked produkty
            // rows instead of deleting them, unless they go through the producent cascade.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.produkties)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.p_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.produkty_sklep)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.psk_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.sklepy_ustawienia)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.su_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.sl_czas_realizacji)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.scr_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.sl_sklep_status)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.stat_Sklep)
                .WillCascadeOnDelete();

            // wielkoscis has no cascade from either parent. wiel_Sklep is optional and gets nulled
            // where tracked, while wiel_Dystrybutor is required and has cascade turned off further
            // down.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.wielkoscis)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.wiel_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.wykluczenias)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.wyk_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.sklepy_zdjecie)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.zo_Sklep)
                .WillCascadeOnDelete();

            // An sl_dystrybutor row has at most one dystrybutor_assembly, which shares its primary
            // key and is deleted with it.
            modelBuilder.Entity<sl_dystrybutor>()
                .HasOptional(e => e.dystrybutor_assembly)
                .WithRequired(e => e.sl_dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.dystrybutor_plik)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.dysc_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.dystrybutor_plik_assembly)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.dystpa_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.dystrybutor_pole_pomoc)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.dystpp_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.dystrybutor_rabat)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.dystr_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.dystrybutor_sklep)
                .WithRequired(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.dysts_Dystrybutor);

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.dystrybutor_status)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.dyss_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.kategories)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.kat_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.plikis)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.pl_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.produkty_Ceny)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.pc_Dystrybutor)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.produkty_Eksport)
                .WithOptional(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.pe_Dystrybutor)
                .WillCascadeOnDelete();

            // Required but with cascade explicitly off. Deleting an sl_dystrybutor row neither
            // deletes nor nulls its wielkosci rows, and wiel_Dystrybutor can't be null, so those
            // rows have to be deleted or reassigned first.
            modelBuilder.Entity<sl_dystrybutor>()
                .HasMany(e => e.wielkoscis)
                .WithRequired(e => e.sl_dystrybutor)
                .HasForeignKey(e => e.wiel_Dystrybutor)
                .WillCascadeOnDelete(false);

            // Same rule for units: Entity Framework won't delete produkty rows with an
            // sl_jednostki row. Any produkty still pointing at it through the required p_Jednostka
            // must be handled before that row is deleted.
            modelBuilder.Entity<sl_jednostki>()
                .HasMany(e => e.produkties)
                .WithRequired(e => e.sl_jednostki)
                .HasForeignKey(e => e.p_Jednostka)
                .WillCascadeOnDelete(false);

            // dystrybutor_plik has two cascading parents: sl_pliki through the required dysc_Plik,
            // and sl_dystrybutor through dysc_Dystrybutor.
            modelBuilder.Entity<sl_pliki>()
                .HasMany(e => e.dystrybutor_plik)
                .WithRequired(e => e.sl_pliki)
                .HasForeignKey(e => e.dysc_Plik);

            modelBuilder.Entity<sl_pliki>()
                .HasMany(e => e.dystrybutor_plik_assembly)
                .WithOptional(e => e.sl_pliki)
                .HasForeignKey(e => e.dystpa_Typ)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_pliki>()
                .HasMany(e => e.plikis)
                .WithOptional(e => e.sl_pliki)
                .HasForeignKey(e => e.pl_Typ)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sl_poziom>()
                .HasMany(e => e.produkty_poziom)
                .WithOptional(e => e.sl_poziom)
                .HasForeignKey(e => e.ppoz_Poziom)
                .WillCascadeOnDelete();

            modelBuilder.Entity<vat>()
                .Property(e => e.vat_Stawka)
                .HasPrecision(15, 2);

            modelBuilder.Entity<vat>()
                .HasMany(e => e.vat_lang)
                .WithRequired(e => e.vat)
                .HasForeignKey(e => e.vatLang_Vat);

            modelBuilder.Entity<vat>()
                .HasOptional(e => e.vat1)
                .WithRequired(e => e.vat2);

            // vatLang_Stawka matches vat_Stawka at (15,2), so a rate copied from vat into vat_lang
            // keeps all its digits.
            modelBuilder.Entity<vat_lang>()
                .Property(e => e.vatLang_Stawka)
                .HasPrecision(15, 2);

            // wielw_Wielkosc is optional with no cascade. Deleting a wielkosci row leaves its
            // wielkosci_wartosci rows and nulls the key on those Entity Framework tracks.
            modelBuilder.Entity<wielkosci>()
                .HasMany(e => e.wielkosci_wartosci)
                .WithOptional(e => e.wielkosci)
                .HasForeignKey(e => e.wielw_Wielkosc);

            modelBuilder.Entity<wykluczenia>()
                .Property(e => e.wyk_Slowo)
                .IsUnicode(false);

            modelBuilder.Entity<zamowienia>()
                .Property(e => e.lz_Zaplacono)
                .HasPrecision(15, 2);

            // WithMany() with no argument makes the link one-way, so sklepy has no collection of
            // Document rows. No HasForeignKey is given, so Entity Framework finds the key column
            // by its own conventions. Cascade is on, so deleting a sklepy row deletes its Document
            // rows.
            modelBuilder.Entity<Document>()
                .HasOptional(s => s.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<Document_Processing>()
                .HasOptional(s => s.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            // Deleting a zamowienia row deletes its zamowienia_lines. zamowienia rows in turn
            // cascade from sklepy through lz_Sklep, so a sklepy delete reaches the lines in two
            // steps.
            modelBuilder.Entity<zamowienia_lines>()
                .HasOptional(s => s.zamowienia)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.statusy)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.st_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.zamowienia)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.lz_Sklep)
                .WillCascadeOnDelete();

            // delivery_cost has two cascading parents, a sklepy row and the row behind
            // Distributor. Deleting either one removes the delivery_cost rows that point at it.
            modelBuilder.Entity<delivery_cost>()
                .HasOptional(s => s.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<delivery_cost>()
                .HasOptional(s => s.Distributor)
                .WithMany()
                .WillCascadeOnDelete(true);

            // Like zamowienia_lines, zamowienia_adres rows are deleted along with the zamowienia
            // row they point at.
            modelBuilder.Entity<zamowienia_adres>()
                .HasOptional(s => s.Zamowienia)
                .WithMany()
                .WillCascadeOnDelete(true);

            // sl_delivery and sl_payment rows both go with their sl_dystrybutor row.
            modelBuilder.Entity<sl_delivery>()
               .HasOptional(s => s.sl_dystrybutor)
               .WithMany()
               .WillCascadeOnDelete(true);

            modelBuilder.Entity<sl_payment>()
              .HasOptional(s => s.sl_dystrybutor)
              .WithMany()
              .WillCascadeOnDelete(true);

            modelBuilder.Entity<dystrybutor_order>()
                .HasOptional(s => s.sl_dystrybutor)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<dystrybutor_order>()
                .HasOptional(s => s.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<Payment>()
                .HasOptional(s => s.Sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            // A Payments_Map row goes when either its sl_payment or its Payment is deleted.
            // sl_payment cascades from sl_dystrybutor and Payment from sklepy, so deleting either
            // of those reaches Payments_Map.
            modelBuilder.Entity<Payments_Map>()
                .HasOptional(s => s.sl_payment)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<Payments_Map>()
                .HasOptional(s => s.Payment)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<changed_Options>()
                .Property(e => e.Name)
                .IsUnicode(false);

            // Here dystrybutor_pole_pomoc is the principal. Deleting one of its rows deletes every
            // dystrybutor_pole row that refers to it. dystrybutor_pole_pomoc rows themselves
            // cascade from sl_dystrybutor, and dystrybutor_pole rows also cascade from sklepy.
            modelBuilder.Entity<dystrybutor_pole>()
                .HasOptional(s => s.dystrybutor_pole_pomoc)
                .WithMany()
                .WillCascadeOnDelete(true);
            // HasRequired makes the sklepy reference mandatory, so a CacheShop can't be saved
            // without one. Deleting the sklepy row deletes its CacheShop rows.
            modelBuilder.Entity<CacheShop>()
                .HasRequired(s => s.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);
        }
    }

}
