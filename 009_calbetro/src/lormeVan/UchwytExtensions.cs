using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;

namespace lormeVan
{
    /// <summary>
    /// The sales-document classes keep the nexo session as object (IFaktura.Conn); this reaches
    /// the session's business objects and custom fields through it.
    /// </summary>
    public static class UchwytExtensions
    {
        public static T PodajObiektTypu<T>(this object conn)
        {
            return ((Uchwyt)conn).PodajObiektTypu<T>();
        }

        public static IPolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(this object conn, object encja, bool zapisywalny)
        {
            return ((Uchwyt)conn).UtworzPolaWlasneAdv2Accessor(encja, zapisywalny);
        }
    }
}
