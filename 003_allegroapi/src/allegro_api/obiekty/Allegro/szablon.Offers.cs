using ixraLio.Eksport;

namespace allegro_api.obiekty.Allegro
{
    public partial class szablon
    {
        /// <summary>
        /// Asks Allegro once more for the offer (GET sale/product-offers/{id} with the shop's access
        /// token): true only when Allegro answers 404, so a failed or refused look-up never counts
        /// as a missing offer. NotExists is set to the answer.
        /// </summary>
        public bool PotwierdzBrakOferty(int idUstawienia, long aukcja, bralaVik.Rejestry.Helpers.Allegro uAllegro)
        {
            SendHelperREST.SetHeader("Authorization", "Bearer " + uAllegro.RESTAccessToken);
            SendHelperREST.GET(RESTApi.Endpoint(uAllegro.RESTSandbox) + "sale/product-offers/" + aukcja, accept: "application/vnd.allegro.public.v1+json");
            NotExists = SendHelperREST.LastStatusCode == 404;
            return NotExists;
        }
    }
}
