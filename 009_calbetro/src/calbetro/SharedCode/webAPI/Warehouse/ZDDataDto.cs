/*
 * Carry a session id and an MM settings object, and ZDDataDto adds a list of Dokument orders.
 */
using calbetro.SharedCode.webAPI.Order.Dokumenty;
using calbetro.SharedCode.webAPI.Order.Opcje;
using System.Collections.Generic;

namespace calbetro.SharedCode.webAPI.Warehouse
{
    public class MMDataDto
    {
        public string SessionId { get; set; } = string.Empty;
        public MM Ustawienia { get; set; }
    }

    public class ZDDataDto
    {
        public string SessionId { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the other members, this has no initializer and stays null unless a caller assigns
        /// it.
        /// </summary>
        public MM Ustawienia { get; set; }
        public List<Dokument> Orders { get; set; } = new List<Dokument>();
    }
}
