using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getStoragesList: the storages the account reaches.
    /// </summary>
    public class GetStoragesList : BaseLinkerResponseBaseClass
    {
        public List<Storage> storages { get; set; }

        public class Storage
        {
            public string storage_id { get; set; }
            public string name { get; set; }
            public List<string> methods { get; set; }
        }
    }
}
