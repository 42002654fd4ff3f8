/*
 * A parameter exporter for a shop reached through the Shops.Sellasist REST client. Every IParametr
 * member only logs a WARNING to evLog and returns false or an empty list. The private helpers read
 * the shop's option data. GetDane authorizes a connection and uses GetGroups to page through all
 * option groups. It then fetches each group's details and each of its variants' option records one
 * request at a time, storing the results in the instance lists.
 */
using ixraLio.Eksport.Shops;
using ixraLio.ERP.web;
using ixraLio.Helpers;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Linq;

using ixraLio.Eksport.Interface.Produkt.Response.Sellasist;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Sellasist : IParametr
    {
        #region Properites
        public List<EventLogHelper> evLog { get; set; }

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        /// <summary>
        /// Filled by GetDane: xGroups is replaced on each run, while xOptions and xValues are only
        /// appended to and keep growing if GetDane runs again on the same instance.
        /// </summary>
        private List<Collection> xGroups = new List<Collection>();
        private List<Group> xOptions = new List<Group>();
        private List<Variants> xValues = new List<Variants>();

        #endregion

        #region Init
        public Sellasist()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        #endregion

        #region methods
        /// <summary>
        /// Pages with a fixed limit of 100 and keeps requesting while a page comes back full. For
        /// 250 groups the pages hold 100, 100 and 50 items, so three requests are made; for exactly
        /// 200, a third request returns nothing and ends the loop.
        /// </summary>
        private List<Produkt.Response.Sellasist.Collection> GetGroups(ixraLio.Eksport.Shops.Sellasist conn)
        {

            var ret = new List<Produkt.Response.Sellasist.Collection>();

            try
            {
                int limitCount = 0;
                int limit = 100;
                int offset = 0;

                do
                {
                    limitCount = 0;

                    string url = string.Format("/options_groups?limit={0}&offset={1}", limit, offset);

                    var x = conn.DoRequest<Produkt.Response.Sellasist.Collection[]>(url, SendHelperREST.TypeREST.GET, null);

                    // A null response leaves limitCount at 0, which ends the loop.
                    if (x != null)
                    {
                        limitCount = x.Count();
                        ret.AddRange(x);
                    }

                    // Offset advances by the page size; it must stay equal to limit, or pages
                    // would overlap or be skipped.
                    offset += 100;

                } while (limit == limitCount);

            }
            catch
            { }

            // Any exception while paging is swallowed, so the caller gets whatever groups were
            // read before it, possibly none.
            return ret;
        }

        private void GetDane()
        {

            // The connection is authorized with the login, shop URL and settings id before any
            // request is made.
            var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            //pobierz grupy
            xGroups = GetGroups(conn);

            //pobierz wartości
            foreach (var g in xGroups)
            {

                // This makes one detail request per group and, below, one more per variant, so a
                // run costs one call per group plus one per variant.
                var o = conn.DoRequest<Group>(string.Format("options_groups/{0}", g.id), SendHelperREST.TypeREST.GET, null);

                if (o != null)
                {
                    //pobierz wszystkie wartości dla opcji i dodaj do listy 
                    foreach (var opt in o.variants)
                    {

                        var x = conn.DoRequest<Variants>(string.Format("/options/{0}", opt.id), SendHelperREST.TypeREST.GET, null);

                        if (x != null)
                        {
                            xValues.Add(x);
                        }
                    }

                    // A group is kept only when its detail request returned data; variants whose
                    // request returns null are skipped without any log entry.
                    xOptions.Add(o);
                }

            }

        }
        #endregion
        #region IFeatures
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Według dokumentacji API nie jest to możliwe.",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Według dokumentacji API nie jest to możliwe.",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Pobranie parametrów nie jest dostępne!",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą szybką nie jest dostępny!",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }

        #endregion
    }
}
