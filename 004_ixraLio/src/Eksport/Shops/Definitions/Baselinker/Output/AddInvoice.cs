namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class AddInvoice : Status
    {
        /// <summary>
        /// Nullable, so a failed call leaves it null instead of zero.
        /// </summary>
        public int? invoice_id { get; set; }
    }

    /*
     * {
    "invoices": [
                    {
                      "invoice_id": "123",
                      "number": "abc/asa/23",
                      "series_name": "Paragony",
                      "order_id": "654",
                      "external_order_id": "32454",
                      "date_add": "1651017939",
                      "buyer_company": false,
                      "buyer_name": "Jan Kowalski",
                      "buyer_email": "user@example.com",
                      "payment_method": null,
                      "tax_exempt_reason": null,
                      "currency": "EUR",
                      "payment_currency": "EUR",
                      "exchange_rate": 5.0,
                      "type": "normal",
                      "pages": 1,
                      "is_cancelled": false,
   			"order_currency:" "USD",
   			"order_exchange_rate": 5.0
				}
              ],
    "status": "SUCCESS"
    }
     */
}
