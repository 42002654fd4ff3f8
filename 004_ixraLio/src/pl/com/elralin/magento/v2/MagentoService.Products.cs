/*
 * Client-side SOAP proxy operations for catalog categories and products, built on the framework's
 * SoapHttpClientProtocol. Every operation has a blocking method that packs its arguments into an
 * object array in declared order, passes them to Invoke and casts slot 0 of the reply. It also has
 * two Async overloads that send the same array through InvokeAsync and return at once. The Async
 * overloads store a completion callback in a per-operation field on first use and reuse it
 * afterwards. The completion handlers in this file turn the framework's InvokeCompletedEventArgs
 * into an operation-specific event args object and raise the matching Completed event only when
 * someone is subscribed.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ixraLio.pl.com.elralin.magento.v2
{
    public partial class MagentoService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Document/literal, wrapped: the request body is one
        /// catalogCategoryAssignedProductsRequestParam element in the urn:Magento namespace whose
        /// children are the parameters, and the reply is read from
        /// catalogCategoryAssignedProductsResponseParam. Form = Unqualified on each parameter
        /// writes those child elements without a namespace. The two return attributes expect a
        /// result element holding repeated complexObjectArray children, each deserialized into one
        /// catalogAssignedProduct.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogCategoryAssignedProductsRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogCategoryAssignedProductsResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArray("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: XmlArrayItem("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public catalogAssignedProduct[] catalogCategoryAssignedProducts([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store)
        {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // equal to the C# method name. The array must follow the parameter order, because
            // values are matched to parameters by position. The call blocks until the reply is
            // parsed, and a SOAP fault comes back as a SoapException.
            object[] results = Invoke("catalogCategoryAssignedProducts", new object[3]
            {
            sessionId,
            categoryId,
            store
            });
            // The wrapped response holds a single result element, so it arrives as the first entry
            // of results; the cast only converts the type.
            return (catalogAssignedProduct[])results[0];
        }

        /// <summary>
        /// Passing null as userState means the Completed event reports a null UserState, so callers
        /// that start several of these at once cannot tell the replies apart by state.
        /// </summary>
        public void catalogCategoryAssignedProductsAsync(string sessionId, int categoryId, string store)
        {
            catalogCategoryAssignedProductsAsync(sessionId, categoryId, store, null);
        }

        /// <summary>
        /// The async path reuses the blocking method's name, so it sends exactly the same wire
        /// format defined by the attributes above.
        /// </summary>
        public void catalogCategoryAssignedProductsAsync(string sessionId, int categoryId, string store, object userState)
        {
            // The callback field belongs to this client instance and is shared by every async call
            // of this operation; it is created once and then reused.
            if (catalogCategoryAssignedProductsOperationCompleted == null)
            {
                catalogCategoryAssignedProductsOperationCompleted = OncatalogCategoryAssignedProductsOperationCompleted;
            }
            // InvokeAsync returns immediately; when the reply or an error arrives, the stored
            // callback runs and gets userState back inside its InvokeCompletedEventArgs.
            InvokeAsync("catalogCategoryAssignedProducts", new object[3]
            {
            sessionId,
            categoryId,
            store
            }, catalogCategoryAssignedProductsOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when an async catalogCategoryAssignedProducts call finishes. If no handler is
        /// attached to the Completed event, the result, and any error with it, is dropped.
        /// </summary>
        private void OncatalogCategoryAssignedProductsOperationCompleted(object arg)
        {
            if (catalogCategoryAssignedProductsCompleted != null)
            {
                // The callback signature takes object, so the framework's completion data must be
                // cast back before its fields can be read.
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Results, Error, Cancelled and UserState are passed on unchanged, so a failure
                // reaches subscribers through this event rather than as an exception from the
                // Async method.
                catalogCategoryAssignedProductsCompleted(this, new catalogCategoryAssignedProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The reply is a single result element read as a bool. Within the wrapper element the wire
        /// order is sessionId, categoryId, productId, position, identifierType, which is the
        /// parameter order below.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogCategoryAssignProductRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogCategoryAssignProductResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogCategoryAssignProduct([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string position, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType)
        {
            // The five values must stay in this order; swapping position and identifierType would
            // still compile, since both are strings, but would send them under each other's
            // element names.
            object[] results = Invoke("catalogCategoryAssignProduct", new object[5]
            {
            sessionId,
            categoryId,
            productId,
            position,
            identifierType
            });
            // Unboxing requires slot 0 to hold a boxed bool; any other type there makes the cast
            // throw InvalidCastException.
            return (bool)results[0];
        }

        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void catalogCategoryAssignProductAsync(string sessionId, int categoryId, string productId, string position, string identifierType)
        {
            catalogCategoryAssignProductAsync(sessionId, categoryId, productId, position, identifierType, null);
        }

        /// <summary>
        /// Same argument list as the blocking call plus userState, which is handed back unchanged
        /// in the completion arguments.
        /// </summary>
        public void catalogCategoryAssignProductAsync(string sessionId, int categoryId, string productId, string position, string identifierType, object userState)
        {
            // The completion delegate is bound once per client instance, on the first async assign
            // call.
            if (catalogCategoryAssignProductOperationCompleted == null)
            {
                catalogCategoryAssignProductOperationCompleted = OncatalogCategoryAssignProductOperationCompleted;
            }
            // The array mirrors the blocking method's parameter order, because InvokeAsync
            // serializes it against that method's metadata.
            InvokeAsync("catalogCategoryAssignProduct", new object[5]
            {
            sessionId,
            categoryId,
            productId,
            position,
            identifierType
            }, catalogCategoryAssignProductOperationCompleted, userState);
        }

        /// <summary>
        /// Raises catalogCategoryAssignProductCompleted only when at least one handler is attached.
        /// </summary>
        private void OncatalogCategoryAssignProductOperationCompleted(object arg)
        {
            if (catalogCategoryAssignProductCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Results still holds the raw object array from the reply; the event args receive
                // it together with error, cancel flag and state.
                catalogCategoryAssignProductCompleted(this, new catalogCategoryAssignProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same parameter shape and bool result as catalogCategoryAssignProduct. Only the operation
        /// name and the wrapper element names differ, so copying between the two means changing
        /// both the attribute and the Invoke string.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogCategoryUpdateProductRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogCategoryUpdateProductResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogCategoryUpdateProduct([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string position, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType)
        {
            // The name passed here selects both the method metadata and the request wrapper
            // element, so it must match this method exactly.
            object[] results = Invoke("catalogCategoryUpdateProduct", new object[5]
            {
            sessionId,
            categoryId,
            productId,
            position,
            identifierType
            });
            // Slot 0 holds the unboxed result element; a non-bool value there throws at the cast.
            return (bool)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogCategoryUpdateProductAsync(string sessionId, int categoryId, string productId, string position, string identifierType)
        {
            catalogCategoryUpdateProductAsync(sessionId, categoryId, productId, position, identifierType, null);
        }

        /// <summary>
        /// The full async overload; it starts the request and returns before any reply.
        /// </summary>
        public void catalogCategoryUpdateProductAsync(string sessionId, int categoryId, string productId, string position, string identifierType, object userState)
        {
            // Binds the update completion callback once per client instance.
            if (catalogCategoryUpdateProductOperationCompleted == null)
            {
                catalogCategoryUpdateProductOperationCompleted = OncatalogCategoryUpdateProductOperationCompleted;
            }
            // The same five values in the same order as the blocking call.
            InvokeAsync("catalogCategoryUpdateProduct", new object[5]
            {
            sessionId,
            categoryId,
            productId,
            position,
            identifierType
            }, catalogCategoryUpdateProductOperationCompleted, userState);
        }

        /// <summary>
        /// Skips creating event args when nobody is subscribed.
        /// </summary>
        private void OncatalogCategoryUpdateProductOperationCompleted(object arg)
        {
            if (catalogCategoryUpdateProductCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Builds the operation-specific args from the framework's completion data and
                // raises the event with this client as sender.
                catalogCategoryUpdateProductCompleted(this, new catalogCategoryUpdateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Four parameters: unlike assign and update, there is no position element in this request.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogCategoryRemoveProductRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogCategoryRemoveProductResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogCategoryRemoveProduct([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType)
        {
            // The array has four slots, in the parameter order above.
            object[] results = Invoke("catalogCategoryRemoveProduct", new object[4]
            {
            sessionId,
            categoryId,
            productId,
            identifierType
            });
            // The result element is read as a bool from slot 0.
            return (bool)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogCategoryRemoveProductAsync(string sessionId, int categoryId, string productId, string identifierType)
        {
            catalogCategoryRemoveProductAsync(sessionId, categoryId, productId, identifierType, null);
        }

        /// <summary>
        /// userState comes back in the completion event and lets the caller match the reply to this
        /// request.
        /// </summary>
        public void catalogCategoryRemoveProductAsync(string sessionId, int categoryId, string productId, string identifierType, object userState)
        {
            // The remove callback is bound lazily, on the first async remove call.
            if (catalogCategoryRemoveProductOperationCompleted == null)
            {
                catalogCategoryRemoveProductOperationCompleted = OncatalogCategoryRemoveProductOperationCompleted;
            }
            // InvokeAsync serializes these four values against catalogCategoryRemoveProduct's
            // metadata.
            InvokeAsync("catalogCategoryRemoveProduct", new object[4]
            {
            sessionId,
            categoryId,
            productId,
            identifierType
            }, catalogCategoryRemoveProductOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on completion; the result is dropped unless catalogCategoryRemoveProductCompleted
        /// has a handler.
        /// </summary>
        private void OncatalogCategoryRemoveProductOperationCompleted(object arg)
        {
            if (catalogCategoryRemoveProductCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // The raw results, error, cancel flag and user state are passed on to the
                // subscriber.
                catalogCategoryRemoveProductCompleted(this, new catalogCategoryRemoveProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a single int read from the result element; there are no array attributes on this
        /// return.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogCategoryAttributeCurrentStoreRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogCategoryAttributeCurrentStoreResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogCategoryAttributeCurrentStore([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store)
        {
            // Two values, sessionId then store, in the order the parameters are declared.
            object[] results = Invoke("catalogCategoryAttributeCurrentStore", new object[2]
            {
            sessionId,
            store
            });
            // Unboxes slot 0 to int; the reply must carry an int there or the cast throws.
            return (int)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogCategoryAttributeCurrentStoreAsync(string sessionId, string store)
        {
            catalogCategoryAttributeCurrentStoreAsync(sessionId, store, null);
        }

        /// <summary>
        /// Starts the call and returns without waiting for the reply.
        /// </summary>
        public void catalogCategoryAttributeCurrentStoreAsync(string sessionId, string store, object userState)
        {
            // One delegate per client instance, created on the first async call of this operation.
            if (catalogCategoryAttributeCurrentStoreOperationCompleted == null)
            {
                catalogCategoryAttributeCurrentStoreOperationCompleted = OncatalogCategoryAttributeCurrentStoreOperationCompleted;
            }
            // The same two-element argument array as the blocking method.
            InvokeAsync("catalogCategoryAttributeCurrentStore", new object[2]
            {
            sessionId,
            store
            }, catalogCategoryAttributeCurrentStoreOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion to catalogCategoryAttributeCurrentStoreCompleted when it has a
        /// handler.
        /// </summary>
        private void OncatalogCategoryAttributeCurrentStoreOperationCompleted(object arg)
        {
            if (catalogCategoryAttributeCurrentStoreCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // The event args are built from the framework's completion data, unchanged.
                catalogCategoryAttributeCurrentStoreCompleted(this, new catalogCategoryAttributeCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes only the session id. The result is a list wrapped in a result element with
        /// complexObjectArray items, each deserialized into one catalogAttributeEntity.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogCategoryAttributeListRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogCategoryAttributeListResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArray("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: XmlArrayItem("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public catalogAttributeEntity[] catalogCategoryAttributeList([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId)
        {
            // The array has a single element, because this operation sends only sessionId.
            object[] results = Invoke("catalogCategoryAttributeList", new object[1]
            {
            sessionId
            });
            // Slot 0 holds the deserialized array.
            return (catalogAttributeEntity[])results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogCategoryAttributeListAsync(string sessionId)
        {
            catalogCategoryAttributeListAsync(sessionId, null);
        }

        /// <summary>
        /// Starts the list request and returns immediately.
        /// </summary>
        public void catalogCategoryAttributeListAsync(string sessionId, object userState)
        {
            // Binds the attribute-list completion callback on first use.
            if (catalogCategoryAttributeListOperationCompleted == null)
            {
                catalogCategoryAttributeListOperationCompleted = OncatalogCategoryAttributeListOperationCompleted;
            }
            // The single sessionId value is serialized against catalogCategoryAttributeList's
            // metadata.
            InvokeAsync("catalogCategoryAttributeList", new object[1]
            {
            sessionId
            }, catalogCategoryAttributeListOperationCompleted, userState);
        }

        /// <summary>
        /// The completion result is dropped when no handler is attached.
        /// </summary>
        private void OncatalogCategoryAttributeListOperationCompleted(object arg)
        {
            if (catalogCategoryAttributeListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Passes on results, error, cancel flag and state.
                catalogCategoryAttributeListCompleted(this, new catalogCategoryAttributeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// attributeId is sent as a string element even though the other operations take ids as
        /// int. Each complexObjectArray item in the reply becomes one catalogAttributeOptionEntity.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogCategoryAttributeOptionsRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogCategoryAttributeOptionsResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArray("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: XmlArrayItem("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public catalogAttributeOptionEntity[] catalogCategoryAttributeOptions([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store)
        {
            // Three values, in the order sessionId, attributeId, store.
            object[] results = Invoke("catalogCategoryAttributeOptions", new object[3]
            {
            sessionId,
            attributeId,
            store
            });
            // Slot 0 holds the option array.
            return (catalogAttributeOptionEntity[])results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogCategoryAttributeOptionsAsync(string sessionId, string attributeId, string store)
        {
            catalogCategoryAttributeOptionsAsync(sessionId, attributeId, store, null);
        }

        /// <summary>
        /// The full async overload for attribute options.
        /// </summary>
        public void catalogCategoryAttributeOptionsAsync(string sessionId, string attributeId, string store, object userState)
        {
            // Binds the callback on the first async options call.
            if (catalogCategoryAttributeOptionsOperationCompleted == null)
            {
                catalogCategoryAttributeOptionsOperationCompleted = OncatalogCategoryAttributeOptionsOperationCompleted;
            }
            // The same argument order as the blocking call.
            InvokeAsync("catalogCategoryAttributeOptions", new object[3]
            {
            sessionId,
            attributeId,
            store
            }, catalogCategoryAttributeOptionsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises catalogCategoryAttributeOptionsCompleted only when it is subscribed.
        /// </summary>
        private void OncatalogCategoryAttributeOptionsOperationCompleted(object arg)
        {
            if (catalogCategoryAttributeOptionsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // The event args carry the raw results array and the completion status.
                catalogCategoryAttributeOptionsCompleted(this, new catalogCategoryAttributeOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Has the same shape as catalogCategoryAttributeCurrentStore (sessionId and store in, int
        /// out) but uses its own operation and wrapper names.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogProductCurrentStoreRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductCurrentStoreResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductCurrentStore([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store)
        {
            // Sends sessionId then store.
            object[] results = Invoke("catalogProductCurrentStore", new object[2]
            {
            sessionId,
            store
            });
            // Unboxes slot 0 to int.
            return (int)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogProductCurrentStoreAsync(string sessionId, string store)
        {
            catalogProductCurrentStoreAsync(sessionId, store, null);
        }

        /// <summary>
        /// Starts the call asynchronously.
        /// </summary>
        public void catalogProductCurrentStoreAsync(string sessionId, string store, object userState)
        {
            // Binds the callback on first use for this client instance.
            if (catalogProductCurrentStoreOperationCompleted == null)
            {
                catalogProductCurrentStoreOperationCompleted = OncatalogProductCurrentStoreOperationCompleted;
            }
            // The same two values in the same order.
            InvokeAsync("catalogProductCurrentStore", new object[2]
            {
            sessionId,
            store
            }, catalogProductCurrentStoreOperationCompleted, userState);
        }

        /// <summary>
        /// The result is dropped unless catalogProductCurrentStoreCompleted has a handler.
        /// </summary>
        private void OncatalogProductCurrentStoreOperationCompleted(object arg)
        {
            if (catalogProductCurrentStoreCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Passes on the completion data unchanged.
                catalogProductCurrentStoreCompleted(this, new catalogProductCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The filters argument is serialized as a nested unqualified element named filters. Each
        /// complexObjectArray item in the reply becomes one catalogProductEntity.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogProductListRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductListResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArray("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: XmlArrayItem("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public catalogProductEntity[] catalogProductList([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] filters filters, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store)
        {
            // The filters object goes in the middle slot, matching its position among the
            // parameters.
            object[] results = Invoke("catalogProductList", new object[3]
            {
            sessionId,
            filters,
            store
            });
            // Slot 0 holds the product array.
            return (catalogProductEntity[])results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogProductListAsync(string sessionId, filters filters, string store)
        {
            catalogProductListAsync(sessionId, filters, store, null);
        }

        /// <summary>
        /// The full async overload for product listing.
        /// </summary>
        public void catalogProductListAsync(string sessionId, filters filters, string store, object userState)
        {
            // Binds the list callback once per client instance.
            if (catalogProductListOperationCompleted == null)
            {
                catalogProductListOperationCompleted = OncatalogProductListOperationCompleted;
            }
            // The same three values, in the same order, as the blocking call.
            InvokeAsync("catalogProductList", new object[3]
            {
            sessionId,
            filters,
            store
            }, catalogProductListOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on completion and raises catalogProductListCompleted if it is subscribed.
        /// </summary>
        private void OncatalogProductListOperationCompleted(object arg)
        {
            if (catalogProductListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // The event args get the raw results along with the error, cancel flag and state.
                catalogProductListCompleted(this, new catalogProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns one complex object from a plain result element rather than an array. The
        /// attributes argument is serialized as a nested element.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogProductInfoRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductInfoResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catalogProductReturnEntity catalogProductInfo([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductRequestAttributes attributes, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType)
        {
            // Five values in parameter order; productId comes before store here, unlike the
            // category operations, which take categoryId first.
            object[] results = Invoke("catalogProductInfo", new object[5]
            {
            sessionId,
            productId,
            store,
            attributes,
            identifierType
            });
            // Slot 0 holds the single deserialized catalogProductReturnEntity.
            return (catalogProductReturnEntity)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogProductInfoAsync(string sessionId, string productId, string store, catalogProductRequestAttributes attributes, string identifierType)
        {
            catalogProductInfoAsync(sessionId, productId, store, attributes, identifierType, null);
        }

        /// <summary>
        /// The full async overload for product info.
        /// </summary>
        public void catalogProductInfoAsync(string sessionId, string productId, string store, catalogProductRequestAttributes attributes, string identifierType, object userState)
        {
            // Binds the info callback on first use.
            if (catalogProductInfoOperationCompleted == null)
            {
                catalogProductInfoOperationCompleted = OncatalogProductInfoOperationCompleted;
            }
            // The same five values and order as the blocking method.
            InvokeAsync("catalogProductInfo", new object[5]
            {
            sessionId,
            productId,
            store,
            attributes,
            identifierType
            }, catalogProductInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises catalogProductInfoCompleted only when it has a handler.
        /// </summary>
        private void OncatalogProductInfoOperationCompleted(object arg)
        {
            if (catalogProductInfoCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Passes the completion data on unchanged.
                catalogProductInfoCompleted(this, new catalogProductInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Six parameters; the reply's result element is read as an int.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogProductCreateRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductCreateResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductCreate([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string type, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string set, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sku, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductCreateEntity productData, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store)
        {
            // type, set and sku are all strings, so only their slot positions keep them apart on
            // the wire.
            object[] results = Invoke("catalogProductCreate", new object[6]
            {
            sessionId,
            type,
            set,
            sku,
            productData,
            store
            });
            // Unboxes the int result from slot 0.
            return (int)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogProductCreateAsync(string sessionId, string type, string set, string sku, catalogProductCreateEntity productData, string store)
        {
            catalogProductCreateAsync(sessionId, type, set, sku, productData, store, null);
        }

        /// <summary>
        /// The full async overload for product creation.
        /// </summary>
        public void catalogProductCreateAsync(string sessionId, string type, string set, string sku, catalogProductCreateEntity productData, string store, object userState)
        {
            // Binds the create callback once per client instance.
            if (catalogProductCreateOperationCompleted == null)
            {
                catalogProductCreateOperationCompleted = OncatalogProductCreateOperationCompleted;
            }
            // The same six values in the blocking method's order.
            InvokeAsync("catalogProductCreate", new object[6]
            {
            sessionId,
            type,
            set,
            sku,
            productData,
            store
            }, catalogProductCreateOperationCompleted, userState);
        }

        /// <summary>
        /// The result is dropped when catalogProductCreateCompleted has no handler.
        /// </summary>
        private void OncatalogProductCreateOperationCompleted(object arg)
        {
            if (catalogProductCreateCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // The raw results and status are passed on to subscribers.
                catalogProductCreateCompleted(this, new catalogProductCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The update takes a catalogProductCreateEntity as its data. The reply's result element is
        /// read as a bool.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogProductUpdateRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductUpdateResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogProductUpdate([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductCreateEntity productData, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType)
        {
            // productData sits between productId and store, following the parameter order.
            object[] results = Invoke("catalogProductUpdate", new object[5]
            {
            sessionId,
            productId,
            productData,
            store,
            identifierType
            });
            // Unboxes the bool result from slot 0.
            return (bool)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogProductUpdateAsync(string sessionId, string productId, catalogProductCreateEntity productData, string store, string identifierType)
        {
            catalogProductUpdateAsync(sessionId, productId, productData, store, identifierType, null);
        }

        /// <summary>
        /// The full async overload for a single-product update.
        /// </summary>
        public void catalogProductUpdateAsync(string sessionId, string productId, catalogProductCreateEntity productData, string store, string identifierType, object userState)
        {
            // Binds the update callback on first use.
            if (catalogProductUpdateOperationCompleted == null)
            {
                catalogProductUpdateOperationCompleted = OncatalogProductUpdateOperationCompleted;
            }
            // The same five values in the same order.
            InvokeAsync("catalogProductUpdate", new object[5]
            {
            sessionId,
            productId,
            productData,
            store,
            identifierType
            }, catalogProductUpdateOperationCompleted, userState);
        }

        /// <summary>
        /// Raises catalogProductUpdateCompleted only when it is subscribed.
        /// </summary>
        private void OncatalogProductUpdateOperationCompleted(object arg)
        {
            if (catalogProductUpdateCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // The event args are built from the framework's completion data unchanged.
                catalogProductUpdateCompleted(this, new catalogProductUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// productIds and productData are each sent as an unqualified wrapper element holding
        /// complexObjectArray items. With IsNullable = false, a null entry produces no item element
        /// rather than a nil one. The reply's result element is read as a bool.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "catalogProductMultiUpdateRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductMultiUpdateResponseParam", ResponseNamespace = "urn:Magento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogProductMultiUpdate([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)][XmlArrayItem("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)] string[] productIds, [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)][XmlArrayItem("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)] catalogProductCreateEntity[] productData, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType)
        {
            // Both arrays are passed as whole objects in their slots; the serializer expands them
            // into item elements.
            object[] results = Invoke("catalogProductMultiUpdate", new object[5]
            {
            sessionId,
            productIds,
            productData,
            store,
            identifierType
            });
            // Unboxes the bool result from slot 0.
            return (bool)results[0];
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void catalogProductMultiUpdateAsync(string sessionId, string[] productIds, catalogProductCreateEntity[] productData, string store, string identifierType)
        {
            catalogProductMultiUpdateAsync(sessionId, productIds, productData, store, identifierType, null);
        }

        /// <summary>
        /// The full async overload for the multi-product update.
        /// </summary>
        public void catalogProductMultiUpdateAsync(string sessionId, string[] productIds, catalogProductCreateEntity[] productData, string store, string identifierType, object userState)
        {
            // Binds the multi-update completion callback on the first async call of this
            // operation.
            if (catalogProductMultiUpdateOperationCompleted == null)
            {
                catalogProductMultiUpdateOperationCompleted = OncatalogProductMultiUpdateOperationCompleted;
            }
            // The same five values, arrays included, in the blocking method's order, sent through
            // the shared callback field.
            InvokeAsync("catalogProductMultiUpdate", new object[5]
            {
            sessionId,
            productIds,
            productData,
            store,
            identifierType
            }, catalogProductMultiUpdateOperationCompleted, userState);
        }
    }
}
