using InsERT.Moria.Sfera;

namespace lormeVan
{
    /// <summary>
    /// The sales-document classes keep the nexo session as object (IFaktura.Conn); this reaches
    /// the session's business objects through it.
    /// </summary>
    public static class UchwytExtensions
    {
        public static T PodajObiektTypu<T>(this object conn)
        {
            return ((Uchwyt)conn).PodajObiektTypu<T>();
        }
    }
}
