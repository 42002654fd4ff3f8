/*
 * Numbers five kinds of product data, from products to their photos, as codes 1 to 5.
 */
namespace ixraLio
{
    public class usuwamy
	{
		public const int Produkty = 1;
		public const int ParametryProduktow = 2;
		public const int CenyProduktow = 3;
		public const int RozmiaryProduktow = 4;
		public const int ProduktyZdjecia = 5;
	}

}
