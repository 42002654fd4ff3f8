/*
 * Maps rows of the statusy table: a key, two nullable sklep ints, texts with length limits or
 * ntext storage, nullable flags and numbers, and three non-nullable booleans. Every property is a
 * direct getter and setter, so nothing here enforces the length limits; they act only through
 * mapping and validation. Rows are referred to from statusy_flaga through its sf_Status foreign
 * key. With no constructor, a new instance starts with null references, null nullable values and
 * false for the three non-nullable booleans.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("statusy")]
    public class statusy
    {
        /// <summary>
        /// Backing fields for the mapped properties; st_SendOrderPDF is an auto-property and has no
        /// field here.
        /// </summary>
        private int id;
        private int? sklep;
        private int? sklepId;
        private string nazwa;
        private string komunikat;
        private string html;
        private bool? sms;
        private string msgSms;
        private string subject;
        private int? terminDni;
        private int? oddzial;
        private bool? termin;
        private bool? paczki;
        private string email;
        private string sku;
        private int? statusOut;
        private int? statusOutOfStock;
        private string faPrinter;
        private string wzPrinter;
        private int? faBrand;
        private int? paBrand;
        private int? faDevice;
        private int? paDevice;
        private int? statusOutReceipt;
        private int? afterInvoice;
        private int? afterReceipt;
        private bool isProforma;
        private bool allowReprocess;
        private sklepy sklepyEntity;
        [Key]
        public int st_Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// st_Sklep and st_SklepId are both optional ints, and neither carries a ForeignKey
        /// attribute; which one, if either, keys the sklepy navigation is left to Entity Framework
        /// conventions.
        /// </summary>
        public int? st_Sklep
        {
            get
            {
                return sklep;
            }
            set
            {
                sklep = value;
            }
        }
        public int? st_SklepId
        {
            get
            {
                return sklepId;
            }
            set
            {
                sklepId = value;
            }
        }
        [StringLength(255)]
        public string st_Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {
                nazwa = value;
            }
        }
        /// <summary>
        /// ntext has no length cap, unlike the 255-character string columns, so long message bodies
        /// fit; st_HTML and st_msgSMS use the same type.
        /// </summary>
        [Column(TypeName = "ntext")]
        public string st_Komunikat
        {
            get
            {
                return komunikat;
            }
            set
            {
                komunikat = value;
            }
        }
        [Column(TypeName = "ntext")]
        public string st_HTML
        {
            get
            {
                return html;
            }
            set
            {
                html = value;
            }
        }
        /// <summary>
        /// Nullable bool with three states: true, false, or null when never set; st_Termin and
        /// st_Paczki behave the same, so code reading them must decide what null means.
        /// </summary>
        public bool? st_SMS
        {
            get
            {
                return sms;
            }
            set
            {
                sms = value;
            }
        }
        [Column(TypeName = "ntext")]
        public string st_msgSMS
        {
            get
            {
                return msgSms;
            }
            set
            {
                msgSms = value;
            }
        }
        [StringLength(255)]
        public string st_Subject
        {
            get
            {
                return subject;
            }
            set
            {
                subject = value;
            }
        }
        /// <summary>
        /// Nullable count stored as given; nothing here bounds it, so zero or negative values pass
        /// through.
        /// </summary>
        public int? st_TerminDni
        {
            get
            {
                return terminDni;
            }
            set
            {
                terminDni = value;
            }
        }
        public int? st_Oddzial
        {
            get
            {
                return oddzial;
            }
            set
            {
                oddzial = value;
            }
        }
        public bool? st_Termin
        {
            get
            {
                return termin;
            }
            set
            {
                termin = value;
            }
        }
        public bool? st_Paczki
        {
            get
            {
                return paczki;
            }
            set
            {
                paczki = value;
            }
        }
        /// <summary>
        /// Up to 255 characters; no format check is made in code.
        /// </summary>
        [StringLength(255)]
        public string st_Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }
        /// <summary>
        /// Up to 50 characters, the same limit as stp_SKU in statusy_produktu.
        /// </summary>
        [StringLength(50)]
        public string st_SKU
        {
            get
            {
                return sku;
            }
            set
            {
                sku = value;
            }
        }
        /// <summary>
        /// st_StatusOut, st_StatusOutOfStock and st_StatusOutReceipt are plain nullable ints, and
        /// the model declares no relationship for them.
        /// </summary>
        public int? st_StatusOut
        {
            get
            {
                return statusOut;
            }
            set
            {
                statusOut = value;
            }
        }
        public int? st_StatusOutOfStock
        {
            get
            {
                return statusOutOfStock;
            }
            set
            {
                statusOutOfStock = value;
            }
        }
        /// <summary>
        /// Printer names are limited to 255 characters; an unset one is null.
        /// </summary>
        [StringLength(255)]
        public string st_FAPrinter
        {
            get
            {
                return faPrinter;
            }
            set
            {
                faPrinter = value;
            }
        }
        [StringLength(255)]
        public string st_WZPrinter
        {
            get
            {
                return wzPrinter;
            }
            set
            {
                wzPrinter = value;
            }
        }
        /// <summary>
        /// st_FABrand, st_PABrand, st_FADevice and st_PaDevice are nullable ints with no
        /// relationship declared; null and 0 stay distinct.
        /// </summary>
        public int? st_FABrand
        {
            get
            {
                return faBrand;
            }
            set
            {
                faBrand = value;
            }
        }
        public int? st_PABrand
        {
            get
            {
                return paBrand;
            }
            set
            {
                paBrand = value;
            }
        }
        public int? st_FADevice
        {
            get
            {
                return faDevice;
            }
            set
            {
                faDevice = value;
            }
        }
        public int? st_PaDevice
        {
            get
            {
                return paDevice;
            }
            set
            {
                paDevice = value;
            }
        }
        public int? st_StatusOutReceipt
        {
            get
            {
                return statusOutReceipt;
            }
            set
            {
                statusOutReceipt = value;
            }
        }
        /// <summary>
        /// st_AfterInvoice and st_AfterReceipt are nullable ints stored as given.
        /// </summary>
        public int? st_AfterInvoice
        {
            get
            {
                return afterInvoice;
            }
            set
            {
                afterInvoice = value;
            }
        }
        public int? st_AfterReceipt
        {
            get
            {
                return afterReceipt;
            }
            set
            {
                afterReceipt = value;
            }
        }
        /// <summary>
        /// Non-nullable, so a new instance holds false unless set; the same applies to
        /// st_AllowReprocess and st_SendOrderPDF.
        /// </summary>
        public bool st_IsProforma
        {
            get
            {
                return isProforma;
            }
            set
            {
                isProforma = value;
            }
        }
        public bool st_AllowReprocess
        {
            get
            {
                return allowReprocess;
            }
            set
            {
                allowReprocess = value;
            }
        }
        /// <summary>
        /// Orders in this shop status get their order PDF sent (s_zam.export).
        /// </summary>
        public bool st_SendOrderPDF { get; set; }
        /// <summary>
        /// Virtual navigation to a sklepy row that Entity Framework can load lazily; it has no
        /// ForeignKey attribute of its own.
        /// </summary>
        public virtual sklepy sklepy
        {
            get
            {
                return sklepyEntity;
            }
            set
            {
                sklepyEntity = value;
            }
        }
    }
}
