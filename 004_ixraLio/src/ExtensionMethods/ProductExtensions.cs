/*
 * Turns a purchase value into a selling price and also maps distributor stock statuses to shop
 * statuses and lead times, builds category breadcrumb paths and formats names. GetPrice and
 * GetPriceBrutto both read one input object and call GetNetto to pick a margin from a priority
 * chain of sources. They then add an optional fee and apply a rounding mode: GetPrice returns a
 * net figure chosen so that its gross lands on the rounded amount, while GetPriceBrutto returns
 * the rounded gross itself. The status methods match dystrybutor_status rows on shop, distributor,
 * trimmed status text and a quantity band whose lower bound is inclusive and upper bound
 * exclusive.
 */
using ixraLio.Data.ELRALIN;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ixraLio.ExtensionMethods
{
    public static class ProductExtensions
    {


        /// <summary>
        /// Returns a net price. Example: value 100 with a 20% margin gives 120, and at vat 23 that
        /// is 147.60 gross. In round mode this becomes 148 / 1.23 = 120.33, and in grosik mode
        /// 147.99 / 1.23 = 120.32. With withOutMargin set, the value is only rounded, and
        /// deliveryCost is not added because GetNetto is skipped.
        /// </summary>
        public static decimal GetPrice(this decimal value, input wejscie)
        {
            decimal p = 0;
            if (wejscie.withOutMargin)
            {
                p = value;
            }
            else
            {
                p = GetNetto(value, wejscie);
                if (wejscie.large)
                {
                    // The fee is added only when both large and oplata are set, and it is added
                    // after the margin, so it is never marked up.
                    if (wejscie.oplata.HasValue)
                    {
                        p += wejscie.oplata.Value;
                    }
                }
                // Keeps the unrounded net price (margin plus fee) so it can be restored if a
                // rounding step pushes the price below the purchase value.
                decimal p1 = p;


                // Only these three flag combinations change p. Any other mix, such as round
                // together with grosiczek, leaves the net price unrounded.
                if (wejscie.round && !wejscie.grosik && !wejscie.grosiczek)
                {
                    p = Math.Ceiling(p * (1 + wejscie.vat / 100)) / (1 + wejscie.vat / 100);
                }
                else if (wejscie.round && wejscie.grosik && !wejscie.grosiczek)
                {
                    p = (Math.Ceiling(p * (1 + wejscie.vat / 100)) - 0.01m) / (1 + wejscie.vat / 100);
                }
                else if (!wejscie.round && !wejscie.grosik && wejscie.grosiczek)
                {
                    // Unlike GetPriceBrutto, grosiczek here rounds the net amount up to the next
                    // 0.10. Example: 120.34 leaves remainder 0.04, so 0.06 is added, giving
                    // 120.40.
                    decimal remainder = p % 0.1m; ;
                    if (remainder > 0)
                    {
                        p += (0.1m - remainder);
                    }
                }

                // The guard compares against the purchase value, not against p1. A rounded price
                // that is lower than p1 but still at or above the value is kept.
                if (p < value)
                {
                    p = p1;
                }
            }

            return Math.Round(p, 2);
        }


        /// <summary>
        /// Adds a margin to value, then adds deliveryCost. The first source that applies wins, in
        /// this order: a fixed price, the input percentage, a producer row, a general Allegro row,
        /// the category Allegro margin, the category margin, a price-band category margin, any
        /// matched margin row, and finally a default of 30% for Allegro and 20% otherwise.
        /// </summary>
        static decimal GetNetto(decimal value, input wejscie)
        {
            decimal p = 0;

            if (wejscie.withOutMargin)
            {
                p = value;
            }
            else
            {
                // The price bands are inclusive at both ends. Where several rows match,
                // FirstOrDefault takes the first one in list order.
                var kategoria = wejscie.xKategorie.Where(a => a.kat_Id == wejscie.kategoria).FirstOrDefault();
                var kategoriaMarza = wejscie.xKategorieMarze.Where(a => a.katm_Kategoria == wejscie.kategoria && a.katm_Od <= value && a.katm_Do >= value).FirstOrDefault();
                var marza = wejscie.xMarze.Where(a => a.mar_Producer == wejscie.producerId && a.mar_CenaOd <= value && a.mar_CenaDo >= value).FirstOrDefault();
                // If no producer-specific row covers the value, any row with the same Allegro flag
                // as the sale is used instead, whatever its producer.
                if (marza == null)
                {
                    //dodatc sprawdzenie po ogólnej marży (bez producenta)
                    marza = wejscie.xMarze.Where(a => a.mar_CenaOd <= value && a.mar_CenaDo >= value && a.mar_Allegro == wejscie.IsAllegro).FirstOrDefault();
                }


                // A positive ustalona replaces the price outright rather than acting as a margin.
                // A zero or negative value falls through to the margin sources.
                if (wejscie.ustalona.HasValue && wejscie.ustalona > 0)
                {
                    p = wejscie.ustalona.Value;
                }
                else if (wejscie.marza.HasValue && (wejscie.marza.Value != 0))
                {
                    // Percentage margin. Example: marza 15 on value 200 gives 30 + 200 = 230.
                    p = (wejscie.marza.Value * value) / 100 + value;
                }
                else if (!wejscie.IsAllegro && marza != null && marza.mar_Producer.HasValue && marza.mar_Producer > 0 && marza.mar_Producer.Value == wejscie.producerId)
                {
                    // When mar_Kwotowa is true, mar_Marza is a flat amount added to the value;
                    // otherwise it is a percentage of the value.
                    if (marza.mar_Kwotowa == true)
                    {
                        p = value + marza.mar_Marza.Value;
                    }
                    else
                    {
                        p = (marza.mar_Marza.Value * value) / 100 + value;
                    }
                }
                else if (wejscie.IsAllegro && marza != null && marza.mar_Producer.HasValue && marza.mar_Producer > 0 && marza.mar_Producer.Value == wejscie.producerId)
                {
                    if (marza.mar_Allegro == true)
                    {
                        if (marza.mar_Kwotowa == true)
                        {
                            p = value + marza.mar_Marza.Value;
                        }
                        else
                        {
                            p = (marza.mar_Marza.Value * value) / 100 + value;
                        }
                    }
                    else
                    {
                        // An Allegro sale whose producer row is not flagged for Allegro gets a
                        // flat 20% markup, for example 100 becoming 120.
                        p = (value * 1.2m);
                    }
                }
                else if (wejscie.IsAllegro && marza != null && marza.mar_Allegro == true)
                {
                    if (marza.mar_Kwotowa == true)
                    {
                        p = value + marza.mar_Marza.Value;
                    }
                    else
                    {
                        p = (marza.mar_Marza.Value * value) / 100 + value;
                    }
                }
                else if (wejscie.IsAllegro && kategoria != null && kategoria.kat_MarzaAllegro.HasValue && kategoria.kat_MarzaAllegro.Value != 0)
                {
                    if (kategoria.kat_MarzaKwotowa == true)
                    {
                        p = value + (kategoria.kat_MarzaAllegro.Value);
                    }
                    else
                    {
                        p = (kategoria.kat_MarzaAllegro.Value * value) / 100 + value;
                    }

                }
                else if (kategoria != null && kategoria.kat_Marza.HasValue && kategoria.kat_Marza.Value != 0)
                {
                    if (kategoria.kat_MarzaKwotowa == true)
                    {
                        p = value + (kategoria.kat_Marza.Value);
                    }
                    else
                    {
                        p = (kategoria.kat_Marza.Value * value) / 100 + value;
                    }

                }
                else if (kategoriaMarza != null && kategoriaMarza.katm_Marza.HasValue)
                {
                    // Whether the amount is flat or a percentage depends on the category's
                    // kat_MarzaKwotowa, not on the band row. With no category found, the band
                    // margin is treated as a percentage.
                    if (kategoria?.kat_MarzaKwotowa == true)
                    {
                        p = value + (kategoriaMarza.katm_Marza.Value);
                    }
                    else
                    {
                        p = (kategoriaMarza.katm_Marza.Value * value) / 100 + value;
                    }
                }
                else if (marza != null && marza.mar_Marza.HasValue)
                {
                    if (marza.mar_Kwotowa == true)
                    {
                        p = value + (marza.mar_Marza.Value);
                    }
                    else
                    {
                        p = (marza.mar_Marza.Value * value) / 100 + value;
                    }

                }
                else
                {
                    // Default when no source yields a margin: 100 becomes 130 for Allegro and 120
                    // otherwise.
                    if (wejscie.IsAllegro)
                    {
                        p = (value * 1.3m);
                    }
                    else
                    {
                        p = (value * 1.2m);
                    }
                }
            }
            // Delivery cost is added after the margin, so it is passed on without markup. This
            // also applies when withOutMargin is set.
            return p + wejscie.deliveryCost;
        }



        public static decimal GetPriceBrutto(this decimal value, input wejscie)
        {
            decimal p = 0;
            var kategoria = wejscie.xKategorie.Where(a => a.kat_Id == wejscie.kategoria).FirstOrDefault();
            var kategoriaMarza = wejscie.xKategorieMarze.Where(a => a.katm_Kategoria == wejscie.kategoria && a.katm_Od <= value && a.katm_Do >= value).FirstOrDefault();
            var marza = wejscie.xMarze.Where(a => a.mar_Producer == wejscie.producerId && a.mar_CenaOd <= value && a.mar_CenaDo >= value).FirstOrDefault();
            if (marza == null)
            {
                //dodatc sprawdzenie po ogólnej marży (bez producenta)
                marza = wejscie.xMarze.Where(a => a.mar_CenaOd <= value && a.mar_CenaDo >= value && a.mar_Allegro == wejscie.IsAllegro).FirstOrDefault();
            }

            p = GetNetto(value, wejscie);
            if (wejscie.large)
            {
                if (wejscie.oplata.HasValue)
                {
                    p += wejscie.oplata.Value;
                }
            }
            // The exact gross amount, rounded to cents, serves as a floor for every rounding mode
            // below.
            decimal cena = Math.Round(p * (1 + wejscie.vat / 100), 2);

            if (wejscie.round && !wejscie.grosik && !wejscie.grosiczek)
            {
                p = Math.Ceiling(p * (1 + wejscie.vat / 100));
            }
            else if (wejscie.round && wejscie.grosik && !wejscie.grosiczek)
            {
                // Example: 147.60 becomes 148 - 0.01 = 147.99. An exact gross of 148.00 would give
                // 147.99, which the floor check lifts back to 148.00.
                p = Math.Ceiling(p * (1 + wejscie.vat / 100)) - 0.01m;
            }
            else if (!wejscie.round && !wejscie.grosik && wejscie.grosiczek)
            {
                p = Math.Round(p * (1 + wejscie.vat / 100), 2);
                // Rounds the gross up to the next 0.10. Example: 147.63 leaves remainder 0.03, so
                // it becomes 147.70.
                decimal remainder = p % 0.1m;
                if (remainder > 0)
                {
                    p += (0.1m - remainder);
                    p = Math.Round(p, 2);
                }
            }
            else
            {
                // With no flags set, or an unlisted combination, the result is the plain gross
                // rounded to cents.
                p = Math.Round(p * (1 + wejscie.vat / 100), 2);
            }


            // The rounding modes can only raise the gross, never lower it below the exact price.
            if (p < cena)
            {
                p = cena;
            }
            return p;
        }






        /// <summary>
        /// Key for GetStatus and GetSklepStatus. Ilosc is compared against each row's dyss_Od and
        /// dyss_Do band.
        /// </summary>
        public class inputStatus
        {
            public int Sklep { get; set; }
            public int Dystrybutor { get; set; }
            public string TypSklepu { get; set; }
            public string Status { get; set; }
            public decimal Ilosc { get; set; }
        }

        /// <summary>
        /// Same key as inputStatus, but it carries its own list of status rows for GetRealizacja.
        /// </summary>
        public class inputRealizacja
        {
            public int Sklep { get; set; }
            public int Dystrybutor { get; set; }
            public string TypSklepu { get; set; }
            public string Status { get; set; }
            public decimal Ilosc { get; set; }
            public List<dystrybutor_status> xStatus { get; set; }
        }

        /// <summary>
        /// Returns the lead time of the first matching status row. If a row matches but has no lead
        /// time, the result is 99. If no row matches, the result is 99 for the "RedCart.pl" shop
        /// type and 0 for any other.
        /// </summary>
        public static int GetRealizacja(inputRealizacja wejscie)
        {
            int status = 0;
            var xStatus = wejscie.xStatus.Where(a => a.dyss_Sklep == wejscie.Sklep && a.dyss_Dystrybutor == wejscie.Dystrybutor && a.dyss_Status.Trim() == wejscie.Status.Trim() && a.dyss_Od <= wejscie.Ilosc && a.dyss_Do > wejscie.Ilosc).FirstOrDefault();
            if (xStatus == null)
            {
                if (wejscie.TypSklepu == "RedCart.pl")
                {
                    return 99;
                }
                else
                {
                    return 0;
                }

            }
            else
            {
                status = xStatus.dyss_SklepCzasRealizacji.GetValueOrDefault(99);
            }


            return status;
        }

        /// <summary>
        /// Returns "0" when nothing matches. For "RedCart.pl" it returns the row's dyss_SklepStatus
        /// as is. For other shop types it joins that value to the shop status list and returns
        /// stat_ObceId.
        /// </summary>
        public static string GetStatus(inputStatus wejscie, List<dystrybutor_status> xStatus, List<sl_sklep_status> xSklepStatus)
        {
            string status = null;

            if (wejscie.TypSklepu == "RedCart.pl")
            {
                var xStatusResult = xStatus.Where(a => a.dyss_Sklep == wejscie.Sklep && a.dyss_Dystrybutor == wejscie.Dystrybutor && a.dyss_Status.Trim() == wejscie.Status.Trim() && a.dyss_Od <= wejscie.Ilosc && a.dyss_Do > wejscie.Ilosc).FirstOrDefault();
                if (xStatusResult == null)
                {
                    status = "0";
                }
                else
                {
                    status = xStatusResult.dyss_SklepStatus;
                }
            }
            else
            {
                // dyss_SklepStatus is a string, so it is compared with stat_id converted to text;
                // a value that differs only by padding will not join.
                var xStatusResult = (xStatus.Where(a => a.dyss_Sklep == wejscie.Sklep && a.dyss_Dystrybutor == wejscie.Dystrybutor && a.dyss_Status.Trim() == wejscie.Status.Trim() && a.dyss_Od <= wejscie.Ilosc && a.dyss_Do > wejscie.Ilosc).Join(xSklepStatus, s => s.dyss_SklepStatus, t => t.stat_id.ToString(), (s, t) => new { status = t })).Select(a => new { ObceId = a.status.stat_ObceId }).FirstOrDefault();
                if (xStatusResult == null)
                {
                    status = "0";
                }
                else
                {
                    status = xStatusResult.ObceId;
                }
            }
            return status;
        }

        /// <summary>
        /// Returns the symbol of the category with the given id, or an empty string if there is
        /// none.
        /// </summary>
        public static string GetRodzicKat(int rodzic, List<kategorie> xKat)
        {
            string result = string.Empty;
            var xCategory = xKat.Where(a => a.kat_Id == rodzic).FirstOrDefault();
            if (xCategory != null)
            {
                result = xCategory.kat_Symbol;
            }
            return result;
        }

        /// <summary>
        /// Builds a path such as "A &gt; B &gt; C" that ends with the category's own name. An
        /// unknown id, or any exception, yields an empty string.
        /// </summary>
        public static string GetCategoryPath(int idCategory, List<kategorie> xKat)
        {
            try
            {
                string path = string.Empty;

                var category = xKat.FirstOrDefault(a => a.kat_Id == idCategory);
                if (category != null)
                {

                    var parentPath = RecursionCatPath(category.kat_Rodzic, xKat, 0);
                    if (!string.IsNullOrWhiteSpace(parentPath))
                    {
                        path = parentPath + " > " + category.kat_Nazwa;
                    }
                    else
                    {
                        path = category.kat_Nazwa;
                    }
                }

                return path;
            }
            catch (Exception)
            {

                return string.Empty;
            }
        }

        /// <summary>
        /// Walks up the parent chain. Depths 0 to 2 are allowed, so at most three ancestors appear,
        /// and a full path holds at most four names. The depth limit also stops longer parent
        /// cycles. A category that is its own parent, is missing, or has an id of 0 or less ends
        /// the walk with an empty string.
        /// </summary>
        static string RecursionCatPath(int? parentId, List<kategorie> categoriesXML, int depth)
        {
            if (depth >= 3 || parentId == null)
            {

                return string.Empty;
            }

            try
            {
                var actCategory = categoriesXML.FirstOrDefault(x => x.kat_Id == parentId);

                if (actCategory != null && actCategory.kat_Id > 0)
                {

                    if (actCategory.kat_Id == actCategory.kat_Rodzic)
                    {
                        return string.Empty;
                    }

                    var parentPath = RecursionCatPath(actCategory.kat_Rodzic, categoriesXML, depth + 1);
                    if (!string.IsNullOrWhiteSpace(parentPath))
                    {
                        return parentPath + " > " + actCategory.kat_Nazwa;
                    }
                    else
                    {
                        return actCategory.kat_Nazwa;
                    }
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Lowercases the text first because TextInfo.ToTitleCase leaves all-capital words
        /// unchanged. Example: "RED BOX" becomes "Red Box". Any exception, such as null input,
        /// returns the argument unchanged.
        /// </summary>
        public static string FirstLetterUppercase(string nazwa)
        {
            string result = nazwa;
            try
            {
                string tempString = string.Empty;
                TextInfo info = new CultureInfo("en-US", false).TextInfo;
                tempString = nazwa.ToLower();
                tempString = info.ToTitleCase(tempString);
                result = tempString;
                return result;
            }
            catch (Exception)
            {

                return result;
            }
        }


        /// <summary>
        /// Returns the first language name joined to a matching attribute name, in list order. If
        /// no name matches or no language row exists, the original text is returned.
        /// </summary>
        public static string GetAtrybutNazwa(this string value, List<atrybuty_nazwa> xNazwa, List<atrybuty_nazwa_lang> xLang)
        {
            var att = xNazwa.Where(a => a.atrn_Nazwa == value).Join(xLang, s => s.atrn_Id, t => t.atrnLang_Atrybut, (s, t) => new { Nazwa = t.atrnLang_Nazwa }).FirstOrDefault();
            if (att != null)
            {
                return att.Nazwa;
            }

            return value;
        }




        /// <summary>
        /// Like the non-RedCart path of GetStatus, but it joins on stat_ObceId instead of stat_id
        /// and returns stat_Nazwa, or "" when nothing matches.
        /// </summary>
        public static string GetSklepStatus(inputStatus wejscie, List<dystrybutor_status> xStatus, List<sl_sklep_status> xSklepStatus)
        {
            string result = "";

            var status = (xStatus.Where(a => a.dyss_Sklep == wejscie.Sklep && a.dyss_Dystrybutor == wejscie.Dystrybutor && a.dyss_Status.Trim() == wejscie.Status.Trim() && a.dyss_Od <= wejscie.Ilosc && a.dyss_Do > wejscie.Ilosc).Join(xSklepStatus, s => s.dyss_SklepStatus, t => t.stat_ObceId.ToString(), (s, t) => new { status = t })).Select(a => new { Nazwa = a.status.stat_Nazwa }).FirstOrDefault();
            if (status == null)
            {
                result = "";
            }
            else
            {
                result = status.Nazwa;
            }

            return result;
        }

        /// <summary>
        /// Parameter bag for the pricing methods. The three lists are queried whenever a margin is
        /// looked up, and GetPriceBrutto queries them even when withOutMargin is set.
        /// </summary>
        public class input
        {
            public List<kategorie> xKategorie { get; set; }
            public List<marza> xMarze { get; set; }
            public List<kategorie_Marza> xKategorieMarze { get; set; }
            public bool IsAllegro { get; set; }
            public int kategoria { get; set; }
            public int sklep { get; set; }
            public decimal? marza { get; set; }
            public decimal? marzaProducenta { get; set; }
            /// <summary>
            /// vat is a percentage, so 23 produces a multiplier of 1.23.
            /// </summary>
            public decimal vat { get; set; }
            public bool round { get; set; }
            public bool grosik { get; set; }
            public bool grosiczek { get; set; }
            public bool large { get; set; }
            public decimal? oplata { get; set; }
            public decimal? ustalona { get; set; }
            public bool withOutMargin { get; set; }
            public decimal deliveryCost { get; set; }
            public int? producerId { get; set; }
            public input()
            {
                // deliveryCost starts at 0, so GetNetto adds nothing unless the caller sets it.
                deliveryCost = 0;
            }
        }
    }
}
