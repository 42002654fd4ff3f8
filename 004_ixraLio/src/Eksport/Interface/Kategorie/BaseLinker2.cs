/*
 * Reads and creates categories in a BaseLinker inventory chosen by Wejscie.MagazynId. Pobierz
 * fetches the flat category list with getInventoryCategories and writes each entry into an XML
 * envelope in Wyjscie.xmlDoc. Wyslij downloads the list again on every call and looks for the name
 * under Wejscie.Kategoria.IdRodzicaKategoriiSklepowej. If the name is absent, it calls
 * addInventoryCategory. Either way it puts the shop id and parent into Wyjscie.Kategoria.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Kategorie;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class BaseLinker2 : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public BaseLinker2()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// The helper throws only on a null response, and that error is caught here. A null
        /// categories list produces an empty envelope and a true result.
        /// </summary>
        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool blad = true;
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><koperta><webserwis>BaseLinker</webserwis><kategorie>");
                var categories = PobierzKategorie();
                if (categories != null)
                {
                    foreach (var cat in categories)
                    {
                        // The list is flat, so each entry has poziom 0 and kolejnosc 0, and
                        // parent_id is written unchanged.
                        sb.AppendFormat("<kategoria id=\"{0}\" rodzic=\"{1}\" nazwa=\"{2}\" kolejnosc=\"0\" poziom=\"0\" />{3}"
                            , cat.category_id
                            , cat.parent_id
                            , HttpUtility.HtmlEncode(cat.name)
                            , Environment.NewLine);
                    }
                }
                sb.Append("</kategorie></koperta>");
                Wyjscie.xmlDoc = new XmlDocument();
                Wyjscie.xmlDoc.LoadXml(sb.ToString());
            }
            catch (Exception ex)
            {
                blad = false;
                ErrMsg = ex.Message;
            }
            return blad;
        }
        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        /// <summary>
        /// Forces the root parent 0 into Wejscie before delegating. The lookup and the create both
        /// read the parent from Wejscie, not from the "0" passed on.
        /// </summary>
        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(nazwaKategorii, _kluczObcy, "0");
        }

        /// <summary>
        /// The parent used here comes from Wejscie.Kategoria.IdRodzicaKategoriiSklepowej; _rodzic
        /// is not read.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = true;
            ErrMsg = string.Empty;
            try
            {
                // There is no cache, so each call costs a full category download before any
                // create.
                var packageOld = PobierzKategorie();
                // A null list counts as "not found" and leads to a create. A match needs the same
                // parent_id and exactly the same name.
                if (packageOld == null || packageOld.Where(cat => cat.parent_id == Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && cat.name == _nazwaKategorii).Count() == 0)
                {
                    Baselinker conn = new Baselinker();
                    // Wejscie.Url is sent as the API key. The inventory and parent ids are cast to
                    // int for the request.
                    var response = conn.Send<AddInventoryCategory>(new Baselinker.Input()
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrCalbetro,
                        TimeOut = Wejscie.CzasPostoju
                    }, "addInventoryCategory", new Shops.Definitions.Baselinker.Input.AddInventoryCategory() { inventory_id = (int)Wejscie.MagazynId, parent_id = (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej, name = _nazwaKategorii });
                    // The status is compared case-insensitively, so "SUCCESS" and "success" both
                    // count.
                    if (response != null && response.status.ToLower() == "success")
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = response.category_id.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                        result = true;
                    }
                    else
                    {
                        // SetError turns the error code and message into a log entry, whose text
                        // is added to ErrMsg. Both are null when the response itself is null.
                        bralaVik.Helpers.New.EventLogHelper eveLogHelper = conn.SetError(response?.error_code, response?.error_message, null);
                        result = false;
                        ErrMsg = $"Błąd podczas pobierania kategorii z Baselinker.\n" + eveLogHelper.ErrMsg;
                    }

                }
                else
                {
                    // An existing category is reported with its id, as if it had just been added.
                    Wyjscie.Kategoria.IdKategoriiSklepowej = packageOld.First(cat => cat.parent_id == Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && cat.name == _nazwaKategorii).category_id.ToString();
                    Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Returns the response's categories, which may be null. It throws only when there is no
        /// response at all.
        /// </summary>
        private System.Collections.Generic.IEnumerable<GetInventoryCategories.Category> PobierzKategorie()
        {
            System.Collections.Generic.IEnumerable<GetInventoryCategories.Category> result = null;
            // PODPIĘCIE POŁĄCZENIA Z BASELINKER ================================
            Baselinker conn = new Baselinker();
            var response = conn.Send<GetInventoryCategories>(new Baselinker.Input()
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Url,
                ConnStr = Wejscie.ConnStrCalbetro,
                TimeOut = Wejscie.CzasPostoju
            }, "getInventoryCategories", new Shops.Definitions.Baselinker.Input.GetInventoryCategories() { inventory_id = (int)Wejscie.MagazynId });
            if (response == null)
            {
                bralaVik.Helpers.New.EventLogHelper eveLogHelper = conn.SetError(response?.error_code, response?.error_message, null);
                throw new Exception("Błąd podczas pobierania kategorii z BaseLinker.\n" + eveLogHelper.ErrMsg);
            }
            else
            {
                result = response.categories;
            }
            return result;
        }
    }
}
