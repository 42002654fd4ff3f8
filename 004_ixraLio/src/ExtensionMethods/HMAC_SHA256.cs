/*
 * Computes an HMAC over SHA-256 and returns it as Base64 text, using a self-contained SHA-256
 * implementation. Each instance hashes one message as a stream. add buffers input and compresses
 * every full 64-byte block through processBlock. getHash then pads the remaining tail in
 * processBuffer, compresses it and writes the 32-byte digest big-endian. The static HMAC method
 * uses up to three such instances in order: one to shrink a key longer than 64 bytes, one for the
 * inner hash of the key block and data, and one for the outer hash of the key block and the inner
 * digest.
 */
namespace ixraLio.ExtensionMethods
{
    using System;

    /// <summary>
    /// Klasa implementująca algorytm HMAC SHA256
    /// </summary>
    public class HMAC_SHA256
    {
        /// <summary>
        /// Funkcja zwraca bajty w odwróconej kolejności
        /// </summary>
        private uint swap(uint x)
        {
            // Reverses the four bytes of a word, so 0x11223344 becomes 0x44332211.
            return ((((x) >> 24) & 0x000000ff) | (((x) >> 8) & 0x0000ff00) |
                (((x) << 8) & 0x00ff0000) | (((x) << 24) & 0xff000000));
        }

        /// <summary>
        /// Rotacja bitowa w prawo - potrzebne do algorytmu SHA
        /// </summary>
        private uint rotate(uint a, int c)
        {
            // Rotates right by c bits, so bits shifted out at the bottom re-enter at the top; for
            // example, rotate(0x00000001, 1) is 0x80000000. Callers pass c between 2 and 25.
            return ((a) >> (c)) | ((a) << (32 - c));
        }

        /// <summary>
        /// Starts with an empty 64-byte buffer and no bytes counted. HMAC uses each instance for
        /// exactly one message.
        /// </summary>
        public HMAC_SHA256()
        {
            m_numBytes = 0;
            m_bufferSize = 0;
            m_hash = new uint[8];
            m_buffer = new byte[64];

            // These are the standard SHA-256 starting hash words. processBlock adds to them after
            // every block.
            m_hash[0] = 0x6a09e667;
            m_hash[1] = 0xbb67ae85;
            m_hash[2] = 0x3c6ef372;
            m_hash[3] = 0xa54ff53a;
            m_hash[4] = 0x510e527f;
            m_hash[5] = 0x9b05688c;
            m_hash[6] = 0x1f83d9ab;
            m_hash[7] = 0x5be0cd19;
        }

        /// <summary>
        /// Wykorzystywana funkcja używana przy wyliczaniu hash
        /// </summary>
        private uint f1(uint e, uint f, uint g)
        {
            // XOR of three right rotations of e, by 6, 11 and 25 bits.
            uint term1 = rotate(e, 6) ^ rotate(e, 11) ^ rotate(e, 25);
            // Choose: each bit comes from f where e has a 1 and from g where e has a 0. For
            // example, e=1100, f=1010, g=0110 gives 1000 XOR 0010 = 1010.
            uint term2 = (e & f) ^ ((~e) & g);

            // The two terms are returned already added, so each round adds a single f1 result into
            // z.
            return term1 + term2;
        }

        /// <summary>
        /// Wykorzystywana funkcja używana przy wyliczaniu hash
        /// </summary>
        private uint f2(uint a, uint b, uint c)
        {
            // XOR of three right rotations of a, by 2, 13 and 22 bits.
            uint term1 = rotate(a, 2) ^ rotate(a, 13) ^ rotate(a, 22);
            // Majority: a bit is 1 when at least two of a, b and c have it. For example, a=1100,
            // b=1010, c=0110 gives (1110&0110)|1000 = 1110.
            uint term2 = ((a | b) & c) | (a & b);

            return term1 + term2;
        }

