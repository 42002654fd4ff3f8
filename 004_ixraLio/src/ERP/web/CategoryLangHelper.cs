namespace ixraLio.ERP.web
{
	/// <summary>
	/// Pomocnicza klasa LangHelper
	/// </summary>
	public class CategoryLangHelper
	{
		/// <summary>
		/// Język
		/// </summary>
		public string Language { get; set; }

		/// <summary>
		/// Nazwa
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Url
		/// </summary>
		public string Url { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Keywords
		/// </summary>
		public string Keywords { get; set; }
	}
}
