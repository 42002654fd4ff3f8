/*
 * Carries one item identifier, as a string, for an EAN lookup.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class GetItemEANRequest
    {
        public String id { get; set; }
    }
}
