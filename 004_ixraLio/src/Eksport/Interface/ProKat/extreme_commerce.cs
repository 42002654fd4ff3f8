/*
 * Implements IProKat. The constructor sets Wyjscie and Wejscie to new objects and ErrMsg to empty,
 * and Export reads Wejscie.Opcje.CzyAktualizowac.Kategoria before returning true, sending nothing.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.ProKat
{
    class extreme_commerce : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public extreme_commerce()
        {
            this.Wyjscie = new output();
            this.Wejscie = new input();
            this.ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            var UpdateKategorie = Wejscie.Opcje.CzyAktualizowac.Kategoria;

            return true;
        }
    }
}
