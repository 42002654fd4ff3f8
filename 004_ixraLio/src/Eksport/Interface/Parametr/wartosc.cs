/*
 * A value with an id and a name, held in atrybut.wartosci.
 */
namespace ixraLio.Eksport.Interface.Parametr
{
    public class wartosc
    {
        public int Id { get; set; }
        public string Name { get; set; }


        public wartosc() { }

    }
}