        /// <summary>
        /// Przetwarza blok 64 bajtów, wykorzystywane przy wyliczaniu hash 
        /// </summary>
        private void processBlock(byte[] data)
        {
            // BitConverter reads each 4-byte group in the machine's byte order, so words[i] holds
            // bytes 4i to 4i+3 of the block.
            uint[] words = new uint[16];
            for (int i = 0; i < 16; i++)
                words[i] = BitConverter.ToUInt32(data, i * 4);

            uint a, b, c, d, e, f, g, h;
            uint[] w = new uint[64];

            // The eight working variables start from the hash so far. m_hash itself changes only
            // at the end of the block.
            a = m_hash[0];
            b = m_hash[1];
            c = m_hash[2];
            d = m_hash[3];
            e = m_hash[4];
            f = m_hash[5];
            g = m_hash[6];
            h = m_hash[7];

            // z carries the part of a round that is added both to the variable that takes the new
            // e and to the one that takes the new a.
            uint z;

            // On a little-endian machine, swapping gives the big-endian words SHA-256 works on;
            // for example, bytes 61 62 63 64 become 0x61626364.
            for (int i = 0; i < 16; i++)
                w[i] = swap(words[i]);

            // Each round adds h, f1 of e, f and g, one round constant and one schedule word into
            // z. Instead of shifting all eight variables, the code renames them: d receives the
            // new e and h receives the new a.
            z = h + f1(e, f, g) + 0x428a2f98 + w[0];
            // ze is the other half of the round, f2 of a, b and c. Only the variable taking the
            // new a gets it.
            uint ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            // The names have moved one step: h now plays a, d plays e and g plays h, so c receives
            // the new e and g the new a.
            z = g + f1(d, e, f) + 0x71374491 + w[1];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0xb5c0fbcf + w[2];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0xe9b5dba5 + w[3];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0x3956c25b + w[4];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0x59f111f1 + w[5];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0x923f82a4 + w[6];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            z = a + f1(f, g, h) + 0xab1c5ed5 + w[7];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            // From the ninth round the naming pattern repeats, because eight renaming steps bring
            // every variable back to its starting role.
            z = h + f1(e, f, g) + 0xd807aa98 + w[8];
            ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            z = g + f1(d, e, f) + 0x12835b01 + w[9];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0x243185be + w[10];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0x550c7dc3 + w[11];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0x72be5d74 + w[12];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0x80deb1fe + w[13];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0x9bdc06a7 + w[14];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            z = a + f1(f, g, h) + 0xc19bf174 + w[15];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            // Schedule words beyond the first sixteen are built eight at a time, just before the
            // rounds that read them. Each w[i] mixes w[i-16], a rotated and shifted w[i-15],
            // w[i-7] and a rotated and shifted w[i-2], all of which were filled earlier.
            for (int i = 16; i < 24; i++)
                w[i] = w[i - 16] + (rotate(w[i - 15], 7) ^ rotate(w[i - 15], 18) ^ (w[i - 15] >> 3)) +
                    w[i - 7] + (rotate(w[i - 2], 17) ^ rotate(w[i - 2], 19) ^ (w[i - 2] >> 10));

            // Rounds 17 to 24 repeat the same naming pattern, using the schedule words just
            // computed.
            z = h + f1(e, f, g) + 0xe49b69c1 + w[16];
            ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            z = g + f1(d, e, f) + 0xefbe4786 + w[17];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0x0fc19dc6 + w[18];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0x240ca1cc + w[19];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0x2de92c6f + w[20];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0x4a7484aa + w[21];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0x5cb0a9dc + w[22];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            z = a + f1(f, g, h) + 0x76f988da + w[23];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            for (int i = 24; i < 32; i++)
                w[i] = w[i - 16] + (rotate(w[i - 15], 7) ^ rotate(w[i - 15], 18) ^ (w[i - 15] >> 3)) +
                    w[i - 7] + (rotate(w[i - 2], 17) ^ rotate(w[i - 2], 19) ^ (w[i - 2] >> 10));

            z = h + f1(e, f, g) + 0x983e5152 + w[24];
            ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            z = g + f1(d, e, f) + 0xa831c66d + w[25];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0xb00327c8 + w[26];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0xbf597fc7 + w[27];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0xc6e00bf3 + w[28];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0xd5a79147 + w[29];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0x06ca6351 + w[30];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            z = a + f1(f, g, h) + 0x14292967 + w[31];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            for (int i = 32; i < 40; i++)
                w[i] = w[i - 16] + (rotate(w[i - 15], 7) ^ rotate(w[i - 15], 18) ^ (w[i - 15] >> 3)) +
                    w[i - 7] + (rotate(w[i - 2], 17) ^ rotate(w[i - 2], 19) ^ (w[i - 2] >> 10));

            z = h + f1(e, f, g) + 0x27b70a85 + w[32];
            ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            z = g + f1(d, e, f) + 0x2e1b2138 + w[33];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0x4d2c6dfc + w[34];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0x53380d13 + w[35];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0x650a7354 + w[36];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0x766a0abb + w[37];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0x81c2c92e + w[38];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            z = a + f1(f, g, h) + 0x92722c85 + w[39];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            for (int i = 40; i < 48; i++)
                w[i] = w[i - 16] + (rotate(w[i - 15], 7) ^ rotate(w[i - 15], 18) ^ (w[i - 15] >> 3)) +
                    w[i - 7] + (rotate(w[i - 2], 17) ^ rotate(w[i - 2], 19) ^ (w[i - 2] >> 10));

            z = h + f1(e, f, g) + 0xa2bfe8a1 + w[40];
            ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            z = g + f1(d, e, f) + 0xa81a664b + w[41];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0xc24b8b70 + w[42];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0xc76c51a3 + w[43];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0xd192e819 + w[44];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0xd6990624 + w[45];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0xf40e3585 + w[46];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            z = a + f1(f, g, h) + 0x106aa070 + w[47];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            for (int i = 48; i < 56; i++)
                w[i] = w[i - 16] + (rotate(w[i - 15], 7) ^ rotate(w[i - 15], 18) ^ (w[i - 15] >> 3)) +
                    w[i - 7] + (rotate(w[i - 2], 17) ^ rotate(w[i - 2], 19) ^ (w[i - 2] >> 10));

            z = h + f1(e, f, g) + 0x19a4c116 + w[48];
            ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            z = g + f1(d, e, f) + 0x1e376c08 + w[49];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0x2748774c + w[50];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0x34b0bcb5 + w[51];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0x391c0cb3 + w[52];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0x4ed8aa4a + w[53];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0x5b9cca4f + w[54];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            z = a + f1(f, g, h) + 0x682e6ff3 + w[55];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            // The last eight schedule words, w[56] to w[63], feed the final eight rounds.
            for (int i = 56; i < 64; i++)
                w[i] = w[i - 16] + (rotate(w[i - 15], 7) ^ rotate(w[i - 15], 18) ^ (w[i - 15] >> 3)) +
                    w[i - 7] + (rotate(w[i - 2], 17) ^ rotate(w[i - 2], 19) ^ (w[i - 2] >> 10));

            z = h + f1(e, f, g) + 0x748f82ee + w[56];
            ze = f2(a, b, c);
            d = d + z;
            h = z + ze;

            z = g + f1(d, e, f) + 0x78a5636f + w[57];
            ze = f2(h, a, b);
            c = c + z;
            g = z + ze;

            z = f + f1(c, d, e) + 0x84c87814 + w[58];
            ze = f2(g, h, a);
            b = b + z;
            f = z + ze;

            z = e + f1(b, c, d) + 0x8cc70208 + w[59];
            ze = f2(f, g, h);
            a = a + z;
            e = z + ze;

            z = d + f1(a, b, c) + 0x90befffa + w[60];
            ze = f2(e, f, g);
            h = h + z;
            d = z + ze;

            z = c + f1(h, a, b) + 0xa4506ceb + w[61];
            ze = f2(d, e, f);
            g = g + z;
            c = z + ze;

            z = b + f1(g, h, a) + 0xbef9a3f7 + w[62];
            ze = f2(c, d, e);
            f = f + z;
            b = z + ze;

            // After round 64, a to h are back in their original roles and hold the block's result.
            z = a + f1(f, g, h) + 0xc67178f2 + w[63];
            ze = f2(b, c, d);
            e = e + z;
            a = z + ze;

            // Each block's result is added word by word, with uint wrap-around, to the hash
            // carried over from the previous block, which chains the blocks together.
            m_hash[0] += a;
            m_hash[1] += b;
            m_hash[2] += c;
            m_hash[3] += d;
            m_hash[4] += e;
            m_hash[5] += f;
            m_hash[6] += g;
            m_hash[7] += h;
        }

