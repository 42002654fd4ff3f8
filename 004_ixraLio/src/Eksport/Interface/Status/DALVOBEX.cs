/*
 * Implements the status interface for one shop back end. Most lookup lists hold one fixed
 * placeholder entry, and only order synchronization does real work. A caller fills Wejscie and
 * then calls Wyslij. Wyslij authorizes through the static Shops.DALVOBEX helper and posts the
 * Subiekt document id and number for the order, returning true when the reply reports success. The
 * flag and end sends only set ErrMsg.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt.DALVOBEXFast;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Status
{
  internal class DALVOBEX : IStatus
  {
    public input Wejscie { get; set; }

    public output Wyjscie { get; set; }

    public string ErrMsg { get; set; }

    public List<EventLogHelper> evLog { get; set; }

    /// <summary>
    /// Every property starts non-null, so callers can assign Wejscie fields and read ErrMsg or
    /// evLog straight away.
    /// </summary>
    public DALVOBEX()
    {
      this.Wejscie = new input();
      this.Wyjscie = new output();
      this.ErrMsg = string.Empty;
      this.evLog = new List<EventLogHelper>();
    }

    /// <summary>
    /// Each lookup builds a new list holding one entry with Id 0. The SKU is "0" here, an empty
    /// string for prices, deliveries, payments and tags, and "BRAK" for the two settings lists.
    /// </summary>
    public List<ShopStatus> GETChannels()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus()
        {
          Id = 0,
          SKU = "0",
          Name = "Brak obsługi"
        }
      };
    }

    public List<ShopStatus> GETPrices()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus()
        {
          Id = 0,
          SKU = "",
          Name = "Brak obsługi"
        }
      };
    }

    public List<ShopStatus> GETDeliveries()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus()
        {
          Id = 0,
          SKU = "",
          Name = "Brak obsługi"
        }
      };
    }

    public List<ShopStatus> GETPayments()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus()
        {
          Id = 0,
          SKU = "",
          Name = "Brak obsługi"
        }
      };
    }

    public List<ShopStatus> GETTags()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus()
        {
          Id = 0,
          SKU = "",
          Name = "Brak obsługi"
        }
      };
    }

    /// <summary>
    /// No order changes are reported, and the result is an empty list rather than null.
    /// </summary>
    public List<Order> GetChanges() => new List<Order>();

    public List<ShopStatus> GETczasRealizacji()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus()
        {
          Id = 0,
          Name = "Brak ustawień",
          SKU = "BRAK"
        }
      };
    }

    public List<ShopStatus> GETDostepnoscProduktow()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus()
        {
          Id = 0,
          Name = "Brak ustawień",
          SKU = "BRAK"
        }
      };
    }

    /// <summary>
    /// Two placeholder statuses are returned, with Id 0 and Id 1.
    /// </summary>
    public List<ShopStatus> GETstatus()
    {
      return new List<ShopStatus>()
      {
        new ShopStatus() { Id = 0, SKU = "", Name = "Brak obsługi" },
        new ShopStatus() { Id = 1, SKU = "", Name = "Zaślepka" }
      };
    }

    public bool Wyslij()
    {
      bool synchronized = false;
      // Both authorization calls run before the try block, so an exception from them reaches the
      // caller instead of becoming false.
      ixraLio.Eksport.Shops.DALVOBEX.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
      ixraLio.Eksport.Shops.DALVOBEX.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
      try
      {
        List<SendHelper.Params> Params = new List<SendHelper.Params>()
        {
          new SendHelper.Params() {
            paramName = "external_id",
            paramValue = Wejscie.Status.DokumentSubiekt.ToString()
          },
          new SendHelper.Params() {
            paramName = "number",
            paramValue = Wejscie.Status.DokumnetSubiektNumer
          }
        };
        // For OrderId 42 this posts to "orders/synchronize/42". Only a success value of exactly 1
        // yields true.
        synchronized = ixraLio.Eksport.Shops.DALVOBEX.POST<Produkt.DALVOBEXFast.Response>(string.Format("orders/synchronize/{0}", Wejscie.Status.OrderId), Params).success == 1;
      }
      catch
      {
        // Any exception in the try block gives false, including a null Status or a null response.
        synchronized = false;
      }
      return synchronized;
    }

    /// <summary>
    /// These return empty lists, unlike the lookups above, which return placeholders.
    /// </summary>
    public List<ShopStatus> GETFields() => new List<ShopStatus>();

    public List<ShopStatus> GETSets() => new List<ShopStatus>();

    /// <summary>
    /// Makes no request, and the caller must read ErrMsg to learn why false was returned.
    /// </summary>
    public bool WyslijFlaga()
    {
      ErrMsg = "Nie zaimplementowano";
      return false;
    }

    public bool WyslijKoniec()
    {
      ErrMsg = "Nie zaimplementowano";
      return false;
    }
  }
}
