/*
 * Plain classes that Newtonsoft.Json fills from the carrier API's JSON replies. No JsonProperty
 * attributes are used, so each property name must match its JSON key, which the library compares
 * without regard to case. ApiEnvelope<T> supplies a shared status and message around a payload of
 * any of the other types. OrderDetails inherits every field of OrderBasic, so send and detail
 * replies share one shape for their common fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Parcel.Interface.APACZKA.Response
{
    /// <summary>
    /// Generic so one status/message wrapper serves every payload; response stays null when the
    /// reply has no such key.
    /// </summary>
    public class ApiEnvelope<T>
    {
        public int    status   { get; set; }
        public string message  { get; set; }
        public T      response { get; set; }
    }

    public class ServiceStructureResponse
    {
        public List<ServiceItem>       services        { get; set; }
        /// <summary>
        /// Kept as JObject so these keys are read whatever their inner layout; readers walk the
        /// tree themselves.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject options    { get; set; }
        public Newtonsoft.Json.Linq.JObject package_type { get; set; }
        public List<string>            points_type     { get; set; }
    }

    public class ServiceItem
    {
        /// <summary>
        /// Every field is a string, so values arrive as text and any conversion to numbers or flags
        /// is left to the reader.
        /// </summary>
        public string service_id    { get; set; }
        public string name          { get; set; }
        public string delivery_time { get; set; }
        public string supplier      { get; set; }
        public string domestic      { get; set; }
        public string pickup_courier { get; set; }
        public string door_to_door  { get; set; }
        public string door_to_point { get; set; }
        public string point_to_point { get; set; }
        public string point_to_door  { get; set; }
    }

    public class OrderSendResponse
    {
        public OrderBasic order { get; set; }
    }

    public class OrderDetailsResponse
    {
        public OrderDetails order { get; set; }
    }

    public class OrderBasic
    {
        public string  id               { get; set; }
        public string  service_id       { get; set; }
        public string  service_name     { get; set; }
        public string  waybill_number   { get; set; }
        public string  tracking_url     { get; set; }
        public string  status           { get; set; }
        /// <summary>
        /// Nullable so a missing count stays null instead of becoming 0.
        /// </summary>
        public int?    shipments_count  { get; set; }
        public string  content          { get; set; }
        public string  comment          { get; set; }
        public PartyBasic receiver      { get; set; }
        /// <summary>
        /// Timestamps are kept as raw strings; no date parsing happens here.
        /// </summary>
        public string  created          { get; set; }
        public string  delivered        { get; set; }
    }

    /// <summary>
    /// Adds detail fields on top of OrderBasic, so a details reply also fills id, status, receiver
    /// and the rest.
    /// </summary>
    public class OrderDetails : OrderBasic
    {
        public string  supplier         { get; set; }
        public PickupDetails pickup     { get; set; }
        public string  pickup_number    { get; set; }
        public List<ShipmentDetails> shipments { get; set; }
        public PartyBasic sender        { get; set; }
        /// <summary>
        /// Prices are strings, so decimal parsing and its culture handling happen wherever they are
        /// read.
        /// </summary>
        public string  price            { get; set; }
        public string  price_gross      { get; set; }
        /// <summary>
        /// Nullable flags tell an absent key (null) apart from an explicit false.
        /// </summary>
        public bool?   cod              { get; set; }
        public string  cod_currency     { get; set; }
        public bool?   declaration_value { get; set; }
    }

    public class PickupDetails
    {
        public string type      { get; set; }
        public string date      { get; set; }
        public string hours_from { get; set; }
        public string hours_to  { get; set; }
    }

    public class ShipmentDetails
    {
        public string shipment_type_code { get; set; }
        public string weight             { get; set; }
        public string weight_billable    { get; set; }
        public string length             { get; set; }
        public string width              { get; set; }
        public string height             { get; set; }
        public string content            { get; set; }
        public string comment            { get; set; }
        public string waybill_number     { get; set; }
        public bool?  is_nstd            { get; set; }
        public string price              { get; set; }
        public string price_gross        { get; set; }
    }

    /// <summary>
    /// Shared by receiver and sender; the address comes split into line1 and line2 as received.
    /// </summary>
    public class PartyBasic
    {
        public string name       { get; set; }
        public string contact_person { get; set; }
        public string email      { get; set; }
        public string phone      { get; set; }
        public string line1      { get; set; }
        public string line2      { get; set; }
        public string postal_code { get; set; }
        public string city       { get; set; }
        public string country_code { get; set; }
        public string foreign_address_id { get; set; }
    }

    /// <summary>
    /// Both fields are taken as plain strings; nothing here decodes the waybill content.
    /// </summary>
    public class WaybillResponse
    {
        public string waybill { get; set; }
        public string type    { get; set; }
    }
}
