/*
 * Pushes stock quantities from Wejscie.Stany.Produkty to a shop through a generated connector
 * class, sets each product's Msg, Action and Odebrano, and adds it to the report. CheckConnection
 * keeps one authenticated connector in a static field shared by every instance and reuses it while
 * its Url matches Wejscie.Url. A new URL or a failed login replaces or clears that field. Export
 * contacts the shop only when the URL contains one of two fixed substrings; for any other URL each
 * product is reported with the not-implemented message.
 */
using ixraLio.objekty;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Stany
{
    class GOShop : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// Shared by all GOShop instances; holds the last connector that passed doAuth, and is set
        /// to null after a failed login or any exception.
        /// </summary>
        private static ixraLio.pl.goshop.emo.www.Connector connector;

        /// <summary>
        /// Returns a connector ready for calls, or null when login fails. Export calls it once,
        /// before the product loop.
        /// </summary>
        private ixraLio.pl.goshop.emo.www.Connector CheckConnection()
        {
            ixraLio.pl.goshop.emo.www.Connector _xConnector = null;
            try
            {
                if (GOShop.connector != null)
                {
                    // Only the URL is compared, so a cached connector is reused without checking
                    // Login and Pwd again.
                    if (GOShop.connector.Url == this.Wejscie.Url)
                    {
                        _xConnector = GOShop.connector;
                    }
                    else
                    {
                        _xConnector = new ixraLio.pl.goshop.emo.www.Connector()
                        {
                            Url = this.Wejscie.Url
                        };
                        if (_xConnector.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                        {
                            GOShop.connector = _xConnector;
                        }
                        else
                        {
                            // A failed login clears the cache so the next call authenticates from
                            // scratch instead of reusing an older connector.
                            _xConnector = null;
                            GOShop.connector = null;
                        }
                    }
                }
                else
                {
                    _xConnector = new ixraLio.pl.goshop.emo.www.Connector()
                    {
                        Url = this.Wejscie.Url
                    };
                    if (_xConnector.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                    {
                        GOShop.connector = _xConnector;
                    }
                    else
                    {
                        _xConnector = null;
                        GOShop.connector = null;
                    }
                }
            }
            catch (System.Exception e)
            {
                // The exception text is kept in ErrMsg and the cache is dropped.
                this.ErrMsg = e.Message;
                GOShop.connector = null;
            }
            return _xConnector;
        }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        /// <summary>
        /// Returns false only when the URL is not matched or no connector is obtained. Failures on
        /// single products do not change the result and show only in that product's Msg and
        /// Odebrano.
        /// </summary>
        public bool Export(ref ixraLio.ERP.wyslij.stany.produkty _raport)
        {
            this.ErrMsg = string.Empty;
            bool result = true;
            // ToLower makes the substring test case-insensitive.
            if (this.Wejscie.Url.ToLower().Contains("talvevio.pl") || this.Wejscie.Url.ToLower().Contains("emo-test"))
            {
                List<ixraLio.ERP.wyslij.stany.produkt> _lRep = new List<ixraLio.ERP.wyslij.stany.produkt>();
                ixraLio.pl.goshop.emo.www.Connector _xConnector = this.CheckConnection();
                if (_xConnector != null)
                {
                    foreach (ixraLio.ERP.wyslij.stany.produkt _xItem in this.Wejscie.Stany.Produkty)
                    {
                        bool _bAns = false;
                        int _iIdSklepu = 0;
                        string _bErrMsg = string.Empty;
                        try
                        {
                            // A missing or non-numeric IdSklepu leaves 0, which sends the product
                            // to the missing-shop-id message below.
                            int.TryParse(_xItem.IdSklepu, out _iIdSklepu);
                            int _iAtrybutId = 0;
                            if (!string.IsNullOrWhiteSpace(_xItem.AtrybutId))
                            {
                                int.TryParse(_xItem.AtrybutId, out _iAtrybutId);
                            }

                            // An empty, unparsable, zero or negative AtrybutId is all sent as -1;
                            // for example "" and "0" both become -1.
                            if (_iAtrybutId <= 0)
                            {
                                _iAtrybutId = -1;
                            }

                            if (_iIdSklepu > 0)
                            {
                                // The cast to int drops the fraction, so a quantity of 4.7 is sent
                                // as 4.
                                _xConnector.setStockAdvanced(_iIdSklepu, _iAtrybutId, (int)_xItem.Ilosc, _xItem.NazwaMagazynu);
                                _bAns = true;
                            }
                            else
                            {
                                _bAns = false;
                            }
                        }
                        catch (System.Exception e)
                        {
                            _bAns = false;
                            _bErrMsg = e.Message;
                            // After a failed call the loop waits five seconds before the next
                            // product.
                            System.Threading.Thread.Sleep(5000);
                        }
                        if (_bAns)
                        {
                            _xItem.Msg = "OK";
                            _xItem.Action = "Aktualizacja";
                            _xItem.Odebrano = true;
                        }
                        else
                        {
                            // An empty error text means no exception occurred, so the only way
                            // here was IdSklepu not being positive.
                            if (!string.IsNullOrEmpty(_bErrMsg))
                            {
                                _xItem.Msg = _bErrMsg;
                            }
                            else
                            {
                                _xItem.Msg = "Brak identyfikatora sklepu.";
                            }
                            _xItem.Action = "";
                            _xItem.Odebrano = false;
                        }
                        _raport.Produkty.Add(_xItem);
                    }
                }
                else
                {
                    this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    // In this branch products are marked but not added to _raport.
                    foreach (ixraLio.ERP.wyslij.stany.produkt _xItem in this.Wejscie.Stany.Produkty)
                    {
                        _xItem.Msg = this.ErrMsg;
                        _xItem.Odebrano = false;
                    }
                    result = false;
                }
            }
            else
            {
                this.ErrMsg = "Metoda nie jest zaimplementowana.";
                result = false;
                foreach (ixraLio.ERP.wyslij.stany.produkt _xItem in this.Wejscie.Stany.Produkty)
                {
                    _xItem.Msg = this.ErrMsg;
                    _xItem.Odebrano = false;
                    _raport.Produkty.Add(_xItem);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true for every webserwis value.
        /// </summary>
        public bool IsImplemented(string webserwis)
        {
            return true;
        }
    }
}
