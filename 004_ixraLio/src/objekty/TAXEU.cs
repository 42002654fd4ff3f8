/*
 * Checks EU VAT numbers in three ways. A format test uses a per-country regex, and CheckVAT asks
 * the VIES service about a number. IsValidNIP verifies the 10-digit checksum of a Polish NIP, and
 * isEU tests a country code against a fixed list. CheckVAT uses the VIESAPI client when both an id
 * and a key are given; otherwise it calls the checkVatApprox SOAP operation up to five times with
 * growing waits. Every outcome of CheckVAT, including thrown exceptions, is returned as a
 * TAXResult instead of being rethrown.
 */
namespace ixraLio.objekty
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Threading;
    using VIESAPI;


    public class TAXEU
    {
        /// <summary>
        /// Keys are country codes, compared without regard to case. Patterns match the number
        /// without its country prefix, and Greece is stored under EL.
        /// </summary>
        private static readonly Dictionary<string, Regex> _vatFormats = new Dictionary<string, Regex>(StringComparer.OrdinalIgnoreCase)
        {
            { "AT", new Regex(@"^U[0-9]{8}$", RegexOptions.Compiled) },            // 1 + 8 cyfr
            { "BE", new Regex(@"^[01][0-9]{9}$", RegexOptions.Compiled) },          // 10 cyfr
            { "BG", new Regex(@"^[0-9]{9,10}$", RegexOptions.Compiled) },
            { "CY", new Regex(@"^[0-9]{8}[A-Z]$", RegexOptions.Compiled) },
            { "CZ", new Regex(@"^[0-9]{8,10}$", RegexOptions.Compiled) },
            { "DE", new Regex(@"^[0-9]{9}$", RegexOptions.Compiled) },
            { "DK", new Regex(@"^[0-9]{8}$", RegexOptions.Compiled) },
            { "EE", new Regex(@"^[0-9]{9}$", RegexOptions.Compiled) },
            { "EL", new Regex(@"^[0-9]{9}$", RegexOptions.Compiled) },             // Grecja: EL + 9 cyfr
            { "ES", new Regex(@"^[0-9A-Z][0-9]{7}[0-9A-Z]$", RegexOptions.Compiled) },
            { "FI", new Regex(@"^[0-9]{8}$", RegexOptions.Compiled) },
            { "FR", new Regex(@"^[0-9A-Z]{2}[0-9]{9}$", RegexOptions.Compiled) },
            { "HR", new Regex(@"^[0-9]{11}$", RegexOptions.Compiled) },
            { "HU", new Regex(@"^[0-9]{8}$", RegexOptions.Compiled) },
            { "IE", new Regex(@"^([0-9][0-9A-Z][0-9]{5}[A-Z]|[0-9]{7}[A-Z]{1,2})$", RegexOptions.Compiled) },
            { "IT", new Regex(@"^[0-9]{11}$", RegexOptions.Compiled) },
            { "LT", new Regex(@"^([0-9]{9}|[0-9]{12})$", RegexOptions.Compiled) },
            { "LU", new Regex(@"^[0-9]{8}$", RegexOptions.Compiled) },
            { "LV", new Regex(@"^[0-9]{11}$", RegexOptions.Compiled) },
            { "MT", new Regex(@"^[0-9]{8}$", RegexOptions.Compiled) },
            { "NL", new Regex(@"^[0-9]{9}B[0-9]{2}$", RegexOptions.Compiled) },
            { "PL", new Regex(@"^[0-9]{10}$", RegexOptions.Compiled) },
            { "PT", new Regex(@"^[0-9]{9}$", RegexOptions.Compiled) },
            { "RO", new Regex(@"^[0-9]{2,10}$", RegexOptions.Compiled) },
            { "SE", new Regex(@"^[0-9]{12}$", RegexOptions.Compiled) },
            { "SI", new Regex(@"^[0-9]{8}$", RegexOptions.Compiled) },
            { "SK", new Regex(@"^[0-9]{10}$", RegexOptions.Compiled) }
        };

        /// <summary>
        /// Sprawdza poprawność formatu VAT za pomocą wyrażeń regularnych.
        /// </summary>
        /// <param name="country">Kod kraju (np. PL, DE, FR)</param>
        /// <param name="vatNumber">Numer VAT</param>
        /// <returns>True jeśli format pasuje</returns>
        public static bool IsValidVATFormat(string country, string vatNumber)
        {
            // A null or blank country or number is rejected before any lookup.
            if (string.IsNullOrWhiteSpace(country) || string.IsNullOrWhiteSpace(vatNumber))
                return false;

            string c = country.Trim().ToUpper();
            // GR is accepted as an alias so Greek numbers use the EL pattern.
            if (c == "GR") c = "EL";

            string v = vatNumber.Trim().ToUpper();

            // A country with no pattern passes, so an unknown code returns true. For example,
            // ("pl", " 1234567890 ") becomes PL and 1234567890, which matches ten digits and
            // returns true.
            if (!_vatFormats.TryGetValue(c, out Regex regex))
                return true; // brak regexa → nie blokujemy

            return regex.IsMatch(v);
        }


        public static TAXResult CheckVAT(string Country, string NIP, string id, string key)
        {
            int WaitDuration = 500;
            TAXResult result = new TAXResult()
            {
                Message = string.Empty,
                Result = false,
                ReplaceAdress = false
            };

            try
            {
                // A null Country or NIP throws here and ends in the outer catch as an Exception
                // result.
                Country = Country.ToUpper();
                // Replace removes every "EL" in the number, not only a leading one. This happens
                // only when the caller passed GR, not EL.
                if (Country == "GR") { Country = "EL"; NIP = NIP.Replace("EL", string.Empty); };

                // Both credentials must be non-empty to use the VIESAPI client; otherwise the SOAP
                // path below runs.
                if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(key))
                {
                    VIESAPIClient vies = new VIESAPIClient(id, key);
                    // If the client reports an error at construction, no lookup happens and the
                    // default result (Result false, empty Message) is returned.
                    if (vies.LastErrorCode == 0)
                    {
                        vies.GetAccountStatus();
                        // The service expects the prefixed form, so DE and 123456789 become
                        // DE123456789.
                        string VATnumberToCheck = string.Format("{0}{1}", Country, NIP);

                        List<string> LVATnumberToCheck = new List<string>();
                        LVATnumberToCheck.Add(VATnumberToCheck);

                        VIESData data = vies.GetVIESData(VATnumberToCheck);

                        if (data != null && data.Valid)
                        {
                            result = new TAXResult()
                            {
                                Message = "OK",
                                Result = true,
                                Address = data.TraderAddress,
                                VAT = data.VATNumber,
                                Country = data.CountryCode,
                                Name = data.TraderName,
                                RequestDate = data.Date.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                                ReplaceAdress = true,
                                Exception = false,
                                UID = data.UID,
                                ID = data.ID
                            };
                        }
                        else
                        {
                            // Covers both a null response and a number reported as not valid. The
                            // message carries the client's last error code and text.
                            result = new TAXResult()
                            {
                                Message = string.Format("Kod:{0}. Opis: {1}", vies.LastErrorCode, vies.LastError),
                                Result = false,
                                Exception = false,
                                ReplaceAdress = false
                            };
                        }
                    }
                }
                else
                {
                    // Only thrown exceptions cause another attempt. Any response, valid or not,
                    // reaches the break below and ends the loop.
                    for (int i = 1; i <= 5; i++)
                    {
                        try
                        {
                            // The checked number and country are also sent as the requester's.
                            calbetro.WSDL.ViesVat.checkVatApproxRequest request = new calbetro.WSDL.ViesVat.checkVatApproxRequest()
                            {
                                Body = new calbetro.WSDL.ViesVat.checkVatApproxRequestBody()
                                {
                                    countryCode = Country,
                                    requesterVatNumber = NIP,
                                    requesterCountryCode = Country,
                                    vatNumber = NIP
                                }
                            };

                            calbetro.WSDL.ViesVat.checkVatPortTypeClient zapytanie = new calbetro.WSDL.ViesVat.checkVatPortTypeClient();
                            calbetro.WSDL.ViesVat.checkVatApproxResponse response = zapytanie.checkVatApprox(request);

                            if (response.Body.valid)
                            {
                                result = new TAXResult()
                                {
                                    Message = "OK",
                                    Result = true,
                                    Address = response.Body.traderAddress,
                                    VAT = response.Body.vatNumber,
                                    Country = response.Body.countryCode,
                                    Name = response.Body.traderName,
                                    RequestDate = response.Body.requestDate,
                                    ReplaceAdress = true,
                                    Exception = false,
                                    ID = response.Body.requestIdentifier
                                };
                            }
                            else
                            {
                                // Trader details are still copied for a not-valid answer, but
                                // ReplaceAdress stays false and ID stays empty.
                                result = new TAXResult()
                                {
                                    Message = "Błędna weryfikacja.",
                                    Result = false,
                                    Address = response.Body.traderAddress,
                                    VAT = response.Body.vatNumber,
                                    Country = response.Body.countryCode,
                                    Name = response.Body.traderName,
                                    RequestDate = response.Body.requestDate,
                                    ReplaceAdress = false,
                                    Exception = false
                                };
                            }
                        }
                        catch (Exception ex)
                        {
                            // After the fifth failure the last exception's message is returned at
                            // once, without a further wait.
                            if (i == 5)
                            {
                                result = new TAXResult()
                                {
                                    Message = "Błąd: " + ex.Message,
                                    Result = false,
                                    Exception = true
                                };
                                return result;
                            }
                            // The wait doubles each time: 500, 1000, 2000 and 4000 ms after
                            // attempts one to four, at most 7.5 seconds in all.
                            Thread.Sleep(WaitDuration * (1 << (i - 1)));
                            continue;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result = new TAXResult()
                {
                    Message = "Błąd: " + ex.Message,
                    Result = false,
                    Exception = true,
                    ReplaceAdress = false,
                };
            }
            return result;
        }

        /// <summary>
        /// Multiplies each character except the last, which is the check digit, by weights[i +
        /// offset] and adds the products. A non-digit makes int.Parse throw, and weights needs at
        /// least input.Length - 1 + offset entries.
        /// </summary>
        private static int CalculateControlSum(string input, int[] weights, int offset = 0)
        {
            int Output = 0;

            for (int i = 0; i < input.Length - 1; i++)
            {
                Output += weights[i + offset] * int.Parse(input[i].ToString());
            }

            return Output;
        }

        public static bool IsValidNIP(string input)
        {
            bool result = false;

            try
            {
                int[] Weights = new int[] { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

                // The do-while(false) serves as a block that break can leave early, which leaves
                // result false.
                do
                {
                    if (input.Length != 10)
                        break;

                    // For 1234563218 the products are 6, 10, 21, 8, 15, 24, 15, 12 and 7. They sum
                    // to 118, and 118 % 11 = 8 matches the final 8, so the number is valid.
                    int Modulo = CalculateControlSum(input, Weights, 0) % 11;

                    // A remainder of 10 cannot equal a single check digit, so such numbers are
                    // always invalid.
                    if (Modulo == 10)
                        break;

                    int Check = int.Parse(input[input.Length - 1].ToString());

                    result = Modulo == Check;
                }
                while (false);
            }
            catch
            {
                // Null input and non-digit characters both land here and give false, not an
                // exception.
                result = false;
            }
            return result;
        }

        public static bool isEU(string isoCode)
        {
            bool Result = false;
            // A null code throws here, since this method has no catch. Both GR and EL are
            // accepted, and codes not listed, PL among them, give false.
            switch (isoCode.ToUpper())
            {
                case "AT":
                case "BE":
                case "BG":
                case "HR":
                case "HU":
                case "CY":
                case "CZ":
                case "DK":
                case "DE":
                case "EE":
                case "EL":
                case "ES":
                case "FI":
                case "FR":
                case "GR":
                case "IE":
                case "IT":
                case "LT":
                case "LU":
                case "LV":
                case "MT":
                case "NL":
                case "PT":
                case "RO":
                case "SK":
                case "SI":
                case "SE":
                    Result = true;
                    break;
                default:
                    Result = false;
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Exception marks a failure that was thrown, as against a service answer. Result is true
        /// only for a number the service reported as valid.
        /// </summary>
        public class TAXResult
        {
            public bool Exception { get; set; }
            public bool Result { get; set; }
            public string Message { get; set; } = string.Empty;
            public string Name { get; set; }
            public string Address { get; set; }
            public string VAT { get; set; }
            public string Country { get; set; }
            public string RequestDate { get; set; }
            public bool ReplaceAdress { get; set; }

            public string UID { get; set; }  = string.Empty;
            public string ID { get; set; } = string.Empty;

            public TAXResult()
            {
                // Runs after the property initializers, so every string property starts empty
                // rather than null unless a service response assigns null.
                Address = VAT = Name = Message = Country = RequestDate = string.Empty;
            }
        }
    }
}