        /// <summary>
        /// Dodaje bajty do wektora, dzieli wektor na bloki 64 bajtowe i przetwarza je.
        /// Wykorzystywane przy algorytmie hashującym
        /// </summary>
        private void add(byte[] data, uint numBytes)
        {
            // Takes numBytes bytes from data, compresses each full 64-byte block at once, and
            // keeps fewer than 64 leftover bytes in m_buffer for a later call or for padding.
            uint dataPos = 0;
            // Bytes left from an earlier call are topped up first, so blocks are compressed in
            // input order. In HMAC the buffer is always empty here, because each instance's first
            // add is either the whole key or exactly 64 bytes.
            if (m_bufferSize > 0)
            {
                while (numBytes > 0 && m_bufferSize < BlockSize)
                {
                    m_buffer[m_bufferSize++] = data[dataPos++];
                    numBytes--;
                }
            }

            // A buffer topped up to 64 bytes is compressed and cleared. m_numBytes counts only
            // bytes that have been compressed.
            if (m_bufferSize == BlockSize)
            {
                processBlock(m_buffer);
                m_numBytes += BlockSize;           // dodaj ilość przetworzonych przez block 64 bajtów
                m_bufferSize = 0;
            }

            if (numBytes == 0) return;

            // Whole blocks are copied straight from data. For example, 150 bytes on an empty
            // buffer give two blocks, from offsets 0 and 64, and leave 22 bytes.
            byte[] block = new byte[64];
            while (numBytes >= BlockSize)
            {
                Array.Copy(data, dataPos * 64, block, 0, 64);
                processBlock(block);

                dataPos++;
                m_numBytes += BlockSize;          // dodaj ilość przetworzonych przez block 64 bajtów
                numBytes -= BlockSize;
            }

            // The tail is read from the end of data, so this step relies on numBytes reaching the
            // last element of data, as it does when callers pass data.Length.
            while (numBytes > 0)
            {
                m_buffer[m_bufferSize++] = data[data.Length - numBytes];
                dataPos++;
                numBytes--;
            }
        }

