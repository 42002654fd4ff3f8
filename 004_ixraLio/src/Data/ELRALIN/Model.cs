/*
 * Declares the ELRALIN data model as plain entity classes whose data-annotation attributes set
 * table names, primary keys, key generation, column types and text length limits. Scalar
 * properties hold column values; Nullable<T> marks columns that may be null, while non-nullable
 * value types always carry a value, defaulting to 0 or false. Virtual properties expose related
 * entities, with a single reference on one side and an ICollection on the other. Many classes
 * point back to sklepy, and sl_dystrybutor collects several distributor tables in the same way.
 * Constructors fill their collections with empty HashSets, so related rows can be added to a new
 * entity straight away.
 */
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
/// <summary>
/// Each row links one file name to a product through pz_Produkt; every column except the key may be
/// null.
/// </summary>
public class produkty_Zdjecia
{

    [Key]
    public long pz_Id { get; set; }

    public Nullable<long> pz_Produkt { get; set; }

    public Nullable<bool> pz_Domyslne { get; set; }

    public Nullable<System.DateTime> pz_Data { get; set; }

    /// <summary>
    /// StringLength(255) makes a longer file name fail data-annotation validation, and mapping
    /// tools commonly use it as the column size.
    /// </summary>
    [StringLength(255)]
    public string pz_Plik { get; set; }

    [StringLength(32)]
    public string pz_SK { get; set; }

    public Nullable<int> pz_Dystrybutor { get; set; }

    public Nullable<int> pz_Atrybut { get; set; }



    /// <summary>
    /// Virtual so a proxy-generating ORM can override it to load the related product lazily; it
    /// stays null until set or loaded.
    /// </summary>
    public virtual produkty produkty { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
/// <summary>
/// Each row records an event for one product. It holds the product, distributor, price key, date,
/// batch string and two optional flags.
/// </summary>
public class produkty_zmiana
{

    [Key]
    public long pcz_Id { get; set; }

    public Nullable<long> pcz_Produkt { get; set; }

    public Nullable<int> pcz_Dystrybutor { get; set; }

    public Nullable<long> pcz_CenaId { get; set; }

    public Nullable<System.DateTime> pcz_Data { get; set; }

    /// <summary>
    /// Limited to 64 characters, so longer batch identifiers fail validation.
    /// </summary>
    [StringLength(64)]
    public string pcz_Paczka { get; set; }

    /// <summary>
    /// A Nullable&lt;bool&gt; has three states: true, false and null. Code reading it must choose
    /// how to treat null, for example with GetValueOrDefault(), which yields false.
    /// </summary>
    public Nullable<bool> pcz_MetodaDokladna { get; set; }

    public Nullable<bool> pcz_Ukryj { get; set; }



    public virtual produkty produkty { get; set; }

}
}

namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// The explicit table name fixes the mapping to "sklepy", whatever pluralisation or naming
    /// convention the context applies to other classes.
    /// </summary>
    [Table("sklepy")]
public class sklepy
{

    /// <summary>
    /// Each collection is created empty here, so callers can Add related rows to a new shop before
    /// it is saved without a null check. A HashSet ignores a second Add of the same instance.
    /// </summary>
    public sklepy()
    {

        this.allegro_aukcje = new HashSet<allegro_aukcje>();

        this.allegro_pola_dodatkowe = new HashSet<allegro_pola_dodatkowe>();

        this.allegro_produkty = new HashSet<allegro_produkty>();

        this.allegro_produkty_kategorie = new HashSet<allegro_produkty_kategorie>();

        this.dystrybutor_rabat = new HashSet<dystrybutor_rabat>();

        this.dystrybutor_sklep = new HashSet<dystrybutor_sklep>();

        this.dystrybutor_status = new HashSet<dystrybutor_status>();

        this.EventLogs = new HashSet<EventLog>();

        this.istore_atrybuty = new HashSet<istore_atrybuty>();

        this.istore_warianty = new HashSet<istore_warianty>();

        this.kategories = new HashSet<kategorie>();

        this.kategorie_iStore = new HashSet<kategorie_iStore>();

        this.lokalizacjes = new HashSet<lokalizacje>();

        this.marzas = new HashSet<marza>();

        this.marza_szablon = new HashSet<marza_szablon>();

        this.parametries = new HashSet<parametry>();

        this.plikis = new HashSet<pliki>();

        this.producents = new HashSet<producent>();

        this.producent_sklep = new HashSet<producent_sklep>();

        this.produkties = new HashSet<produkty>();

        this.produkty_sklep = new HashSet<produkty_sklep>();

        this.sklepy_ustawienia = new HashSet<sklepy_ustawienia>();

        this.sl_czas_realizacji = new HashSet<sl_czas_realizacji>();

        this.sl_sklep_status = new HashSet<sl_sklep_status>();

        this.wielkoscis = new HashSet<wielkosci>();

        this.wykluczenias = new HashSet<wykluczenia>();

        this.sklepy_zdjecie = new HashSet<sklepy_zdjecie>();

    }


