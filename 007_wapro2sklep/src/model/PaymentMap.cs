/*
 * Maps an ERP identifier and a currency to a combination of payment, delivery, shop and payment
 * type records. Each of the four nullable int properties is bound by a ForeignKey attribute to the
 * navigation property of its target, so the id and the loaded object describe the same link. Any
 * link may be null, which leaves that part of the combination unset. No setter validates a value.
 */
namespace wapro2sklep.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    
    
    public class PaymentMap
    {
        private int pmapId;
        private int pmapErpId;
        private string pmapCurrency;
        private System.Nullable<int> pmapPayment;
        private System.Nullable<int> pmapDelivery;
        private System.Nullable<int> pmapSetting;
        private System.Nullable<int> pmapType;
        private sklepy shop;
        private Delivery delivery;
        private Payment payment;
        private PaymentType paymentType;

        [Key()]
        public int pmap_Id
        {
            
            get
            {
                return this.pmapId;
            }
            set
            {
                this.pmapId = value;
            }
        }
    
        /// <summary>
        /// Non-nullable, so a new map carries 0 until it is set. Unlike the link columns, it has no
        /// foreign key or index here.
        /// </summary>
        public int pmap_ERPId
        {
            get
            {
                return this.pmapErpId;
            }
            set
            {
                this.pmapErpId = value;
            }
        }
    
        /// <summary>
        /// At most three characters, enough for a currency code such as PLN. Entity Framework
        /// rejects longer values during validation.
        /// </summary>
        [MaxLength(3)]
        public string pmap_Currency
        {
            get
            {
                return this.pmapCurrency;
            }
            set
            {
                this.pmapCurrency = value;
            }
        }

        /// <summary>
        /// Names the Payment navigation property. When it is not null, this value has to match the
        /// payment_Id of an existing Payment row.
        /// </summary>
        [ForeignKey("Payment")]
        public Nullable<int> pmap_Payment
        {
            get
            {
                return this.pmapPayment;
            }
            set
            {
                this.pmapPayment = value;
            }
        }

        [ForeignKey("Delivery")]
        public Nullable<int> pmap_Delivery
        {
            get
            {
                return this.pmapDelivery;
            }
            set
            {
                this.pmapDelivery = value;
            }
        }

        /// <summary>
        /// Names the Sklepy navigation property. A null value leaves the map without a shop.
        /// </summary>
        [ForeignKey("Sklepy")]
        public Nullable<int> pmap_Setting
        {
            get
            {
                return this.pmapSetting;
            }
            set
            {
                this.pmapSetting = value;
            }
        }

        /// <summary>
        /// Points at PaymentType, whose key is assigned by the caller rather than by the database.
        /// The ids stored here must therefore match the ids written there by hand.
        /// </summary>
        [ForeignKey("PaymentType")]
        public Nullable<int> pmap_Type
        {
            get
            {
                return this.pmapType;
            }
            set
            {
                this.pmapType = value;
            }
        }
    
        /// <summary>
        /// Virtual navigation properties let Entity Framework load the linked shop, delivery,
        /// payment and payment type on first access.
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
        public virtual Delivery Delivery
        {
            get
            {
                return this.delivery;
            }
            set
            {
                this.delivery = value;
            }
        }
        public virtual Payment Payment
        {
            get
            {
                return this.payment;
            }
            set
            {
                this.payment = value;
            }
        }
        public virtual PaymentType PaymentType
        {
            get
            {
                return this.paymentType;
            }
            set
            {
                this.paymentType = value;
            }
        }

        public PaymentMap()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }
    }
}
