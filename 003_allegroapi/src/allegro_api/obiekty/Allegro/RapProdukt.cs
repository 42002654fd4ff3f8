using System;

namespace allegro_api.obiekty.Allegro
{
    /// <summary>
    /// One product line of an Allegro listing report (Raport.Produkty).
    /// </summary>
    [Serializable]
    public class RapProdukt
    {
    }
}
