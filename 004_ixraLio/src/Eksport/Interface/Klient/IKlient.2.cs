using bralaVik.Helpers.New;
using syroLio.WSDL_api;
using ixraLio.ERP.wyslij;
using System.Collections.Generic;
using static ixraLio.welvoNo;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Address kind: main address or delivery address.
    /// </summary>
    public enum TypAdresu { glowny, dostawy}
}