        /// <summary>
        /// Pads the bytes left in m_buffer: a single 1 bit as 0x80, then zeros, then the total
        /// message length in bits as a 64-bit big-endian number, ending exactly at a block
        /// boundary.
        /// </summary>
        private void processBuffer()
        {
            // simpanan panjang (p) dari keseluruhan data (q + r), panjang akhir data harus "m_k+512=448" mod 512
            ulong bits = 8 * m_bufferSize;

            // tambahkan "1" keakhir message

            bits++;
            // bits is the tail length in bits plus the 1 bit, padded up to 448 modulo 512 so that
            // eight length bytes fit before the block end. Divided by 8, it becomes the byte
            // position where the length starts.
            ulong mod = bits % 512;
            // For example, 10 tail bytes give 81 bits; adding 367 gives 448, position 56, and a
            // single block. 60 tail bytes give 481 bits, which is above 448; adding 479 gives 960,
            // position 120, so the length lands in bytes 56 to 63 of the extra block.
            if (mod <= 448) bits += 448 - mod;
            else bits += 512 + 448 - mod;

            // ubah ke byte  ubah ke bit dahulu dengan membagi 8
            bits /= 8;
            // ekstraBlock is the second padding block. It is needed only when the tail is 56 bytes
            // or longer, which leaves fewer than 9 free bytes.
            byte[] ekstraBlock = new byte[64];

            // 0x80 is the 1 bit followed by seven zero bits, placed right after the last message
            // byte.
            if (m_bufferSize < 64)
                m_buffer[m_bufferSize] = 0x80;
            else ekstraBlock[0] = 0x80;

            // These loops overwrite everything after the 0x80 with zeros up to the length
            // position, so bytes left in m_buffer from earlier blocks do not end up in the
            // padding.
            ulong oldSize = m_bufferSize + 1;

            // tambahkan "0" sampai panjangnya sesuai
            for (; oldSize < 64; oldSize++) m_buffer[oldSize] = 0;
            for (; oldSize < bits; oldSize++) ekstraBlock[oldSize - 64] = 0;

            // tambahkan length p dengan kalikan dengan 8
            ulong numBits = 8 * (m_numBytes + m_bufferSize);

            // numBits counts every message byte, both compressed and in the tail; for example, 3
            // bytes give 24, written as seven zero bytes followed by 0x18. Positions below 64 fit
            // in m_buffer; otherwise the length goes into ekstraBlock at the position minus 64.
            if (bits < 64)
            {
                m_buffer[bits++] = (byte)((numBits >> 56) & 0xff);
                m_buffer[bits++] = (byte)((numBits >> 48) & 0xff);
                m_buffer[bits++] = (byte)((numBits >> 40) & 0xff);
                m_buffer[bits++] = (byte)((numBits >> 32) & 0xff);
                m_buffer[bits++] = (byte)((numBits >> 24) & 0xff);
                m_buffer[bits++] = (byte)((numBits >> 16) & 0xff);
                m_buffer[bits++] = (byte)((numBits >> 8) & 0xff);
                m_buffer[bits] = (byte)(numBits & 0xff);
            }
            else
            {
                ekstraBlock[bits++ - 64] = (byte)((numBits >> 56) & 0xff);
                ekstraBlock[bits++ - 64] = (byte)((numBits >> 48) & 0xff);
                ekstraBlock[bits++ - 64] = (byte)((numBits >> 40) & 0xff);
                ekstraBlock[bits++ - 64] = (byte)((numBits >> 32) & 0xff);
                ekstraBlock[bits++ - 64] = (byte)((numBits >> 24) & 0xff);
                ekstraBlock[bits++ - 64] = (byte)((numBits >> 16) & 0xff);
                ekstraBlock[bits++ - 64] = (byte)((numBits >> 8) & 0xff);
                ekstraBlock[bits - 64] = (byte)(numBits & 0xff);
            }

            // The tail block is always compressed. bits ends at 63 in the first branch and at 127
            // in the second, so only the second branch also compresses ekstraBlock.
            processBlock(m_buffer);

            if (bits > 64) processBlock(ekstraBlock);
        }

