/*
 * A Newtonsoft.Json ISO date converter whose read and write format is the string given to its
 * constructor.
 */
using System.Reflection;
using Newtonsoft.Json.Converters;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest
{
    [Obfuscation]
    public class DateFormatConverter : IsoDateTimeConverter
    {
        public DateFormatConverter(string format)
        {
            DateTimeFormat = format;
        }
    } 
}
