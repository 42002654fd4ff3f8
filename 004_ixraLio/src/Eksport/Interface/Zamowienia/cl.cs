namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Para z łączenia stron pobierania: nowo pobrany element i jego wcześniejszy odpowiednik
    /// (null, gdy go nie było).
    /// </summary>
    class cl<TNew, TOld>
    {
        public TNew newOrd { get; set; }
        public TOld old { get; set; }

        public cl(TNew newOrd, TOld old)
        {
            this.newOrd = newOrd;
            this.old = old;
        }
    }
}
