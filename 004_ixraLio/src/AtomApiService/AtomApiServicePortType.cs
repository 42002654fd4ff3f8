/*
 * Declares the client-side WCF service contract for a remote SOAP API. Each interface method maps
 * to one remote operation, and a channel or client proxy built over this interface turns a call
 * into a SOAP request whose action header names that operation. An auth value named authenticate
 * is the first argument of every operation, so whatever it carries is sent with each request and
 * nothing here keeps it between calls. Arguments are serialized RPC-style with XmlSerializer, and
 * every reply comes back as a single string that the caller must parse. There are no async
 * variants, so each call blocks until a reply, a fault or a timeout.
 */
namespace ixraLio.AtomApiService {
    
    
    /// <summary>
    /// GeneratedCodeAttribute marks the interface as produced by a code generator, which analyzers
    /// and coverage tools use to skip it. A client endpoint's contract setting in the application
    /// configuration must match ConfigurationName, so editing that string breaks endpoint lookup
    /// unless the configuration changes with it. Renaming the C# interface leaves the lookup
    /// intact. The contract Namespace sets the XML namespace of the request and response body
    /// elements, so it must match what the server expects.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://schema.example.com", ConfigurationName="AtomApiService.AtomApiServicePortType")]
    public interface AtomApiServicePortType {
        
        /// <summary>
        /// Every operation carries these same three attributes. Action is sent as the SOAP action
        /// header that identifies the operation, so it decides which remote call is made, not the
        /// C# method name. ReplyAction "*" accepts a reply whatever its action header says. Rpc
        /// style wraps the arguments in an element named after the operation, with one child per
        /// parameter named exactly as the C# parameter, so renaming a parameter changes the wire
        /// format. SupportFaults turns SOAP faults into exceptions.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=CancelReceipts", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="CancelReceiptsReturn")]
        string CancelReceipts(auth authenticate, message message);

        /// <summary>
        /// Only the auth value is sent, so a call exercises the endpoint, the serialization and
        /// whatever the server checks on that value, with no payload. Transport failures and SOAP
        /// faults arrive as exceptions, while anything the server reports in-band comes back inside
        /// the returned string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=CheckConnection", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="CheckConnectionReturn")]
        string CheckConnection(auth authenticate);

        /// <summary>
        /// All four filters are strings, so numbers and dates are sent as whatever text the caller
        /// formats, with no client-side conversion. Names such as date_add are wire element names
        /// and must keep their underscores.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetAllegroAuctions", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetAllegroAuctionsReturn")]
        string GetAllegroAuctions(auth authenticate, string status, string number, string code, string date_add);

        /// <summary>
        /// id_as_external_id is an int, a value type, so it is always written into the request. It
        /// cannot be left out, and a caller that means "unset" still sends a number such as 0.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetCategories", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetCategoriesReturn")]
        string GetCategories(auth authenticate, int id_as_external_id);

        /// <summary>
        /// The int id is always sent, while ownNumber and modified carry whatever text the caller
        /// formats, including any date layout the server requires.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetComplaints", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetComplaintsReturn")]
        string GetComplaints(auth authenticate, int id, string ownNumber, string modified);

        /// <summary>
        /// Like the other parameterless reads, the request body holds only the auth value, so
        /// repeated calls send identical requests.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetCurrencies", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetCurrenciesReturn")]
        string GetCurrencies(auth authenticate);
        
        /// <summary>
        /// subject is free text that nothing here restricts to known values, so a misspelled
        /// subject reaches the server instead of failing at compile time.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetLogChanges", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetLogChangesReturn")]
        string GetLogChanges(auth authenticate, string subject);

        /// <summary>
        /// timestamp is a string rather than a DateTime, so the caller controls its format and time
        /// zone entirely.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetNewsletterSubscribers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetNewsletterSubscribersReturn")]
        string GetNewsletterSubscribers(auth authenticate, string timestamp);

        /// <summary>
        /// This read takes the same message type the write operations use, so the content of the
        /// message, not its parameter type, decides what is asked for.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetOrderPayments", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetOrderPaymentsReturn")]
        string GetOrderPayments(auth authenticate, message message);

        /// <summary>
        /// This operation and the next two share one signature (auth, int orderId) and differ only
        /// in Action and return element name. Swapping those attribute strings between them still
        /// compiles but calls a different remote operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetOrderStatus", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetOrderStatusReturn")]
        string GetOrderStatus(auth authenticate, int orderId);

        /// <summary>
        /// The MessageParameter name must stay GetOrderStatusHistoryReturn, or the reply's result
        /// element would not be matched to the return value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetOrderStatusHistory", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetOrderStatusHistoryReturn")]
        string GetOrderStatusHistory(auth authenticate, int orderId);

