/*
 * An attribute with an id, a name and a list of values that starts empty.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    public class atrybut
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public List<wartosc> wartosci { get; set; }

        public atrybut()
        {
            wartosci = new List<wartosc>();
        }
    }
}
