/*
 * One added document tied to one or more orders. Both order lists start empty, so callers can
 * append without a null check.
 */
using System.Collections.Generic;

namespace calbetro.SharedCode.webAPI.Invoice
{
	public class AddDocument
	{
		public List<string> OrdersNumbers { get; set; } = new List<string>();

		public List<long> OrdersIDs { get; set; } = new List<long>();

		public int Id { get; set; }

		public string Number { get; set; } = string.Empty;

		public int TypDokumentu { get; set; }
	}
}
