/*
 * Holds a plain data class of decimal and string properties and two static helpers that produce
 * lowercase hex SHA-1 digests. Every property is a direct get/set over its backing field, with no
 * validation. HashPassword digests the UTF-8 bytes of its argument. GenerateKey digests the
 * current local date followed by its argument, so the same input gives a different key on each
 * calendar day. The two chain when HashPassword's result is passed as hashedPassword, and neither
 * helper keeps state between calls.
 */
using System;
using System.Text;

#pragma warning disable 1591

namespace ixraLio.objekty.Action
{
    /// <summary>
    /// Obsolete makes every use of this class raise a compiler warning, but the class still
    /// compiles and behaves normally.
    /// </summary>
    [Obsolete]
    public class opis
    {
        /// <summary>
        /// The decimal backing fields have no initializer, so their properties read zero until
        /// assigned.
        /// </summary>
        private decimal waga;

        private decimal oplataWielkogabarytowa;

        /// <summary>
        /// Unlike the other string fields, this one has no initializer, so XMLrozmiary returns null
        /// rather than an empty string until it is set.
        /// </summary>
        private string xmlRozmiary;

        private decimal iloscRozmiar;

        public decimal Waga
        {
            get
            {
                return waga;
            }

            set
            {
                waga = value;
            }
        }

        public string OpisHTML
        {
            get
            {
                return opisHTML;
            }

            set
            {
                opisHTML = value;
            }
        }

        public string KrotkiOpis
        {
            get
            {
                return krotkiOpis;
            }

            set
            {
                krotkiOpis = value;
            }
        }

        public string PN
        {
            get
            {
                return pn;
            }

            set
            {
                pn = value;
            }
        }

        public string Plik
        {
            get
            {
                return plik;
            }

            set
            {
                plik = value;
            }
        }

        public string LogoProducenta
        {
            get
            {
                return logoProducenta;
            }

            set
            {
                logoProducenta = value;
            }
        }

        public string Gwarancja
        {
            get
            {
                return gwarancja;
            }

            set
            {
                gwarancja = value;
            }
        }

        public string KrotkiOpisHTML
        {
            get
            {
                return krotkiOpisHTML;
            }

            set
            {
                krotkiOpisHTML = value;
            }
        }

        public decimal OplataWielkogabarytowa
        {
            get
            {
                return oplataWielkogabarytowa;
            }

            set
            {
                oplataWielkogabarytowa = value;
            }
        }

        public string XMLrozmiary
        {
            get
            {
                return xmlRozmiary;
            }

            set
            {
                xmlRozmiary = value;
            }
        }

        public decimal IloscRozmiar
        {
            get
            {
                return iloscRozmiar;
            }

            set
            {
                iloscRozmiar = value;
            }
        }

        public string Autor
        {
            get
            {
                return autor;
            }

            set
            {
                autor = value;
            }
        }

        /// <summary>
        /// These string fields start as string.Empty, so their getters return an empty string
        /// before any assignment, though a setter given null stores null.
        /// </summary>
        private string opisHTML = string.Empty;

        private string krotkiOpis = string.Empty;

        private string pn = string.Empty;

        private string plik = string.Empty;

        private string logoProducenta = string.Empty;

        private string gwarancja = string.Empty;

        private string krotkiOpisHTML = string.Empty;

        private string autor = string.Empty;
    }
}

namespace ixraLio.objekty.Action
{
    internal class session_iaiShop
    {
        /// <summary>
        /// The result is the SHA-1 of the local date, formatted as eight digits with no separators,
        /// followed directly by hashedPassword. DateTime.Now uses the machine's time zone, so the
        /// key changes at local midnight.
        /// </summary>
        public static string GenerateKey(string hashedPassword)
        {
            System.Security.Cryptography.SHA1 sHA = System.Security.Cryptography.SHA1.Create();

            byte[] bytes = Encoding.UTF8.GetBytes(string.Format("{0:yyyyMMdd}", DateTime.Now) + hashedPassword);

            byte[] hash = sHA.ComputeHash(bytes);

            string hex = string.Empty;

            // Each of the 20 hash bytes becomes two lowercase, zero-padded hex digits (byte 10
            // gives "0a"), so the result is always 40 characters.
            foreach (byte value in hash)
            {
                hex += string.Format("{0:x2}", value);
            }

            return hex;
        }

        /// <summary>
        /// Uses the same hex encoding as GenerateKey but adds no date, so the digest is stable for
        /// a given password; an empty string still yields 40 characters.
        /// </summary>
        public static string HashPassword(string password)
        {
            System.Security.Cryptography.SHA1 sHA = System.Security.Cryptography.SHA1.Create();

            byte[] bytes = Encoding.UTF8.GetBytes(password);

            byte[] hash = sHA.ComputeHash(bytes);

            string hex = string.Empty;

            foreach (byte value in hash)
            {
                hex += string.Format("{0:x2}", value);
            }

            return hex;
        }
    }
}
