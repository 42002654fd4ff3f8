/*
 * Wraps a list so it serializes under the attributes key.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.WooCommerce.Input.ProductAddAttributes
{
    public class ProductAddAttributes
    {
        public List<Attribute> attributes { get; set; }
    }
}
