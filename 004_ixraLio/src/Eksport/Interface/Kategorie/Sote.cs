/*
 * Reads and creates categories in a Sote shop through its SOAP category service. GetCategories
 * authorizes, counts the categories and downloads them in pages. Pobierz converts the flat list
 * into the kategoria XML envelope in Wyjscie.xmlDoc. The two-argument Wyslij reuses a per-instance
 * cached list to check whether a category with the same name already exists under the requested
 * parent, and it calls AddCategory only when none does. Failures are reported through ErrMsg and a
 * false result. The remaining Wyslij overloads only set ErrMsg.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using calbetro.WSDL.SoteCategory;

namespace ixraLio.Eksport.Interface.Kategorie
{
    partial class Sote : Kategorie.IKategorie
    {
        public input Wejscie
        {
            get;
            set;
        }
        public output Wyjscie
        {
            get;
            set;
        }

        public string ErrMsg
        {
            get;
            set;
        }

        /// <summary>
        /// A cache filled on the first two-argument Wyslij call. It is refilled only while it is
        /// empty, so later calls on the same instance check duplicates against that first snapshot.
        /// </summary>
        List<GetCategoryListResponse> lCatebories = new List<GetCategoryListResponse>();

        public Sote()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        /// <summary>
        /// Fetches every category in pages of 50. On any failure ErrMsg is set and the exception
        /// is thrown again, so callers never get a partial list.
        /// </summary>
        private List<GetCategoryListResponse> GetCategories()
        {
            List<GetCategoryListResponse> categoryListResponse = new List<GetCategoryListResponse>();
            try
            {
                // The credentials are set before the session hash is requested. That hash then
                // accompanies every call made with this client.
                Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                string _session_hash = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                using (stCategoryPortTypeClient stCategoryPortTypeClient = new stCategoryPortTypeClient(Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "category")))
                {
                    // The endpoint address is replaced right after construction with the URL that
                    // Shops.Sote builds for the category service.
                    stCategoryPortTypeClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "category")));
                    CountCategoryResponse countCategoryResponse = stCategoryPortTypeClient.CountCategory(new CountCategory() { _session_hash = _session_hash, _culture = "pl_PL" });

                    int startCategories = 0;
                    int Count = 0;
                    int MaxCategories = 50;
                    // If the count is not a number, Count stays 0, the loop never runs and an
                    // empty list is returned.
                    int.TryParse(countCategoryResponse._count, out Count);

                    // The offset advances in steps of 50. For example, a count of 120 gives
                    // requests at offsets 0, 50 and 100, which is three calls, and the last one
                    // may return fewer items.
                    while (startCategories < Count)
                    {
                        GetCategoryListResponse[] productListResponses = stCategoryPortTypeClient.GetCategoryList(new GetCategoryList() { _limit = MaxCategories.ToString(), _offset = startCategories.ToString(), _session_hash = _session_hash, _culture = "pl_PL" });
                        categoryListResponse.AddRange(productListResponses.ToList());

                        startCategories += MaxCategories;
                    }
                }

            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                throw;
            }

            return categoryListResponse;
        }

        /// <summary>
        /// ErrMsg is cleared first; a failure in GetCategories makes this return false with ErrMsg
        /// set.
        /// </summary>
        public bool Pobierz()
        {
            this.ErrMsg = string.Empty;
            bool status = true;

            try
            {
                StringBuilder xmlKat = new StringBuilder();

                xmlKat.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><koperta>");
                xmlKat.Append("<webserwis>Sote5</webserwis>");
                xmlKat.Append("<kategorie>");

                foreach (GetCategoryListResponse category in this.GetCategories())
                {
                    // Sote returns a flat list, so parent_id is copied as given and kolejnosc and
                    // poziom are fixed at 0. Only the name is HTML-encoded.
                    xmlKat.AppendFormat("<kategoria id=\"{0}\" rodzic=\"{1}\" nazwa=\"{2}\" kolejnosc=\"0\" poziom=\"0\" />{3}", category.id, category.parent_id, HttpUtility.HtmlEncode(category.name), Environment.NewLine);

                }

                xmlKat.Append("</kategorie>");
                xmlKat.Append("</koperta>");

                this.Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(xmlKat.ToString());

            }
            catch (Exception ex)
            {
                status = false;
                this.ErrMsg = ex.Message;
            }

            return status;
        }


        /// <summary>
        /// _kluczObcy is not read. A match on both the parent id and the exact, case-sensitive name
        /// means nothing is created, and the method returns false without touching ErrMsg.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool status = false;
            try
            {
                if (lCatebories.Count == 0)
                {
                    lCatebories.AddRange(this.GetCategories());
                }

                // Parent ids are compared as strings, so the numeric IdRodzicaKategoriiSklepowej
                // is turned into text to match parent_id.
                if (lCatebories.Where(cat => cat.parent_id == this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString() && cat.name == _nazwaKategorii).Count() == 0)
                {
                    Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                    string _session_hash = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                    using (stCategoryPortTypeClient stCategoryPortTypeClient = new stCategoryPortTypeClient(Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "category")))
                    {
                        stCategoryPortTypeClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "category")));
                        // The request sends the name passed in, the parent and the active flag.
                        AddCategoryResponse addCategoryResponse = stCategoryPortTypeClient.AddCategory(new AddCategory() { name = _nazwaKategorii, is_active = "1", parent_id = this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString(), _session_hash = _session_hash, _culture = "pl_PL" });
                        // On success the new shop id and the parent used are written back to
                        // Wyjscie.Kategoria. The cache is not updated with the new entry.
                        this.Wyjscie.Kategoria.IdKategoriiSklepowej = addCategoryResponse.id.ToString();
                        this.Wyjscie.Kategoria.RodzicSklepowy = this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();

                        status = true;
                    }
                }
            }
            catch (Exception ex)
            {
                status = false;
                this.ErrMsg = ex.Message;
            }

            return status;

        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }
    }
}
