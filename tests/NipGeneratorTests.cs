/*
 * Checks that NipGenerator.FromKey gives the same ten digits for the same seed and key, a
 * different result for another seed, and a last digit equal to the weighted checksum of the first
 * nine.
 */
using Xunit;

namespace wapro2sklep.tests
{
    public class NipGeneratorTests
    {
        private static readonly int[] Weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

        [Fact]
        public void FromKey_GivesTheSameValidNipForTheSameSeedAndKey()
        {
            string nip = NipGenerator.FromKey("seed", "order-1");
            Assert.Equal(nip, NipGenerator.FromKey("seed", "order-1"));
            Assert.Matches("^[0-9]{10}$", nip);
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += (nip[i] - '0') * Weights[i];
            // The check digit is the weighted sum modulo 11, so a sum whose remainder is 10 could
            // not pass, since no single digit equals it.
            Assert.Equal(sum % 11, nip[9] - '0');
            Assert.NotEqual(nip, NipGenerator.FromKey("other seed", "order-1"));
        }
    }
}
