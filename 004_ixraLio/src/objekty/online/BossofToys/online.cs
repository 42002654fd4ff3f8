/*
 * Client for the supplier's web API and feed links, built on SimpleStreamDownloader. The
 * constructor loads credentials and two feed URLs from the registry for one settings id. The API
 * methods send the credentials plus a type value to one endpoint with a target file path. The XML
 * methods download the stored feed URLs through DownloadFile.
 */
using ixraLio.Eksport;
using ixraLio.objekty.online.Downloaders.HttpStream;
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.online.BossofToys {
  internal class online : SimpleStreamDownloader {

    private string UserId { get; set; }

    private string Password { get; set; }
    private string ApiEndPoint = "https://bossoftoys.pl/api/request-data";

    private string productsUrl;
    private string imagesUrl;

    private string errMsg = string.Empty;

    public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
      UserId = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UserIDBossofToys", true, Conn);
      Password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PasswordIDBossofToys", true, Conn);

      productsUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BossofToysLinkDoXML", false, Conn);
      imagesUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BossofToysLinkDoZdjec", false, Conn);
    }

    /// <summary>
    /// A new list is built on each call, so the overload below can append to it without touching
    /// any shared list.
    /// </summary>
    private List<ixraLio.Eksport.SendHelper.Params> GenerateParams() {
      return new List<ixraLio.Eksport.SendHelper.Params>() {
            new ixraLio.Eksport.SendHelper.Params() {paramName = "user", paramValue = UserId},
            new ixraLio.Eksport.SendHelper.Params() {paramName = "password", paramValue = Password},
        };
    }

    /// <summary>
    /// Example: GenerateParams("get-stock") yields user, password and type=get-stock, in that
    /// order.
    /// </summary>
    private List<ixraLio.Eksport.SendHelper.Params> GenerateParams(string method) {
      List<ixraLio.Eksport.SendHelper.Params> list = GenerateParams();
      list.Add(new ixraLio.Eksport.SendHelper.Params() { paramName = "type", paramValue = method });
      return list;
    }

    public bool GetKategorie(string _fileOut) {
      if (SendHelper.DoRequest(ApiEndPoint, GenerateParams("get-categories"), _fileOut)) {
        return true;
      }
      // The helper's LastError is read immediately after the failing call, so the stored message
      // belongs to this request.
      errMsg = SendHelper.LastError;
      return false;
    }

    public bool GetProdukty(string _fileOut) {
      if (SendHelper.DoRequest(ApiEndPoint, GenerateParams("get-products"), _fileOut)) {
        return true;
      }
      errMsg = SendHelper.LastError;
      return false;
    }

    public bool GetProduktyXML(string fileOut) {
      return DownloadFile(productsUrl, fileOut);
    }

    public bool GetZdjeciaXML(string fileOut) {
      return DownloadFile(imagesUrl, fileOut);
    }

    public bool GetDostepnosc(string _fileOut) {
      if (SendHelper.DoRequest(ApiEndPoint, GenerateParams("get-stock"), _fileOut)) {
        return true;
      }
      errMsg = SendHelper.LastError;
      return false;
    }

    /// <summary>
    /// Checks the product feed link. An empty link fails without any request. A body containing the
    /// server's authorisation-required text fails with that body as the message. Otherwise any HTTP
    /// status other than 200 fails, with the code in the message. The body is checked before the
    /// status code.
    /// </summary>
    public override bool GetCheck() {
      if (string.IsNullOrWhiteSpace(productsUrl)) {
        errMsg = "Link do pliku nie może być pusty";
        return false;
      }
      string responseBody = SendHelper.DoRequest(productsUrl, false, "", "");
      if (responseBody.Contains("Wymagane dane do autoryzacji")) {
        errMsg = responseBody;
        return false;
      }
      if (200 != SendHelper.LastStatusCode) {
        errMsg = $"Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {SendHelper.LastStatusCode}";
        return false;
      }
      return true;
    }
  }
}
