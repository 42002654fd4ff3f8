/*
 * Calls a web service client in ixraLio.pl.quanoVel.webapi with a login and password read through
 * rejestry.GetRejestry. DuzyXML lists commodity codes and requests catalogue XML in batches of ten
 * codes. It downloads each batch from the URL the service returns, gathers the batches in one
 * DataSet and writes that DataSet to a file. StanyXML asks for one stock download URL and saves
 * that file directly. GetCheck calls getTransportationList only to see whether the credentials
 * produce an error. All three methods clear errMsg first and return false with a message on
 * failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.quanoVel
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }
        private String login = String.Empty;
        private String pwd = String.Empty;
        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
              "QuanoVelLogin",
              true,
               Conn);

            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                     "QuanoVelPwd",
                     true,
                   Conn);
        }

        public Boolean DuzyXML(String _fileOut)
        {
            Boolean rc = false;

            // Collects every downloaded batch: each ReadXml adds that file's contents, and
            // WriteXml at the end writes the combined result.
            System.Data.DataSet data = new DataSet();
            errMsg = String.Empty;
            ixraLio.pl.quanoVel.webapi.Service serwis;
            try
            {
                // IsNullOrWhiteSpace rejects credentials that are null, empty or only spaces,
                // before any service object is created.
                if ((!String.IsNullOrWhiteSpace(login)) && (!String.IsNullOrWhiteSpace(pwd)))
                {
                    serwis = new pl.quanoVel.webapi.Service();
                    ixraLio.pl.quanoVel.webapi.ResponseProductListStatus response;

                    ixraLio.pl.quanoVel.webapi.ResponseProductCommodityList dr;

                    // One temporary file is reused for every full batch and overwritten each time.
                    String tmpFile = System.IO.Path.GetTempFileName();
                    // Builds a comma-separated code list with a trailing comma; for example,
                    // A,B,C, after three products.
                    String _produktyTest = String.Empty;

                    //pobieranie listy produktow
                    dr = serwis.getProductCommodityList(login, pwd);
                    if (dr.Status.StatusCode != "ERROR")
                    {
                        if (dr != null)
                        {

                            int n = 0;
                            foreach (ixraLio.pl.quanoVel.webapi.ProductCommodity Produkty in dr.ProductCommodityList)
                            {
                                _produktyTest += Produkty.CommodityCode + ",";
                                n++;
                                // Each tenth code sends the accumulated list. With 23 codes,
                                // requests go out after codes 10 and 20, and the remaining 3 are
                                // sent by the block after the loop.
                                if (n % 10 == 0)
                                {
                                    response = serwis.getProductCatalogueFullDownloadXML(
                                             login, pwd, false, _produktyTest);

                                    // A null response only records an error and the loop goes on.
                                    // _produktyTest is not cleared, so those codes are sent again
                                    // with the next batch, and a later batch can set rc back to
                                    // true.
                                    if (response != null)
                                    {
                                        using (WebClient web = new WebClient())
                                        {
                                            // The service returns a URL rather than data, so each
                                            // batch is downloaded to tmpFile and then read into
                                            // the DataSet.
                                            web.DownloadFile(response.ProductListStatus.url, tmpFile);
                                        }
                                        data.ReadXml(tmpFile);
                                        rc = true;
                                        errMsg = String.Empty;
                                        _produktyTest = String.Empty;
                                    }
                                    else
                                    {
                                        rc = false;
                                        errMsg = "Błąd! przypobieraniu listy produktów.";
                                    }
                                }
                            }
                            // Handles the remainder. When the code count is a multiple of ten this
                            // block is skipped; with zero codes nothing is requested, rc stays
                            // false and an empty DataSet is still written.
                            if (n % 10 != 0)
                            {
                                response = serwis.getProductCatalogueFullDownloadXML(
                                             login, pwd, false, _produktyTest);

                                if (response != null)
                                {
                                    using (WebClient web = new WebClient())
                                    {
                                        // The last partial batch goes straight into _fileOut and
                                        // is read back; WriteXml below then overwrites that file
                                        // with the combined DataSet.
                                        web.DownloadFile(response.ProductListStatus.url, _fileOut);
                                    }
                                    data.ReadXml(_fileOut);
                                    rc = true;
                                    errMsg = String.Empty;
                                    _produktyTest = String.Empty;
                                }
                                else
                                {
                                    rc = false;
                                    errMsg = "Błąd! przypobieraniu listy produktów.";
                                }
                            }
                        }

                        // Runs whenever the status is not ERROR, so the file is written even if a
                        // batch failed; rc then reflects the last batch handled.
                        data.WriteXml(_fileOut);
                    }
                    else
                    {
                        rc = false;
                        errMsg = dr.Status.ErrorText.ToString();
                    }
                }
                else
                {
                    rc = false;
                    errMsg = "Proszę podać prawidłowe dane logowania do systemu webApi.";
                }
            }
            catch (Exception e)
            {

                rc = false;
                errMsg = e.Message;
            }
            finally
            {
                serwis = null;
                data = null;
            }
            return rc;
        }
        /// <summary>
        /// Makes one service call for a download URL and saves that file to _fileOut as received.
        /// </summary>
        public bool StanyXML(String _fileOut)
        {
            Boolean rc = false;

            System.Data.DataSet data = new DataSet();
            errMsg = String.Empty;
            try
            {
                if ((!String.IsNullOrWhiteSpace(login)) && (!String.IsNullOrWhiteSpace(pwd)))
                {
                    ixraLio.pl.quanoVel.webapi.Service serwis = new ixraLio.pl.quanoVel.webapi.Service();
                    ixraLio.pl.quanoVel.webapi.ResponseProductListStatus response = serwis.getProductCatalogueStockDownloadXML(login, pwd);
                    if (response.Status.StatusCode != "ERROR")
                    {
                        if (response != null)
                        {
                            // Even when the status code is not ERROR, a non-empty ErrorText counts
                            // as failure and becomes errMsg.
                            if (String.IsNullOrWhiteSpace(response.Status.ErrorText))
                            {
                                using (WebClient web = new WebClient())
                                {
                                    web.DownloadFile(response.ProductListStatus.url, _fileOut);
                                }
                                rc = true;
                                errMsg = String.Empty;
                            }
                            else
                            {
                                rc = false;
                                errMsg = response.Status.ErrorText;
                            }
                        }
                        else
                        {
                            rc = false;
                            errMsg = "Błąd! przypobieraniu listy produktów.";
                        }
                    }
                    else
                    {
                        rc = false;
                        errMsg = response.Status.ErrorText.ToString();
                    }
                }
                else
                {
                    rc = false;
                    errMsg = "Proszę podać prawidłowe dane logowania do systemu webApi.";
                }


            }
            catch (Exception e)
            {

                rc = false;
                errMsg = e.Message;
            }
            finally
            {

            }
            return rc;
        }
        public Boolean GetCheck()
        {
            Boolean rc = false;
            errMsg = String.Empty;
            try
            {
                if ((!String.IsNullOrWhiteSpace(login)) && (!String.IsNullOrWhiteSpace(pwd)))
                {
                    ixraLio.pl.quanoVel.webapi.Service serwis = new ixraLio.pl.quanoVel.webapi.Service();
                    ixraLio.pl.quanoVel.webapi.ResponseTransportationList response = serwis.getTransportationList(login, pwd);
                    // Only ErrorText decides the outcome: empty text gives true, any text gives
                    // false with that text. If response is null, neither branch runs, rc stays
                    // false and errMsg stays empty from the reset at the start.
                    if ((response != null)
                        && (!String.IsNullOrEmpty(response.Status.ErrorText)))
                    {
                        rc = false;
                        errMsg = response.Status.ErrorText;
                    }
                    else if (response != null)
                    {
                        rc = true;
                    }
                }
                else
                {
                    rc = false;
                    errMsg = "Proszę podać prawidłowe dane logowania do systemu webApi.";
                }
            }
            catch (Exception e)
            {

                rc = false;
                errMsg = e.Message;
            }
            finally
            {

            }
            return rc;
        }
    }
}
