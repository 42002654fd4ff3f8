/*
 * Exercises the order address sanitiser and anonymiser on in-memory order and address objects.
 * Sanitising trims address fields, cuts a flat number to ten characters, and cuts a city to its
 * part before a bracket or else to 64 characters. Each cut original is appended to the order's
 * notes once, so a second pass adds nothing. Anonymising replaces identifying fields with values
 * derived from a seed, repeatable for the same seed, giving companies a valid NIP and private
 * persons none.
 */
using System;
using bralaVik.web;
using Xunit;

namespace wapro2sklep.tests.Base
{
    // OrderAddressSanitizer and AddressAnonymizer: the order import (Eksport/Zamowienia) sanitises
    // every downloaded order's addresses and, when the shop asks for it, anonymises them.
    public class OrderAddressTests
    {
        private static readonly int[] NipWeights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

        /// <summary>
        /// Accepts only ten characters where the first nine digits, weighted and taken modulo 11,
        /// give the tenth.
        /// </summary>
        private static bool ValidNip(string nip)
        {
            if (nip == null || nip.Length != 10) return false;
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += (nip[i] - '0') * NipWeights[i];
            return sum % 11 == nip[9] - '0';
        }

        [Fact]
        public void Sanitize_CutsFieldsTheDatabaseCannotHold_AndKeepsThemInTheNotes()
        {
            // This city has a bracket after its first word and is longer than the field allows.
            string longCity = "Kraków (okolice, dostawa do paczkomatu przy ulicy Długiej obok sklepu spożywczego)";
            var order = new dok { Uwaga = "Proszę dzwonić" };
            order.Adresy.Add(new adres { Lokal = " 12 lokal usługowy ", Miasto = longCity });
            order.Adresy.Add(new adres { Lokal = "3", Miasto = " Opole " });

            OrderAddressSanitizer.Sanitize(order);

            // The flat value " 12 lokal usługowy " is trimmed and cut to ten characters. The city
            // keeps only the text before the bracket, trimmed. The short second address only loses
            // its spaces.
            Assert.Equal("12 lokal u", order.Adresy[0].Lokal);
            Assert.Equal("Kraków", order.Adresy[0].Miasto);
            Assert.Equal("Opole", order.Adresy[1].Miasto);
            // Only the cut fields go to the notes, each on a new line as field name, colon and the
            // trimmed original value.
            Assert.Equal("Proszę dzwonić" + Environment.NewLine + "Lokal: 12 lokal usługowy" + Environment.NewLine + "Miasto: " + longCity, order.Uwaga);

            // A second pass must leave the notes unchanged, so values that already fit add no
            // further lines.
            OrderAddressSanitizer.Sanitize(order);
            Assert.Equal("Proszę dzwonić" + Environment.NewLine + "Lokal: 12 lokal usługowy" + Environment.NewLine + "Miasto: " + longCity, order.Uwaga);
        }

        [Fact]
        public void Sanitize_CutsACityWithoutAUsablePartTo64Characters_AndCoversThePayer()
        {
            // One city has no bracket and the other starts with a bracket, so neither has a usable
            // part before one.
            string noSeparator = new string('a', 70);
            string separatorFirst = "(" + new string('b', 70);
            var order = new dok { Uwaga = "", Platnik = new adres { Miasto = noSeparator, Lokal = null } };
            order.Adresy.Add(new adres { Miasto = separatorFirst });

            OrderAddressSanitizer.Sanitize(order);

            // Both cities are cut to their first 64 characters, and the payer's null flat becomes
            // empty. The payer's cut city is noted with no leading line break, because the notes
            // started empty.
            Assert.Equal(new string('a', 64), order.Platnik.Miasto);
            Assert.Equal("", order.Platnik.Lokal);
            Assert.Equal(separatorFirst.Substring(0, 64), order.Adresy[0].Miasto);
            Assert.StartsWith("Miasto: " + noSeparator, order.Uwaga);

            // A null order is ignored without an exception.
            OrderAddressSanitizer.Sanitize(null);
        }

