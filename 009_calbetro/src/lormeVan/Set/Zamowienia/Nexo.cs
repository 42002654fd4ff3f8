using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// Look-ups in a nexo session shared by the documents and customers code: the country of a
    /// code, whether it is another EU country, the text of what stopped a document's save.
    /// </summary>
    public static class Nexo
    {
        /// <summary>
        /// The country whose EU code or name is kraj (case ignored); Poland when kraj is empty or
        /// matches none.
        /// </summary>
        public static Panstwo getKraj(string kraj, object conn)
        {
            IPanstwa panstwa = ((Uchwyt)conn).PodajObiektTypu<IPanstwa>();
            string szukany = (kraj ?? string.Empty).Trim().ToUpper();
            Panstwo panstwo = null;
            if (szukany.Length > 0)
            {
                panstwo = panstwa.Dane.Wszystkie()
                    .FirstOrDefault(p => (p.KodPanstwaUE != null && p.KodPanstwaUE.ToUpper() == szukany)
                        || (p.Nazwa != null && p.Nazwa.ToUpper() == szukany));
            }
            return panstwo ?? panstwa.DaneDomyslne.PL;
        }

        /// <summary>
        /// True for a member state of the EU other than Poland: a customer there is an EU taxpayer
        /// whose NIP carries the country's prefix.
        /// </summary>
        public static bool IsEUCountry(string kraj, object conn)
        {
            Panstwo panstwo = getKraj(kraj, conn);
            return panstwo != null
                && !string.IsNullOrEmpty(panstwo.KodPanstwaUE)
                && !string.Equals(panstwo.KodPanstwaUE, "PL", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The province of the country whose name is wojewodztwo (case ignored); null when the
        /// ERP has none of that name.
        /// </summary>
        public static Wojewodztwo getWojewodztwo(string wojewodztwo, Panstwo kraj, Uchwyt conn)
        {
            string szukane = (wojewodztwo ?? string.Empty).Trim().ToUpper();
            if (szukane.Length == 0)
                return null;
            return conn.PodajObiektTypu<IWojewodztwa>().Dane.Wszystkie().ToList()
                .FirstOrDefault(w => (w.Nazwa ?? string.Empty).Trim().ToUpper() == szukane
                    && (kraj == null || w.Panstwo == null || w.Panstwo.Id == kraj.Id));
        }

        /// <summary>
        /// The VAT rate of the ERP whose value is stawka (a fraction: 0.23 for 23%). With none
        /// matching, the first rate of the ERP when domyslna is set, otherwise null.
        /// </summary>
        public static StawkaVat getVAT(decimal stawka, object conn, bool domyslna)
        {
            var stawki = ((Uchwyt)conn).PodajObiektTypu<IStawkiVat>().Dane.Wszystkie().ToList();
            return stawki.FirstOrDefault(s => s.Stawka == stawka) ?? (domyslna ? stawki.FirstOrDefault() : null);
        }

        /// <summary>
        /// What the ERP reported when it refused to save the document, one line a fault; empty
        /// when it reported nothing.
        /// </summary>
        public static string GetDocumentError(object conn, IObiektBiznesowy dokument)
        {
            return string.Join(Environment.NewLine, Rozszerzenia.PodajBledy((Uchwyt)conn, dokument)
                .Select(b => string.IsNullOrEmpty(b.Symbol) ? b.Tresc : string.Format("{0} ({1})", b.Tresc, b.Symbol)));
        }
    }
}
