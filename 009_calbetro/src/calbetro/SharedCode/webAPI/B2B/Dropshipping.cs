/*
 * Plain data holders for a drop-shipping order request and its reply, with no logic of their own.
 * A DataDto carries the session id, header values, a Dane settings block with source and
 * destination ERPPayment lists, and a list of DropShippingOrder lines. ResponseDto reports the
 * outcome, echoing lines and the created document's id and number. Property initializers fix the
 * defaults, so an object built through the parameterless constructor and only partly filled keeps
 * them.
 */
using System.Collections.Generic;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.ModelDanych;
using System.Linq.Expressions;
using System.Data.Linq;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Klienci;

namespace calbetro.SharedCode.webAPI.B2B
{
    /// <summary>
    /// Request header: isNetto starts true, skutekMagazynowy starts at 1 and waluta starts as
    /// "PLN". lines and dane are non-null after construction unless a caller assigns null.
    /// </summary>
    public class DataDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int type { get; set; }
        public List<DropShippingOrder> lines { get; set; } = new List<DropShippingOrder>();
        public long shopId { get; set; }
        public string numer { get; set; } = string.Empty;
        public string numerOryginalny { get; set; } = string.Empty;
        public string numerWewnetrzny { get; set; } = string.Empty;
        public string taxID { get; set; } = string.Empty;
        public int distributorID { get; set; }
        public bool isNetto { get; set; } = true;
        public int magazyn { get; set; }
        public int skutekMagazynowy { get; set; } = 1;
        public int cennikId { get; set; }
        public int paymentId { get; set; }
        public string waluta { get; set; } = "PLN";
        public Dane dane { get; set; } = new Dane();

    }

    /// <summary>
    /// Settings block nested in DataDto. TypeDoc starts at 1 and both payment lists start empty, so
    /// iterating them needs no null check unless null is assigned.
    /// </summary>
    public class Dane
    {
        public bool Debug { get; set; }
        public int ShopId { get; set; }
        public bool One2One { get; set; }
        public string PriceList { get; set; } = string.Empty;
        public int DestinationPaymentId { get; set; }
        public int SourcePaymentId { get; set; }
        public int TypeDoc { get; set; } = 1;
        public string DeploymentsPath { get; set; } = string.Empty;
        public string DestinationTaxID { get; set; } = string.Empty;
        public string SourceTaxID { get; set; } = string.Empty;
        public int SourceCompanyId { get; set; }
        public List<ERPPayment> DestinationPayments { get; set; } = new List<ERPPayment>();
        public List<ERPPayment> SourcePayments { get; set; } = new List<ERPPayment>();
    }

    public class ERPPayment
    {
        public int fp_Id { get; set; }
        public string fp_Nazwa { get; set; } = string.Empty;
        /// <summary>
        /// Nullable but initialised to 0, so an unset instance reads 0 rather than null; null
        /// appears only when assigned explicitly.
        /// </summary>
        public int? fp_RachBankId { get; set; } = 0;
        public int fp_Termind { get; set; }
        public bool fp_Aktywna { get; set; } = true;
        public bool fp_TerminalPlatniczy { get; set; } = true;
        public int fp_Typ { get; set; }
        public int? fp_CentId { get; set; }
        public int? fp_InstKredytId { get; set; }
        public bool? fp_Glowna { get; set; }
    }

    /// <summary>
    /// One order line whose defaults match DataDto's (CenyNetto true, SkutekMagazynowy 1, Waluta
    /// "PLN"), so a line left unset agrees with a header left unset.
    /// </summary>
    public class DropShippingOrder
    {
        public string Distributor { get; set; } = string.Empty;
        public int DistributorId { get; set; }
        public string DistributoraTaxID { get; set; } = string.Empty;
        public decimal PurchasePrice { get; set; } = 0;
        public string SKU { get; set; } = string.Empty;
        public int Item { get; set; } = 0;
        public decimal Qty { get; set; } = 0;
        public int Warehouse { get; set; } = 0;
        public string OrderNumber { get; set; } = string.Empty;
        public string Waluta { get; set; } = "PLN";
        public bool CenyNetto { get; set; } = true;
        public int SkutekMagazynowy { get; set; } = 1;
        public int OrderWarehouse { get; set; } = 0;
        public int Cennik { get; set; } = 0;
        public long ShopId { get; set; } = 0;
    }

    /// <summary>
    /// Id and DocumentType stay 0 and OrderNumber and StackTrace stay empty until the code building
    /// the reply sets them; Lines starts as an empty list.
    /// </summary>
    public class ResponseDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public List<DropShippingOrder> Lines { get; set; } = new List<DropShippingOrder>();
        public string StackTrace { get; set; } = string.Empty;
        public int Id { get; set; } = 0;
        public string OrderNumber { get; set; } = string.Empty;
        public long ShopId { get; set; }
        public int DocumentType { get; set; } = 0;
    }
}
