/*
 * Product form handlers that switch the dgProdukty grid between all products and those whose
 * symbol or EAN is listed in the duplicate collections, plus predicates testing products against
 * ds.Warranty.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls.Export;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Validation;
using System;
using System.Linq;
using System.Windows.Forms;
using calbetro.Connection;
using wapro2sklep.model;
using bralaVik.web;
using bralaVik.web.ProduktyPomoc;
using bralaVik;
using System.Data.SqlClient;
using wapro2sklep.model.Wapro;
using System.Transactions;
using erp_api;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty : RadForm
    {
        /// <summary>
        /// True when no ds.Warranty row has Produkt equal to the product's Id; WariantyProdukty
        /// returns the exact opposite.
        /// </summary>
        bool Warianty(Produkty x)
        {
            return !ds.Warranty.Any(s => s.Produkt == x.Id);
        }
        bool WariantyProdukty(Produkty x)
        {
            return ds.Warranty.Any(s => s.Produkt == x.Id);
        }

        void ShowAllProducts(object sender, EventArgs args)
        {
            // Keeps the grid's current source when data is not loaded yet.
            if (ds?.Products == null)
                return;
            dgProdukty.DataSource = ds.Products;
        }

        void ShowDuplicateSymbole(object sender, EventArgs args)
        {
            if (ds?.Products == null)
                return;
            // Blank symbols are skipped even if listed; ToList hands the grid a snapshot, so rerun
            // after ds.Products changes.
            dgProdukty.DataSource = ds.Products.Where(p => !string.IsNullOrWhiteSpace(p.Symbol) && _dupSymbole.Contains(p.Symbol)).ToList();
        }

        void ShowDuplicateEANy(object sender, EventArgs args)
        {
            if (ds?.Products == null)
                return;
            dgProdukty.DataSource = ds.Products.Where(p => !string.IsNullOrWhiteSpace(p.EAN) && _dupEANy.Contains(p.EAN)).ToList();
        }
    }
}
