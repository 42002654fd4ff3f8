/*
 * Reads and writes WebAPI rows through an emow2s context, one row per insert or update, and looks
 * rows up by web_Id or web_App.
 */
using System.Data.Entity;
using System.Linq;
using wapro2sklep.model;
using ixraLio.Helpers;
using ixraLio.Model;

namespace wapro2sklep.Helpers
{
    public class Emow2sWebApiStore : IWebApiStore
    {
        private readonly emow2s _dc;

        public Emow2sWebApiStore(emow2s dc)
        {
            _dc = dc;
        }

        public int Insert(WebAPI row)
        {
            _dc.SingleInsert(row);
            // Read after SingleInsert, so the caller gets the web_Id the row holds once inserted.
            return row.web_Id;
        }

        public void Update(WebAPI row)
        {
            _dc.SingleUpdate(row);
        }

        public WebAPI FindById(int id)
        {
            return _dc.WebAPI.FirstOrDefault(e => e.web_Id == id);
        }

        public WebAPI FindByApp(int app)
        {
            // Null when no row matches; if several rows share the app, the first one is returned.
            return _dc.WebAPI.FirstOrDefault(e => e.web_App == app);
        }
    }
}
