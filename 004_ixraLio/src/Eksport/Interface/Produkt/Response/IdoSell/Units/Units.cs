/*
 * Unit list nested one level deep: Units.result.units holds each unit's id, precision, visibility
 * and panel name.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Units
{
    public class Units
    {
        public Result result { get; set; }
    }

    public class Result
    {
        public Unit[] units { get; set; }
    }

    public class Unit
    {
        public int id { get; set; }
        public int precisionUnit { get; set; }
        public bool visible { get; set; }
        public string nameInPanel { get; set; }
        /// <summary>
        /// Left untyped, so descriptions arrive as raw JSON values.
        /// </summary>
        public object[] descriptions { get; set; }
    }
}
