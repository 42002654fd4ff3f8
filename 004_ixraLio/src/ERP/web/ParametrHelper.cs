namespace ixraLio.ERP.web
{
	/// <summary>
	/// Klasa z polami paramteru
	/// </summary>
	public class ParametrHelper
	{
		/// <summary>
		/// ProduktId
		/// </summary>
		public long ProduktId { get; set; }

		/// <summary>
		/// Symbol
		/// </summary>
		public string Symbol { get; set; }

		/// <summary>
		/// Parametr
		/// </summary>
		public string Parametr { get; set; }

		/// <summary>
		/// Wartosc
		/// </summary>
		public string Wartosc { get; set; }

		/// <summary>
		/// Dystrybutor
		/// </summary>
		public string Dystrybutor { get; set; }

		/// <summary>
		/// Plik Upload
		/// </summary>
		public string PlikUpload { get; set; }

		/// <summary>
		/// Nazwa grupy parametrów
		/// </summary>
		public string NazwaGrupy { get; set; }

		/// <summary>
		/// Język
		/// </summary>
		public string Language { get; set; }

		/// <summary>
		/// Znacznik określajacy czy wartoc parametru to tekst
		/// </summary>
		public bool IsText { get; set; }

		/// <summary>
		/// Konstruktor
		/// </summary>
		public ParametrHelper()
		{
			// IsText defaults to false, so a parameter value counts as non-text unless a caller
			// sets it.
			this.IsText = false;
		}
	}
}
