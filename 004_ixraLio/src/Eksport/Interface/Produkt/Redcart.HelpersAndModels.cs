/*
 * Part of the Redcart product exporter: a helper trims a description to a UTF-8 byte limit, one
 * member hands back the cached shop dictionary, and three members are fixed-result stubs. The rest
 * are plain data classes for attributes, inventory checks and inventory request parameters, with
 * no logic of their own.
 */
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Redcart : IProdukt
    {
        /// <summary>
        /// Skraca opis z pełną czytelnością w miejscu docięcia, usuwając kolejne znaki z końca, dopóki tekst w UTF-8 zajmuje więcej niż 252 bajty.
        /// </summary>
        private string RedCartSkroconyOpis(string input)
        {
            // The string is encoded once up front, and the loop repeats until the limit holds. For
            // example, 260 ASCII characters lose eight characters and end at 252 bytes, while a
            // trailing "ł" drops two bytes at once. An empty input returns empty, and a null input
            // throws from GetBytes.
            byte[] bits = System.Text.Encoding.UTF8.GetBytes(input);
            while (true)
            {
                if (bits.Length <= 252)
                    break;
                string output = System.Text.Encoding.UTF8.GetString(bits);
                // Removing one char rather than one byte avoids cutting a multi-byte UTF-8
                // sequence in half.
                output = output.Remove(output.Length - 1);
                Array.Clear(bits, 0, bits.Length);
                bits = System.Text.Encoding.UTF8.GetBytes(output);
            }
            return System.Text.Encoding.UTF8.GetString(bits);
        }

        /// <summary>
        /// Returns the CacheObject list reference itself, so callers that change the list change
        /// the cache.
        /// </summary>
        public List<DictionaryShop> UpdateCache() { return this.CacheObject; }

        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }

        /// <summary>
        /// Records an error entry for the shop identified by Wejscie.IdUstawienia and reports
        /// failure, so callers always get false.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
            return false;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
            return false;
        }

        /// <summary>
        /// Wartosci is private, so code outside this class cannot read or set the values list.
        /// </summary>
        private class Atrybuty
        {
            public int Id { get; set; }

            public string NazwaAtrybutu { get; set; }

            private List<Redcart.AtrybutyWartosci> Wartosci { get; set; }
        }

        /// <summary>
        /// Klasa przechowująca wartości atrybutu
        /// </summary>
        private class AtrybutyWartosci
        {
            /// <summary>
            /// Id wartości atrybutu
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Wartość atrybutu
            /// </summary>
            public string WartoscAtrybutu { get; set; }
        }

        public class CheckInventory
        {
            public string EAN { get; set; }
            public string Symbol { get; set; }
            public decimal Qty { get; set; }
        }

        /// <summary>
        /// Exists starts false until the attribute is found; InventoryId is nullable, so "no
        /// inventory entry" is kept apart from id 0.
        /// </summary>
        public class AttributeDefinition
        {
            public bool Exists { get; set; }
            public int? InventoryId { get; set; }
            public int AttributeId  { get; set; }
            public int NameId { get; set; }
            public int Name2Id { get; set; }
            public int ValueId { get; set; }
            public int Value2Id { get; set; }
            public int ProductId { get; set; }
            public string EAN { get; set; }
            public int Quantity { get; set; }
            public decimal Price { get; set; }
            public string Symbol2 { get; set; }

            public AttributeDefinition()
            {
                Exists = false;
            }
        }

        /// <summary>
        /// The property names are kept lower-case, so default Json.NET serialization emits them
        /// unchanged.
        /// </summary>
        public class inventoryOptions
        {
            public string key { get; set; }
            public string viewType { get; set; }
            public string module { get; set; }
            public string method { get; set; }
            public ParametersInventory parameters { get; set; }
        }

        /// <summary>
        /// Property names are snake_case, and options_array holds plain integer ids.
        /// </summary>
        public class ParametersInventory
        {
            public int products_id { get; set; }
            public int[] options_array { get; set; }
            public OptionsInventory options { get; set; }
        }

        public class OptionsInventory
        {
            public int inventory { get; set; }
        }

        /// <summary>
        /// Id and ProductId are strings, while Value is a decimal.
        /// </summary>
        public class ProductsToOptions
        {
            public String Id { get; set; }
            public string ProductId { get; set; }
            public string Direct { get; set; }
            public decimal Value { get; set; }
        }
    }
}
