/*
 * Describes a payment method as an Entity Framework entity, tied to a shop record through
 * payment_Setting and the Sklepy navigation property. Annotations on the properties shape the
 * table: payment_Id is the key, string columns are capped at 100 characters, and payment_Name with
 * payment_Setting forms one unique index. The other properties pass values through unchanged, with
 * no checks in their setters.
 */
namespace wapro2sklep.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    
    
    public class Payment
    {
        private int paymentId;
        private string paymentName;
        private System.Nullable<int> paymentSetting;
        private System.Nullable<int> paymentFiscal;
        private string paymentCompanyName;
        private System.Nullable<int> paymentOrderType;
        private System.Nullable<int> paymentShopId;
        private sklepy shop;

        /// <summary>
        /// There is no DatabaseGenerated attribute here, and Entity Framework's convention treats a
        /// single int key as store-generated. New rows therefore get their id when they are saved,
        /// unlike PaymentType, whose ids the caller must set.
        /// </summary>
        [Key()]
        public int payment_Id
        {
            
            get
            {
                return this.paymentId;
            }
            set
            {
                this.paymentId = value;
            }
        }

        /// <summary>
        /// Together with payment_Setting (Order 2) this forms one unique index, so a name may occur
        /// once per setting value. A second row with name "Card" and setting 1 fails to save, while
        /// "Card" with setting 2 is accepted.
        /// </summary>
        [Index("IX_payment_Name_Setting", IsUnique = true, Order = 1)]
        [StringLength(100)]
        public string payment_Name
        {
            get
            {
                return this.paymentName;
            }
            set
            {
                this.paymentName = value;
            }
        }

        /// <summary>
        /// The attribute names the Sklepy navigation property, making this nullable column its
        /// foreign key. A null value leaves the payment without a shop.
        /// </summary>
        [ForeignKey("Sklepy")]
        [Index("IX_payment_Name_Setting", IsUnique = true, Order = 2)]
        public Nullable<int> payment_Setting
        {
            get
            {
                return this.paymentSetting;
            }
            set
            {
                this.paymentSetting = value;
            }
        }

        public Nullable<int> payment_Fiscal
        {
            get
            {
                return this.paymentFiscal;
            }
            set
            {
                this.paymentFiscal = value;
            }
        }

        [StringLength(100)]
        public string payment_CompanyName
        {
            get
            {
                return this.paymentCompanyName;
            }
            set
            {
                this.paymentCompanyName = value;
            }
        }

        /// <summary>The shop's order the payment belongs to (sklep_invoice matches it to Invoice.order_id).</summary>
        public int order_id { get; set; }

        public Nullable<int> payment_OrderType
        {
            get
            {
                return this.paymentOrderType;
            }
            set
            {
                this.paymentOrderType = value;
            }
        }

        public Nullable<int> payment_ShopId
        {
            get
            {
                return this.paymentShopId;
            }
            set
            {
                this.paymentShopId = value;
            }
        }
    
        /// <summary>
        /// Virtual, so Entity Framework can override it for lazy loading. It is loaded from the key
        /// held in payment_Setting.
        /// </summary>
        public virtual sklepy Sklepy
        {
            get
            {
                return this.shop;
            }
            set
            {
                this.shop = value;
            }
        }

        public Payment()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }
    }
}
