using System.Collections.Generic;
using System.Drawing.Printing;

namespace bralaVik.Helpers
{
    public static class Printers
    {
        /// <summary>
        /// "Bez wydruku" (print nothing, SKU empty) and then the printers installed on this
        /// computer, each with its name as SKU.
        /// </summary>
        public static List<Printer> GetPrinters()
        {
            var list = new List<Printer> { new Printer { Name = "Bez wydruku", SKU = string.Empty } };
            try
            {
                foreach (string name in PrinterSettings.InstalledPrinters)
                {
                    list.Add(new Printer { Name = name, SKU = name });
                }
            }
            catch (System.Exception)
            {
                // No printing system on this computer: only "Bez wydruku" is offered.
            }
            return list;
        }
    }

    /// <summary>
    /// A printer to choose: the name shown and the name the print job goes to.
    /// </summary>
    public class Printer
    {
        public string Name { get; set; }
        public string SKU { get; set; }
    }
}
