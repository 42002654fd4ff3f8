namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// A warehouse row of the program's database (db) joined with the ERP's warehouse (erp), as
    /// s_mag compares them.
    /// </summary>
    internal sealed class StoredAndErpWarehouse<TDb, TErp>
    {
        public readonly TDb db;
        public readonly TErp erp;

        public StoredAndErpWarehouse(TDb db, TErp erp)
        {
            this.db = db;
            this.erp = erp;
        }
    }

    /// <summary>
    /// An ERP warehouse (erp) with its row of the program's database (db), or null where it has
    /// none, as s_mag lists the warehouses not yet stored.
    /// </summary>
    internal sealed class ErpAndStoredWarehouse<TErp, TDb>
    {
        public readonly TErp erp;
        public readonly TDb db;

        public ErpAndStoredWarehouse(TErp erp, TDb db)
        {
            this.erp = erp;
            this.db = db;
        }
    }
}
