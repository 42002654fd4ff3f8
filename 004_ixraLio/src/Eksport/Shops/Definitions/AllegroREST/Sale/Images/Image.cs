/*
 * Holds an image's location and the moment that location expires.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Images
{
    [System.Reflection.Obfuscation]
    public class Image
    {
        public DateTime expiresAt { get; set; }
        public string location { get; set; }
    }
}
