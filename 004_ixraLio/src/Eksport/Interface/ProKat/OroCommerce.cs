using ixraLio.Eksport.Interface.PrestaShopNS;
using ixraLio.Eksport.Shops.Definitions.WooCommerce.Products.Json;
using ixraLio.Eksport.Shops.Magento2NS;
using ixraLio.Eksport.Shops.OroCommerce.Definitions.GetProductDefinitions;
using ixraLio.Eksport.Shops.OroCommerce.Definitions.PutProductDefinitions;
using System;
using System.Collections.Generic;
using static ixraLio.Eksport.Shops.Definitions.WooCommerce.Products.Json.WooCommerceProduktVeriationResult;
using static ixraLio.Eksport.Shops.Definitions.WooCommerce.Products.Json.WooProductAttribute;
using static ixraLio.Eksport.Shops.Magento2NS.Magento2.GaleriaMediow;
using static ixraLio.Eksport.Shops.Magento2NS.Magento2.NowaOpcja;
using static ixraLio.Eksport.Shops.Magento2NS.Magento2.NowyAtrybut;
using static ixraLio.Eksport.Shops.OroCommerce.Definitions.PutProductDefinitions.PutProductRequestCategoryProduct;

namespace ixraLio.Eksport.Interface.ProKat
{
    /// <summary>
    /// OroCommerce needs no separate category step, so Export reports success and sends nothing.
    /// </summary>
    class OroCommerce : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public OroCommerce()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = String.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }
    }
}
