/*
 * Lets the product form test whether a product is the clicked grid row, and choose what to delete.
 */
using System.Windows.Forms;
using calbetro.Connection;
using bralaVik;
using lormeVan.Get.Produkty;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Wapro;

public partial class w_produkty : RadForm
{
	private const string SymbolColumnName = "SYMBOL_COLUMN";

	private sealed partial class ClickedRowScope
	{
		internal bool MatchesClickedRow(ProductViewModel product)
		{
			// A match needs both the id and the text of the clicked row's symbol cell.
			return product.Id == programId && product.Symbol == dg.Rows[e.RowIndex].Cells[SymbolColumnName].Value.ToString();
		}
	}

	public enum WhatDelete
	{
		None,
		KasujInfoOsklepie,
		KasujCache
	}
}
