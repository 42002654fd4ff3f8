namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// A warehouse row of the program's database (db) joined with the ERP's warehouse (erp), as
    /// s_mag compares them.
    /// </summary>
    internal sealed class ac<TDb, TErp>
    {
        public readonly TDb db;
        public readonly TErp erp;

        public ac(TDb db, TErp erp)
        {
            this.db = db;
            this.erp = erp;
        }
    }
}
