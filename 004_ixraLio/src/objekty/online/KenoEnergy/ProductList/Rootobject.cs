/*
 * Holds a product-list reply: connection_status and an array of Products_List entries, each with
 * product_id, name, group and index as text. Default System.Text.Json key matching is
 * case-sensitive.
 */
namespace ixraLio.objekty.online.KenoEnergy.ProductList
{
    using System.Net.Http;
    using System.Security.Cryptography;
    using CsvHelper;
    using System.Text.Json;
    using ixraLio.objekty.baza;
    using calbetro.Connection;

    public class Rootobject
    {
        public string connection_status { get; set; }
        public Products_List[] products_list { get; set; }
    }

    public class Products_List
    {
        public string product_id { get; set; }
        public string name { get; set; }
        public string group { get; set; }
        public string index { get; set; }
    }

}