        /// <summary>
        /// Returns Base64 of HMAC-SHA256 of data under key. A 32-byte digest always gives 44
        /// characters ending in one '='. Both arrays must be non-null, because their Length is read
        /// first.
        /// </summary>
        public static string HMAC(byte[] data, byte[] key)
        {
            uint dataSize = (uint)data.Length;
            uint keySize = (uint)key.Length;

            byte[] block = new byte[64];

            // A key of up to 64 bytes is used as it is, zero-padded to 64 by Array.Resize. For
            // example, a 20-byte key becomes its 20 bytes followed by 44 zeros.
            if (keySize <= BlockSize)
            {
                block = (byte[])key.Clone();
                Array.Resize(ref block, 64);
            }
            else
            {
                // A longer key is hashed first. getHash writes 32 bytes into the fresh 64-byte
                // block, and the last 32 bytes stay zero.
                HMAC_SHA256 crypt = new HMAC_SHA256();
                crypt.add(key, keySize);
                crypt.getHash(block);
            }

            // XOR with 0x36 turns the key block into the inner key block.
            for (int i = 0; i < 64; i++) block[i] ^= 0x36;

            byte[] tmpdata = new byte[32];

            // The inner hash covers the 64-byte inner key block followed by the message.
            HMAC_SHA256 c2 = new HMAC_SHA256();
            c2.add(block, BlockSize);
            c2.add(data, dataSize);

            tmpdata = c2.getHash(tmpdata);

            // XOR with 0x6A on top of the earlier 0x36 gives the key XOR 0x5C, the outer key
            // block, because 0x36 XOR 0x6A is 0x5C. The block is not rebuilt from the key.
            for (int i = 0; i < 64; i++) block[i] ^= 0x6A;

            // The outer hash covers the outer key block followed by the 32-byte inner digest.
            HMAC_SHA256 c3 = new HMAC_SHA256();
            c3.add(block, BlockSize);
            c3.add(tmpdata, HashBytes);

            byte[] Mac256 = new byte[32];

            return Convert.ToBase64String(c3.getHash(Mac256));
        }

        /// <summary>
        /// The running eight-word hash: processBlock updates it, and getHash saves and restores it.
        /// </summary>
        private uint[] m_hash;
        /// <summary>
        /// Digest length and block length, both in bytes.
        /// </summary>
        private const uint HashBytes = 32, BlockSize = 64;
        /// <summary>
        /// Bytes already compressed in full blocks. Together with m_bufferSize, it gives the
        /// message length written during padding.
        /// </summary>
        private ulong m_numBytes;
        /// <summary>
        /// Number of bytes waiting in m_buffer; add keeps it below 64.
        /// </summary>
        private ulong m_bufferSize;
        private byte[] m_buffer;

        /// <summary>
        /// Pads and compresses the tail, then writes the eight hash words big-endian into buffer,
        /// which must hold at least 32 bytes, and returns that same array.
        /// </summary>
        private byte[] getHash(byte[] buffer)
        {
            int hashLen = 8;

            uint[] h = new uint[hashLen];

            // copy current hash
            for (int i = 0; i < hashLen; i++) h[i] = m_hash[i];

            // pad last block an process it
            processBuffer();

            // write the hash
            int bufPos = 0;

            // reset hash values
            for (int i = 0; i < hashLen; i++)
            {
                // Each word goes out most significant byte first; for example, 0x6a09e667 gives 6a
                // 09 e6 67.
                buffer[bufPos++] = (byte)((m_hash[i] >> 24) & 0xff);
                buffer[bufPos++] = (byte)((m_hash[i] >> 16) & 0xff);
                buffer[bufPos++] = (byte)((m_hash[i] >> 8) & 0xff);
                buffer[bufPos++] = (byte)((m_hash[i]) & 0xff);

                // Only m_hash is set back to its value from before padding.
                m_hash[i] = h[i];
            }

            return buffer;
        }
    }
}
