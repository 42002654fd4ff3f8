/*
 * Declares only the contract and holds no shared code. Callers assign Conn (and the ids) before
 * calling any reader, then read ErrMsg when a reader fails. Answers come either as a DataTable or
 * as Record lists that bind through Display and Value, and LadowanieParametrow alone returns
 * ProductParametr items. IDisposable lets a caller release an implementation once the screen is
 * done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// Reads the ERP's dictionaries (countries, VAT rates, currencies, fiscal devices, price levels
    /// ...) for the settings screens, each as a DataTable. Conn must be open; ErrMsg holds the
    /// last failure.
    /// </summary>
    public interface IUstawienia : IDisposable
    {
        int IdUstawienia { get; set; }

        int IdFirmy { get; set; }

        string ErrMsg { get; set; }

        SqlConnection Conn { get; set; }

        DataTable LadowanieTransakcji();

        DataTable LadowanieGrupyTw();

        DataTable LadowanieKontroliRezerwacji();

        DataTable LadowaniePanstwa();

        DataTable LadowanieStawkaVAT();

        /// <summary>
        /// There are two overloads: this one runs the query text the caller passes, and the
        /// parameterless one returns Record entries instead.
        /// </summary>
        DataTable LadowanieWalut(string _query);

        DataTable LadowanieRaportow(string _query);

        List<Record> LadowanieUrzadzenFiskalnych();

        List<Record> LadowanieWalut();

        List<Record> LadowaniePoziomowCen(bool automatyczny);

        List<Record> LadowanieMagazynow(int firma);

        List<Record> DefaultUnits();

        List<Record> Companies();

        List<Record> LadowanieGrupyKh();

        DataTable LadowanieCzasDostepnosc(bool _update);

        /// <summary>
        /// Omitted flags default to false for automatyczny and true for pokazac_systemowe_wzorce;
        /// the bool-only overload answers with Record entries instead of a DataTable.
        /// </summary>
        DataTable LadowaniePoziomowCen(string server, bool automatyczny = false, bool pokazac_systemowe_wzorce = true);

        DataTable LadowanieMapyWzorcowWydrukow();

        DataTable LadowanieWzorcowWydrukow();

        DataTable LadowanieStawkaVAT2();

        DataTable LadowanieDostepnoscProduktu();

        /// <summary>
        /// LadowanieFormyPlatnoscTyp has only Sprzedaz, so this overload can only ask for sale
        /// payment forms; the string overload runs a caller's query instead.
        /// </summary>
        DataTable LadowanieFormyPlatnosci(LadowanieFormyPlatnoscTyp typ);

        DataTable LadowanieFormyPlatnosci(string _query);

        DataTable LadowanieNazwyProduktu();

        DataTable LadowanieSymboluProduktu(bool wszystkie);

        DataTable LadowanieOpisu();

        DataTable LadowanieSkroconegoOpisu();

        List<Record> LadowaniePolWlasnych();

        List<Record> LadowaniePolWlasnych(TypeField typ);

        DataTable LadowanieHandlowcow();

        DataTable LadowanieHandlowcowS2S();

        DataTable LadowaniePracownikow(LadowaniePracownikowTypOperator typ);

        DataTable LadowanieWag();

        List<Record> LadowanieGrupyTw(string typ, string magazyn);

        DataTable LadowaniePlatnosciSubiekt();

        List<ProductParametr> LadowanieParametrow(string warunek);

        List<Record> Users();

        List<Record> GroupPrices();

        List<Record> Rezerwacja();
    }
}
