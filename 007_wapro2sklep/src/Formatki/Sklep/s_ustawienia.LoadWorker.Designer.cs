namespace wapro2sklep.Formatki.Sklep
{
    using calbetro.Connection;
    using bralaVik;
    using bralaVik.Helpers;
    using bralaVik.Helpers.New;
    using bralaVik.Rejestry;
    using lormeVan.Get;
    using lormeVan.Get.Ustawienia;
    using ixraLio;
    using Formatki;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Helpers;
    using model;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Data.Linq.SqlClient;
    using System.Linq.Expressions;
    using System.Linq;
    using System.Runtime.Caching;
    using System.Security.Cryptography;
    using System.ServiceProcess;
    using System.Web;
    using System.Windows.Forms;
    using Telerik.WinControls.Export;
    using Telerik.WinControls.Data;
    using wapro2sklep;
    using Telerik.WinControls.Primitives;
    
    using LoginAllegro = wapro2sklep.model.LoginAllegro;
    using Payment = wapro2sklep.model.Payment;

    public partial class s_ustawienia : RadForm
    {
	    private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            IUstawienia ERP = Fabryka.GetUstawienia(3, ConnStr, ConnEmoStr);
            ERP.IdUstawienia = IdUstawienia;
            ERP.IdFirmy = FirmaId;
            ERP.Conn = Conn;
            lCurrencies = ERP.LadowanieWalut();
            lFiskalne = ERP.LadowanieUrzadzenFiskalnych();

            DSA.Tables.Add(ERP.LadowanieMapyWzorcowWydrukow());
            DSA.Tables.Add(ERP.LadowanieWzorcowWydrukow());

            DSA.Tables.Add(ERP.LadowaniePanstwa());
            DSA.Tables.Add(ERP.LadowanieStawkaVAT());
            DSA.Tables.Add(ERP.LadowanieStawkaVAT2());
            DSA.Tables.Add(ERP.LadowanieDostepnoscProduktu());
            DSA.Tables.Add(KategoriaDomyslna());

            DSA.Tables.Add(ERP.LadowanieTransakcji());
            DSA.Tables.Add(ERP.LadowanieFormyPlatnosci(LadowanieFormyPlatnoscTyp.Sprzedaz));
            DSA.Tables.Add(ERP.LadowanieNazwyProduktu());
            DSA.Tables.Add(ERP.LadowanieSymboluProduktu(false));
            DSA.Tables.Add(ERP.LadowanieOpisu());
            lPrices = ERP.LadowaniePoziomowCen(true);
            DSA.Tables.Add(ERP.LadowanieSkroconegoOpisu());
            DSA.Tables.Add(ERP.LadowanieCzasDostepnosc(true));
            lFieldPromocja = ERP.LadowaniePolWlasnych();
            lFieldNowosc = ERP.LadowaniePolWlasnych();
            lFieldStart = ERP.LadowaniePolWlasnych();
            lFieldBestseller = ERP.LadowaniePolWlasnych();
            lFieldZapowiedz = ERP.LadowaniePolWlasnych();
            lFieldDostawa = ERP.LadowaniePolWlasnych();
            lFieldMinimalna = ERP.LadowaniePolWlasnych();
            lFieldNegocjacja = ERP.LadowaniePolWlasnych();
            lFieldDodatkowe = ERP.LadowaniePolWlasnych();
            DSA.Tables.Add(ERP.LadowanieHandlowcow());
            lWarehouses = ERP.LadowanieMagazynow(FirmaId);
            DSA.Tables.Add(ERP.LadowaniePracownikow(LadowaniePracownikowTypOperator.Hurt));
            DSA.Tables.Add(ERP.LadowanieWag());
            lKlasyfikacjaKh = ERP.LadowanieGrupyKh();
            lGrupaTw = ERP.LadowanieGrupyTw("GG", uProdukty.SubMagazyn.ToString());
            lGrupaTw2 = ERP.LadowanieGrupyTw("GK", uProdukty.SubMagazyn.ToString());
            DSA.Tables.Add(ERP.LadowaniePlatnosciSubiekt());
            lItemFields = ERP.LadowaniePolWlasnych(TypeField.TowaryTekstowe);
            lOrderFields = ERP.LadowaniePolWlasnych(TypeField.ZamowieniaTekstowe);
            lProductParameters = ERP.LadowanieParametrow("Tw_GIDTyp = 32777 AND Tw_Status = 1 AND Tw_IdTwParam IS NOT NULL");
            lProductParameters2 = ERP.LadowanieParametrow("Tw_GIDTyp = 32777 AND Tw_Status = 1");
            DSA.Tables.Add(ERP.LadowanieHandlowcowS2S());
            lUsers = ERP.Users();
            lItemsDefaultUnit = ERP.DefaultUnits();
            lGroupPrices = ERP.GroupPrices();
            lReservationType = ERP.Rezerwacja();
            ERP.Dispose();
            ERP = null;

            try
            {
                LadowanieSilnikow();
                LadowanieFiltra();

                ZaladujUwagi();

                using (var ctx = new emow2s(ConnEmoStr))
                {
                    lShops = ctx.sklepy.ToList();

                    lStatuses = ctx.statusy.Where(x => x.st_Sklep == IdUstawienia).ToList();
                    if (lStatuses.Count < 2)
                        DownloadStatus();

                    lShopState = lStatuses.Select(x => new Record { Id = x.st_Id, Name = x.st_Nazwa }).ToList();
                    lShopStateUpdate = lShopState;
                    var lState = ctx.sl_czas_realizacji.Where(x => x.scr_Sklep == IdUstawienia).ToList();

                    if (lState != null)
                    {
                        foreach (var state in lState)
                        {
                            lCzasRealizacji.Add(new ixraLio.Eksport.Interface.Status.ShopStatus()
                            {
                                Id = state.scr_SklepId.GetValueOrDefault(),
                                Name = state.scr_Nazwa
                            });
                        }
                    }

                    var lSt = ZaladujStatusyProgramu(ctx);
                    lStatusesProgram = ctx.status_program.OrderBy(x => x.statpro_Nazwa).ToList();
                    var lStDelete = new List<status_program>();

                    foreach (var l in lStatusesProgram)
                    {
                        if (lSt.Where(x => x.Id == l.statpro_Id).FirstOrDefault() == null)
                            lStDelete.Add(l);
                    }

                    if (lStDelete.Count > 0)
                    {
                        ctx.BulkDelete(lStDelete);
                        lStatusesProgram = lStatusesProgram.Where(x => !lStDelete.Contains(x)).ToList();
                    }

                    foreach (var stat in lStatusesProgram)
                    {
                        foreach (var type in lType)
                        {
                            if (ctx.status_mapa.Where(x => x.statm_Sklep == IdUstawienia && x.statm_StatusProgram == stat.statpro_Id && x.statm_Typ == type.Id).Count() == 0)
                            {
                                status_mapa sSklep = new status_mapa();
                                sSklep.statm_StatusProgram = stat.statpro_Id;
                                sSklep.statm_Sklep = IdUstawienia;
                                sSklep.statm_StatusSklep = 0;
                                sSklep.status_Zaplacone = false;
                                sSklep.statm_Typ = type.Id;
                                ctx.SingleInsert(sSklep);
                            }
                        }
                    }

                    lStatusMap = ctx.status_mapa.Where(x => x.statm_Sklep == IdUstawienia).ToList();
                    lERPState = lStatusesProgram.Select(x => new Record { Id = x.statpro_Id, Name = x.statpro_Nazwa }).ToList();

                    lPayments = ctx.Payments.Where(x => x.payment_Setting == IdUstawienia).OrderBy(x => x.payment_Name).ToList();
                    lDeliveries = ctx.Deliveries.Where(x => x.delivery_Setting == IdUstawienia).OrderBy(x => x.delivery_Name).ToList();
                    lMaps = ctx.PaymentMaps.Where(x => x.pmap_Setting == IdUstawienia).ToList();
                    lPaymentType = ctx.PaymentTypes.ToList();
                    lLogin = ctx.LoginAllegros.ToList();
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry(ex.Message, EventType.Error);
            }
            
        }
    }
}
