/*
 * Entity Framework code-first entity classes, mapped to tables through data annotations, plus one
 * static helper that writes invoice export flags. Most entities hang off a shop through a virtual
 * sklepy navigation property, which EF can load lazily. Method2Model.ZmienEksport does an upsert
 * on eksport_faktur keyed by document and setting, and reports success as a bool instead of
 * throwing. One overload owns its own context; the other works inside a context the caller
 * supplies.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace wapro2sklep.model
{
    //1
    [Table("linked_server")]
    public class linked_server
    {
        [Key]
        public int linked_Id { get; set; }
        /// <summary>
        /// ForeignKey names the sklepy navigation below, so this nullable column is the optional
        /// link to a shop and a row may exist with no shop.
        /// </summary>
        [ForeignKey("sklepy")]
        public int? linked_Setting { get; set; }
        public int linked_SQL { get; set; }
        [StringLength(64)]
        public string linked_User { get; set; }
        [StringLength(64)]
        public string linked_Pwd { get; set; }
        [StringLength(155)]
        public string linked_Host { get; set; }
        [StringLength(64)]
        public string linked_DBName { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
    //2
    [Table("LoginAllegro")]
    public class LoginAllegro
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None the database assigns nothing, so the caller must set
        /// login_Id before inserting, and a duplicate value fails on save.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long login_Id { get; set; }
        [StringLength(65)]
        public string login_Name { get; set; }
    }
    //3
    [Table("lokalizacje")]
    public class lokalizacje
    {
        [Key]
        public long lokal_id { get; set; }
        public int? lokal_RegionId { get; set; }
        [StringLength(50)]
        public string lokal_Nazwa { get; set; }
        public int? lokal_SklepId { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
    //4
    public class magazyny_kolejnosc
    {
        /// <summary>
        /// The key is composite (mag_SklepId, mag_MagazynId), ordered by Column Order, and both
        /// parts are supplied by the caller. Without a Table attribute the table name comes from
        /// the context's naming convention.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int mag_SklepId { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int mag_MagazynId { get; set; }
        /// <summary>
        /// Required plus StringLength(50) makes the column non-null with at most 50 characters, and
        /// EF validation rejects an empty or longer name on save.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string mag_NazwaMagazynu { get; set; }
        public int mag_Order { get; set; }
        public bool mag_Orders { get; set; }
        public bool mag_Eskport { get; set; }
        public bool mag_Reservation { get; set; }
        public bool mag_Substract { get; set; }
        /// <summary>
        /// Kind of the warehouse as w_produkty.ZaladujStany filters it: stock is read from
        /// warehouses of type 0 that are WF-Mag warehouses (mkt_WFMag 1); warehouses with
        /// mkt_TypTowaruVp 1 are left out of the current database's list.
        /// </summary>
        public int mkt_Typ { get; set; }
        public int mkt_WFMag { get; set; }
        public int mkt_TypTowaruVp { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
    //5
    [Table("MarketPlaces")]
    public class MarketPlace
    {
        [Key]
        public int Id { get; set; }
        [StringLength(50)]
        public string Name { get; set; }
        /// <summary>
        /// Active and TypeMarketPlace are nullable, so "not set" is a third state beside true or
        /// false and beside any number.
        /// </summary>
        public Nullable<bool> Active { get; set; }
        public Nullable<int> TypeMarketPlace { get; set; }
        [ForeignKey("sklepy")]
        public Nullable<int> Settings { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
    //6
    class Method2Model
    {
        /// <summary>
        /// Opens and disposes its own emow2s context from ConnStrEmo. Found row: sets the flag,
        /// stamps the current time and overwrites the payment. Otherwise it inserts a new row with
        /// the same values. Omitting platnosc on an existing row clears eksz_Platnosc to null.
        /// </summary>
        public static bool ZmienEksport(int IdDokumentu, bool IsEksport, int IdUstawienia, string ConnStrEmo, decimal? platnosc = null)
        {
            bool x = false;
            try
            {
                using (emow2s dc = new emow2s(ConnStrEmo))
                {
                    // FirstOrDefault means that if several rows share the document and setting,
                    // only the first returned is changed.
                    eksport_faktur tmp = dc.eksport_faktur.Where(y => y.eksz_Id == IdDokumentu && y.eksz_Sklep == IdUstawienia).FirstOrDefault();
                    if (tmp != null)
                    {
                        //z dokumentem
                        tmp.eksz_Eksport = IsEksport;
                        // DateTime.Now stores local server time, not UTC.
                        tmp.eksz_Data = DateTime.Now;
                        tmp.eksz_Platnosc = platnosc;
                        dc.SingleUpdate(tmp);
                    }
                    else
                    {
                        //dodaj dokument
                        eksport_faktur add = new eksport_faktur()
                        {
                            eksz_Data = DateTime.Now,
                            eksz_Eksport = IsEksport,
                            eksz_Id = IdDokumentu,
                            eksz_Sklep = IdUstawienia,
                            eksz_Platnosc = platnosc
                        };
                        dc.SingleInsert(add);
                    }
                }
                // Set only after the using block has disposed the context, so an error while
                // disposing also yields false.
                x = true;
            }
            catch
            {
                x = false;
            }
            return x;
        }

        /// <summary>
        /// Same upsert against a context the caller owns. It is not disposed here, so the caller
        /// controls its lifetime and can reuse it across many documents.
        /// </summary>
        public static bool ZmienEksport(emow2s dc, int IdDokumentu, bool IsEksport, int IdUstawienia, string ConnStrEmo, decimal? platnosc = null)
        {
            bool x = false;
            try
            {
                eksport_faktur tmp = dc.eksport_faktur.Where(y => y.eksz_Id == IdDokumentu && y.eksz_Sklep == IdUstawienia).FirstOrDefault();
                if (tmp != null)
                {
                    //z dokumentem
                    tmp.eksz_Eksport = IsEksport;
                    tmp.eksz_Data = DateTime.Now;
                    tmp.eksz_Platnosc = platnosc;
                    dc.SingleUpdate(tmp);
                }
                else
                {
                    //dodaj dokument
                    eksport_faktur add = new eksport_faktur()
                    {
                        eksz_Data = DateTime.Now,
                        eksz_Eksport = IsEksport,
                        eksz_Id = IdDokumentu,
                        eksz_Sklep = IdUstawienia,
                        eksz_Platnosc = platnosc
                    };
                    dc.SingleInsert(add);
                }
                x = true;
            }
            catch
            {
                x = false;
            }
            return x;
        }
    }
    //7
    public class documents_export
    {
        [Key]
        public int doce_Id { get; set; }
        /// <summary>
        /// Unique index IX_documents_export_1 spans (doce_Sklep, doce_Document) in that order,
        /// allowing one export row per shop and document.
        /// </summary>
        [Index("IX_documents_export_1", 1, IsUnique = true)]
        [ForeignKey("sklepy")]
        public int? doce_Sklep { get; set; }
        [Index("IX_documents_export_1", 2, IsUnique = true)]
        public int? doce_Document { get; set; }
        public bool? doce_Export { get; set; }
        public bool? doce_Email { get; set; }
        /// <summary>
        /// doce_State is non-nullable, so an inserted row gets 0 unless set.
        /// </summary>
        public int doce_State { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
    //8
    [Table("opis")]
    public class opis
    {
        [Key]
        public int o_Id { get; set; }
        /// <summary>
        /// Unique index IX_opis_2 orders its columns o_Produkt (1), o_Wirtualny (2), o_Sklep (3). A
        /// product therefore has one description per virtual value and shop.
        /// </summary>
        [Index("IX_opis_2", 1, IsUnique = true)]
        public int o_Produkt { get; set; }
        /// <summary>
        /// No StringLength here, so EF maps o_Opis to an unbounded text column, unlike the
        /// 255-character SEO fields below.
        /// </summary>
        public string o_Opis { get; set; }
        [ForeignKey("sklepy")]
        [Index("IX_opis_2", 3, IsUnique = true)]
        public int? o_Sklep { get; set; }
        [StringLength(255)]
        public string o_Nazwa { get; set; }
        [StringLength(255)]
        public string o_Keywords { get; set; }
        [StringLength(255)]
        public string o_Description { get; set; }
        [StringLength(255)]
        public string o_Title { get; set; }
        [StringLength(255)]
        public string o_Tag { get; set; }
        [Index("IX_opis_2", 2, IsUnique = true)]
        public int? o_Wirtualny { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
    //9
    [Table("Packing")]
    public class Pack
    {
        [Key]
        public long packing_Id { get; set; }
        /// <summary>
        /// ForeignKey("Users") ties this nullable Guid to the AppUser navigation, so a scan may
        /// have no user.
        /// </summary>
        [ForeignKey("Users")]
        public Guid? packing_User { get; set; }
        /// <summary>
        /// MaxLength(255) caps the stored scan text, and longer input fails EF validation on save.
        /// </summary>
        [MaxLength(255)]
        public string packing_Scan { get; set; }
        public int? packing_State { get; set; }
        public DateTime? packing_Date { get; set; }
        public bool? packing_Manual { get; set; }
        public int? packing_Order { get; set; }
        public Guid? packing_Session { get; set; }
        public virtual AppUser Users { get; set; }
    }
}
