/*
 * Accepts every MindGroup login without any request: Sprawdz always returns true and never sets
 * ErrMsg, and GetWarehouse returns an empty list.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    internal class MindGroup : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public bool Sprawdz()
        {

            return true;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new List<bralaVik.Helpers.New.EventLogHelper>();
    }
}
