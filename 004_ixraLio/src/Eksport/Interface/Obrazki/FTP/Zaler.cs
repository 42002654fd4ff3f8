namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    /// <summary>
    /// FTP upload for zaler.pl: the same single large picture, named by the product's id, into the
    /// FTP folder of the settings, as the osCommerce strategy (Reszta) sends.
    /// </summary>
    class Zaler : Reszta
    {
    }
}
