using System;
using System.Collections.Generic;

namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// Outcome of one document sent to the ERP: Result and Msg, the ERP's Id of what was made, the
    /// shop document it came from (Shop*), the printout (ContentFile) and the WZ made with it; for a
    /// fiscal receipt its lines, number, device and payment; its KSeF number; the report's PDF file.
    /// The documents program writes a list of these as its JSON result.
    /// </summary>
    public class Message
    {
        public bool Result { get; set; }

        public string Msg { get; set; } = string.Empty;

        public int Id { get; set; }

        public string StackTrace { get; set; } = string.Empty;

        public int EventID { get; set; }

        public int ShopId { get; set; }

        public decimal ShopTotal { get; set; }

        public string ShopCurrency { get; set; } = string.Empty;

        public long ShopOrderID { get; set; }

        public string ShopNumer { get; set; } = string.Empty;

        public string ShopCustomer { get; set; } = string.Empty;

        public int IsAdditionalType { get; set; }

        public string InputPayment { get; set; } = string.Empty;

        public byte[] ContentFile { get; set; }

        public byte[] ContentWZ { get; set; }

        public DateTime? DocumentDate { get; set; }

        public DateTime? PaymentDate { get; set; }

        public bool IsExist { get; set; }

        public bool IsFUE { get; set; }

        public bool IsCorrectionDocument { get; set; }

        public int Kraj { get; set; }

        public string KrajISO { get; set; } = string.Empty;

        public string NumerWZ { get; set; } = string.Empty;

        public int SUId { get; set; }

        public int WZId { get; set; }

        public int OrderERP { get; set; }

        public int DocumentType { get; set; }

        public bool ResultPrinter { get; set; }

        public string Version { get; set; } = string.Empty;

        public string Application { get; set; } = string.Empty;

        public string NumberKsef { get; set; }

        public string OutDebugMsg { get; set; }

        public string OutPDFFile { get; set; }

        public List<lormeVan.Fiscalization.Interface.Line> Lines { get; set; }

        public string FiskalNumerDoc { get; set; }

        public string DeviceSerial { get; set; }

        public string DevicePay { get; set; }
    }
}
