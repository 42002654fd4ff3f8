/*
 * One spreadsheet row: the code from column 0 and the image text from column 1.
 */
namespace ixraLio.objekty.online.Hart.ZdjeciaXLSX
{
    public class ImportProduct
    {
        public string KOD_HART { get; set; }

        public string IMAGES { get; set; }
    }
}