    /// <summary>
    /// Plain int key with no DatabaseGenerated attribute, so the default key handling of the
    /// mapping layer applies. Compare sl_dystrybutor, whose key must be supplied.
    /// </summary>
    [Key]
    public int s_Id { get; set; }

    [StringLength(50)]
    public string s_Nazwa { get; set; }

    /// <summary>
    /// Nullable flag; a shop with null here is neither marked default nor explicitly non-default.
    /// </summary>
    public Nullable<bool> s_Default { get; set; }

    [StringLength(255)]
    public string s_Webserwis { get; set; }

    public Nullable<int> s_IdFirmy { get; set; }

    [StringLength(50)]
    public string s_NazwaFirmy { get; set; }



    /// <summary>
    /// Collection side of the shop relationship; each member is a row whose reference points back
    /// to this shop.
    /// </summary>
    public virtual ICollection<allegro_aukcje> allegro_aukcje { get; set; }

    public virtual ICollection<allegro_pola_dodatkowe> allegro_pola_dodatkowe { get; set; }

    public virtual ICollection<allegro_produkty> allegro_produkty { get; set; }

    public virtual ICollection<allegro_produkty_kategorie> allegro_produkty_kategorie { get; set; }

    public virtual ICollection<dystrybutor_pole> dystrybutor_pole { get; set; }

    public virtual ICollection<dystrybutor_rabat> dystrybutor_rabat { get; set; }

    public virtual ICollection<dystrybutor_sklep> dystrybutor_sklep { get; set; }

    public virtual ICollection<dystrybutor_status> dystrybutor_status { get; set; }

    public virtual ICollection<EventLog> EventLogs { get; set; }

    public virtual ICollection<istore_atrybuty> istore_atrybuty { get; set; }

    public virtual ICollection<istore_warianty> istore_warianty { get; set; }

    public virtual ICollection<kategorie> kategories { get; set; }

    public virtual ICollection<kategorie_iStore> kategorie_iStore { get; set; }

    public virtual ICollection<lokalizacje> lokalizacjes { get; set; }

    public virtual ICollection<marza> marzas { get; set; }

    public virtual ICollection<marza_szablon> marza_szablon { get; set; }

    public virtual ICollection<parametry> parametries { get; set; }

    public virtual ICollection<pliki> plikis { get; set; }

    public virtual ICollection<producent> producents { get; set; }

    public virtual ICollection<producent_sklep> producent_sklep { get; set; }

    public virtual ICollection<produkty> produkties { get; set; }

    public virtual ICollection<produkty_sklep> produkty_sklep { get; set; }

    public virtual ICollection<sklepy_ustawienia> sklepy_ustawienia { get; set; }

    public virtual ICollection<sl_czas_realizacji> sl_czas_realizacji { get; set; }

    public virtual ICollection<sl_sklep_status> sl_sklep_status { get; set; }

    public virtual ICollection<wielkosci> wielkoscis { get; set; }

    public virtual ICollection<wykluczenia> wykluczenias { get; set; }

    public virtual ICollection<sklepy_zdjecie> sklepy_zdjecie { get; set; }

    public virtual ICollection<zamowienia> zamowienia { get; set; }

    public virtual ICollection<statusy> statusy { get; set; }
}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
public class sklepy_ustawienia
{

    [Key]
    public int su_Id { get; set; }

    public Nullable<int> su_Sklep { get; set; }

    [StringLength(255)]
    public string su_Name { get; set; }

    [StringLength(255)]
    public string su_Path { get; set; }

    public string su_Value { get; set; }

    [StringLength(200)]
    public string su_DisplayName { get; set; }



