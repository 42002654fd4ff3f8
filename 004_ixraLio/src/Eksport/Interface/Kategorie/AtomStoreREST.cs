/*
 * Keeps categories in step with an AtomStore shop through its REST API. Pobierz walks the shop's
 * category tree with one GET per node and writes each node as a kategoria element into an XML
 * envelope, which it stores in Wyjscie.xmlDoc. Wyslij makes sure a category with a given Polish
 * name exists under a parent. It loads the whole tree into a static cache when the cache is empty
 * or belongs to another shop, looks the name up there, and only otherwise POSTs a create and
 * appends the new node to the cache. Each public call builds its own connection from Wejscie, so
 * Wejscie must be filled before any call. Failures come back as false, with ErrMsg and evLog
 * entries.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.GetCategories;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class AtomStoreREST : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Pobierz and the three-argument Wyslij clear this at the start and set it only from a
        /// caught exception.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Static, so the cached category list is shared by every instance in the process; Wyslij
        /// fills it when it is empty or was loaded for another shop and appends each created
        /// category, so later calls skip the download.
        /// </summary>
        public static List<Category> lCategories = new List<Category>();
        /// <summary>
        /// Holds the IdUstawienia the cache was loaded for. It is compared with static Equals, so a
        /// different shop id forces a reload before any lookup.
        /// </summary>
        private static object lCategoriesSklep;
        /// <summary>
        /// Reset by PobierzKategorie before a walk and set by any level of
        /// PobierzKategorieRekurencyjnie that throws. Each level catches its own exception, so this
        /// flag is how a failure deep in the tree reaches the caller.
        /// </summary>
        private bool bladPobieraniaKategorii;
        /// <summary>
        /// Receives error and warning entries. Nothing here clears it, so entries from several
        /// calls pile up until the caller reads the list.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public AtomStoreREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        /// <summary>
        /// Returns true on success, even though the local is named blad. The walk starts at parent
        /// 1 with level 0, so node 1 itself is not written, only its descendants.
        /// </summary>
        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool blad = true;
            try
            {
                // The connection is new for each call, and the auth parameters are set before the
                // first request.
                ixraLio.Eksport.Shops.AtomStoreREST conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                StringBuilder sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><koperta><webserwis>AtomStoreREST</webserwis><kategorie>");
                // Errors inside a subtree are logged by the helper and do not reach this method.
                // Pobierz can therefore return true with only part of the tree, and its catch sees
                // only envelope or parse failures.
                PobierzKategorieIZapiszXML(sb, conn, 1, 0, string.Empty);
                sb.Append("</kategorie></koperta>");
                Wyjscie.xmlDoc = new XmlDocument();
                // Names are HtmlEncoded when appended, so quotes and ampersands in names do not
                // break the attribute syntax during parsing.
                Wyjscie.xmlDoc.LoadXml(sb.ToString());
            }
            catch (Exception ex)
            {
                blad = false;
                ErrMsg = ex.Message;
                evLog?.Add(new EventLogHelper { ErrMsg = $"Bład podczas pobierania kategorii z AtomStore. Opis: {ex.Message}", ShopId = Wejscie.IdUstawienia, SKU = "Kategorie", StackTrace = string.Empty, Type = EventType.ERROR });
            }
            return blad;
        }

        /// <summary>
        /// Funkcja pobiera kategorie (ze wszystkich poziomów) i zapisuje do StringBuilder.
        /// </summary>
        /// <param name="conn">Połączenie z API (musi być już ustawione auth parametry i URL).</param>
        /// <param name="parentId">Opcjonalny parentId do pobierania tylko wybranego poddrzewa (null = cała struktura).</param>
        /// <param name="poziom">Wewnętrzny parametr do wyliczenia poziomu (rekurencja).</param>
        public void PobierzKategorieIZapiszXML(StringBuilder sb, ixraLio.Eksport.Shops.AtomStoreREST conn, int? parentId = null, int poziom = 0, string parentName = "Katalog")
        {
            // Each level catches its own exception. A failed node logs one entry and returns, and
            // the caller's loop goes on with the next sibling.
            try
            {
                // Budowa URL:
                // - bez parenta: wszystkie kategorie "na bazie"
                // - z parentem: dzieci danego węzła
                string url = parentId == null
                    ? "categories/index"
                    : $"categories/index/{parentId}";
                // Wyślij request i odbierz obiekt
                List<Category> kategorie = conn.DoListRequest<GetCategories, Category>(url, TypeREST.GET, limit: 100, page: 1);

                // The request asks for page 1 with limit 100, so only that one page is written for
                // each node. A null or empty result marks a leaf and ends this branch.
                if (kategorie == null || kategorie.Count == 0)
                    return;

                foreach (var cat in kategorie)
                {
                    // parent.id is a string. A missing or non-numeric value leaves pid at 0.
                    int pid = 0;
                    if (int.TryParse(cat.parent?.id, out int p)) pid = p;
                    // Children of node 1 are written as roots. For example, id 15 with parent "1"
                    // at level 0 gives rodzic="0" poziom="0", and its child id 22 gives
                    // rodzic="15" poziom="1". The weight field becomes kolejnosc.
                    sb.AppendFormat("<kategoria id=\"{0}\" rodzic=\"{1}\" nazwa=\"{2}\" kolejnosc=\"{3}\" poziom=\"{4}\" />{5}",
                                    cat.id,
                                    pid == 1 ? 0 : pid, //Wszystkie kategorie z parent = 1 przerabiamy na 0
                                    HttpUtility.HtmlEncode(cat.name?.pol ?? "(brak nazwy)"),
                                    cat.weight,
                                    poziom,
                                    Environment.NewLine);
                    // rekurencja w dół
                    PobierzKategorieIZapiszXML(sb, conn, cat.id, poziom + 1, parentName: cat.name?.pol ?? "(brak nazwy)");
                }
            }
            catch (Exception ex)
            {
                // For the first call from Pobierz, parentName is empty and parentId is 1.
                evLog?.Add(new EventLogHelper { ErrMsg = $"Błąd podczas pobierania kategorii '{parentName}' (ID: {parentId ?? 0}) z AtomStore. Opis: {ex.Message}", ShopId = Wejscie.IdUstawienia, SKU = "Kategorie", StackTrace = ex.StackTrace ?? string.Empty, Type = EventType.ERROR });
            }
        }

        /// <summary>
        /// This overload only returns false with a message.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            // Ignores nothing of substance: the parent comes from Wejscie, and the three-argument
            // overload receives it as its _rodzic argument.
            return Wyslij(nazwaKategorii, _kluczObcy, Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString());
        }

        /// <summary>
        /// Returns true when the category already exists (Wyjscie then carries its id) or was
        /// created; a failed create returns false.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = true;
            ErrMsg = string.Empty;
            try
            {
                ixraLio.Eksport.Shops.AtomStoreREST conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);


                // The download runs while the shared cache is empty or was loaded for another shop.
                if (AtomStoreREST.lCategories.Count == 0 || !Equals(lCategoriesSklep, Wejscie.IdUstawienia))
                {
                    // If PobierzKategorie throws, neither the cache nor the shop marker changes,
                    // and the catch below returns false.
                    lCategories = PobierzKategorie();
                    lCategoriesSklep = Wejscie.IdUstawienia;
                }

                // A parent of "0" means node 1 in the shop. For example, "0" becomes "1", while
                // "42" stays "42".
                string rodzic = _rodzic != "0" ? _rodzic : "1";
                // The match is by parent id and exact Polish name; the parent is compared as a
                // string, with "0" mapped to "1" as on create.
                if (lCategories.Where(cat => cat.parent?.id == rodzic && cat.name?.pol == _nazwaKategorii).Count() == 0)
                {
                    // A new category is sent as visible and not hidden, and its description
                    // repeats the name.
                    ixraLio.Eksport.Interface.Kategorie.Request.AtomStoreREST.AddCategories.AddCategories inputData = new ixraLio.Eksport.Interface.Kategorie.Request.AtomStoreREST.AddCategories.AddCategories()
                    {
                        hidden = false,
                        visible = true,
                        parent = new ixraLio.Eksport.Interface.Kategorie.Request.AtomStoreREST.AddCategories.Parent { id = rodzic },
                        name = new ixraLio.Eksport.Interface.Kategorie.Request.AtomStoreREST.AddCategories.Name() { pol = _nazwaKategorii },
                        description = new ixraLio.Eksport.Interface.Kategorie.Request.AtomStoreREST.AddCategories.Description() { pol = _nazwaKategorii },
                    };
                    ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.AddCategories.AddCategories response = conn.DoRequest<ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.AddCategories.AddCategories>("categories/create", TypeREST.POST, inputData);
                    // Success needs a body with a category and a status of exactly 200. Any other
                    // status counts as a failure.
                    if (response != null && response.category != null && conn.LastStatusCode == 200)
                    {
                        // RodzicSklepowy keeps the caller's _rodzic as given, so "0" stays "0"
                        // here while the cache entry below stores "1".
                        Wyjscie.Kategoria.IdKategoriiSklepowej = response.category.id.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = _rodzic;
                        // Appending the new node keeps the cache current. A repeated call with the
                        // same name and parent in this process finds the category without a new
                        // download.
                        AtomStoreREST.lCategories.Add(
                            new ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.GetCategories.Category
                            {
                                id = response.category.id,
                                name = new Eksport.Interface.Kategorie.Response.AtomStoreREST.GetCategories.Name() { pol = _nazwaKategorii },
                                description = new Eksport.Interface.Kategorie.Response.AtomStoreREST.GetCategories.Description() { pol = _nazwaKategorii },
                                parent = new Eksport.Interface.Kategorie.Response.AtomStoreREST.GetCategories.Parent() { id = Wyjscie.Kategoria.RodzicSklepowy.ToString() != "0" ? Wyjscie.Kategoria.RodzicSklepowy.ToString() : "1" }
                            });
                        result = true;
                    }
                    else
                    {
                        result = false;
                        // A warning is logged only for a non-200 status with a non-empty body. A
                        // 200 reply without a category returns false with ErrMsg still empty.
                        if (conn.LastStatusCode != 200 && !string.IsNullOrWhiteSpace(conn.LastResponseBody))
                        {
                            evLog.Add(new EventLogHelper { ErrMsg = $"Błąd podczas dodawania kategorii do sklepu. Nazwa: {_nazwaKategorii}. Opis: {conn.LastResponseBody}", ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.WARN });
                        }
                    }
                }
                else
                {
                    // When several cached nodes match, the first one in pre-order download order
                    // supplies the id.
                    Wyjscie.Kategoria.IdKategoriiSklepowej = lCategories.First(cat => cat.parent?.id == rodzic && cat.name?.pol == _nazwaKategorii).id.ToString();
                    Wyjscie.Kategoria.RodzicSklepowy = _rodzic;
                }
            }
            catch (Exception e)
            {
                // This also catches the exception PobierzKategorie throws when part of the tree
                // failed to load.
                ErrMsg = e.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Walks the whole tree from the top (no parent id). It throws if any level failed, so a
        /// partial list never replaces the cache.
        /// </summary>
        private List<Category> PobierzKategorie()
        {
            ixraLio.Eksport.Shops.AtomStoreREST conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrCalbetro, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            List<Category> wynik = new List<Category>();
            bladPobieraniaKategorii = false;
            PobierzKategorieRekurencyjnie(conn, null, wynik);
            if (bladPobieraniaKategorii)
                throw new Exception("Nie udało się pobrać wszystkich kategorii z AtomStore.");
            return wynik;
        }
        /// <summary>
        /// The walk is pre-order: each node is added before its children, so wynik lists the tree
        /// depth-first.
        /// </summary>
        private void PobierzKategorieRekurencyjnie(ixraLio.Eksport.Shops.AtomStoreREST conn, int? parentId, List<Category> wynik)
        {
            try
            {
                // Budowa URL:
                // - bez parenta: wszystkie kategorie "na bazie"
                // - z parentem: dzieci danego węzła
                string url = parentId == null
                    ? "categories/index"
                    : $"categories/index/{parentId}";
                // Wyślij request i odbierz obiekt
                List<Category> kategorie = conn.DoListRequest<GetCategories, Category>(url, TypeREST.GET, limit: 100, page: 1);
                if (kategorie == null || kategorie.Count == 0)
                    return;
                foreach (var cat in kategorie)
                {
                    wynik.Add(cat);
                    PobierzKategorieRekurencyjnie(conn, cat.id, wynik);
                }
            }
            catch (Exception ex)
            {
                // Only the flag carries the failure upward; the exception itself stops here.
                bladPobieraniaKategorii = true;
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Błąd w metodzie PobierzKategorieRekurencyjnie - AtomStore. Błąd podczas pobierania kategorii z parentId={parentId}: {ex.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = "Kategorie",
                        StackTrace = ex.StackTrace ?? string.Empty
                    });
                }
            }
        }
    }
}
