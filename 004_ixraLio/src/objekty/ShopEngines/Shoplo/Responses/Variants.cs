/*
 * Wraps a list of Variant records, and unlike Categories it has no JsonRequired, so an absent
 * variants key leaves the list null.
 */
using ixraLio.objekty.ShopEngines.Shoplo.Common;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Variants
    {
        public IList<Variant> variants
        {
            get;
            set;
        }
    }
}
