using System.Runtime.Serialization;
using allegro_api.obiekty.Allegro;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Allegro
{
    /// <summary>
    /// The listing window's check of offers missing on Allegro (szablon.PotwierdzBrakOferty, which
    /// decides whether an offer's mapping is removed): only Allegro's 404 counts as missing; a
    /// refused or failed look-up keeps the mapping.
    /// </summary>
    [Collection("SendHelperREST")]
    public class OfferMissingCheckTests
    {
        [Fact]
        public void OnlyA404MeansTheOfferIsGone()
        {
            var allegro = (bralaVik.Rejestry.Helpers.Allegro)FormatterServices.GetUninitializedObject(typeof(bralaVik.Rejestry.Helpers.Allegro));
            allegro.RESTAccessToken = "token-1";

            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = r.Path.EndsWith("/404") ? 404 : r.Path.EndsWith("/401") ? 401 : 200, Body = "{}" }))
            {
                RESTApi.ApiUrl = server.Url;

                var sz = new szablon();
                Assert.True(sz.PotwierdzBrakOferty(1, 404, allegro));
                Assert.True(sz.NotExists);
                Assert.Equal("/sale/product-offers/404", server.Requests[0].Path);
                Assert.Equal("Bearer token-1", server.Requests[0].Headers["Authorization"]);

                Assert.False(sz.PotwierdzBrakOferty(1, 401, allegro));
                Assert.False(sz.NotExists);
                Assert.False(new szablon().PotwierdzBrakOferty(1, 200, allegro));
            }

            RESTApi.ApiUrl = "http://127.0.0.1:1/";
            Assert.False(new szablon().PotwierdzBrakOferty(1, 404, allegro));
        }
    }
}
