namespace ixraLio.Eksport.Interface
{
    /// <summary>
    /// Application ids that the GetDane sources set in AplikacjaID (Customizable 0, s2s 1,
    /// Wapro2sklep 3, Action2osCommerce 4); TurboSklepNB holds the one id in that run that no source
    /// sets.
    /// </summary>
    public enum Sklep
    {
        Customizable = 0,
        s2s = 1,
        TurboSklepNB = 2,
        Wapro2sklep = 3,
        Action2osCommerce = 4
    }
}
