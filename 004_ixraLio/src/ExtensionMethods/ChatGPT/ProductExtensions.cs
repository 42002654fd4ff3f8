/*
 * Sends a product name, EAN barcode and producer to the OpenAI chat completions endpoint through a
 * Chilkat HTTP client and returns the HTML product description it writes. The call is one
 * synchronous POST with a Polish system prompt and user prompt. A null response, a non-200 status
 * or a reply without choices all yield an empty string. The reply text is then cleaned: a Polish
 * apology reply is blanked and Markdown code fences are stripped.
 */
using Chilkat;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ixraLio.ExtensionMethods.Newtonsoft.Converters;

namespace ixraLio.ExtensionMethods.ChatGPT
{
    public static class ProductExtensions
    {
        public static string GenerateProductDescription(string nazwa, string producent, string eanCode)
        {
            string correctResponse = string.Empty;
            // The three arguments are concatenated straight into the user prompt, so a null
            // argument appears there as empty text.
            var requestData = new
            {
                model = "gpt-4-turbo",
                temperature = 1.0,
                max_tokens = 4096,
                messages = new[]
            {
                new { role = "system", content = "Jesteś pomocnym asystentem, który generuje opisy produktów.." },
                new { role = "user", content = "Wygeneruj opis produktu wraz z parametrami dla produktu o nazwie: "+nazwa+", kodzie kreskowym: "+eanCode+" oraz producencie "+producent+". Jeśli producent jest z małych znaków brak pomiń ten argument. Wynik zwróć z formatowaniem html uwzględniając wypunktowania, przejścia do nowej linii czy nagłówki tekstowe"}
            }
            };

            string jsonData = JsonConvert.SerializeObject(requestData);

            var sss = new Http();

            // Both timeouts are in seconds, and UseIEProxy makes the request go through the system
            // proxy settings.
            sss.UseIEProxy = true;
            sss.ConnectTimeout = 30;
            sss.ReadTimeout = 30;

            var myToken = "YOUR_OPENAI_API_KEY";
            sss.AuthToken = myToken;

            var req = new HttpRequest();
            req.HttpVerb = "POST";
            req.Path = "/v1/chat/completions";
            req.ContentType = "application/json";


            req.LoadBodyFromString(jsonData, "utf-8");

            // Port 443 with the TLS flag set to true. The verb, path, content type and JSON body
            // all come from req.
            HttpResponse resp = sss.SynchronousRequest("api.openai.com", 443, true, req);

            // Check for errors.

            if (resp is null)
            {
                return string.Empty;
            }

            if (resp.StatusCode != 200)
            {
                return string.Empty;
            }

            string gptresp = resp.BodyStr;
            dynamic jsResponse = JsonConvert.DeserializeObject(gptresp);
            if (jsResponse != null && jsResponse.choices != null)
            {
                // Only the first choice is read. For example, a reply of ```html<p>x</p>```
                // becomes <p>x</p>, because the ```html marker is removed before the bare fences.
                correctResponse = jsResponse.choices[0].message.content;

                // The reply is lowercased before it is compared with the fixed lowercase Polish
                // prefix, so letter case in the reply does not affect the match.
                if (correctResponse.ToLower().StartsWith("przepraszam, ale nie mam informacji"))
                {
                    correctResponse = string.Empty;
                }

                if (correctResponse.Contains("```html"))
                { correctResponse = correctResponse.Replace("```html", string.Empty); }

                if (correctResponse.Contains("```"))
                { correctResponse = correctResponse.Replace("```", string.Empty); }
            }
            else
            {
                correctResponse = string.Empty;
            }

            return correctResponse;
        }
    }
}
