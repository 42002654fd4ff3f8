/*
 * Address kind enum; glowny is implicitly 0 and dostawy 1.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.wyslij;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Klient
{
    public enum TypAdresu { glowny, dostawy}
}
