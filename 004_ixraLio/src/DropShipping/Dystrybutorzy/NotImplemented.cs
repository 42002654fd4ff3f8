/*
 * Fallback handler for distributors with no API integration: it offers empty lookup lists and
 * turns each order into an HTML email sent with the order's SMTP settings. MakeOrder returns
 * success with a random GUID as the order number once the mail is sent. It returns an error
 * Request when the SMTP settings are incomplete, and an error carrying the exception text when
 * building or sending the mail throws.
 */
using ixraLio.Data.ELRALIN;
using ixraLio.ERP;
using System.Collections.Generic;
using System.Text;

namespace ixraLio.DropShipping.Dystrybutorzy
{
    class NotImplemented : IOrder
    {
        private Authorization.Auth login;
        public List<sl_delivery> GetDeliveries()
        {
            return new List<sl_delivery>();
        }
        /// <summary>
        /// Input is ignored, and login only gets an empty Auth.
        /// </summary>
        public void GetLogin(List<Authorization.AuthObject> input)
        {
            login = new Authorization.Auth();
        }
        public List<sl_delivery> GetAddresses()
        {
            return new List<sl_delivery>();
        }
        public List<sl_payment> GetPayments()
        {
            return new List<sl_payment>();
        }
        /// <summary>
        /// Nothing is sent to the distributor itself; the whole order goes out by email.
        /// </summary>
        public Request MakeOrder(Input order)
        {
            var result = new Request();
            // Every SMTP field must be non-empty and the port above zero. Otherwise a request to
            // configure SMTP comes back and no mail is built.
            if (!string.IsNullOrEmpty(order.SMTP.Pwd) && !string.IsNullOrEmpty(order.SMTP.User) && !string.IsNullOrEmpty(order.SMTP.Mail) && !string.IsNullOrEmpty(order.SMTP.Host) && !string.IsNullOrEmpty(order.SMTP.To) && !string.IsNullOrEmpty(order.SMTP.User) && order.SMTP.Port > 0)
            {
                try
                {
                    email newemail = new email(order.SMTP.Pwd, order.SMTP.User, order.SMTP.Mail, order.SMTP.Host, order.SMTP.To, order.SMTP.SMTPSSL, order.SMTP.SMTPTLS, order.SMTP.Port);

                    // Subject carries the order number and distributor name.
                    newemail.Subject = string.Format("[sklep.example] ELRALIN -  Zamówienie {0} - {1} ", order.Number, order.DistributorName);


                    // One paragraph per order detail follows, with each value inserted as it
                    // stands.
                    string sHtmlText = string.Format("<p>Metoda zamawiania do dystrybutora <strong>{0}</strong> nie jest obsługiwana</p><br />", order.DistributorName);
                    sHtmlText += string.Format("<p>Zamówienie nr: <strong>{0}</strong></p>", order.Number);
                    // ToShortDateString follows the current culture, so the date format depends on
                    // the machine.
                    sHtmlText += string.Format("<p>Data zamówienia: <strong>{0}</strong></p>", order.Date.ToShortDateString());
                    sHtmlText += string.Format("<p>Wartość zamówienia: <strong>{0}</strong></p>", order.SumTotal);
                    sHtmlText += string.Format("<p>Metoda płatności: <strong>{0}</strong></p>", order.PaymentMethod);
                    sHtmlText += string.Format("<p>Metoda dostawy: <strong>{0}</strong></p>", order.DeliveryMethod);
                    sHtmlText += string.Format("<p>Imię i nazwisko: <strong>{0}</strong></p>", order.Delivery.FirstName + " " + order.Delivery.LastName);
                    sHtmlText += string.Format("<p>Adres: <strong>{0}</strong></p>", order.Delivery.Street);
                    sHtmlText += string.Format("<p>Kod pocztowy: <strong>{0}</strong></p>", order.Delivery.Postcode);
                    sHtmlText += string.Format("<p>Miasto: <strong>{0}</strong></p>", order.Delivery.City);
                    sHtmlText += string.Format("<p>Telefon: <strong>{0}</strong></p>", order.Delivery.Phone);
                    sHtmlText += string.Format("<p>Email: <strong>{0}</strong></p>", order.Delivery.Email);
                    sHtmlText += string.Format("<p>Firma: <strong>{0}</strong></p>", order.Delivery.CompanyName);
                    sHtmlText += string.Format("<p>NIP: <strong>{0}</strong></p>", order.Delivery.VATNumber);
                    sHtmlText += string.Format("<p>Uwagi: <strong>{0}</strong></p>", order.Comments);

                    StringBuilder Body = new StringBuilder();
                    Body.Append(sHtmlText);
                    Body.Append("<p></p><p></p>");

                    // A table follows with one row per order line, showing SKU, name and quantity.
                    Body.AppendLine("<table style=\" border-collapse:collapse; text-align:center;\" >");
                    Body.AppendLine("<tr>" + "<th style=\" border: 1px solid #9C4B62;background-color: #FAC445; color: #000000; padding: 8px; align = center\">" + "Symbol" + "</th> " +
                        "<th style=\" border: 1px solid #9C4B62;background-color: #FAC445; color: #000000; padding: 8px; align = center\">" + "Nazwa" + "</th> " +
                        "<th style=\" border: 1px solid #9C4B62;background-color: #FAC445; color: #000000; padding: 8px; align = center\">" + "Ilość" + "</th>" +
                    "</tr>");
                    foreach (Line item in order.Lines)
                    {
                        Body.AppendLine("<tr style =\" background-color:#6FA1D2; color:#ffffff;\">");
                        Body.AppendLine("<td style=\" border: 1px solid #9C4B62; background-color: #FFFFFF; color: #000000; padding: 8px; padding: 5px;\">" + item.SKU + "</td>");
                        Body.AppendLine("<td style=\" border: 1px solid #9C4B62; background-color: #FFFFFF; color: #000000; padding: 8px; padding: 5px;\">" + item.Name + "</td>");
                        Body.AppendLine(string.Format("<td style=\" border: 1px solid #9C4B62; background-color: #FFFFFF; color: #000000; padding: 8px; padding: 5px;\">{0}</td>", item.Qty));
                        Body.AppendLine("</tr>");
                    }
                    Body.AppendLine("</table>");
                    newemail.isHTML = true;
                    newemail.HTML = Body.ToString();

                    // Sends to order.SMTP.To, and a failure lands in the catch below.
                    newemail.Send(order.SMTP.To, null);

                    // ErrMsg says the order went out by mail while Error is false. A new GUID is
                    // generated each time, so repeat sends get different order numbers.
                    result = new Request()
                    {
                        ErrMsg = "Obsługa tego dystrybutora nie została zaimplementowana. Zamówienie wysłano na maila.",
                        Error = false,
                        OrderID = 0,
                        OrderNumber = System.Guid.NewGuid().ToString()
                    };
                }
                catch (System.Exception ex)
                {
                    // Any exception in the try block, including one from reading order fields, is
                    // reported with its message as an email-sending exception.
                    result = new Request()
                    {
                        ErrMsg = "Wyjątek podczas wysłania e-mail. Opis: " + ex.Message,
                        Error = true,
                        OrderID = 0,
                        OrderNumber = string.Empty
                    };
                }
            }
            else
            {
                return new Request()
                {
                    ErrMsg = "Prosze skonfigurować zakładkę SMTP.",
                    Error = true,
                    OrderID = 0,
                    OrderNumber = string.Empty
                };
            }
            return result;
        }
        public bool IsImplemented()
        {
            return false;
        }
    }
}
