/*
 * Stores WebAPI configuration rows: Insert returns an int, Update returns nothing, lookups go by
 * id or app.
 */
namespace ixraLio.Helpers
{
    /// <summary>
    /// Magazyn przechowywania konfiguracji WebAPI.
    /// </summary>
    public interface IWebApiStore
    {
        int Insert(ixraLio.Model.WebAPI row);
        void Update(ixraLio.Model.WebAPI row);
        ixraLio.Model.WebAPI FindById(int id);
        ixraLio.Model.WebAPI FindByApp(int app);
    }
}
