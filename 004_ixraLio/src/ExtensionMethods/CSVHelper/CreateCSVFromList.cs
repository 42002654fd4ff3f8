/*
 * Writes lists of export product records to a CSV file with CsvHelper, with one overload per
 * record type. Both overloads use the same configuration: a header row, the caller's delimiter,
 * double-quote quoting and current-culture formatting. A small DefaultTypeConverter subclass
 * reports int as the one type it accepts.
 */
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using static ixraLio.objekty.ListToCSV;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ixraLio.ExtensionMethods.CSVHelper
{
    public class CreateCSVFromList
    {
        public static void ListToCSV(List<EksportProductList> listToBeConverted, string filePath, string delimiter)
        {

            // With CurrentCulture, number and date formatting follows the running machine's
            // culture settings, so the same list can produce different text on different machines.
            var config = new CsvConfiguration(CultureInfo.CurrentCulture)
            {
                HasHeaderRecord = true,
                Delimiter = delimiter,
                Quote = '\"',
                Encoding = Encoding.UTF8
            };
            // StreamWriter replaces any existing file at filePath. Passing false as leaveOpen lets
            // CsvWriter close the writer when the using blocks dispose.
            using (var stream = new StreamWriter(filePath))
            using (var csv = new CsvWriter(stream, config,false))
            {
                csv.WriteRecords(listToBeConverted);
                stream.Flush();
            }

        }

        public static void ListToCSV(List<EksportProductListAlternative> listToBeConverted, string filePath, string delimiter)
        {

            var config = new CsvConfiguration(CultureInfo.CurrentCulture)
            {
                HasHeaderRecord = true,
                Delimiter = delimiter,
                Quote = '\"',
                Encoding = Encoding.UTF8
            };
            using (var stream = new StreamWriter(filePath))
            using (var csv = new CsvWriter(stream, config,false))
            {
                csv.WriteRecords(listToBeConverted);
                stream.Flush();
            }

        }

    }
    public class IntConventer : DefaultTypeConverter
    {
        /// <summary>
        /// Returns true only when type is exactly int, and CanConvertTo gives the same answer.
        /// </summary>
        public bool CanConvertFrom(System.Type type)
        {
            if (type == typeof(int))
            {
                return true;
            }
            else
                return false;
        }

        public bool CanConvertTo(System.Type type)
        {
            return CanConvertFrom(type);
        }
    }

}
