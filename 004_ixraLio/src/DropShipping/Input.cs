/*
 * Describes one order sent to a distributor: date, number, total and comments, delivery and
 * invoice addresses, the ordered lines, delivery and payment choices, and SMTP settings.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.DropShipping
{
    public class Input
    {
        /// <summary>
        /// SMTP, Delivery, Invoice and Lines have no initializer, so they stay null until set,
        /// whereas the string members start empty.
        /// </summary>
        public Email SMTP { get; set; }

        public DateTime Date { get; set; }

        public decimal SumTotal { get;
            set; }

        public string Comments { get; set; } = string.Empty;


        public string Number { get;
            set; } = string.Empty;

        public Adress Delivery { get; set; }
        public Adress Invoice { get; set; }

        /// <summary>
        /// DistributorName is a public field, not a property.
        /// </summary>
        public string DistributorName = string.Empty;
        public List<Line> Lines { get; set; }


        public int DeliveryType { get; set; }
        public string DeliveryMethod { get; set; } = string.Empty;
        public string DefaultAddress { get; set; } = string.Empty;
        public string DeliveryMethodOrginal { get; set; } = string.Empty;

        public string PaymentMethod { get; set; } = string.Empty;
        public string PaymentMethodOrginal { get; set; } = string.Empty;

        public Input()
        {
            
        }

    }
}
