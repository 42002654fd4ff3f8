/*
 * Carries one product picture through the export. It holds identifiers, file metadata, the picture
 * as base64, bytes or a Bitmap, per-size settings, and an output holder for returned values.
 * SpecialCharactersReplace cleans a name and stores it in po_Nazwa.
 */
using System;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    public class zdjecie
    {
        public int IdProgramu { get; set; }
        public bool DebugMode { get; set; }
        public bool WithOutDB { get; set; }
        public bool ModRewrite { get; set; }
        public string po_Symbol { get; set; }
        public string po_Produkt { get; set; }
        public string nazwaProduktu { get; set; }
        public string po_Zrodlo { get; set; }
        public string po_Nazwa { get; set; }
        public string po_KluczObcy { get; set; }
        public string po_Plik { get; set; }
        public string po_Opis { get; set; }
        public string po_Size { get; set; }
        public string po_MIME { get; set; }
        public string po_Width { get; set; }
        public string po_Height { get; set; }
        public string po_Widok { get; set; }
        public bool glowne { get; set; }
        public string base64 { get; set; }
        public string md5 { get; set; }
        public string md5byte { get; set; }
        public byte[] imgByte { get; set; }
        public string ImgDir { get; set; }
        public string KodKreskowy { get; set; }
        public string variantId { get; set; }
        //Cecha
        public string cechaVariantId { get; set; }

        public output odebrane { get; set; }
        //---------- AVG-----
        public int TypeImageAvg { get; set; }
        public int TypeImageMin { get; set; }
        public int TypeImageMax { get; set; }
        //---------- AVG-----


        public int imgRozmiarAvg { get; set; }
        public int imgRozmiarMin { get; set; }
        public int imgRozmiarMax { get; set; }

        public System.Drawing.Bitmap Obrazek { get; set; }

        public bool SymbolFK { get; set; }
        /// <summary>
        /// odebrane starts as a fresh output, so it is not null unless replaced later; WithOutDB
        /// starts false.
        /// </summary>
        public zdjecie()
        {
            this.odebrane = new output();
            this.WithOutDB = false;
        }
        //http://stackoverflow.com/questions/1007569/convert-a-filename-to-a-valid-filename

        public string SpecialCharactersReplace(string newString)
        {

            // Removes the seven listed characters, e.g. "a/b.c,d" becomes "abcd". The result is
            // written to po_Nazwa, replacing its old value, and returned. A null argument throws
            // at Contains.
            var invalids = new[] { "/", @"\", ",", "?", "\"", "@", "." };

            for (int i = 0; i < invalids.Length; i++)
            {
                if (newString.Contains(invalids[i]))
                    newString = newString.Replace(invalids[i], "");
                else
                    po_Nazwa = newString;

            }
            // po_Nazwa ends as the fully cleaned string, whichever branches the loop took.
            po_Nazwa = newString;
            return po_Nazwa;
        }



    }
}