        [Fact]
        public void AnonymizeInPlace_GivesACompanyRepeatableFakeDataWithAValidNip()
        {
            // A local function, so each call yields a fresh copy of the same company address.
            adres Original() => new adres { Id = 5, Dokument = "Z/1", Nazwa = "Firma X", NIP = "PL 526-000-12-46", Ulica = "Prosta", Numer = "1", Lokal = "2", Kod = "00-001", Miasto = "Warszawa", Kraj = "DE", Telefon = "601234567", DeliveryPoint = "WAW01" };
            var a = Original();
            var again = Original();
            var otherSeed = Original();

            // The same seed is used twice and a different seed once, to show the output depends
            // only on the seed and the input.
            AddressAnonymizer.AnonymizeInPlace(a, "seed");
            AddressAnonymizer.AnonymizeInPlace(again, "seed");
            AddressAnonymizer.AnonymizeInPlace(otherSeed, "other");

            // With a NIP present, the address stays a company and gets a generated name with the
            // company suffix and a NIP that passes the check. The country is kept and the delivery
            // point cleared. The postcode takes the two-dash-three digit form and the phone
            // becomes nine digits not starting with 0.
            Assert.True(a.Company);
            Assert.EndsWith(" Sp. z o.o.", a.Nazwa);
            Assert.True(ValidNip(a.NIP), a.NIP);
            Assert.NotEqual("Prosta", a.Ulica);
            Assert.Equal("DE", a.Kraj);
            Assert.Equal("", a.DeliveryPoint);
            Assert.Matches("^[0-9]{2}-[0-9]{3}$", a.Kod);
            Assert.Matches("^[1-9][0-9]{8}$", a.Telefon);
            // Two runs with one seed match field for field, while another seed changes the NIP and
            // the phone.
            Assert.Equal(a.NIP + a.Nazwa + a.Ulica + a.Numer + a.Telefon, again.NIP + again.Nazwa + again.Ulica + again.Numer + again.Telefon);
            Assert.NotEqual(a.NIP + a.Telefon, otherSeed.NIP + otherSeed.Telefon);
        }

        [Fact]
        public void AnonymizeInPlace_GivesAPersonANameAndNoNip()
        {
            // Gives a non-numeric NIP and a blank country.
            var a = new adres { Nazwa = "Jan Kowalski", Imie = "Jan", Nazwisko = "Kowalski", NIP = "brak", Kraj = " " };

            AddressAnonymizer.AnonymizeInPlace(a, "seed");
            AddressAnonymizer.AnonymizeInPlace(null, "seed");

            // The address becomes a private person with no NIP. Its name is built from the first
            // and last name, and it gets the default country PL and a street starting "ul.". A
            // null address is ignored.
            Assert.False(a.Company);
            Assert.Equal("", a.NIP);
            Assert.Equal(a.Imie + " " + a.Nazwisko, a.Nazwa);
            Assert.Equal("PL", a.Kraj);
            Assert.StartsWith("ul. ", a.Ulica);
        }

        [Fact]
        public void AnonymizeEmail_IsRepeatableWhateverTheCase_AndEmptyForNoEmail()
        {
            // The mail becomes user_, twelve hex digits and a fixed domain. The result ignores the
            // letter case of the input but depends on the seed, and a blank address gives an empty
            // string.
            string mail = AddressAnonymizer.AnonymizeEmail("Jan.Kowalski@Example.com", "seed");

            Assert.Matches("^user_[0-9a-f]{12}@anon\\.local$", mail);
            Assert.Equal(mail, AddressAnonymizer.AnonymizeEmail("jan.kowalski@example.com", "seed"));
            Assert.NotEqual(mail, AddressAnonymizer.AnonymizeEmail("jan.kowalski@example.com", "other"));
            Assert.Equal(string.Empty, AddressAnonymizer.AnonymizeEmail("  ", "seed"));
        }
    }
}
