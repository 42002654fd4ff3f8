using System.IO;

namespace wapro2sklep
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) of a file, as the products screen
    /// stores it for each picture it sends (s_produkty.Export).
    /// </summary>
    public static class Crc32
    {
        private static readonly uint[] table = MakeTable();

        private static uint[] MakeTable()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                t[i] = c;
            }
            return t;
        }

        public static uint GetFileCRC32(string path)
        {
            // The register starts at all ones and is inverted on return, so an empty file yields
            // 0.
            uint crc = 0xFFFFFFFFu;
            byte[] buffer = new byte[81920];
            using (FileStream stream = File.OpenRead(path))
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                    {
                        // Reflected form: the register's low byte is combined with the input byte
                        // and the register shifts right, so bits are processed least significant
                        // first.
                        crc = table[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
                    }
                }
            }
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
