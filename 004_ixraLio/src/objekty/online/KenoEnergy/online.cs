/*
 * Calls the supplier's pricing API over HTTPS with the Chilkat library. Every method follows the
 * same sequence: unlock Chilkat, build a POST whose JSON body holds the apikey, a method name and
 * a one-element parameters array, send it synchronously to the fixed host on port 443, then handle
 * the reply. The API key is read once in the constructor and shared by all calls. Failures surface
 * as false or null. ErrMsg is set only when an exception is caught, so a failed unlock or blank
 * reply leaves the previous message in place.
 */
using Chilkat;
using ixraLio.objekty.online.KenoEnergy.ProductList;
using ixraLio.objekty.online.KenoEnergy.Stock;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.KenoEnergy
{
    class online {

        private string errMsg;

        public string ErrMsg {
            get {
                return errMsg;
            }
            set {
                errMsg = value;
            }
        }

        /// <summary>
        /// Set once by the constructor and copied into every request body.
        /// </summary>
        private string _apiKey = string.Empty;


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            _apiKey = rejestry.GetRejestry(idUstawienia,_registry_Logowanie,"KenoEnergyAPI",true,Conn);
        }

        /// <summary>
        /// Saves the raw product list reply to _file, overwriting it, and returns true only when
        /// the body has non-whitespace text. Nothing is written when the unlock fails or the body
        /// is blank.
        /// </summary>
        public bool GetProductsList(string _file) {
            Http http = new Http();

            try {
                // The unlock must succeed before any request is built; if it fails, the method
                // falls through to return false without setting ErrMsg.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true) {
          
            http.UserAgent = webserwisy.UserAgent;

            HttpRequest req = new HttpRequest();
            req.HttpVerb = "POST";
            req.ContentType = "application/json";
            req.AddHeader("Accept", "application/json");

            // Builds {"apikey": key, "method": "GetProductsList", "parameters": [{"ShowGroups":
            // "1", "ShowIndex": "1"}]}; the flags are sent as strings, not numbers.
            JsonObject jsonLoad = new JsonObject();
            jsonLoad.AppendString("apikey", _apiKey);
            jsonLoad.AppendString("method", "GetProductsList");

            JsonArray arr = jsonLoad.AppendArray("parameters");
            arr.AddObjectAt(0);

                    JsonObject record = arr.ObjectAt(0);
                    record.AppendString("ShowGroups", "1");
                    record.AppendString("ShowIndex", "1");

                    // EmitCompact false makes Emit write indented rather than single-line JSON.
                    jsonLoad.EmitCompact = false;
            req.LoadBodyFromString(jsonLoad.Emit(), "utf-8");
            req.GenerateRequestText();

                    // If SynchronousRequest returns null, reading resp.BodyStr throws, and the
                    // catch turns that into ErrMsg and a false result.
                    HttpResponse resp = http.SynchronousRequest("api.wycena.keno-energy.com", 443, true, req);

                    if (!string.IsNullOrWhiteSpace(resp.BodyStr)) {
                        File.WriteAllText(_file, resp.BodyStr);
                        return true;
                    }
                }
                return false;
            } catch (Exception ex) {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Requests the price of one product id. It returns the deserialized reply with its id set
        /// to the requested id, so each result carries the id it was asked for. A failed unlock,
        /// blank body or exception gives null.
        /// </summary>
        public ixraLio.objekty.online.KenoEnergy.Price.Rootobject GetProductPrice(string id) {
            Http http = new Http();

            try {
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true) {
                    http.UserAgent = webserwisy.UserAgent;
                    HttpRequest req = new HttpRequest();
                    req.HttpVerb = "POST";
                    req.ContentType = "application/json";
                    req.AddHeader("Accept", "application/json");

                    JsonObject jsonLoad = new JsonObject();
                    jsonLoad.AppendString("apikey", _apiKey);
                    jsonLoad.AppendString("method", "GetProductPrice");

                    JsonArray arr = jsonLoad.AppendArray("parameters");
                    arr.AddObjectAt(0);

                    // The parameters array holds a single object {"ProductId": id}, with the id
                    // sent as a string.
                    JsonObject record = arr.ObjectAt(0);
                    record.AppendString("ProductId", id);


                    jsonLoad.EmitCompact = false;
                    req.LoadBodyFromString(jsonLoad.Emit(), "utf-8");
                    req.GenerateRequestText();

                    HttpResponse resp = http.SynchronousRequest("api.wycena.keno-energy.com", 443, true, req);

                    if (string.IsNullOrWhiteSpace(resp.BodyStr)) {
                         return null;
                    } else {
                        // A body of JSON null makes DeserializeObject return null; the id
                        // assignment then throws into the catch, giving null with ErrMsg set.
                        var rootObj = JsonConvert.DeserializeObject<ixraLio.objekty.online.KenoEnergy.Price.Rootobject>(resp.BodyStr);
                        rootObj.id = id;
                        return rootObj;
                    }
                }
                return null;
            } catch (Exception ex) {
                this.ErrMsg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Same request shape as GetProductPrice but with method GetStockAvailability; the parsed
        /// Stock reply also gets the requested id written onto it.
        /// </summary>
        public ixraLio.objekty.online.KenoEnergy.Stock.Rootobject GetStockAvailability(string id) {
            Http http = new Http();

            try {
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true) {
                    http.UserAgent = webserwisy.UserAgent;
                    HttpRequest req = new HttpRequest();
                    req.HttpVerb = "POST";
                    req.ContentType = "application/json";
                    req.AddHeader("Accept", "application/json");

                    JsonObject jsonLoad = new JsonObject();
                    jsonLoad.AppendString("apikey", _apiKey);
                    jsonLoad.AppendString("method", "GetStockAvailability");

                    JsonArray arr = jsonLoad.AppendArray("parameters");
                    arr.AddObjectAt(0);

                    JsonObject record = arr.ObjectAt(0);
                    record.AppendString("ProductId", id);


                    jsonLoad.EmitCompact = false;
                    req.LoadBodyFromString(jsonLoad.Emit(), "utf-8");
                    req.GenerateRequestText();

                    HttpResponse resp = http.SynchronousRequest("api.wycena.keno-energy.com", 443, true, req);
                    if (string.IsNullOrWhiteSpace(resp.BodyStr)) {
                         return null;
                    } else {
                        var rootObj = JsonConvert.DeserializeObject<ixraLio.objekty.online.KenoEnergy.Stock.Rootobject>(resp.BodyStr);
                        rootObj.id = id;

                        return rootObj;
                    }
                }
                return null;
            } catch (Exception ex) {
                this.ErrMsg = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// Returns every product_info entry from the reply as a list, writing the requested id onto
        /// the first entry only.
        /// </summary>
        public List<ixraLio.objekty.online.KenoEnergy.Info.Product_Info> GetProductInfo(string id) {
            Http http = new Http();

            try {
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true) {
                http.UserAgent = webserwisy.UserAgent;
                HttpRequest req = new HttpRequest();
                req.HttpVerb = "POST";
                req.ContentType = "application/json";
                req.AddHeader("Accept", "application/json");

                JsonObject jsonLoad = new JsonObject();
                jsonLoad.AppendString("apikey", _apiKey);
                jsonLoad.AppendString("method", "GetProductInfo");

                JsonArray arr = jsonLoad.AppendArray("parameters");
                arr.AddObjectAt(0);

                JsonObject record = arr.ObjectAt(0);
                record.AppendString("ProductId", id);


                jsonLoad.EmitCompact = false;
                req.LoadBodyFromString(jsonLoad.Emit(), "utf-8");
                req.GenerateRequestText();

                    HttpResponse resp = http.SynchronousRequest("api.wycena.keno-energy.com", 443, true, req);
                    
                        // Only this method checks resp for null before reading the body; a null
                        // response or blank body returns null without setting ErrMsg.
                        if (resp != null && !string.IsNullOrWhiteSpace(resp.BodyStr)) {
                            var ojn = JsonConvert.DeserializeObject<ixraLio.objekty.online.KenoEnergy.Info.Rootobject>(resp.BodyStr);

                            // If product_info is missing, ToList throws. If it is empty,
                            // FirstOrDefault returns null and the id assignment throws. Either way
                            // the catch sets ErrMsg and returns null.
                            var prod_info = ojn.product_info.ToList();
                            prod_info.FirstOrDefault().id = id;
                            return prod_info;

                        } else {
                            return null;
                        }

                    }
                return null;
            } catch (Exception ex) {
                this.ErrMsg = ex.Message;
                return null;
            }
        }

        public bool GetCheck() {
            return false;
        }
    }
}
