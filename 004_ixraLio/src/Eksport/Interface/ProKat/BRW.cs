/*
 * Implements IProKat as a partial class. The constructor sets Wejscie and Wyjscie to new objects
 * and ErrMsg to empty, so a caller can fill Wejscie before calling Export, which never reads it
 * and reports its result only through the return value and ErrMsg.
 */
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.ProKat
{
    partial class BRW : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public BRW()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
        }

        /// <summary>
        /// The marketplace takes no product-to-category assignment: always false with ErrMsg set.
        /// </summary>
        public bool Export(System.Collections.Generic.List<ProKat> ProduktyWkategorii)
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana";

            return false;
        }
    }
}
