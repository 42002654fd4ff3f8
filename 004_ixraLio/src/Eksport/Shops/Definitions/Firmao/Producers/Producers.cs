/*
 * Holds the data shapes for producer records. Datum mirrors a full record with its nested
 * Createdby, Customertype, Permissions and Customergroup parts. Producent is a slimmer shape
 * carrying eight fields named like Datum's, and Response with Changelog wraps a list of change
 * entries. All types are plain properties with no logic, and none of them converts one shape into
 * another.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Firmao.Producers
{
    /// <summary>
    /// Klasa definiujaca pole Datum producenta
    /// </summary>
    public class Datum
    {
        /// <summary>
        /// Members typed object accept any JSON value, so code reading them must check the runtime
        /// type before use; a field missing from the payload stays null.
        /// </summary>
        public object actionSendDate { get; set; }
        /// <summary>
        /// Value-typed members such as the float totals, int counts and bool flags fall back to 0
        /// or false when absent, so an omitted value cannot be told apart from a real zero.
        /// </summary>
        public float actualCost { get; set; }
        public object additionalIntegrationField { get; set; }
        public int agreementsCount { get; set; }
        public object appointmentDate { get; set; }
        public int attachmentsCount { get; set; }
        public float balance { get; set; }
        public object bankAccountNumber { get; set; }
        public int contactsCount { get; set; }
        public object coordinates { get; set; }
        public object correspondenceAddress { get; set; }
        public Createdby createdBy { get; set; }
        /// <summary>
        /// creationDate and lastUpdateDate are non-nullable, so an absent date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime creationDate { get; set; }
        public float currentYearTurnover { get; set; }
        public object customFields { get; set; }
        public Customergroup[] customerGroups { get; set; }
        /// <summary>
        /// Here customerType is a structured Customertype, while Producent declares it as a plain
        /// string, so copying a Datum into a Producent needs an explicit conversion for this one
        /// field.
        /// </summary>
        public Customertype customerType { get; set; }
        public object description { get; set; }
        public object discount { get; set; }
        public object domain1 { get; set; }
        public object domain2 { get; set; }
        public object domain3 { get; set; }
        public object email { get; set; }
        public object email2 { get; set; }
        public object email3 { get; set; }
        public object emails { get; set; }
        public object employeesNumber { get; set; }
        public object faxNumber { get; set; }
        public bool hasReminder { get; set; }
        public object headquater { get; set; }
        public object hourlyRate { get; set; }
        public int id { get; set; }
        public object identificationNumber { get; set; }
        public float income { get; set; }
        public int individualPricesCount { get; set; }
        public object industry { get; set; }
        public object integrationId { get; set; }
        public object integrationType { get; set; }
        public object krs { get; set; }
        public string label { get; set; }
        public object lastContactDate { get; set; }
        public object lastSalesNote { get; set; }
        public object lastStatusUpdateDate { get; set; }
        public DateTime lastUpdateDate { get; set; }
        public object login { get; set; }
        public int mailsCount { get; set; }
        public string name { get; set; }
        public bool naturalPerson { get; set; }
        public object nextContactDate { get; set; }
        public object nipNumber { get; set; }
        public int offersCount { get; set; }
        public object officeAddress { get; set; }
        public string ownership { get; set; }
        public object password { get; set; }
        public object paymentDate { get; set; }
        public object paymentType { get; set; }
        public Permissions permissions { get; set; }
        public object phone { get; set; }
        public int phoneCallsCount { get; set; }
        public object phoneOther { get; set; }
        public object phoneOther2 { get; set; }
        public object phones { get; set; }
        public float plannedCost { get; set; }
        public float plannedIncome { get; set; }
        public object potential { get; set; }
        public int projectsCount { get; set; }
        public object reminderAdvance { get; set; }
        public int remindersCount { get; set; }
        public int resourcesCount { get; set; }
        public string salePriceGroup { get; set; }
        public int salesNotesCount { get; set; }
        public object salesmanagoId { get; set; }
        public object salesmanagoState { get; set; }
        public object stats { get; set; }
        public object status { get; set; }
        public int storageDocsCount { get; set; }
        public object[] tags { get; set; }
        public int tasksCount { get; set; }
        public int transactionsCount { get; set; }
        public float turnover { get; set; }
        public object vatUE { get; set; }
        public object voivodeship { get; set; }
        public object website { get; set; }
    }

    /// <summary>
    /// Reference to the record's creator, kept as just an id and a label.
    /// </summary>
    public class Createdby
    {
        public int id { get; set; }
        public string label { get; set; }
    }

    /// <summary>
    /// Type descriptor with a key, a color of any JSON type and three label variants.
    /// </summary>
    public class Customertype
    {
        public object color { get; set; }
        public string key { get; set; }
        public string label { get; set; }
        public string label_de { get; set; }
        public string label_en { get; set; }
    }

    /// <summary>
    /// customer is a string array; an empty array and a null array remain distinct states after
    /// deserialization.
    /// </summary>
    public class Permissions
    {
        public string[] customer { get; set; }
    }

    /// <summary>
    /// Shared by Datum and Producent, so group entries can be copied between them without
    /// conversion.
    /// </summary>
    public class Customergroup
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Eight-field shape whose names match Datum members; naturalPerson is a plain bool, so it
    /// always has a value, false when unassigned.
    /// </summary>
    public class Producent {
        public string name { get; set; }
        public Customergroup[] customerGroups { get; set; }
        public string ownership { get; set; }
        public string customerType { get; set; }
        public string salePriceGroup { get; set; }
        public object[] tags { get; set; }
        public bool naturalPerson { get; set; }
        public string label { get; set; }
    }

    /// <summary>
    /// Wraps an array of change entries; a payload without changelog leaves the array null rather
    /// than empty.
    /// </summary>
    public class Response
    {
        public Changelog[] changelog { get; set; }
    }

    public class Changelog
    {
        public string deletedWith { get; set; }
        public string modification { get; set; }
        /// <summary>
        /// Each entry names the changed object by class, id and label, gives the property and the
        /// kind of modification, and uses two flags to tell whether the old and new values are
        /// dictionaries.
        /// </summary>
        public bool newValueIsDictionary { get; set; }
        public string objectClass { get; set; }
        public int objectId { get; set; }
        public string objectLabel { get; set; }
        public bool oldValueIsDictionary { get; set; }
        public string property { get; set; }
    }

}
