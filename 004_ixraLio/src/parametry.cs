/*
 * Defines Polish product attribute labels as string constants: parametry covers book, e-book,
 * audio and medicine attributes, and parametry2 repeats a subset of the book ones.
 */
namespace ixraLio
{
    public class parametry
    {
		/// <summary>
		/// Values are the exact label text with Polish diacritics, so matching must use the same
		/// characters and case.
		/// </summary>
		public const string autorzy = "Autorzy";
		public const string redakcja = "Redakcja";
		public const string wydawca = "Wydawca";
		public const string podtylul = "Podtytuł";
		public const string liczbaTomow = "Liczba tomów";
		public const string nrkolejnytom = "Nr kolejny tomu";
		public const string tytultomu = "Tytuł tomu";
		public const string jezykorg = "Język oryginalny";
		public const string tytulorg = "Tytuł oryginalny";
		public const string tlumacze = "Tłumacze";
		public const string jezyki = "Języki";
		public const string seriacykl = "Seria cyklu";
		public const string kodwydawcy = "Kod wydawcy";
		public const string wydanie = "Wydanie";
		public const string rokwyd = "Rok wydania";
		public const string objetosc = "Objętość";
		public const string format = "Format";
		public const string oprawa = "Oprawa";
		public const string ciezar = "Ciężar";
		/// <summary>
		/// "ISBN" is a prefix of isbn_serii and isbn_papier, as "Opis" is of opisKrotki and
		/// "Rozmiar" of rozmiar, so prefix tests would match several labels.
		/// </summary>
		public const string isbn = "ISBN";
		public const string issn = "ISSN";
		public const string uwagi = "Uwagi";
		public const string isbn_serii = "ISBN serii";
		public const string isbn_papier = "ISBN w wersji papierowej";
		public const string opis = "Opis";
		public const string miejscowosc = "Miejscowość";
		public const string typpub = "Typ publikacji";
		public const string pkwiu = "PKWiU";
		public const string wysokosc = "Wysokość";
		public const string opisKrotki = "Opis krótki";
		public const string dataPublikacji = "Data publikacji";
		/// <summary>
		/// Field names and text differ here (free_part holds "Fragment", type holds "Typ pliku"),
		/// so look labels up by value, not by field name.
		/// </summary>
		public const string free_part = "Fragment";
		public const string type = "Typ pliku";
		public const string postac = "Postać";
		public const string dawka = "Dawka";
		public const string opakowanie = "Opakowanie";
		public const string krajPochodzenia = "Kraj pochodzenia";
		public const string naRecepte = "Lek na receptę";
		public const string jm = "Jedn. miary produktu";
		public const string czas = "Czas w minutach";
		public const string probka = "Próbka";
		public const string rozmiar = "Rozmiar w MB";
		public const string rozmiar2 = "Rozmiar";
		public const string interpretacja = "Interpretacja";
		public const string ean = "EAN";
		public const string ilustracje = "Ilustracje";
		public const string fotografie = "Fotografie";
		public const string szkola = "Szkoła";
		public const string tematyka = "Tematyka";
		public const string wersjaMini = "Wersja mini";
		public const string ile_w_paczce = "W paczce";
    }

	/// <summary>
	/// Has the parametry fields from autorzy through wysokosc except isbn_papier, and none of the
	/// later ones.
	/// </summary>
	public class parametry2
	{
		/// <summary>
		/// Differs from parametry.autorzy only by its lower-case first letter, so an ordinal
		/// comparison treats them as different labels.
		/// </summary>
		public const string autorzy = "autorzy";
		public const string redakcja = "edakcja";
		public const string wydawca = "Wydawca";
		public const string podtylul = "Podtytuł";
		public const string liczbaTomow = "Liczba tomów";
		public const string nrkolejnytom = "Nr kolejny tomu";
		public const string tytultomu = "Tytuł tomu";
		public const string jezykorg = "Język oryginalny";
		public const string tytulorg = "Tytuł oryginalny";
		public const string tlumacze = "Tłumacze";
		public const string jezyki = "Języki";
		public const string seriacykl = "Seria cyklu";
		public const string kodwydawcy = "Kod wydawcy";
		public const string wydanie = "Wydanie";
		public const string rokwyd = "Rok wydania";
		public const string objetosc = "Objętość";
		public const string format = "Format";
		public const string oprawa = "Oprawa";
		public const string ciezar = "Ciężar";
		public const string isbn = "ISBN";
		public const string issn = "ISSN";
		public const string uwagi = "Uwagi";
		public const string isbn_serii = "ISBN serii";
		public const string opis = "Opis";
		public const string miejscowosc = "Miejscowość";
		public const string typpub = "Typ publikacji";
		public const string pkwiu = "PKWiU";
		public const string wysokosc = "Wysokość";
	}
}
