/*
 * Sends stock quantities as form-encoded POST bodies, one request per ShopWarehouse group. Each
 * group's products are encoded as indexed parameters and posted, and the JSON answer is read for a
 * count field. A positive count marks the whole group OK and adds it to the report. Groups with no
 * counted updates are not added to the report, and the returned value reflects only the last group
 * processed.
 */
using ixraLio.objekty;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Stany
{
    class Redcart : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool Export(ref ixraLio.ERP.wyslij.stany.produkty _raport)
        {
            ErrMsg = string.Empty;
            bool result = true;
            // Plain list copy of the input so it can be grouped with LINQ below.
            List<ixraLio.ERP.wyslij.stany.produkt> _productsForUpdate = new List<ixraLio.ERP.wyslij.stany.produkt>();
            foreach (ixraLio.ERP.wyslij.stany.produkt product in this.Wejscie.Stany.Produkty)
            {
                _productsForUpdate.Add(product);
            }
            string _strSendMsg = string.Empty;
            ixraLio.objekty.webserwis _xWebService = new ixraLio.objekty.webserwis();
            // Products sharing a ShopWarehouse value, including null, go out in one request.
            foreach (var item in from x in _productsForUpdate
                                 group x by x.ShopWarehouse)
            {
                string _strWarehouse = string.Empty;
                string _strItems = string.Empty;
                // The index restarts at 0 for each group, so every request's parameter arrays
                // begin at 0.
                int _iParIndex = 0;
                _strSendMsg = string.Empty;
                _strWarehouse = item.Key.ToString();
                foreach (ixraLio.ERP.wyslij.stany.produkt _xItem in item)
                {
                    // For ids 12 and 15 with quantities 3.6 and 2 this yields
                    // "&parameters[0][products_id]=12&parameters[0][quantity]=4&parameters[1][products_id]=15&parameters[1][quantity]=2".
                    // Math.Round rounds halves to even, so 2.5 becomes 2.
                    _strItems += string.Format("&parameters[{0}][products_id]={1}&parameters[{0}][quantity]={2}", new object[]
                    {
                                _iParIndex,
                                _xItem.IdSklepu,
                                Math.Round(_xItem.Ilosc, 0).ToString().Replace(",", ".")
                    });
                    _iParIndex++;
                }
                // Wejscie.Url is sent as the key value, not used as an address.
                _strSendMsg = string.Format("key={0}&viewType=json&module=products&method=update{1}&options[inventories_id]={2}", new object[]
                {
                            this.Wejscie.Url,
                            _strItems,
                            _strWarehouse
                });
                string _strAns = string.Empty;
                _strAns = _xWebService.POST("https://api2.redcart.pl", _strSendMsg);
                // Counts one operation per request, whatever the answer.
                ixraLio.ERP.web.licznikOperacji.Dodaj();
                var _jss = new System.Web.Script.Serialization.JavaScriptSerializer();
                _jss.RegisterConverters(new System.Web.Script.Serialization.JavaScriptConverter[]
                {
                            new DynamicJsonConverter()
                });
                // DynamicJsonConverter lets the answer be read below with dynamic member access.
                object _obAns = _jss.Deserialize(_strAns, typeof(object));
                try
                {
                    int iCountUpdate = 0;
                    // A missing count member throws and is caught. Text that does not parse leaves
                    // 0, and the group counts as failed.
                    int.TryParse(((dynamic)_obAns).count.ToString(), out iCountUpdate);
                    if (iCountUpdate > 0)
                    {
                        // Copies the group's items so they can be marked OK and appended to the
                        // report in one AddRange.
                        List<ixraLio.ERP.wyslij.stany.produkt> xNewListRaport = new List<ixraLio.ERP.wyslij.stany.produkt>();
                        Enumerable.ToList<ixraLio.ERP.wyslij.stany.produkt>(from ixraLio.ERP.wyslij.stany.produkt x
                                                                               in item
                                                                               select x).ForEach(delegate (ixraLio.ERP.wyslij.stany.produkt x)
                                                                               {
                                                                                   xNewListRaport.Add(x);
                                                                               });
                        xNewListRaport.ForEach(delegate (ixraLio.ERP.wyslij.stany.produkt x)
                        {
                            x.Odebrano = true;
                            x.Msg = "OK";
                        });
                        _raport.Produkty.AddRange(xNewListRaport);
                        result = true;
                    }
                    else
                    {
                        // result is reassigned for every group, so an earlier failure is
                        // overwritten by a later success.
                        result = false;
                    }
                }
                catch (Exception e)
                {
                    this.ErrMsg = e.Message;
                    result = false;
                }
            }
            return result;
        }

        public bool IsImplemented(string webserwis)
        {
            // Returns true for every webserwis value.
            return true;
        }
    }
}
