using System.Reflection;
using System.Runtime.Serialization;
using bralaVik.Rejestry.Helpers;
using wapro2sklep.Formatki.Wapro;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The price level a WAPRO customer is sent to the shop with (w_konrahent.GetPoziom, read by
    /// the customers export for each customer): the customer's level name against the shop price
    /// settings, each without its field prefix. The settings come from the database only, so they
    /// are filled here by hand.
    /// </summary>
    [Collection("Windows Forms display")]
    public class CustomerPriceLevelTests
    {
        [Fact]
        public void EveryShopPriceSettingGivesItsOwnLevelCode()
        {
            var ustawienia = (Produkty)FormatterServices.GetUninitializedObject(typeof(Produkty));
            ustawienia.SklepCenaDetal = "ncenDetal";
            ustawienia.SklepCenaHurt = "ncenHurtHurt";
            ustawienia.SklepCenaPromo = "ncenPromoPromo";
            ustawienia.SklepCenaNetto3 = "PoziomCenowy1A";
            ustawienia.SklepCenaNetto4 = "PoziomCenowy2B";
            ustawienia.SklepCenaNetto5 = "PoziomCenowy3C";
            ustawienia.SklepCenaNetto6 = "PoziomCenowy4D";
            ustawienia.SklepCenaNetto7 = "PoziomCenowy5E";
            ustawienia.SklepCenaNetto8 = "PoziomCenowy6F";
            ustawienia.SklepCenaNetto9 = "PoziomCenowy7G";

            using (var form = new w_konrahent("", "") { uProdukty = ustawienia })
            {
                MethodInfo poziom = typeof(w_konrahent).GetMethod("GetPoziom", BindingFlags.Instance | BindingFlags.NonPublic);
                string Poziom(string nazwa) => (string)poziom.Invoke(form, new object[] { nazwa });

                Assert.Equal("3", Poziom("Detal"));
                Assert.Equal("4", Poziom("Hurt"));
                Assert.Equal("8", Poziom("D"));
                Assert.Equal("11", Poziom("G"));
                Assert.Equal("-1", Poziom("Promo"));   // the promotional price is no customer level
            }
        }
    }
}
