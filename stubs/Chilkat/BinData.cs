// Stand-in for Chilkat.BinData of the Chilkat .NET library (no registry serves it): a byte buffer
// that Http.QuickGetBd fills and Zip.OpenBd reads.
namespace Chilkat
{
    public class BinData
    {
        internal byte[] Data = new byte[0];
    }
}