        /// <summary>
        /// orderId is an int here, as in the two operations above, so order identifiers held as
        /// text elsewhere must be parsed before calling.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetOrderTrackingNumbers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetOrderTrackingNumbersReturn")]
        string GetOrderTrackingNumbers(auth authenticate, int orderId);
        
        /// <summary>
        /// No filter is sent, and the whole result arrives as one string held fully in memory
        /// before the call returns. A reply larger than the binding's MaxReceivedMessageSize fails
        /// with an exception instead of returning.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetOrders", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetOrdersReturn")]
        string GetOrders(auth authenticate);
        
        /// <summary>
        /// orderStatusId is a string here, while SetOrderStatus takes statusId as an int, so the
        /// same kind of value changes type between operations. fromOrderId, limit and receipt are
        /// ints and are always sent. Nothing here tracks position between calls, so any paging over
        /// fromOrderId and limit is the caller's job.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetOrdersSpecified", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetOrdersSpecifiedReturn")]
        string GetOrdersSpecified(auth authenticate, string orderStatusId, int fromOrderId, int limit, int receipt, string timestamp);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetOrdersStatuses", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetOrdersStatusesReturn")]
        string GetOrdersStatuses(auth authenticate);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetPaymentMethods", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetPaymentMethodsReturn")]
        string GetPaymentMethods(auth authenticate);
        
        /// <summary>
        /// offset and limit are ints with no client-side checks. A caller paging through results
        /// passes each next offset itself, for example 0, then 100, then 200 with limit 100 if
        /// offset counts rows. return_specials is written by XmlSerializer as the XML boolean text
        /// true or false.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetPrices", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetPricesReturn")]
        string GetPrices(auth authenticate, bool return_specials, int offset, int limit);
        
        /// <summary>
        /// This uses the same offset and limit pair as GetPrices under the same rule: both are
        /// always sent, and a zero or negative limit goes to the server unchanged.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetProducers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetProducersReturn")]
        string GetProducers(auth authenticate, int offset, int limit);
        
        /// <summary>
        /// only_id is an int rather than a bool, so it goes out as a number. code is sent as given,
        /// with no trimming and no escaping beyond what XML serialization requires.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetProductByCode", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetProductByCodeReturn")]
        string GetProductByCode(auth authenticate, string code, int only_id);

        /// <summary>
        /// Parts are written in declaration order, so swapping the two bool parameters in C#
        /// changes the request even if the names stay the same.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetProductQuantities", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetProductQuantitiesReturn")]
        string GetProductQuantities(auth authenticate, bool reservations, string modified, bool include_suppliers);
        
        /// <summary>
        /// GetProducts takes more arguments than any other operation here, and its twelve parts are
        /// written in declaration order under these exact names. The serialized form of image_size
        /// depends on the imagesize type's own definition. Every int is always sent, so values such
        /// as all_images, combinations and only_new_products can only be set, never omitted.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetProducts", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetProductsReturn")]
        string GetProducts(auth authenticate, string product_id, int all_images, ixraLio.AtomApiService.imagesize image_size, int combinations, int get_attributes, string modified, int only_new_products, int limit, int price_list_id, string verified, string phrase);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetProductsIdsRange", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetProductsIdsRangeReturn")]
        string GetProductsIdsRange(auth authenticate);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetShippingMethods", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetShippingMethodsReturn")]
        string GetShippingMethods(auth authenticate);

        /// <summary>
        /// This shares its signature with GetShippingMethods. Only the Action and return element
        /// name keep the two apart.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetShippingMethodsIndividuals", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetShippingMethodsIndividualsReturn")]
        string GetShippingMethodsIndividuals(auth authenticate);

        /// <summary>
        /// return_inactive is always sent, so false goes out explicitly as false rather than being
        /// omitted.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetSpecials", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetSpecialsReturn")]
        string GetSpecials(auth authenticate, bool return_inactive);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetStores", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetStoresReturn")]
        string GetStores(auth authenticate);
        
        /// <summary>
        /// atomId is an int here but a string in SetUserExternalId, while externalId is a string in
        /// both. created and active are strings, so even a yes/no filter is sent as text the caller
        /// chooses.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=GetUsers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="GetUsersReturn")]
        string GetUsers(auth authenticate, string created, string active, int atomId, string externalId);
        
        /// <summary>
        /// This is the first of the writes that take a message payload, and the returned string is
        /// their only result. Nothing here inspects it, so a rejection the server reports in-band
        /// does not throw, and callers must check the text.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetCategories", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetCategoriesReturn")]
        string SetCategories(auth authenticate, message message);

        /// <summary>
        /// Every operation that takes a message serializes it under the element name message. The
        /// server can tell these payloads apart only by the operation wrapper and Action, not by
        /// the parameter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetClientGroupPrices", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetClientGroupPricesReturn")]
        string SetClientGroupPrices(auth authenticate, message message);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetClientGroups", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetClientGroupsReturn")]
        string SetClientGroups(auth authenticate, message message);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetCombinations", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetCombinationsReturn")]
        string SetCombinations(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetCoupons", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetCouponsReturn")]
        string SetCoupons(auth authenticate, message message);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetCurrencies", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetCurrenciesReturn")]
        string SetCurrencies(auth authenticate, message message);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetGratis", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetGratisReturn")]
        string SetGratis(auth authenticate, message message);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetInvoices", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetInvoicesReturn")]
        string SetInvoices(auth authenticate, message message);

        /// <summary>
        /// This shares its signature with SetInvoices, so only the Action and return element name
        /// distinguish the two.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetMdkInvoices", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetMdkInvoicesReturn")]
        string SetMdkInvoices(auth authenticate, message message);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetMdkPayments", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetMdkPaymentsReturn")]
        string SetMdkPayments(auth authenticate, message message);
        
        /// <summary>
        /// This is one of four writes that take scalar arguments instead of a message. email is a
        /// string, while action, newsletter_group_id and confirmation_request are ints that are
        /// always sent, so the caller must choose each value explicitly.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetNewsletterSubscriber", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetNewsletterSubscriberReturn")]
        string SetNewsletterSubscriber(auth authenticate, string email, int action, int newsletter_group_id, int confirmation_request);
               
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetOpenPackage", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetOpenPackageReturn")]
        string SetOpenPackage(auth authenticate, message message);

        /// <summary>
        /// This shares its signature with SetOpenPackage. When editing either operation, keep each
        /// one's Action and return name paired with its own method.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetOpenPackageGroups", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetOpenPackageGroupsReturn")]
        string SetOpenPackageGroups(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetOpinions", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetOpinionsReturn")]
        string SetOpinions(auth authenticate, message message);
        
        /// <summary>
        /// atomId is an int here but a string in SetUserExternalId, so an id kept as text must be
        /// parsed for this call but not for that one. The other three arguments are strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetOrderExternalId", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetOrderExternalIdReturn")]
        string SetOrderExternalId(auth authenticate, int atomId, string externalId, string externalName, string moduleKey);

        /// <summary>
        /// statusId is an int, although GetOrdersSpecified filters by a string orderStatusId.
        /// emailNotification is a string, so any on/off choice is sent as whatever text the caller
        /// passes.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetOrderStatus", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetOrderStatusReturn")]
        string SetOrderStatus(auth authenticate, int orderId, int statusId, string emailNotification);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetOrders", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetOrdersReturn")]
        string SetOrders(auth authenticate, message message);
        
        /// <summary>
        /// SetPrices writes with a message, while GetPrices reads with scalar paging arguments, so
        /// reads and writes of this data have different request shapes.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetPrices", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetPricesReturn")]
        string SetPrices(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetProducers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetProducersReturn")]
        string SetProducers(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetProductQuantities", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetProductQuantitiesReturn")]
        string SetProductQuantities(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetProducts", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetProductsReturn")]
        string SetProducts(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetProductsImages", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetProductsImagesReturn")]
        string SetProductsImages(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetReceiptNumbers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetReceiptNumbersReturn")]
        string SetReceiptNumbers(auth authenticate, message message);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetShippingMethods", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetShippingMethodsReturn")]
        string SetShippingMethods(auth authenticate, message message);

        /// <summary>
        /// Both ids are strings here, unlike SetOrderExternalId and GetUsers, which take atomId as
        /// an int, so an int id must be turned into text before this call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetUserExternalId", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetUserExternalIdReturn")]
        string SetUserExternalId(auth authenticate, string atomId, string externalId);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetUsers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetUsersReturn")]
        string SetUsers(auth authenticate, message message);

        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=SetUsersLoyaltyPoints", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="SetUsersLoyaltyPointsReturn")]
        string SetUsersLoyaltyPoints(auth authenticate, message message);
        
        /// <summary>
        /// Like every operation above, this one takes auth first and returns a string. A new
        /// operation needs the full attribute set with its own Action and return element name, or
        /// its request will not name the intended remote method.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://demo.atomstore.pl/atom_api/call/atom_api&method=UpdateOrders", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(Style=global::System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="UpdateOrdersReturn")]
        string UpdateOrders(auth authenticate, message message);
    }
}
