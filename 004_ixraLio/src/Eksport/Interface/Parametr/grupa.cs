/*
 * A group with an id and a name, its attributes and integer category ids. Both lists start empty,
 * ready for adding.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    public class grupa
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public List<atrybut> atrybuty { get; set; }

        public List<int> categories { get; set; }

        public grupa()
        {
            atrybuty = new List<atrybut>();
            categories = new List<int>();
        }
    }
}
