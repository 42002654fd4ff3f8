/*
 * Tests the parcel rules held in Shipping's static members and in InputParcel: matching a courier
 * name to its enum value and settings prefix, building a return parcel, naming label formats,
 * rounding the parcel amount, and the ids of log entry types. Each test calls the code directly
 * and checks only returned values. The class has no collection attribute, so xUnit may run it
 * alongside the display collection.
 */
using System.Linq;
using ixraLio.Parcel;
using Xunit;
using static ixraLio.Parcel.Shipping;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// The waybill rules in Shipping and InputParcel that every courier's parcel goes through.
    /// </summary>
    public class ShippingRulesTests
    {
        [Theory]
        [InlineData("dpd", Curriers.DPD, "DPD_")]
        [InlineData("Orlen Paczka", Curriers.OrlenPaczka, "OrlenPaczka_")]
        [InlineData("ORLENPACZKA", Curriers.OrlenPaczka, "OrlenPaczka_")]
        [InlineData("Poczta Polska", Curriers.POCZTA, "Poczta_")]
        [InlineData("Furgonetka", Curriers.Furgonetka, "Furgonetka_")]
        public void ChooseCurrier_GivesTheSettingsPrefixOfTheCourier(string name, Curriers courier, string prefix)
        {
            // The match ignores case and spaces, since "ORLENPACZKA" and "Orlen Paczka" give the
            // same courier and prefix.
            var chosen = ChooseCurrier(name);
            Assert.Equal(courier, chosen.Currier);
            Assert.Equal(prefix, chosen.Prefix);
        }

        [Fact]
        public void ChooseCurrier_OfAnUnknownNameIsNone()
        {
            // A name with no known courier gives Curriers.None and a null prefix, so there is no
            // prefix to build a settings key from.
            var chosen = ChooseCurrier("UPS");
            Assert.Equal(Curriers.None, chosen.Currier);
            Assert.Null(chosen.Prefix);
        }

        [Fact]
        public void ReturnPackage_SwapsSenderAndReceiverAndKeepsTheAccount()
        {
            var original = new InputParcel
            {
                Reference = "ZK/1",
                Amount = 50,
                Shipper = new ShipperName { name = "Sklep", contactPerson = "Anna", city = "Kraków", AccountNr = "PL61109010140000071219812874", TaxID = "7340009469" },
                Receiver = new ReceiverAddress { name = "Jan Kowalski", CompanyName = "Firma Jan", city = "Gdańsk", postalCode = "80-001" }
            };

            // The new shipper is named after the receiver's company, and the new receiver joins
            // the old shipper's name and contact person with a space ("Sklep" and "Anna" give
            // "Sklep Anna"). The bank account stays on the shipper side, and the reference gains
            // "/RET".
            var back = CreateReturnPackage(original);

            Assert.Equal("Firma Jan", back.Shipper.name);
            Assert.Equal("Gdańsk", back.Shipper.city);
            Assert.Equal("PL61109010140000071219812874", back.Shipper.AccountNr);
            Assert.Equal("Sklep Anna", back.Receiver.name);
            Assert.Equal("Sklep", back.Receiver.CompanyName);
            Assert.True(back.Receiver.IsCompany);
            Assert.Equal("7340009469", back.Receiver.TaxID);
            Assert.Equal("ZK/1/RET", back.Reference);
            Assert.Equal(50, back.Amount);
            // The original parcel keeps its own parties.
            Assert.Equal("Sklep", original.Shipper.name);
        }

        [Fact]
        public void LabelFormats_AreNamedAfterTheirCourierOnce()
        {
            var first = GetLabelsWithCurriers();
            // Called twice so that a name prefixed with its courier on the first call is not
            // prefixed again on the second.
            var second = GetLabelsWithCurriers();

            Assert.DoesNotContain(first, p => p.Currier == Curriers.None);
            Assert.Equal("GLS - Etykieta PDF na A4", first.Single(p => p.Id == 2).Name);
            Assert.Equal(first.Single(p => p.Id == 2).Name, second.Single(p => p.Id == 2).Name);
            // Ids are unique across couriers: they are what the printers' settings store.
            Assert.Equal(first.Count, first.Select(p => p.Id).Distinct().Count());
        }

        [Theory]
        [InlineData("10.005", "10.01")]
        [InlineData("-2.345", "-2.35")]
        [InlineData("7.004", "7.00")]
        public void ParcelAmount_IsRoundedToGroszeAwayFromZero(string given, string kept)
        {
            // Rounding happens on assignment and goes away from zero: 10.005 becomes 10.01 and
            // -2.345 becomes -2.35, where rounding to the even digit would give 10.00 and -2.34.
            var parcel = new InputParcel { Amount = decimal.Parse(given, System.Globalization.CultureInfo.InvariantCulture) };
            Assert.Equal(decimal.Parse(kept, System.Globalization.CultureInfo.InvariantCulture), parcel.Amount);
        }

        [Fact]
        public void LogTypes_TheReceiptAndTheUnpackingEntriesHaveTheirOwnIds()
        {
            var types = ixraLio.typlogow.StateHelper.GetStatusType();
            Assert.Equal("Wysłano paragon do sklepu", types.Single(t => t.Id == 22).Name);
            // The unpacking entry is found by the start of its name, and its id must belong to
            // that one entry only.
            int unpacking = types.Single(t => t.Name.StartsWith("Cofnięto pakowanie")).Id;
            Assert.Single(types, t => t.Id == unpacking);
        }

        [Fact]
        public void LogTypes_TheReceiptAddingErrorHasAnIdOfItsOwn()
        {
            var types = ixraLio.typlogow.StateHelper.GetStatusType();
            Assert.Equal("Błąd przy zmianie statusu (paragon)", types.Single(t => t.Id == 39).Name);
            // The adding error is found by its full name, and its id must not be shared, for
            // example with id 39.
            int addingError = types.Single(t => t.Name == "Błąd przy dodawaniu paragonu").Id;
            Assert.Single(types, t => t.Id == addingError);
        }
    }
}
