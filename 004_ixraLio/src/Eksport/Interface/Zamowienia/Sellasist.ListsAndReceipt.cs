/*
 * Sends a printed receipt back to Sellasist over its REST API. SetReceipt authorizes a client and
 * makes sure an order field named "Faktura w pdf" of type "saledocument" exists, taking it from
 * the static xSellasistFields cache or creating it with AddField. It then updates the order with a
 * PUT and marks the receipt as printed with a second PUT. When the order update succeeds, it
 * records the receipt locally through UpdateMapDocIssue. The static lists are shared by every
 * instance of the partial class.
 */
using ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order;
using ixraLio;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Sellasist.Status;
using ixraLio.Eksport.Interface.Sellasist.Status.Response;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist;
using ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Telerik.WinControls.UI;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Payments;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal partial class Sellasist : IZamowienia
    {
        /// <summary>
        /// Static, so these lists live for the whole process and are shared across all instances.
        /// </summary>
        public static List<ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Account> xAccounts = new List<ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Account>();
        public static List<OrderField> xSellasistFields = new List<OrderField>();
        public static List<ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Payments.Payment> xPayments = new List<ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Payments.Payment>();
        public static List<Shipping> xShippings = new List<Shipping>();
        private static List<ShopStatus> Statuses = null;

        /// <summary>
        /// Holds a success flag and a message; the message defaults to empty, never null.
        /// </summary>
        public class MapReturn
        {
            public bool Result { get; set; }
            public string Msg { get; set; } = string.Empty;
        }

        /// <summary>
        /// Returns true only when the order PUT returns a response with a positive id. The receipt
        /// PUT's response is ignored.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            bool result = false;
            ixraLio.Eksport.Shops.Sellasist sellasist = new ixraLio.Eksport.Shops.Sellasist(this.Wejscie.ConnStrEmo, this.Wejscie.CzasPostoju);
            sellasist.SetAuthorizationParams(this.Wejscie.Login);
            sellasist.ForceAuthorizationIfNecessary(this.Wejscie.Url, this.Wejscie.IdUstawienia);
            int fieldId;
            // The fields are fetched only when the cache is empty. If the request returns null or
            // no items, the cache stays empty and the next call fetches again.
            if (Sellasist.xSellasistFields == null || Sellasist.xSellasistFields.Count == 0)
            {
                OrderField[] orderFieldArray = sellasist.DoRequest<OrderField[]>("orders_fields", SendHelperREST.TypeREST.GET, null);
                if (orderFieldArray != null && orderFieldArray.Length != 0)
                    Sellasist.xSellasistFields.AddRange(orderFieldArray);
            }
            fieldId = 0;
            // A field matches only when both its name and its type match.
            OrderField orderField = Sellasist.xSellasistFields.Where<OrderField>(x => x.name == "Faktura w pdf" && x.type == "saledocument").FirstOrDefault<OrderField>();
            if (orderField == null)
            {
                // The id comes from AddField; if it is zero or less, the PDF branch below is
                // skipped.
                fieldId = AddField("Faktura w pdf", "saledocument", (string)null, sellasist);
            }
            else
            {
                fieldId = orderField.id;
            }
            // Attaching the PDF needs both a positive field id and file bytes. Otherwise the order
            // only gets a status update or the document number.
            if (fieldId > 0 && input.ContentFile != null)
            {
                string pdfBase64 = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                UpdatePDF pdfUpdate = new UpdatePDF();
                pdfUpdate.document_number = input.receipt_nr;
                pdfUpdate.additional_fields = new AdditionalField[1]
                {
            new AdditionalField(){ field_id = new int?(fieldId), field_value = pdfBase64 }
                };
                // A status of zero or less leaves status null on the update object.
                if (input.OrderStatus > 0)
                    pdfUpdate.status = new int?(input.OrderStatus);
                GetNewPDF orderResponse = sellasist.DoRequest<GetNewPDF>(string.Format("orders/{0}", input.order_id), SendHelperREST.TypeREST.PUT, pdfUpdate);
                result = orderResponse != null && orderResponse.id.GetValueOrDefault() > 0;
                UpdateReceipt receiptUpdate = new UpdateReceipt() { printed = new bool?(true), number = input.receipt_nr, print_suspended = new bool?(true) };
                sellasist.DoRequest<GetNewPDF>(string.Format("receipts/{0}", input.receipt_id), SendHelperREST.TypeREST.PUT, receiptUpdate);
            }
            else
            {
                // Without a PDF, a positive status is sent on its own. In that case the receipt
                // number is not written to the order.
                if (input.OrderStatus > 0)
                {
                    UpdatePDF data = new UpdatePDF();
                    data.status = new int?(input.OrderStatus);
                    GetNewPDF orderResponse = sellasist.DoRequest<GetNewPDF>(string.Format("orders/{0}", input.order_id), SendHelperREST.TypeREST.PUT, data);
                    result = orderResponse != null && orderResponse.id.GetValueOrDefault() > 0;
                }
                else
                {
                    UpdatePDF data = new UpdatePDF();
                    data.document_number = input.receipt_nr;
                    GetNewPDF orderResponse = sellasist.DoRequest<GetNewPDF>(string.Format("orders/{0}", input.order_id), SendHelperREST.TypeREST.PUT, data);
                    result = orderResponse != null && orderResponse.id.GetValueOrDefault() > 0;
                }
                // The receipt is marked printed and suspended even when the order update failed.
                UpdateReceipt receiptUpdate = new UpdateReceipt() { printed = new bool?(true), number = input.receipt_nr, print_suspended = new bool?(true) };
                sellasist.DoRequest<GetNewPDF>(string.Format("receipts/{0}", input.receipt_id), SendHelperREST.TypeREST.PUT, receiptUpdate);
            }
            if (result)
            {
                string msg = string.Empty;
                // Runs only after a successful order update; the returned message is discarded.
                UpdateMapDocIssue(this.Wejscie.ConnStrEmo, this.Wejscie.Url, input.receipt_id, 2, ref msg);
            }
            return result;
        }
    }
}
