/*
 * Builds the Entity Framework 6 Code First mapping for the emow2s context, and the database schema
 * follows from it. It sets the precision and scale of decimal columns and maps some strings to
 * non-Unicode columns. It also wires the one-to-many and one-to-one relationships with their
 * foreign keys and delete behaviour. The sklepy entity is the parent of most relationships, so
 * deleting a shop row cascades through much of the schema. Later blocks configure relationships
 * from the child side without an inverse collection. Whether each relationship cascades is set
 * either explicitly or, for required relationships, by EF's defaults.
 */
namespace wapro2sklep.model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class emow2s : DbContext
    {
        /// <summary>
        /// EF6 calls this once per context type, when the model is first built, and then caches the
        /// model for the life of the AppDomain. An edit here therefore takes effect only after a
        /// restart, and it changes the schema that EF expects the database to have. The calls are
        /// independent fluent configurations, and their order inside the method does not change the
        /// resulting model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // HasPrecision(19, 4) maps the decimal to decimal(19,4): 19 digits in total, 4 of them
            // after the point, leaving 15 before it. For example, 123456789012345.6789 fits, but a
            // fifth decimal place cannot be stored exactly.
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

            // Sales use (15, 2): 13 integer digits and 2 decimals, so 1234.56 fits but 1234.567
            // does not keep its last digit.
            modelBuilder.Entity<allegro_aukcje>()
                .Property(e => e.au_Sprzedaz)
                .HasPrecision(15, 2);

            // This relationship is required and makes no WillCascadeOnDelete call. EF6's default
            // convention enables cascade delete for required one-to-many relationships, so
            // deleting an auction also deletes its aut_Aukcja transaction rows. aut_Aukcja must be
            // non-nullable.
            modelBuilder.Entity<allegro_aukcje>()
                .HasMany(e => e.allegro_aukcje_trans)
                .WithRequired(e => e.allegro_aukcje)
                .HasForeignKey(e => e.aut_Aukcja);

            // With WithOptional the foreign key szp_Aukcja may be null. Cascade is off by default
            // for optional relationships, and WillCascadeOnDelete() turns it on. Deleting an
            // auction therefore removes its template-auction rows instead of leaving them with a
            // null key. The same rows also cascade from allegro_szablony through szp_Szablon, so
            // deleting either parent removes them.
            modelBuilder.Entity<allegro_aukcje>()
                .HasMany(e => e.allegro_szablony_aukcje)
                .WithOptional(e => e.allegro_aukcje)
                .HasForeignKey(e => e.szp_Aukcja)
                .WillCascadeOnDelete();

            // allegro_kategorie_mapa rows hang off both a price list (akm_Cennik) and a template
            // (akm_Szablon). Both keys are nullable and cascade, so a mapping row disappears when
            // either of its parents is deleted.
            modelBuilder.Entity<allegro_cenniki>()
                .HasMany(e => e.allegro_kategorie_mapa)
                .WithOptional(e => e.allegro_cenniki)
                .HasForeignKey(e => e.akm_Cennik)
                .WillCascadeOnDelete();

            // Required, with no explicit cascade: under EF6's default convention, price-list
            // settings are deleted together with their price list.
            modelBuilder.Entity<allegro_cenniki>()
                .HasMany(e => e.allegro_cenniki_ustawienia)
                .WithRequired(e => e.allegro_cenniki)
                .HasForeignKey(e => e.cenp_Cennik);

            // The ak_Od/ak_Do bounds and the ak_Koszt cost share decimal(19,4), so comparing or
            // storing them keeps the same 4-decimal scale.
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

            // A one-to-one relationship in this HasOptional/WithRequired form has no separate
            // foreign key column. The dependent's primary key doubles as the foreign key, so the
            // two related rows carry the same key value. Because both ends are the same type, both
            // rows live in the same table.
            modelBuilder.Entity<allegro_produkty_kategorie>()
                .HasOptional(e => e.allegro_produkty_kategorie1)
                .WithRequired(e => e.allegro_produkty_kategorie2);

            // IsUnicode(false) maps the string to varchar rather than nvarchar. Characters that
            // the column's collation code page cannot represent are not stored as given.
            modelBuilder.Entity<allegro_szablony>()
                .Property(e => e.sz_Wartosc)
                .IsUnicode(false);

            modelBuilder.Entity<allegro_szablony>()
                .HasMany(e => e.allegro_kategorie_mapa)
                .WithOptional(e => e.allegro_szablony)
                .HasForeignKey(e => e.akm_Szablon)
                .WillCascadeOnDelete();

            modelBuilder.Entity<allegro_szablony>()
                .HasMany(e => e.allegro_szablony_aukcje)
                .WithOptional(e => e.allegro_szablony)
                .HasForeignKey(e => e.szp_Szablon)
                .WillCascadeOnDelete();

            // aw_Cena and aw_CenaSprzedazy both use (19, 4), so arithmetic between them works at
            // the same scale.
            modelBuilder.Entity<allegro_wirtualne>()
                .Property(e => e.aw_Cena)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_wirtualne>()
                .Property(e => e.aw_Opis)
                .IsUnicode(false);

            modelBuilder.Entity<allegro_wirtualne>()
                .Property(e => e.aw_CenaSprzedazy)
                .HasPrecision(19, 4);

            modelBuilder.Entity<allegro_wirtualne>()
                .HasMany(e => e.allegro_wirtualne_zestawy)
                .WithOptional(e => e.allegro_wirtualne)
                .HasForeignKey(e => e.awz_Wirtualne)
                .WillCascadeOnDelete();

            // awz_Mnoznik also gets (19, 4), allowing fractional multipliers such as 0.5 or
            // 2.2500.
            modelBuilder.Entity<allegro_wirtualne_zestawy>()
                .Property(e => e.awz_Mnoznik)
                .HasPrecision(19, 4);

            // cechy_produkty rows also cascade from sklepy through cp_Sklep, so a row is removed
            // when either its feature or its shop is deleted.
            modelBuilder.Entity<cechy>()
                .HasMany(e => e.cechy_produkty)
                .WithOptional(e => e.cechy)
                .HasForeignKey(e => e.cp_Cecha)
                .WillCascadeOnDelete();

            modelBuilder.Entity<cechy>()
                .HasMany(e => e.cechy_wartosci)
                .WithOptional(e => e.cechy)
                .HasForeignKey(e => e.cw_Cecha)
                .WillCascadeOnDelete();

            modelBuilder.Entity<config>()
                .HasMany(e => e.config_pola)
                .WithOptional(e => e.config)
                .HasForeignKey(e => e.cp_Config)
                .WillCascadeOnDelete();

            modelBuilder.Entity<czas_typ>()
                .HasMany(e => e.czas_realizacji)
                .WithOptional(e => e.czas_typ)
                .HasForeignKey(e => e.czasr_Typ)
                .WillCascadeOnDelete();

            modelBuilder.Entity<EventLog>()
                .Property(e => e.ev_Msg)
                .IsUnicode(false);

            // The same shared-primary-key one-to-one as for allegro_produkty_kategorie: related
            // language rows carry the same key value.
            modelBuilder.Entity<language>()
                .HasOptional(e => e.language1)
                .WithRequired(e => e.language2);

            // language_sklep rows have two nullable, cascading parents: the language (langs_Lang)
            // and the shop (langs_Sklep, configured below).
            modelBuilder.Entity<language>()
                .HasMany(e => e.language_sklep)
                .WithOptional(e => e.language)
                .HasForeignKey(e => e.langs_Lang)
                .WillCascadeOnDelete();

            // psk_Cena uses (15, 4), which allows only 11 integer digits. That is a narrower range
            // than the (19, 4) prices used for the auction entities.
            modelBuilder.Entity<produkty_sklep>()
                .Property(e => e.psk_Cena)
                .HasPrecision(15, 4);

            modelBuilder.Entity<produkty_sklep>()
                .Property(e => e.psk_Ilosc)
                .HasPrecision(19, 4);

            // The sklepy blocks make the shop the parent of most tables. Each optional
            // relationship here enables cascade explicitly, and each required one cascades by
            // EF6's default convention. Deleting one shop row can therefore remove auctions,
            // products, categories, logs and settings in a single statement.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.allegro_aukcje)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.au_Sklep)
                .WillCascadeOnDelete();

            // Required, with the cascade left to the default convention. pd_Sklep must always hold
            // an existing shop key, and the extra fields go when their shop does.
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
                .HasMany(e => e.allegro_wirtualne)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.aw_SklepId)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.atrybuty)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.atr_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.atrybuty_produkty)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.atrw_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.cechy_produkty)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.cp_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.czas_realizacji)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.czasr_Sklep)
                .WillCascadeOnDelete();

            // eksport_faktur, filtr, handlowcy, magazyny_kolejnosc, producent, produkty_zdjecia,
            // stany and zdjecia_w_sklepie are required children. Each needs a non-null shop key
            // and is deleted with the shop under the default convention.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.eksport_faktur)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.eksz_Sklep);

            // EventLog is configured against sklepy both here, through the sklepy.EventLog
            // collection and ev_Sklep, and again from the EventLog side further down.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.EventLog)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.ev_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.filtr)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.filtr_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.flaga_wejscie)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.flagw_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.handlowcy)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.han_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.kategorie)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.kat_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.kategorie_prowizja)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.kp_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.kontrahenci)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.kh_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.language_sklep)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.langs_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.lokalizacje)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.lokal_SklepId)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.magazyny_kolejnosc)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.mag_SklepId);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.parametry)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.par_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.producent)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.producent_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.produkty)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.pro_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.produkty_powiazane)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.propod_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.produkty_sklep)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.psk_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.produkty_zdjecia)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.pz_Sklep);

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
                .HasMany(e => e.spedytorzy)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.sped_Sklep)
                .WillCascadeOnDelete();

            // stany and statusy both name their key st_Sklep. They are separate entity types, so
            // each property maps to its own table's column.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.stany)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.st_Sklep);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.statusy)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.st_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.uwagi)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.u_Sklep)
                .WillCascadeOnDelete();

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.wyslane)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.log_Sklep)
                .WillCascadeOnDelete();

            // zws_IdUstawienia is the foreign key property that holds the sklepy key in this
            // relationship.
            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.zdjecia_w_sklepie)
                .WithRequired(e => e.sklepy)
                .HasForeignKey(e => e.zws_IdUstawienia);

            modelBuilder.Entity<sklepy>()
                .HasMany(e => e.sklepy_zdjecie)
                .WithOptional(e => e.sklepy)
                .HasForeignKey(e => e.zo_Sklep)
                .WillCascadeOnDelete();

            // uwagi rows cascade both from sl_uwagi through u_Klucz and from sklepy through
            // u_Sklep.
            modelBuilder.Entity<sl_uwagi>()
                .HasMany(e => e.uwagi)
                .WithOptional(e => e.sl_uwagi)
                .HasForeignKey(e => e.u_Klucz)
                .WillCascadeOnDelete();

            // lz_Zaplacono uses (15, 2), matching au_Sprzedaz: 13 integer digits and 2 decimals.
            modelBuilder.Entity<zamowienia>()
                .Property(e => e.lz_Zaplacono)
                .HasPrecision(15, 2);

            // upd_Stan uses (18, 2), for example 1250.75, so stock quantities keep only two
            // decimal places.
            modelBuilder.Entity<update_warehouse>()
                .Property(e => e.upd_Stan)
                .HasPrecision(18, 2);

            // From here on, relationships are configured from the child side. WithMany() has no
            // inverse collection on the parent, and with no HasForeignKey call EF chooses the
            // foreign key by its naming convention. If no property matches, EF adds a key column
            // of its own. HasOptional makes that key nullable, and WillCascadeOnDelete(true)
            // deletes the child with its parent.
            modelBuilder.Entity<PaymentMap>()
                .HasOptional(e => e.Sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<zamowienia_lines>()
                .HasOptional(e => e.zamowienia)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<status_mapa>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            // status_mapa has two optional parents, the shop and status_program, and each
            // cascades. Deleting either parent removes the mapping row.
            modelBuilder.Entity<status_mapa>()
                .HasOptional(e => e.status_program)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<opis>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<statusy_produktu>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<Source>()
                .HasOptional(e => e.Sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<tax_map>()
                .HasOptional(e => e.Sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<permanent_error>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<status_msg>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<documents_export>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<documents_map>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<linked_server>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<additional_field>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<EventLog>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            // HasRequired makes the foreign key non-nullable. The explicit cascade matches what
            // the default convention would give, so a category's mapping rows are deleted with it.
            modelBuilder.Entity<kategorie_mapa>()
                .HasRequired(e => e.kategorie)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<sl_cechy>()
                .HasRequired(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<zamowienia>()
                .HasRequired(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<kategorie_mapa_produkty>()
                .HasRequired(e => e.kategorie)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<CacheShop>()
                .HasRequired(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            // AppSetting requires both a shop and a user, and both relationships cascade. A
            // settings row is therefore removed when either its shop or its user is deleted.
            modelBuilder.Entity<AppSetting>()
                .HasRequired(e => e.Sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<AppSetting>()
                .HasRequired(e => e.Users)
                .WithMany()
                .WillCascadeOnDelete(true);

            // AppAccess likewise requires both a user and a menu. Deleting either one removes the
            // access rows that point at it.
            modelBuilder.Entity<AppAccess>()
                .HasRequired(e => e.Users)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<AppAccess>()
                .HasRequired(e => e.Menus)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<MarketPlace>()
                .HasRequired(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            // Shipping rows cascade from the shop, but a Delivery's link to a Shipping row does
            // not cascade, as configured below.
            modelBuilder.Entity<Shipping>()
                .HasRequired(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<waybill>()
                .HasOptional(e => e.sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);

            // DeliveryUser rows cascade from both AppUser and Delivery, each through a nullable
            // key.
            modelBuilder.Entity<DeliveryUser>()
                .HasOptional(e => e.AppUser)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<DeliveryUser>()
                .HasOptional(e => e.Delivery)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<Printer>()
                .HasOptional(e => e.Settings)
                .WithMany()
                .WillCascadeOnDelete(true);

            modelBuilder.Entity<Pack>()
                .HasOptional(e => e.Users)
                .WithMany()
                .WillCascadeOnDelete(true);

            // waybill_state rows go when their waybill does. Waybills themselves cascade from the
            // shop through the block above, so deleting a shop can reach waybill states in two
            // steps.
            modelBuilder.Entity<waybill_state>()
                .HasOptional(e => e.Waybills)
                .WithMany()
                .WillCascadeOnDelete(true);

            // This is the only relationship here with cascade explicitly off. Deleting a Shipping
            // row leaves its Delivery rows in place. EF sets their nullable key to null only for
            // dependents that are loaded in the context, and the database rejects the delete while
            // any unloaded Delivery row still references that Shipping row.
            modelBuilder.Entity<Delivery>()
                .HasOptional(e => e.Shipping)
                .WithMany()
                .WillCascadeOnDelete(false);

            // DeliveryMap rows cascade from Delivery. They are not reached by a Shipping delete,
            // because the Delivery-to-Shipping link does not cascade.
            modelBuilder.Entity<DeliveryMap>()
                .HasOptional(e => e.Delivery)
                .WithMany()
                .WillCascadeOnDelete(true);

            // Queue entries are optional children of the shop and are deleted with it.
            modelBuilder.Entity<queue>()
                .HasOptional(e => e.Sklepy)
                .WithMany()
                .WillCascadeOnDelete(true);
        }
    }
}
