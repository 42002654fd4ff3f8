namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Para z łączenia stron pobierania: nowo pobrany element i jego wcześniejszy odpowiednik
    /// (null, gdy go nie było).
    /// </summary>
    class NewWithOld<TNew, TOld>
    {
        public TNew newOrd { get; set; }
        public TOld old { get; set; }

        public NewWithOld(TNew newOrd, TOld old)
        {
            this.newOrd = newOrd;
            this.old = old;
        }
    }
}