    public virtual sklepy sklepy { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
public class sklepy_zdjecie
{

    [Key]
    public int zo_Id { get; set; }

    public Nullable<int> zo_Sklep { get; set; }

    public Nullable<int> zo_IdObrazka { get; set; }

    public Nullable<int> zo_IdProduktu { get; set; }

    [StringLength(32)]
    public string zo_SK { get; set; }



    public virtual sklepy sklepy { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
public class sl_czas_realizacji
{

    [Key]
    public int scr_Id { get; set; }

    public Nullable<int> scr_Sklep { get; set; }

    public Nullable<int> scr_SklepId { get; set; }

    [StringLength(255)]
    public string scr_Nazwa { get; set; }



    public virtual sklepy sklepy { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
public class sl_dystrybutor
{

    /// <summary>
    /// Starts every distributor collection empty, so a new distributor can gather files, discounts,
    /// prices and exports before it is saved.
    /// </summary>
    public sl_dystrybutor()
    {

        this.dystrybutor_plik = new HashSet<dystrybutor_plik>();

        this.dystrybutor_plik_assembly = new HashSet<dystrybutor_plik_assembly>();

        this.dystrybutor_pole_pomoc = new HashSet<dystrybutor_pole_pomoc>();

        this.dystrybutor_rabat = new HashSet<dystrybutor_rabat>();

        this.dystrybutor_sklep = new HashSet<dystrybutor_sklep>();

        this.dystrybutor_status = new HashSet<dystrybutor_status>();

        this.kategories = new HashSet<kategorie>();

        this.plikis = new HashSet<pliki>();

        this.produkty_Ceny = new HashSet<produkty_Ceny>();

        this.produkty_Eksport = new HashSet<produkty_Eksport>();

        this.wielkoscis = new HashSet<wielkosci>();

    }


    /// <summary>
    /// DatabaseGeneratedOption.None means the database does not create this key. Every new
    /// sl_dystrybutor needs a unique dyst_Id set by the caller, or inserts collide on the default
    /// 0.
    /// </summary>
    [Key]
    [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
    public int dyst_Id { get; set; }

    [StringLength(50)]
    public string dyst_Nazwa { get; set; }

    public Nullable<bool> dyst_Widok { get; set; }

    [StringLength(255)]
    public string dyst_Dostepnosc { get; set; }

    public Nullable<bool> dyst_System { get; set; }

    /// <summary>
    /// Prefix text is capped at 10 characters.
    /// </summary>
    [StringLength(10)]
    public string dyst_Prefiks { get; set; }

    public Nullable<int> dyst_Branza { get; set; }



    public virtual dystrybutor_assembly dystrybutor_assembly { get; set; }

    public virtual dystrybutor_branza dystrybutor_branza { get; set; }

    public virtual ICollection<dystrybutor_plik> dystrybutor_plik { get; set; }

    public virtual ICollection<dystrybutor_plik_assembly> dystrybutor_plik_assembly { get; set; }

    public virtual ICollection<dystrybutor_pole_pomoc> dystrybutor_pole_pomoc { get; set; }

    public virtual ICollection<dystrybutor_rabat> dystrybutor_rabat { get; set; }

    public virtual ICollection<dystrybutor_sklep> dystrybutor_sklep { get; set; }

    public virtual ICollection<dystrybutor_status> dystrybutor_status { get; set; }

    public virtual ICollection<kategorie> kategories { get; set; }

    public virtual ICollection<pliki> plikis { get; set; }

    public virtual ICollection<produkty_Ceny> produkty_Ceny { get; set; }

    public virtual ICollection<produkty_Eksport> produkty_Eksport { get; set; }

    public virtual ICollection<wielkosci> wielkoscis { get; set; }
}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
/// <summary>
/// Lookup of names keyed by caller-chosen ids. As with sl_dystrybutor, en_Id is not generated, so
/// inserts must set it.
/// </summary>
public class sl_engine
{

    [Key]
    [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
    public int en_Id { get; set; }

    [StringLength(50)]
    public string en_Nazwa { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
/// <summary>
/// Unit lookup; its produkties collection lists the products that reference each unit and starts
/// empty.
/// </summary>
public class sl_jednostki
{

    public sl_jednostki()
    {

        this.produkties = new HashSet<produkty>();

    }


    [Key]
    public int jed_Id { get; set; }

    /// <summary>
    /// Required rejects null and, by default, an empty string as well; StringLength then limits the
    /// name to 32 characters.
    /// </summary>
    [Required]
    [StringLength(32)]
    public string jed_Nazwa { get; set; }



    public virtual ICollection<produkty> produkties { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
/// <summary>
/// No [Key] is declared here. The lower-case id property is the one a name-based key convention
/// would pick, while kol_Id is an ordinary required text column.
/// </summary>
public class sl_kolory
{

    public int id { get; set; }

    [Required]
    [StringLength(20)]
    public string kol_Id { get; set; }

    [Required]
    [StringLength(50)]
    public string kol_Nazwa { get; set; }

    [Required]
    [StringLength(50)]
    public string kol_Wartosc { get; set; }

    /// <summary>
    /// Non-nullable int, so an unset value saves as 0 rather than null.
    /// </summary>
    public int kol_Sklep { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Another lookup whose key plt_Id must be set by the caller. Its three collections start
    /// empty.
    /// </summary>
    public class sl_pliki
    {

        public sl_pliki()
        {

            this.dystrybutor_plik = new HashSet<dystrybutor_plik>();

            this.dystrybutor_plik_assembly = new HashSet<dystrybutor_plik_assembly>();

            this.plikis = new HashSet<pliki>();

        }


        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int plt_Id { get; set; }

        [StringLength(50)]
        public string plt_Nazwa { get; set; }

        public Nullable<bool> plt_Widok { get; set; }

        public Nullable<bool> plt_User { get; set; }



        public virtual ICollection<dystrybutor_plik> dystrybutor_plik { get; set; }

        public virtual ICollection<dystrybutor_plik_assembly> dystrybutor_plik_assembly { get; set; }

        public virtual ICollection<pliki> plikis { get; set; }
    }
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
public class sl_poziom
{

    public sl_poziom()
    {

        this.produkty_poziom = new HashSet<produkty_poziom>();

    }


    [Key]
    public int poz_Id { get; set; }

    [StringLength(50)]
    public string poz_Nazwa { get; set; }

    /// <summary>
    /// Nullable decimal; null leaves the level's value unset, which is not the same as 0.
    /// </summary>
    public Nullable<decimal> poz_Marza { get; set; }



    public virtual ICollection<produkty_poziom> produkty_poziom { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
/// <summary>
/// Like sl_kolory, this class has no [Key] attribute and exposes a lower-case id next to a required
/// text code rozm_Id.
/// </summary>
public class sl_rozmiary
{

    public int id { get; set; }

    [Required]
    [StringLength(10)]
    public string rozm_Id { get; set; }

    [Required]
    [StringLength(50)]
    public string rozm_Nazwa { get; set; }

    public Nullable<int> rozm_Dystrybutor { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
/// <summary>
/// Shop-scoped status names. Both text columns are required, so a row needs a non-empty name and a
/// non-empty external id.
/// </summary>
public class sl_sklep_status
{

    [Key]
    public int stat_id { get; set; }

    public Nullable<int> stat_Sklep { get; set; }

    [Required]
    [StringLength(50)]
    public string stat_Nazwa { get; set; }

    [Required]
    [StringLength(50)]
    public string stat_ObceId { get; set; }



    public virtual sklepy sklepy { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Status definitions per shop, holding message bodies, a subject, an e-mail and a set of
    /// optional flags and numbers.
    /// </summary>
    [Table("statusy")]
public class statusy
{
    [Key]
    public int st_Id { get; set; }

    public Nullable<int> st_Sklep { get; set; }

    public Nullable<int> st_SklepId { get; set; }

    [StringLength(255)]
    public string st_Nazwa { get; set; }

    /// <summary>
    /// Mapped to the SQL Server ntext type, so there is no StringLength cap on the message body.
    /// The same applies to st_HTML and st_msgSMS.
    /// </summary>
    [Column(TypeName = "ntext")]
    public string st_Komunikat { get; set; }

    [Column(TypeName = "ntext")]
    public string st_HTML { get; set; }

    public Nullable<bool> st_SMS { get; set; }

    [Column(TypeName = "ntext")]
    public string st_msgSMS { get; set; }

    [StringLength(255)]
    public string st_Subject { get; set; }

    /// <summary>
    /// Nullable int; null and 0 are different stored values.
    /// </summary>
    public Nullable<int> st_TerminDni { get; set; }

    public Nullable<bool> st_Termin { get; set; }

    public Nullable<bool> st_Paczki { get; set; }

    [StringLength(255)]
    public string st_Email { get; set; }

    [StringLength(50)]
    public string st_SKU { get; set; }

    public Nullable<int> st_StatusOut { get; set; }

    public Nullable<int> st_StatusOutOfStock { get; set; }

    public virtual sklepy sklepy { get; set; }
}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// VAT rate lookup whose vat_lang collection holds per-language rates and starts empty.
    /// </summary>
    [Table("vat")]
public class vat
{

    public vat()
    {

        this.vat_lang = new HashSet<vat_lang>();

    }


    [Key]
    public int vat_Id { get; set; }

    public Nullable<decimal> vat_Stawka { get; set; }



    public virtual ICollection<vat_lang> vat_lang { get; set; }

    /// <summary>
    /// vat1 and vat2 are both references to another vat; this class declares no foreign key
    /// property for either.
    /// </summary>
    public virtual vat vat1 { get; set; }

    public virtual vat vat2 { get; set; }
}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
/// <summary>
/// Per-language VAT rate row. Its language and rate-group columns are non-nullable, so both must be
/// set; an unset value saves as 0.
/// </summary>
public class vat_lang
{

    [Key]
    public long vatLang_Id { get; set; }

    public long vatLang_Lang { get; set; }

    public Nullable<decimal> vatLang_Stawka { get; set; }

    public int vatLang_Vat { get; set; }



    public virtual language language { get; set; }

    public virtual vat vat { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Version rows, each holding a version string of up to 15 characters and an optional date.
    /// </summary>
    [Table("wersja")]
public class wersja
{

    [Key]
    public int w_Id { get; set; }

    [StringLength(15)]
    public string w_Wersja { get; set; }

    public Nullable<System.DateTime> w_Data { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Each row belongs to a distributor through a non-nullable wiel_Dystrybutor and may belong to
    /// a shop. Its values sit in wielkosci_wartosci, which starts empty.
    /// </summary>
    [Table("wielkosci")]
public class wielkosci
{

    public wielkosci()
    {

        this.wielkosci_wartosci = new HashSet<wielkosci_wartosci>();

    }


    [Key]
    public int wiel_Id { get; set; }

    /// <summary>
    /// Non-nullable, so every row must name a distributor; 0 is stored if it is left unset.
    /// </summary>
    public int wiel_Dystrybutor { get; set; }

    public Nullable<int> wiel_Sklep { get; set; }

    [StringLength(50)]
    public string wiel_Nazwa { get; set; }

    [StringLength(50)]
    public string wiel_SK { get; set; }



    public virtual sklepy sklepy { get; set; }

    public virtual sl_dystrybutor sl_dystrybutor { get; set; }

    public virtual ICollection<wielkosci_wartosci> wielkosci_wartosci { get; set; }
}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
/// <summary>
/// One value with its unit for a wielkosci row. The key is declared last, but property order does
/// not affect a single-column key.
/// </summary>
public class wielkosci_wartosci
{

    public Nullable<int> wielw_Wielkosc { get; set; }

    [StringLength(50)]
    public string wielw_Wartosc { get; set; }

    [StringLength(50)]
    public string wielw_JM { get; set; }

    [StringLength(64)]
    public string wiels_SK { get; set; }

    [Key]
    public int wielw_Id { get; set; }



    public virtual wielkosci wielkosci { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Word rules per shop: wyk_Slowo holds the word, and the two nullable flags and the type
    /// number qualify it.
    /// </summary>
    [Table("wykluczenia")]
public class wykluczenia
{
    [Key]
    public int wyk_Id { get; set; }

    public Nullable<int> wyk_Sklep { get; set; }

    [StringLength(250)]
    public string wyk_Slowo { get; set; }

    public Nullable<bool> wyk_Wyklucz { get; set; }

    public Nullable<bool> wyk_Wyjatek { get; set; }

    /// <summary>
    /// The initializer gives a new instance the type 1. A row loaded from storage takes the stored
    /// value instead.
    /// </summary>
    public int wyk_Typ { get; set; } = 1;

    public virtual sklepy sklepy { get; set; }
}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Mapped to the "images" table with a composite key.
    /// </summary>
    [Table("images")]
public class image
{

    /// <summary>
    /// Column(Order) sets the key order when a class has two [Key] properties: img_Id first, then
    /// img_Dystrybutor. Lookups by key must pass both values in that order.
    /// </summary>
    [Key]
    [Column(Order = 1)]
    [StringLength(64)]
    public string img_Id { get; set; }

    [Key]
    [Column(Order = 2)]
    public Nullable<int> img_Dystrybutor { get; set; }

    public bool img_Cover { get; set; }

    [StringLength(255)]
    public string img_Url { get; set; }

    [StringLength(255)]
    public string img_Name { get; set; }

    /// <summary>
    /// ForeignKey names the sklepy navigation below, which pairs img_Sklep with it as its key
    /// column.
    /// </summary>
    [ForeignKey("sklepy")]
    public Nullable<int> img_Sklep { get; set; }



    public virtual sklepy sklepy { get; set; }

}
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Order headers per shop. Amounts are decimals, and most columns are nullable, including the
    /// shop link lz_Sklep.
    /// </summary>
    [Table("zamowienia")]
    public class zamowienia
    {

        [Key]
        public long lz_Id { get; set; }

        public Nullable<int> lz_Zamowienie { get; set; }

        [StringLength(50)]
        public string lz_NumerSklepu { get; set; }

        public Nullable<int> lz_Sklep { get; set; }

        public Nullable<System.DateTime> lz_Data { get; set; }

        public Nullable<bool> lz_Wyslano { get; set; }

        [StringLength(100)]
        public string lz_eMail { get; set; }

        [StringLength(100)]
        public string lz_Dostawa { get; set; }

        [StringLength(100)]
        public string lz_Platnosc { get; set; }

        [StringLength(50)]
        public string lz_Paczkomat { get; set; }

        /// <summary>
        /// Nullable decimal, so a header with no recorded payment keeps null rather than 0.
        /// </summary>
        public Nullable<decimal> lz_Zaplacono { get; set; }

        public Nullable<long> lz_IdSklepu { get; set; }

        public Nullable<int> lz_Status { get; set; }

        public Nullable<decimal> lz_Suma { get; set; }

        [StringLength(255)]
        public string lz_Uwagi { get; set; }

        public Nullable<int> lz_Source { get; set; }



        public virtual sklepy sklepy { get; set; }
    }


    /// <summary>
    /// Repeats the zamowienia columns except lz_Source and the sklepy reference, and adds
    /// distributor id, number, date and customer text. It has a [Key] but no [Table] attribute.
    /// </summary>
    public class OrderModelView
    {
        [Key]
        public long lz_Id { get; set; }

        public Nullable<int> lz_Zamowienie { get; set; }

        [StringLength(50)]
        public string lz_NumerSklepu { get; set; }

        public Nullable<int> lz_Sklep { get; set; }

        public Nullable<System.DateTime> lz_Data { get; set; }

        public Nullable<bool> lz_Wyslano { get; set; }

        [StringLength(100)]
        public string lz_eMail { get; set; }

        [StringLength(100)]
        public string lz_Dostawa { get; set; }

        [StringLength(100)]
        public string lz_Platnosc { get; set; }

        [StringLength(50)]
        public string lz_Paczkomat { get; set; }

        public Nullable<decimal> lz_Zaplacono { get; set; }

        public Nullable<long> lz_IdSklepu { get; set; }

        public Nullable<int> lz_Status { get; set; }

        public Nullable<decimal> lz_Suma { get; set; }

        [StringLength(255)]
        public string lz_Uwagi { get; set; }

        public Nullable<long> DistributorID { get; set; }

        public string DistributorNumber { get; set; }

        public Nullable<System.DateTime> DistributorDate { get; set; }

        public string Customer { get; set; }
    }
}
namespace ixraLio.Data.ELRALIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Order lines; each line points to its header through lzl_Document.
    /// </summary>
    [Table("zamowienia_lines")]
public class zamowienia_lines
{

    [Key]
    public int lzl_Id { get; set; }

    /// <summary>
    /// ForeignKey ties this column to the zamowienia navigation. Being nullable, a line can exist
    /// without a header.
    /// </summary>
    [ForeignKey("zamowienia")]
    public Nullable<long> lzl_Document { get; set; }

    public long lzl_Product { get; set; }

    public string lzl_SKU { get; set; }

    /// <summary>
    /// Quantity is decimal, so fractional amounts such as 2.5 can be stored. Price is decimal as
    /// well.
    /// </summary>
    public decimal lzl_Qty { get; set; }

    public decimal lzl_Price { get; set; }

    /// <summary>
    /// Non-nullable flag that defaults to false on a new line.
    /// </summary>
    public bool lzl_Remove { get; set; }

    public Nullable<int> lzl_Distributor { get; set; }

    public string lzl_Unit { get; set; }



    public virtual zamowienia zamowienia { get; set; }

}
}
