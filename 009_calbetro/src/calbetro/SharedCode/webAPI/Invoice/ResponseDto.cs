/*
 * Result object that groups document ids and numbers, Ksef fields, fiscal device data, WZ data,
 * shop order data and error text in one place.
 */
using System;
using System.Collections.Generic;

namespace calbetro.SharedCode.webAPI.Invoice
{
	public class ResponseDto
	{
		public bool IsFUE { get; set; }

		public bool IsCorrectionDocument { get; set; }

		/// <summary>
		/// Version and Application have no initializer, so they start null, unlike the other string
		/// properties, which start empty.
		/// </summary>
		public string Version { get; set; }

		public string Application { get; set; }

		public int EventID { get; set; }

		public string NumberKsef { get; set; } = string.Empty;

		/// <summary>
		/// AddDocuments and Lines start as empty lists, so callers can append without a null check.
		/// </summary>
		public List<AddDocument> AddDocuments { get; set; } = new List<AddDocument>();

		public int Id { get; set; }

		public bool Result { get; set; }

		public bool ResultPrinter { get; set; }

		public string FiskalNumerDoc { get; set; } = string.Empty;

		public string DevicePay { get; set; } = string.Empty;

		public string DeviceSerial { get; set; } = string.Empty;

		public List<FiscalLine> Lines { get; set; } = new List<FiscalLine>();

		public string Msg { get; set; } = string.Empty;

		public string MsgKsef { get; set; } = string.Empty;

		public string StackTrace { get; set; } = string.Empty;

		/// <summary>
		/// ContentFile and ContentWZ start null until file content is assigned.
		/// </summary>
		public byte[] ContentFile { get; set; }

		public byte[] ContentWZ { get; set; }

		/// <summary>
		/// DocumentDate and PaymentDate are nullable and start null.
		/// </summary>
		public DateTime? DocumentDate { get; set; }

		public DateTime? PaymentDate { get; set; }

		public int Kraj { get; set; }

		public string KrajISO { get; set; } = string.Empty;

		public string NumerWZ { get; set; } = string.Empty;

		public int WZId { get; set; }

		public int OrderERP { get; set; }

		public int SUId { get; set; }

		public int ShopId { get; set; }

		public string ShopCurrency { get; set; } = string.Empty;

		public decimal ShopTotal { get; set; }

		public string ShopNumer { get; set; } = string.Empty;

		public int ShopOrderID { get; set; }

		public string ShopCustomer { get; set; } = string.Empty;

		public int IsAdditionalType { get; set; }

		public string InputPayment { get; set; } = string.Empty;

		public string OutPDFFile { get; set; } = string.Empty;

		public string OutDebugMsg { get; set; } = string.Empty;

		public bool IsExist { get; set; }
	}
}
