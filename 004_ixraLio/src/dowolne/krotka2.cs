namespace ixraLio.dowolne
{
    /// <summary>
    /// Para dwóch wartości: produkt i jego atrybut (np. id produktu i id kombinacji).
    /// </summary>
    public class krotka2<T1, T2>
    {
        public T1 produkt { get; set; }
        public T2 atrybut { get; set; }

        public krotka2(T1 produkt, T2 atrybut)
        {
            this.produkt = produkt;
            this.atrybut = atrybut;
        }
    }
}
