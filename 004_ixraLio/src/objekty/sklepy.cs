/*
 * Holds a shop's numeric id and its name as a plain pair of properties.
 */
using System.Data.SqlClient;

namespace ixraLio.objekty
{
    public class sklepy
    {
        private int id;
        public int Id { get { return id; } set { id = value; } }
        private string nazwa;
        public string Nazwa { get { return nazwa; } set { nazwa = value; } }

    }
}
