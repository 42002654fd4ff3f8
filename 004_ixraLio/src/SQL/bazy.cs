namespace ixraLio.SQL
{
    /// <summary>
    /// The program's databases that a call names: quavitec is ELRALIN's (rejestry.elralin.dbName).
    /// </summary>
    public enum bazy
    {
        quavitec
    }
}
