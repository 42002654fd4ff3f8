/*
 * wyslane rows log one action on a document. Each holds a type, a one-character status, a shop
 * status, a schedule flag with execution date, and uncapped JSON and message text. A row may point
 * to a sklepy row, cascading on delete, and to an AppUser, not cascading. JsonScheduled is a small
 * Newtonsoft.Json payload.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Newtonsoft.Json;
    
    [Table("wyslane")]
    public class wyslane
    {
        [Key]
        public int log_Id { get; set; }
        public Nullable<int> log_Typ { get; set; }
        public int log_Dokument { get; set; }
        public Nullable<System.DateTime> log_Data { get; set; }
        [ForeignKey("sklepy")]
        public Nullable<int> log_Sklep { get; set; }
        [MaxLength(1)]
        public string log_Status { get; set; }
        public Nullable<int> log_ShopStatus { get; set; }
        public bool log_IsScheduled { get; set; }
        /// <summary>
        /// MaxLength without a number asks for the provider's largest string type, so log_JSON and
        /// log_Msg have no length cap.
        /// </summary>
        [MaxLength]
        public string log_JSON { get; set; }
        [MaxLength]
        public string log_Msg { get; set; }
        public Nullable<System.DateTime> log_ExecutionDate { get; set; }
        /// <summary>
        /// AppUser.Id
        /// </summary>
        [ForeignKey("AppUser")]
        public Nullable<Guid> log_UserId { get; set; }

        public virtual sklepy sklepy { get; set; }
        public virtual AppUser AppUser { get; set; }
    }

    public class JsonScheduled
    {
        /// <summary>
        /// Null members are left out of the JSON while ActionId is always written. For example,
        /// OrderID 5, FlagID null, DocType left at its default, Msg null and ActionId 2 give
        /// {"OrderID":5,"DocType":"","ActionId":2}.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? OrderID { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? FlagID { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DocType { get; set; } = string.Empty;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Msg { get; set; }
        public int ActionId { get; set; }
    }
}
