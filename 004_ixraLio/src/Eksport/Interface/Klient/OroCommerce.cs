/*
 * Implements IKlient with no remote work. Wyslij walks the report's contractors and sets a fixed
 * message, Odebrano false and a NIP without hyphens or spaces on each, then returns false. Pobierz
 * fills ErrMsg with a fixed message and returns null.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;

namespace ixraLio.Eksport.Interface.Klient
{
    internal class OroCommerce : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public String ErrMsg { get; set; }

        public OroCommerce()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public Boolean Wyslij(ref Raport _raport)
        {
            // Every element must be a kontrahent, or the cast throws during the loop.
            foreach (kontrahent xKontrahent in _raport.Kontrahent.Cast<kontrahent>())
            {
                xKontrahent.Msg = "Nie zaimplementowano!";
                xKontrahent.Odebrano = false;
                // For example, "PL 111-222" becomes "PL111222". NIP must not be null.
                xKontrahent.NIP = xKontrahent.NIP.Replace("-", "").Replace(" ", "");
                xKontrahent.Nazwa = xKontrahent.Nazwa;
            }
            return false;
        }

        public List<ixraLio.Eksport.Interface.Klient.Klient> Pobierz()
        {
            this.ErrMsg = "Metoda nie została zaimplementowana.";
            // Returns null, not a list, so any caller must check for null first.
            return null;
        }
    }
}
