using bralaVik.web;
using Xunit;

namespace wapro2sklep.tests.Shared002
{
    // The alphabet tests the order import (ixraLio.Eksport.Zamowienia) asks in turn, Ukrainian,
    // Russian, Bulgarian, any Cyrillic, Greek, to pick the language an address is written in.
    public class ScriptInObjectTests
    {
        [Fact]
        public void AddressInUkrainian_IsFoundByItsOwnLetters()
        {
            var a = new adres { Miasto = "Київ", Ulica = "вул. Хрещатик" };
            Assert.True(a.ContainsUkrainianCyrillicInObject());
            Assert.False(a.ContainsRussianCyrillicInObject());
            Assert.True(a.ContainsCyrillicInObject());
        }

        [Fact]
        public void RussianAndBulgarian_AreToldApart_AndPlainCyrillicIsOnlyCyrillic()
        {
            var ru = new adres { Nazwisko = "Рыбаков", Miasto = "Москва" };
            Assert.False(ru.ContainsUkrainianCyrillicInObject());
            Assert.True(ru.ContainsRussianCyrillicInObject());

            var bg = new adres { Miasto = "Пловдив", Ulica = "ул. Съединение" };
            Assert.False(bg.ContainsRussianCyrillicInObject());
            Assert.True(bg.ContainsBulgarianCyrillicInObject());

            var cy = new adres { Miasto = "Москва" };
            Assert.False(cy.ContainsUkrainianCyrillicInObject() || cy.ContainsRussianCyrillicInObject() || cy.ContainsBulgarianCyrillicInObject());
            Assert.True(cy.ContainsCyrillicInObject());
        }

        [Fact]
        public void GreekAddress_IsGreek_AndALatinOneIsNeither()
        {
            Assert.True(new adres { Miasto = "Αθήνα" }.ContainsGreekInObject());
            var pl = new adres { Miasto = "Łódź", Ulica = "Piotrkowska" };
            Assert.False(pl.ContainsCyrillicInObject());
            Assert.False(pl.ContainsGreekInObject());
            Assert.False(((object)null).ContainsCyrillicInObject());
        }
    }
}
