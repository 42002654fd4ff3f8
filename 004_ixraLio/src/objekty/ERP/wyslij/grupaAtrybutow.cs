/*
 * Plain data record holding an Id with Grupa and Atrybut text values.
 */
namespace ixraLio.objekty.ERP.wyslij
{
    public class grupaAtrybutow
    {
        public long Id { get; set; }
        public string Grupa { get; set; }
        public string Atrybut { get; set; }
    }
}
