/*
 * The payload pairs one Setting Guid with a list of Product records. Response inherits both
 * members.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Products
{
    [System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class Root
    {
        public Guid Setting { get; set; }
        public List<Product> Products { get; set; }
    }
}
