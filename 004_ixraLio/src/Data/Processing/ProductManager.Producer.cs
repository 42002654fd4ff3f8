/*
 * Nests a private class in ProductManager that carries a single settable Name string.
 */
using CsvHelper;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using System.Data.Entity;

namespace ixraLio.Data.Processing
{
    public partial class ProductManager
    {
        private class Producer
        {
            /// <summary>
            /// Defaults to null until assigned; the setter accepts any value without checks.
            /// </summary>
            public string Name { get; set; }
        }
    }
}
