/*
 * Creates the empty zdjecia table schema that both Pobierz methods shown here fill and hand back
 * to their callers.
 */
using bralaVik.Helpers.New;
using ixraLio.objekty;
using System;
using System.Data;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    public class pomoc
    {
        /// <summary>
        /// Base64 is the only binary column; Order, Produkt and isAttribute are numeric, and the
        /// rest are strings.
        /// </summary>
        public static DataTable dtZdjecia()
        {
            return new DataTable("zdjecia")
            {
                Columns = {
                    { "Symbol", typeof(String) },
                    { "Name", typeof(String) },
                    { "Sciezka", typeof(String) },
                    { "Domyslne", typeof(String) },
                    { "Base64", typeof(Byte[]) },
                    { "Sufix", typeof(String) },
                    { "Order", typeof(int) },
                    { "Produkt", typeof(long) },
                    { "isAttribute", typeof(int) }
                }
            };
        }
    }
}
