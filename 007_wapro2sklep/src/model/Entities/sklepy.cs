/*
 * Holds one shop setting and is the parent that many other tables hang on. Each of its 35
 * collections lists the rows of one entity that refer to a shop. Entities such as eksport_faktur
 * and wyslane mark their shop column with ForeignKey, so the reference resolves to this row.
 * Besides the collections it keeps a name, a default flag, a web service address, company data and
 * the fields the settings screen reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table sklepy, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.sklepy).
    [Table("sklepy")]
    public partial class sklepy
    {
        /// <summary>
        /// s_Id is the value that shop columns in other tables hold, such as eksz_Sklep and
        /// log_Sklep, whose ForeignKey attributes name the sklepy navigation.
        /// </summary>
        [Key]
        public int s_Id { get; set; }
        [StringLength(50)]
        public string s_Nazwa { get; set; }
        /// <summary>
        /// Nullable, so a shop may carry true, false or no default flag at all.
        /// </summary>
        public Nullable<bool> s_Default { get; set; }
        /// <summary>
        /// Allows 255 characters, where the shop and company names allow 50.
        /// </summary>
        [StringLength(255)]
        public string s_Webserwis { get; set; }
        /// <summary>
        /// Company number and company name sit side by side, and both are optional.
        /// </summary>
        public Nullable<int> s_IdFirmy { get; set; }
        [StringLength(50)]
        public string s_NazwaFirmy { get; set; }
        // Shop (setting) switched on (1), its kind (e.g. "EU_VAT"), login, and its sales channel: the settings screen's VAT map and source list read them.
        public Nullable<int> s_Wlaczony { get; set; }
        [StringLength(50)]
        public string s_Typ { get; set; }
        [StringLength(255)]
        public string s_Login { get; set; }
        [StringLength(255)]
        public string kanalsprzedazy { get; set; }
        /// <summary>
        /// Every collection starts as an empty HashSet, so code can add child rows to a newly built
        /// shop without a null check. Because they are virtual, the context's proxies can load them
        /// lazily when that is switched on.
        /// </summary>
        public virtual ICollection<allegro_aukcje> allegro_aukcje { get; set; } = new HashSet<allegro_aukcje>();
        public virtual ICollection<allegro_pola_dodatkowe> allegro_pola_dodatkowe { get; set; } = new HashSet<allegro_pola_dodatkowe>();
        public virtual ICollection<allegro_produkty> allegro_produkty { get; set; } = new HashSet<allegro_produkty>();
        public virtual ICollection<allegro_produkty_kategorie> allegro_produkty_kategorie { get; set; } = new HashSet<allegro_produkty_kategorie>();
        public virtual ICollection<allegro_wirtualne> allegro_wirtualne { get; set; } = new HashSet<allegro_wirtualne>();
        public virtual ICollection<atrybuty> atrybuty { get; set; } = new HashSet<atrybuty>();
        public virtual ICollection<atrybuty_produkty> atrybuty_produkty { get; set; } = new HashSet<atrybuty_produkty>();
        public virtual ICollection<cechy_produkty> cechy_produkty { get; set; } = new HashSet<cechy_produkty>();
        public virtual ICollection<czas_realizacji> czas_realizacji { get; set; } = new HashSet<czas_realizacji>();
        /// <summary>
        /// The inverse of eksport_faktur.sklepy. Since that table's key includes the shop, the same
        /// eksz_Id can show up here for each shop separately.
        /// </summary>
        public virtual ICollection<eksport_faktur> eksport_faktur { get; set; } = new HashSet<eksport_faktur>();
        public virtual ICollection<EventLog> EventLog { get; set; } = new HashSet<EventLog>();
        public virtual ICollection<filtr> filtr { get; set; } = new HashSet<filtr>();
        public virtual ICollection<flaga_wejscie> flaga_wejscie { get; set; } = new HashSet<flaga_wejscie>();
        public virtual ICollection<handlowcy> handlowcy { get; set; } = new HashSet<handlowcy>();
        public virtual ICollection<kategorie> kategorie { get; set; } = new HashSet<kategorie>();
        public virtual ICollection<kategorie_prowizja> kategorie_prowizja { get; set; } = new HashSet<kategorie_prowizja>();
        public virtual ICollection<kontrahenci> kontrahenci { get; set; } = new HashSet<kontrahenci>();
        public virtual ICollection<language_sklep> language_sklep { get; set; } = new HashSet<language_sklep>();
        public virtual ICollection<lokalizacje> lokalizacje { get; set; } = new HashSet<lokalizacje>();
        public virtual ICollection<magazyny_kolejnosc> magazyny_kolejnosc { get; set; } = new HashSet<magazyny_kolejnosc>();
        public virtual ICollection<parametry> parametry { get; set; } = new HashSet<parametry>();
        public virtual ICollection<producent> producent { get; set; } = new HashSet<producent>();
        public virtual ICollection<produkty> produkty { get; set; } = new HashSet<produkty>();
        public virtual ICollection<produkty_powiazane> produkty_powiazane { get; set; } = new HashSet<produkty_powiazane>();
        public virtual ICollection<produkty_sklep> produkty_sklep { get; set; } = new HashSet<produkty_sklep>();
        public virtual ICollection<produkty_zdjecia> produkty_zdjecia { get; set; } = new HashSet<produkty_zdjecia>();
        /// <summary>
        /// Named settings of this shop, each with a path, a value and a display name.
        /// </summary>
        public virtual ICollection<sklepy_ustawienia> sklepy_ustawienia { get; set; } = new HashSet<sklepy_ustawienia>();
        public virtual ICollection<sl_czas_realizacji> sl_czas_realizacji { get; set; } = new HashSet<sl_czas_realizacji>();
        public virtual ICollection<spedytorzy> spedytorzy { get; set; } = new HashSet<spedytorzy>();
        public virtual ICollection<stany> stany { get; set; } = new HashSet<stany>();
        public virtual ICollection<statusy> statusy { get; set; } = new HashSet<statusy>();
        public virtual ICollection<uwagi> uwagi { get; set; } = new HashSet<uwagi>();
        /// <summary>
        /// The inverse of wyslane.sklepy, linked through log_Sklep; a log row with no shop stays
        /// out of every shop's list.
        /// </summary>
        public virtual ICollection<wyslane> wyslane { get; set; } = new HashSet<wyslane>();
        public virtual ICollection<zdjecia_w_sklepie> zdjecia_w_sklepie { get; set; } = new HashSet<zdjecia_w_sklepie>();
        public virtual ICollection<sklepy_zdjecie> sklepy_zdjecie { get; set; } = new HashSet<sklepy_zdjecie>();
    }
}
